/*
 * Empty class with no members; Transaction.CustReceiptName is typed as it.
 */
namespace ZalraVex.Interface.DTO
{
    public class Custreceiptname
    {
    }
}
