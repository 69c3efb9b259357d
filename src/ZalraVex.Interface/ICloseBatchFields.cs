/*
 * A batch's credit and debit counts and settled amounts; LocationClosedBatchRequest reads all
 * four.
 */
namespace ZalraVex.Interface
{
    public interface ICloseBatchFields
    {
        int CreditCount { get; set; }
        decimal CreditSettled { get; set; }
        int DebitCount { get; set; }
        decimal DebitSettled { get; set; }
    }
}
