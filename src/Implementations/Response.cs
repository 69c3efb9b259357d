/*
 * Data shapes that ServiceLayer receives from the remote services: the identifiers of a newly
 * started transaction, a stored transaction's details, and auto batch-close settings, the last two
 * wrapped in HttpResult replies.
 */
using System;
using HardwareLibrary;

namespace Implementations
{
    #region InitiateRemoteTransaction
    /// <summary>
    /// Carried as the Result of InitiateRemoteTransactionResponse.
    /// </summary>
    public class InitialTransactionDetails
    {
        public String UniqueTransId { get; set; }
        public Guid TransactionId { get; set; }
    }
    #endregion

    #region GetTransaction

    /// <summary>
    /// GetUniqueTransRef and GetTransaction return only this Result, or null when any step of the
    /// call throws.
    /// </summary>
    public class TransactionDetailResult : HttpResult
    {
        public TransactionDetails Result { get; set; }
    }

    #endregion

    #region AutoCloseBatchSettings

    /// <summary>
    /// GetAutoCloseBatchSettings reads this Result and, when batch close is active, shifts its
    /// start and end times to local time before returning it.
    /// </summary>
    public class AutoCloseBatchSettingsResult : HttpResult
    {
        public AutoCloseBatchSettings Result { get; set; }
    }

    #endregion

    #region TransactionDetails

    /// <summary>
    /// Most numeric, date and flag fields are nullable, so a field that is never set reads null
    /// rather than zero or false.
    /// </summary>
    public class TransactionDetails
    {
        public int RemoteTransactionResultId { get; set; }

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
        public decimal? AmountBalance { get; set; }
        public decimal? AmountProcessed { get; set; }
        public string AccountCardType { get; set; }
        public string AccountExpiryDate { get; set; }
        public string MaskedAccount { get; set; }
        public string UniqueTransId { get; set; }
        public string AccountEntryMethod { get; set; }
        public string Cashier { get; set; }

        public DateTime? CreatedOn { get; set; }

        public bool? FromLogFile { get; set; }

        public int? AdjustmentTypeId { get; set; }
        public int? SignatureId { get; set; }
        public decimal? AmountAdjusted { get; set; }
        public decimal? AmountTipped { get; set; }
        public string TransactionReference { get; set; }
        public string DeviceBatchNumber { get; set; }
        public string SerialNumber { get; set; }

        /// <summary>
        /// Unlike the other flags here it is not nullable, so when never set it reads false.
        /// </summary>
        public bool RecoveredTransaction { get; set; }
    }
    #endregion
}
