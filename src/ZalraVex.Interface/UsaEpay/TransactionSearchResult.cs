/*
 * Summarises a search: totals per kind are floats, counts and paging values are strings, and the
 * matched rows sit in Transactions.
 */
namespace ZalraVex.Interface.UsaEpay
{
    public class TransactionSearchResult
    {
        public float AuthOnlyAmount { get; set; }
        public string AuthOnlyCount { get; set; }
        public float CreditsAmount { get; set; }
        public string CreditsCount { get; set; }
        public float DeclinesAmount { get; set; }
        public string DeclinesCount { get; set; }
        public float ErrorsAmount { get; set; }
        public string ErrorsCount { get; set; }
        /// <summary>
        /// Limit, StartIndex, TransactionsMatched and TransactionsReturned are strings, so paging
        /// arithmetic needs parsing first.
        /// </summary>
        public string Limit { get; set; }
        public float SalesAmount { get; set; }
        public string SalesCount { get; set; }
        public string StartIndex { get; set; }
        /// <summary>
        /// Null until assigned, like any array auto-property.
        /// </summary>
        public TransactionObject[] Transactions { get; set; }
        public string TransactionsMatched { get; set; }
        public string TransactionsReturned { get; set; }
        public float VoidsAmount { get; set; }
        public string VoidsCount { get; set; }
    }
}
