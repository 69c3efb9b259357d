/*
 * Declares the result record of a payment transaction: status and message, decimal amounts,
 * approval and batch numbers, card, AVS and CVV responses, EMV tags, time stamps and flags.
 * Alongside these are methods that fill the record from an XML element, an exception or a gift
 * response, copy it using an IEasyIntegrator, and validate and log it. Several values appear
 * twice, once as get-only upper-case strings and again as settable typed properties.
 */
using System;
using System.Xml;
using System.Runtime.Serialization;

namespace ZalraVex.Interface
{
    public interface IResultsFields
    {
        [DataMember]
        string Result { get; set; }

        /// <summary>
        /// These upper-case members are get-only strings, while their counterparts further down,
        /// such as AmountBalance as a decimal and BatchNumber, can be set; nothing in the interface
        /// makes one of a pair track the other.
        /// </summary>
        string ACCOUNT_DATA_TRUNCATED { get; }
        string AMOUNT_BALANCE { get; }
        string AMOUNT_CASH_BACK { get; }
        string AMOUNT_FEE { get; }
        string AMOUNT_BILL { get; }
        string AVS_RESPONSE_CODE { get; }
        string AMOUNT_TOTAL { get; }
        string CVV_RESPONSE_CODE { get; }
        string REQUEST_ID { get; }
        string RESPONSE_TEXT { get; }
        string APPROVAL_NUMBER { get; }
        string BATCH_ID { get; }
        string BATCH_NUMBER { get; }
        string TRANSACTION_CODE { get; }
        string ACCOUNT_CARD_TYPE { get; }
        string ACCOUNT_EXPIRATION_DATE { get; }
        string BILLING_NAME { get; }
        string RESULT_MESSAGE { get; }
        string RESULT_STATUS { get; }
        string MERCHANT_NUMBER { get; }
        string LOCATIONID { get; }
        bool CancelPressed { get; set; }
        string Receipt { get; set; }
        int CVMCode { get; set; }
        string DeviceIPAddress { get; set; }

        void Clear();
        /// <summary>
        /// clone2, cloneFees and safeClone each return an IResultsFields built with an
        /// IEasyIntegrator; safeClone also takes CID by reference, so the callee may replace the
        /// caller's string.
        /// </summary>
        IResultsFields clone2(IEasyIntegrator easyIntegrator);
        string getLocationID(string key, bool isMID);
        void populateGiftResults(string transType, string response);
        /// <summary>
        /// setResult consumes an XmlElement without reporting an outcome, whereas getResult reads
        /// one and returns a bool to the caller.
        /// </summary>
        void setResult(XmlElement elem);
        void validatestrings();
        /// <summary>
        /// The two setException overloads take either the exception object or only a message
        /// string.
        /// </summary>
        void setException(Exception ex);
        void setException(string message);
        IResultsFields cloneFees(IEasyIntegrator easyIntegrator);
        void logIt(ILog log, string fees);
        void setAccountEntryMethod();
        bool getResult(XmlElement element);
        IResultsFields safeClone(IEasyIntegrator easyIntegrator, ref string CID);
        void ValidateLength();

        bool ResultStatus { get; set; }
        string ResultMessage { get; set; }
        string TransactionType { get; set; }
        string ApprovalNumberResult { get; set; }
        string CardNickname { get; set; }
        string BatchNumber { get; set; }
        string BillingName { get; set; }
        string AVSResponseCode { get; set; }
        string AVSResponseText { get; set; }
        string CVVResponseCode { get; set; }
        string CVVResponseText { get; set; }
        decimal AmountBalance { get; set; }
        decimal AmountBill { get; set; }
        decimal AmountFee { get; set; }
        decimal AmountProcessed { get; set; }
        decimal AmountTipped { get; set; }
        string AccountCardType { get; set; }
        string MaskedAccount { get; set; }
        string AccountEntryMethod { get; set; }
        string UniqueTransID { get; set; }
        string Signature { get; set; }
        string DeviceBatchNumber { get; set; }
        IReceiptFields receiptFields { get; set; }
        string AccountHash { get; set; }
        string eiVersion { get; set; }
        string AccountExpiryDate { get; set; }
        string AccountEntryType { get; set; }
        string MerchantId { get; set; }
        string LocationID { get; set; }
        string safeMaskedAccount { get; set; }
        string AuthorizationMode { get; set; }
        string CurrencyIndicator { get; set; }
        string AID { get; set; }
        string TVR { get; set; }
        string IAD { get; set; }
        string TSI { get; set; }
        string ARC { get; set; }
        string CardHolderVerificationMethod { get; set; }
        string EMVOfflineData { get; set; }
        /// <summary>
        /// ComputerDateTime and TerminalDateTime are separate DateTime values, so one result
        /// carries both, next to the integer ComputerTimeZoneOffset.
        /// </summary>
        DateTime ComputerDateTime { get; set; }
        DateTime TerminalDateTime { get; set; }
        int ComputerTimeZoneOffset { get; set; }
        string Route { get; set; }
        void SetEmvFields();
        /// <summary>
        /// TokenSaved, DuplicateTransaction and RecoveredTransaction are independent settable
        /// flags, and nothing in the interface stops more than one from being true.
        /// </summary>
        bool TokenSaved { get; set; }
        bool DuplicateTransaction { get; set; }
        bool RecoveredTransaction { get; set; }
    }
}
