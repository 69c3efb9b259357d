/*
 * Holds every value a device reports for one transaction, as settable properties of
 * IResultsFields. Clear resets the object in place by copying each writable property from a
 * freshly built instance, and clone2 returns a shallow copy. RemoteTransactionResult later reads a
 * subset of these values for the cloud.
 */
using System;
using System.Linq;
using System.Xml;
using ZalraVex.Interface;

namespace Implementations
{
    /// <summary>
    /// The results of one transaction.
    /// </summary>
    public class ResultsFields : IResultsFields
    {
        /// <summary>
        /// The integrator is not kept and the constructor sets nothing. Clear relies on this when
        /// it builds its blank instance with null.
        /// </summary>
        public ResultsFields(IEasyIntegrator easyIntegrator)
        {
        }

        public string Result { get; set; }
        public bool CancelPressed { get; set; }
        public string Receipt { get; set; }
        public int CVMCode { get; set; }
        public string DeviceIPAddress { get; set; }
        /// <summary>
        /// The status is a bool here; RemoteTransactionResult sends it on as text.
        /// </summary>
        public bool ResultStatus { get; set; }
        public string ResultMessage { get; set; }
        public string TransactionType { get; set; }
        public string ApprovalNumberResult { get; set; }
        public string CardNickname { get; set; }
        public string BatchNumber { get; set; }
        public string BillingName { get; set; }
        public string AVSResponseCode { get; set; }
        public string AVSResponseText { get; set; }
        public string CVVResponseCode { get; set; }
        public string CVVResponseText { get; set; }
        /// <summary>
        /// The amount properties start at 0, and Clear returns them to 0.
        /// </summary>
        public decimal AmountBalance { get; set; }
        public decimal AmountBill { get; set; }
        public decimal AmountFee { get; set; }
        public decimal AmountProcessed { get; set; }
        public decimal AmountTipped { get; set; }
        public string AccountCardType { get; set; }
        public string MaskedAccount { get; set; }
        public string AccountEntryMethod { get; set; }
        public string UniqueTransID { get; set; }
        public string Signature { get; set; }
        public string DeviceBatchNumber { get; set; }
        /// <summary>
        /// receiptFields is a reference. clone2 shares the same object between the copy and the
        /// source, and Clear sets it back to null.
        /// </summary>
        public IReceiptFields receiptFields { get; set; }
        public string AccountHash { get; set; }
        public string eiVersion { get; set; }
        public string AccountExpiryDate { get; set; }
        public string AccountEntryType { get; set; }
        public string MerchantId { get; set; }
        public string LocationID { get; set; }
        public string safeMaskedAccount { get; set; }
        public string AuthorizationMode { get; set; }
        public string CurrencyIndicator { get; set; }
        public string AID { get; set; }
        public string TVR { get; set; }
        public string IAD { get; set; }
        public string TSI { get; set; }
        public string ARC { get; set; }
        public string CardHolderVerificationMethod { get; set; }
        public string EMVOfflineData { get; set; }
        /// <summary>
        /// These dates start at DateTime.MinValue, and Clear returns them to that value.
        /// </summary>
        public DateTime ComputerDateTime { get; set; }
        public DateTime TerminalDateTime { get; set; }
        public int ComputerTimeZoneOffset { get; set; }
        public string Route { get; set; }
        public bool TokenSaved { get; set; }
        public bool DuplicateTransaction { get; set; }
        public bool RecoveredTransaction { get; set; }

        /// <summary>
        /// These upper-case properties have no setter, so Clear's CanWrite filter passes over them
        /// and never reads them.
        /// </summary>
        public string ACCOUNT_DATA_TRUNCATED => throw new NotImplementedException();
        public string AMOUNT_BALANCE => throw new NotImplementedException();
        public string AMOUNT_CASH_BACK => throw new NotImplementedException();
        public string AMOUNT_FEE => throw new NotImplementedException();
        public string AMOUNT_BILL => throw new NotImplementedException();
        public string AVS_RESPONSE_CODE => throw new NotImplementedException();
        public string AMOUNT_TOTAL => throw new NotImplementedException();
        public string CVV_RESPONSE_CODE => throw new NotImplementedException();
        public string REQUEST_ID => throw new NotImplementedException();
        public string RESPONSE_TEXT => throw new NotImplementedException();
        public string APPROVAL_NUMBER => throw new NotImplementedException();
        public string BATCH_ID => throw new NotImplementedException();
        public string BATCH_NUMBER => throw new NotImplementedException();
        public string TRANSACTION_CODE => throw new NotImplementedException();
        public string ACCOUNT_CARD_TYPE => throw new NotImplementedException();
        public string ACCOUNT_EXPIRATION_DATE => throw new NotImplementedException();
        public string BILLING_NAME => throw new NotImplementedException();
        public string RESULT_MESSAGE => throw new NotImplementedException();
        public string RESULT_STATUS => throw new NotImplementedException();
        public string MERCHANT_NUMBER => throw new NotImplementedException();
        public string LOCATIONID => throw new NotImplementedException();

        /// <summary>
        /// Sets every field back to its value in a new ResultsFields.
        /// </summary>
        public void Clear()
        {
            // The blank instance supplies the defaults: null for strings and references, false for
            // flags, 0 for numbers and DateTime.MinValue for dates.
            var cleared = new ResultsFields(null);
            // Each writable property is read from the blank instance and written back onto this
            // one. For example, AmountProcessed goes from 12.50 to 0 and MaskedAccount goes to
            // null. Because the reset happens in place, every holder of this object sees it.
            foreach (var property in GetType().GetProperties().Where(p => p.CanWrite))
                property.SetValue(this, property.GetValue(cleared));
        }

        /// <summary>
        /// MemberwiseClone copies every field at once. Strings and values then stand apart in the
        /// copy, but receiptFields points to the same object in both. The integrator argument is
        /// not used.
        /// </summary>
        public IResultsFields clone2(IEasyIntegrator easyIntegrator)
        {
            return (IResultsFields)MemberwiseClone();
        }

        public string getLocationID(string key, bool isMID)
        {
            throw new NotImplementedException();
        }

        public void populateGiftResults(string transType, string response)
        {
            throw new NotImplementedException();
        }

        public void setResult(XmlElement elem)
        {
            throw new NotImplementedException();
        }

        public void validatestrings()
        {
            throw new NotImplementedException();
        }

        public void setException(Exception ex)
        {
            throw new NotImplementedException();
        }

        public void setException(string message)
        {
            throw new NotImplementedException();
        }

        public IResultsFields cloneFees(IEasyIntegrator easyIntegrator)
        {
            throw new NotImplementedException();
        }

        public void logIt(ILog log, string fees)
        {
            throw new NotImplementedException();
        }

        public void setAccountEntryMethod()
        {
            throw new NotImplementedException();
        }

        public bool getResult(XmlElement element)
        {
            throw new NotImplementedException();
        }

        public IResultsFields safeClone(IEasyIntegrator easyIntegrator, ref string CID)
        {
            throw new NotImplementedException();
        }

        public void ValidateLength()
        {
            throw new NotImplementedException();
        }

        public void SetEmvFields()
        {
            throw new NotImplementedException();
        }
    }
}
