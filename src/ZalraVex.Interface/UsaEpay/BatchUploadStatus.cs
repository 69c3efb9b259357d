/*
 * Upload progress counts, timestamps and status, all kept as strings. Convert them before
 * comparing or summing.
 */
namespace ZalraVex.Interface.UsaEpay
{
    public class BatchUploadStatus
    {
        #region Public Properties

        public string Approved { get; set; }
        public string UploadRefNum { get; set; }
        public string Declined { get; set; }
        public string Errors { get; set; }
        public string Finished { get; set; }
        public string Remaining { get; set; }
        public string Started { get; set; }
        public string Status { get; set; }
        public string Transactions { get; set; }
        #endregion
    }
}
