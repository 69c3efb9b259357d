/*
 * Carries one terminal reply as a message: who asked for it (From), which device and transaction
 * it belongs to, and the terminal's own fields.
 */
using System;

namespace Messaging.Messages
{
    /// <summary>
    /// The result of one iCT250 request, as the terminal reported it.
    /// </summary>
    public class IngenicoPaymentResponse
    {
        public string From { get; set; }
        public Guid DeviceId { get; set; }
        public string DeviceName { get; set; }
        public Guid TransactionId { get; set; }
        public string UniqueTransId { get; set; }
        public string MerchantId { get; set; }
        public string SerialNumber { get; set; }
        public string ResponseCode { get; set; }
        public string ResponseMessage { get; set; }
        /// <summary>
        /// The amount, dates, time and codes are kept as the text the terminal sent; nothing here
        /// parses them. A cents string such as "1250" read through StaticMethods.ParseAmount gives
        /// 12.50.
        /// </summary>
        public string TotalAmount { get; set; }
        public string CardAccount { get; set; }
        public string CardIssuerCode { get; set; }
        public string InvoiceNumber { get; set; }
        public string ApprovalCode { get; set; }
        public string TransactionDate { get; set; }
        public string TransactionTime { get; set; }
        public string BatchNumber { get; set; }
        public string Receipt { get; set; }
    }
}
