/*
 * The shape of a transaction request from the cloud: an action, the location and device it
 * targets, and the transaction's own values in Data.
 */
namespace Implementations
{
    /// <summary>
    /// A transaction that the cloud starts on a location's device.
    /// </summary>
    public class Transaction
    {
        public string TransactionType { get; set; }
        /// <summary>
        /// There is a single amount; no separate tip or tax value is carried here.
        /// </summary>
        public decimal Amount { get; set; }
        public string Cashier { get; set; }
        public string TransactionRef { get; set; }
        public string ApiVersion { get; set; }
        public string UniqueTransRef { get; set; }
    }

    public class TransactionRequest
    {
        public string Action { get; set; }
        public string LocationId { get; set; }
        public string DeviceName { get; set; }
        public Transaction Data { get; set; }
    }
}
