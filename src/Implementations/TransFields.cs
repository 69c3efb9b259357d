/*
 * Holds a transaction's inputs for a device. safeClone returns a copy whose fields can change
 * without touching the source.
 */
using ZalraVex.Interface;

namespace Implementations
{
    public class TransFields : ITransFields
    {
        public TransFields(IEasyIntegrator easyIntegrator)
        {
        }

        public string TransType { get; set; }
        public decimal AmountTip { get; set; }
        public decimal AmountTotal { get; set; }
        public decimal Level2Tax { get; set; }
        public string Cashier { get; set; }
        public string UniqueTransRef { get; set; }
        public string AccountData { get; set; }
        public string TransactionReference { get; set; }

        /// <summary>
        /// MemberwiseClone copies all eight properties. They are strings and decimals, so a setter
        /// on either object leaves the other unchanged. The integrator argument is not used.
        /// </summary>
        public ITransFields safeClone(IEasyIntegrator easyIntegrator)
        {
            return (ITransFields)MemberwiseClone();
        }
    }
}
