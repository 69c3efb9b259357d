/*
 * Flattens one transaction's result so it can be posted to the cloud. The constructor takes the
 * device, transaction and cashier identifiers as arguments and copies a chosen set of values from
 * IResultsFields into plain properties. Values are read once, when the object is built, so later
 * changes to the results object are not seen. Several names change case along the way, for example
 * AVSResponseCode becomes AvsResponseCode and UniqueTransID becomes UniqueTransId.
 */
using System;
using ZalraVex.Interface;

namespace Implementations
{
    /// <summary>
    /// A transaction result as it is posted to the cloud. The result's values go under the names
    /// of TransactionDetails, so a stored result reads back as one.
    /// </summary>
    public class RemoteTransactionResult
    {
        /// <summary>
        /// resultsFields must not be null, because every result property below is read from it.
        /// </summary>
        public RemoteTransactionResult(IResultsFields resultsFields, Guid deviceId, string serialNumber, string deviceName, Guid remoteTransactionId,
            string externalTransactionId, string cashier, string transactionReference, string computerId, bool duplicateTransaction)
        {
            DeviceId = deviceId;
            SerialNumber = serialNumber;
            DeviceName = deviceName;
            // The id passed in as remoteTransactionId is stored under the name TransactionID.
            TransactionID = remoteTransactionId;
            ExternalTransactionID = externalTransactionId;
            Cashier = cashier;
            TransactionReference = transactionReference;
            ComputerId = computerId;
            DuplicateTransaction = duplicateTransaction;

            // ResultsFields holds the status as a bool, and it goes out as the text "True" or
            // "False" through bool.ToString.
            ResultStatus = resultsFields.ResultStatus.ToString();
            ResultMessage = resultsFields.ResultMessage;
            TransactionType = resultsFields.TransactionType;
            ApprovalNumberResult = resultsFields.ApprovalNumberResult;
            BatchNumber = resultsFields.BatchNumber;
            BillingName = resultsFields.BillingName;
            AvsResponseCode = resultsFields.AVSResponseCode;
            AvsResponseText = resultsFields.AVSResponseText;
            CvvResponseCode = resultsFields.CVVResponseCode;
            CvvResponseText = resultsFields.CVVResponseText;
            AmountBalance = resultsFields.AmountBalance;
            AmountProcessed = resultsFields.AmountProcessed;
            AmountTipped = resultsFields.AmountTipped;
            AccountCardType = resultsFields.AccountCardType;
            AccountExpiryDate = resultsFields.AccountExpiryDate;
            MaskedAccount = resultsFields.MaskedAccount;
            // This is the result's own unique id, kept apart from TransactionID, which comes from
            // the caller.
            UniqueTransId = resultsFields.UniqueTransID;
            AccountEntryMethod = resultsFields.AccountEntryMethod;
            DeviceBatchNumber = resultsFields.DeviceBatchNumber;
            RecoveredTransaction = resultsFields.RecoveredTransaction;
        }

        public Guid TransactionID { get; set; }
        public string ExternalTransactionID { get; set; }
        /// <summary>
        /// The constructor does not set this property, so it stays null unless it is assigned
        /// afterwards.
        /// </summary>
        public string OriginalExternalTransactionId { get; set; }
        public Guid DeviceId { get; set; }
        public string SerialNumber { get; set; }
        public string DeviceName { get; set; }
        public string ComputerId { get; set; }
        public string Cashier { get; set; }
        public string TransactionReference { get; set; }
        public bool DuplicateTransaction { get; set; }
        /// <summary>
        /// The constructor does not set the two dates or the time zone offset. They keep
        /// DateTime.MinValue and 0 unless assigned afterwards, even when the results object holds
        /// values for them.
        /// </summary>
        public DateTime ComputerDateTime { get; set; }
        public DateTime TerminalDateTime { get; set; }
        public int ComputerTimeZoneOffset { get; set; }

        /// <summary>
        /// From here down, every property is filled from the results object. Values that are not
        /// listed here, such as Receipt, AmountFee, AmountBill and the EMV tags, are not carried
        /// over.
        /// </summary>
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
        /// Amounts stay decimals, as the results object holds them; nothing is rounded or scaled
        /// here.
        /// </summary>
        public decimal AmountBalance { get; set; }
        public decimal AmountProcessed { get; set; }
        public decimal AmountTipped { get; set; }
        public string AccountCardType { get; set; }
        public string AccountExpiryDate { get; set; }
        public string MaskedAccount { get; set; }
        public string UniqueTransId { get; set; }
        public string AccountEntryMethod { get; set; }
        public string DeviceBatchNumber { get; set; }
        public bool RecoveredTransaction { get; set; }
    }
}
