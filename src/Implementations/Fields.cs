/*
 * Field holders that a device's integrator carries: the communication test flags, a configuration
 * flag, and a batch's credit and debit totals. The constructors take the integrator but keep
 * nothing from it.
 */
using ZalraVex.Interface;

namespace Implementations
{
    public class CommunicationFields
    {
        public CommunicationFields(IEasyIntegrator easyIntegrator)
        {
        }

        public bool TranslogTest { get; set; }
        public bool InTestMode { get; set; }
    }

    public class ConfigFields : IConfigFields
    {
        public ConfigFields(IEasyIntegrator easyIntegrator)
        {
        }

        public bool AllowPartialApprovals { get; set; }
    }

    public class Utilities
    {
        public Utilities(IEasyIntegrator easyIntegrator)
        {
        }
    }

    /// <summary>
    /// The totals of a closed batch.
    /// </summary>
    public class CloseBatchFields : ICloseBatchFields
    {
        /// <summary>
        /// These counts and settled amounts are what LocationClosedBatchRequest reads when a closed
        /// batch is reported.
        /// </summary>
        public int CreditCount { get; set; }
        public decimal CreditSettled { get; set; }
        public int DebitCount { get; set; }
        public decimal DebitSettled { get; set; }
    }
}
