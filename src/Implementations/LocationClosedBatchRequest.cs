/*
 * Takes a closed batch's four totals out of ICloseBatchFields and stores them as plain properties,
 * beside the device name, the location key and the transaction id. The request therefore holds no
 * reference to the fields object.
 */
using ZalraVex.Interface;

namespace Implementations
{
    /// <summary>
    /// The totals of a batch that a location's device closed.
    /// </summary>
    public class LocationClosedBatchRequest
    {
        /// <summary>
        /// closeBatchFields must not be null, because all four totals are read here. Later changes
        /// to that object do not reach this request.
        /// </summary>
        public LocationClosedBatchRequest(string deviceName, int locationKey, ICloseBatchFields closeBatchFields, string transId)
        {
            DeviceName = deviceName;
            LocationKey = locationKey;
            TransId = transId;
            CreditCount = closeBatchFields.CreditCount;
            CreditSettled = closeBatchFields.CreditSettled;
            DebitCount = closeBatchFields.DebitCount;
            DebitSettled = closeBatchFields.DebitSettled;
        }

        public string DeviceName { get; set; }
        public int LocationKey { get; set; }
        public string TransId { get; set; }
        public int CreditCount { get; set; }
        public decimal CreditSettled { get; set; }
        public int DebitCount { get; set; }
        public decimal DebitSettled { get; set; }
    }
}
