/*
 * Status, codes and processing dates, all strings. Dates and codes need parsing before they can be
 * compared or interpreted.
 */
namespace ZalraVex.Interface.UsaEpay
{
    public class CheckTrace
    {
        #region Public Properties

        public string Status { get; set; }
        public string StatusCode { get; set; }
        public string BankNote { get; set; }
        public string Effective { get; set; }
        public string Processed { get; set; }
        public string Returned { get; set; }
        public string ReturnCode { get; set; }
        public string Reason { get; set; }
        public string Settled { get; set; }
        public string TrackingNum { get; set; }
        #endregion
    }
}
