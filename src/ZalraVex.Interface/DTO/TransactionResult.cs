/*
 * Holds the outcome of a transaction; amounts come back as strings, not numbers, and Date is the
 * one DateTime, which needs the System import.
 */
using System;

namespace ZalraVex.Interface.DTO
{
    public class TransactionResult
    {
        public string UniqueTransID { get; set; }
        public string BatchNumber { get; set; }
        public string ResultMessage { get; set; }
        /// <summary>
        /// A plain bool; ResultMessage and Error are separate members, not derived from it.
        /// </summary>
        public bool ResultStatus { get; set; }
        public string ApprovalNumberResult { get; set; }
        /// <summary>
        /// Both balances are strings, so callers parse them before any arithmetic.
        /// </summary>
        public string AmountApproved { get; set; }
        public string AmountBalance { get; set; }
        public string AVSResponseCode { get; set; }
        public string AVSResponseText { get; set; }
        public string CVVResponseCode { get; set; }
        public string CVVResponseText { get; set; }
        public string MaskedAccount { get; set; }
        public Error Error { get; set; }
        public DateTime Date { get; set; }
        public string EntryType { get; set; }
        public string TransactionType { get; set; }
        public string AccountCardType { get; set; }
        public string BillingName { get; set; }
        public string ExpiryDate { get; set; }
    }
}
