/*
 * A cloud answer that carries only HttpResult's success flag and status code.
 */
using HardwareLibrary;

namespace Implementations
{
    public class MissingTransactionsResponse : HttpResult
    {
    }
}
