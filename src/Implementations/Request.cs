/*
 * Reply shapes for starting a remote transaction and for posting a transaction result.
 */
using System.Net;

namespace Implementations
{
    #region InitiateRemoteTransaction

    public class InitiateRemoteTransactionResponse
    {
        public bool Success { get; set; }
        public HttpStatusCode Status { get; set; }
        public int StatusCode { get; set; }
        public InitialTransactionDetails Result { get; set; }
    }

    #endregion

    #region LogToTransactionResult

    public class LogToTslResults : HardwareLibrary.HttpResult
    {
        /// <summary>
        /// ServiceLayer.LogToTsl returns this as the result id; a blank value makes it save the
        /// result locally.
        /// </summary>
        public string Result { get; set; }
    }

    #endregion
}
