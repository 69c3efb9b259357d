/*
 * Holds a BatchStatus array with match counts and paging values. The counts are strings, so parse
 * them before doing arithmetic.
 */
namespace ZalraVex.Interface.UsaEpay
{
    public class BatchSearchResult
    {
        #region Public Properties

        public BatchStatus[] Batches { get; set; }
        public string BatchesMatched { get; set; }
        public string BatchesReturned { get; set; }
        public string Limit { get; set; }
        public string StartIndex { get; set; }
        #endregion
    }
}
