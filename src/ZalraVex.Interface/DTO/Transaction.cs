/*
 * Carries a whole payment request: card data and order details hang off CreditCardData and
 * Details, while the rest are strings, flags and decimal amounts set directly.
 */
namespace ZalraVex.Interface.DTO
{
    public class Transaction
    {
        public string AccountHolder { get; set; }
        public string AuthCode { get; set; }
        /// <summary>
        /// BillingAddress, CheckData, ClientIP, CustomerID, CustomFields, CustReceiptName,
        /// IfAuthExpired, LineItems, RecurringBilling, ShippingAddress and Software are typed as
        /// classes with no members, so they hold no data here.
        /// </summary>
        public Billingaddress BillingAddress { get; set; }
        public Checkdata CheckData { get; set; }
        public Clientip ClientIP { get; set; }
        public string Command { get; set; }
        public Creditcarddata CreditCardData { get; set; }
        public Customerid CustomerID { get; set; }
        public Customfields CustomFields { get; set; }
        public bool CustReceipt { get; set; }
        /// <summary>
        /// CustReceiptSpecified, IgnoreDuplicateSpecified and IsRecurringSpecified are independent
        /// bools; setting the matching value does not set them.
        /// </summary>
        public bool CustReceiptSpecified { get; set; }
        public Custreceiptname CustReceiptName { get; set; }
        public Details Details { get; set; }
        public Ifauthexpired IfAuthExpired { get; set; }
        public bool IgnoreDuplicate { get; set; }
        public bool IgnoreDuplicateSpecified { get; set; }
        public bool IsRecurring { get; set; }
        public bool IsRecurringSpecified { get; set; }
        public Lineitems LineItems { get; set; }
        public Recurringbilling RecurringBilling { get; set; }
        public string RefNum { get; set; }
        public Shippingaddress ShippingAddress { get; set; }
        public Software Software { get; set; }

        // Changes required for Moto transaction
        public string EntryType { get; set; }
        public string TerminalId { get; set; }

        /// <summary>
        /// Health amounts are separate decimals; nothing here sums them or checks them against
        /// Details.Amount.
        /// </summary>
        public decimal HealthCareAmount { get; set; }
        public decimal RxAmount { get; set; }
        public decimal ClinicalAmount { get; set; }
        public decimal DentalAmount { get; set; }
        public decimal VisionAmount { get; set; }
        public decimal CopayAmount { get; set; }
        public string ComputerId { get; set; }
        public string LocationId { get; set; }
        public bool IsTest { get; set; }
        public string UniqueTransRef { get; set; }
    }
}
