/*
 * A transaction's inputs. safeClone returns a separate object, which TransFields produces with a
 * shallow copy of its strings and decimals.
 */
namespace ZalraVex.Interface
{
    public interface ITransFields
    {
        string TransType { get; set; }
        decimal AmountTip { get; set; }
        decimal AmountTotal { get; set; }
        decimal Level2Tax { get; set; }
        string Cashier { get; set; }
        string UniqueTransRef { get; set; }
        string AccountData { get; set; }
        string TransactionReference { get; set; }
        ITransFields safeClone(IEasyIntegrator easyIntegrator);
    }
}
