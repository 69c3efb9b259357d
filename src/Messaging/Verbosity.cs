/*
 * A single level, VERBOSE, which is the default for each MessageBusLog method that takes a
 * verbosity.
 */
namespace Messaging
{
    public enum Verbosity
    {
        VERBOSE
    }
}
