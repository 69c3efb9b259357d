/*
 * Holds a reply with result, status, error and check codes mostly as strings, and amounts and
 * rates as doubles.
 */
namespace ZalraVex.Interface.UsaEpay
{
    public class TransactionResponse
    {
        public string AcsUrl { get; set; }
        public double AuthAmount { get; set; }
        public string AuthCode { get; set; }
        public string AvsResult { get; set; }
        public string AvsResultCode { get; set; }
        public string BatchNum { get; set; }
        public string BatchRefNum { get; set; }
        public string CardCodeResult { get; set; }
        public string CardCodeResultCode { get; set; }
        public string CardLevelResult { get; set; }
        public string CardLevelResultCode { get; set; }
        /// <summary>
        /// ConversionRate and ConvertedAmount are doubles, with the target currency held apart as a
        /// string.
        /// </summary>
        public double ConversionRate { get; set; }
        public double ConvertedAmount { get; set; }
        public string ConvertedAmountCurrency { get; set; }
        public string CustNum { get; set; }
        /// <summary>
        /// Error and ErrorCode are plain strings, not the DTO Error class.
        /// </summary>
        public string Error { get; set; }
        public string ErrorCode { get; set; }
        /// <summary>
        /// One of two bools in the class, the other being RemainingBalanceSpecified.
        /// </summary>
        public bool isDuplicate { get; set; }
        public string Payload { get; set; }
        public string ProfilerScore { get; set; }
        public string ProfilerResponse { get; set; }
        public string ProfilerReason { get; set; }
        public string RefNum { get; set; }
        public double RemainingBalance { get; set; }
        /// <summary>
        /// Independent of RemainingBalance: setting the balance, even to zero, leaves this flag
        /// false until it is set itself.
        /// </summary>
        public bool RemainingBalanceSpecified { get; set; }
        public string Result { get; set; }
        public string ResultCode { get; set; }
        public string Status { get; set; }
        public string StatusCode { get; set; }
        public string VpasResultCode { get; set; }
    }
}
