/*
 * Holds the result of one payment transaction: identifiers, device and version data, result status
 * and message, approval and batch numbers, AVS and CVV responses, amounts, masked card details,
 * cashier and timestamps. It has no behaviour, and every member is an auto-property with public
 * get and set.
 */
using System;

namespace ZalraVex.Interface
{
    public class TransactionDetails
    {
        /// <summary>
        /// Not nullable, so an unset value reads as 0.
        /// </summary>
        public Int32 TransactionResultId { get; set; }
        public Guid? TransactionID { get; set; }
        public string ObjectId { get; set; }
        public string ApplicationKey { get; set; }
        public string ComputerId { get; set; }
        public string DeviceName { get; set; }
        public string Version { get; set; }
        public string ResultStatus { get; set; }
        public string ResultMessage { get; set; }
        public string TransactionType { get; set; }
        public string ApprovalNumberResult { get; set; }
        public string BatchNumber { get; set; }
        public string BillingName { get; set; }
        public string AvsResponseCode { get; set; }
        public string AvsResponseText { get; set; }
        public string CvvResponseCode { get; set; }
        public string CvvResponseText { get; set; }
        /// <summary>
        /// The nullable members stay null until set, which keeps "not supplied" apart from 0, false
        /// or an empty value.
        /// </summary>
        public decimal? AmountBalance { get; set; }
        public decimal? AmountProcessed { get; set; }
        public string AccountCardType { get; set; }
        public string AccountExpiryDate { get; set; }
        public string MaskedAccount { get; set; }
        public string UniqueTransId { get; set; }
        public string AccountEntryMethod { get; set; }
        public string Cashier { get; set; }
        public DateTime? CreatedOn { get; set; }
        /// <summary>
        /// Has three states: true, false, or null when unset.
        /// </summary>
        public bool? FromLogFile { get; set; }
        public Int32? AdjustmentTypeId { get; set; }
        public Int32? SignatureId { get; set; }
        public decimal? AmountAdjusted { get; set; }
        public decimal? AmountTipped { get; set; }
        public string TransactionReference { get; set; }
        public string DeviceBatchNumber { get; set; }
        public string SerialNumber { get; set; }
        public string DeviceIPAddress { get; set; }
    }
}
