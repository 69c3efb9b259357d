/*
 * A source key and pin, and the cloud answer that wraps them in Result beside the success flag and
 * status code.
 */
using HardwareLibrary;

namespace Implementations
{
    public class UsaEpayCredentials
    {
        public string SourceKey { get; set; }
        public string Pin { get; set; }
    }

    public class UsaEpayCredentialsResponse : HttpResult
    {
        public UsaEpayCredentials Result { get; set; }
    }
}
