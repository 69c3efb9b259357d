/*
 * Has no members; ResultsFields holds one as receiptFields, and clone2 shares it between copies.
 */
namespace ZalraVex.Interface
{
    public interface IReceiptFields
    {
    }
}
