/*
 * Logging contract for request and reply payloads and plain messages, each with a Verbosity;
 * callers using ILog get the VERBOSE defaults declared here, whatever defaults an implementation
 * declares.
 */
namespace ZalraVex.Interface
{
    using Messaging;

    public interface ILog
    {
        void logRequest(string xmlParams, Verbosity verbosity = Verbosity.VERBOSE);
        void logReply(string xmlParams, Verbosity verbosity = Verbosity.VERBOSE);
        string LastException { get; set; }
        void setEI(IEasyIntegrator ei);
        void log(string st, Verbosity verbosity = Verbosity.VERBOSE);
        void log(string st, int depth, Verbosity verbosity = Verbosity.VERBOSE);
        string LocationId { get; set; }
        string ComputerId { get; set; }
        void logTemp(string st);
    }
}
