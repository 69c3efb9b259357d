/*
 * Per-batch totals, counts and status. Counts, timestamps and sequence values are strings.
 */
using System;

namespace ZalraVex.Interface.UsaEpay
{
    public class BatchStatus
    {
        #region Public Properties

        public string BatchRefNum { get; set; }
        public string Closed { get; set; }
        public decimal CreditsAmount { get; set; }
        public string CreditsCount { get; set; }
        /// <summary>
        /// NetAmount and VoidsAmount are double while the other amounts are decimal, so combining
        /// them requires an explicit conversion.
        /// </summary>
        public Double NetAmount { get; set; }
        public string Opened { get; set; }
        public decimal SalesAmount { get; set; }
        public string SalesCount { get; set; }
        public string Scheduled { get; set; }
        public string Sequence { get; set; }
        public string Status { get; set; }
        public string TransactionCount { get; set; }
        public Double VoidsAmount { get; set; }
        public string VoidsCount { get; set; }
        #endregion
    }
}
