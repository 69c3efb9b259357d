/*
 * Holds amounts and order fields; Amount and CashBackAmount are decimal while Discount, Shipping,
 * Subtotal, Tax and Tip are whole ints.
 */
namespace ZalraVex.Interface.DTO
{
    public class Details
    {
        public bool AllowPartialAuth { get; set; }
        /// <summary>
        /// Each Specified bool here stands beside the value of the same stem and is never set by
        /// it; neither changes when the other is set.
        /// </summary>
        public bool AllowPartialAuthSpecified { get; set; }
        public decimal Amount { get; set; }
        public bool AmountSpecified { get; set; }
        public decimal CashBackAmount { get; set; }
        public string Clerk { get; set; }
        /// <summary>
        /// Currency, Description, SessionID, Table and Terminal point to classes that have no
        /// members.
        /// </summary>
        public Currency Currency { get; set; }
        public Description Description { get; set; }
        public string Comments { get; set; }
        public int Discount { get; set; }
        public bool DiscountSpecified { get; set; }
        public string Invoice { get; set; }
        public bool NonTax { get; set; }
        public bool NonTaxSpecified { get; set; }
        public string OrderID { get; set; }
        public string PONum { get; set; }
        public Sessionid SessionID { get; set; }
        public int Shipping { get; set; }
        public bool ShippingSpecified { get; set; }
        public int Subtotal { get; set; }
        public bool SubtotalSpecified { get; set; }
        public Table Table { get; set; }
        public int Tax { get; set; }
        public bool TaxSpecified { get; set; }
        public Terminal Terminal { get; set; }
        public int Tip { get; set; }
        public bool TipSpecified { get; set; }
    }
}
