namespace ZalraVex.Interface.SoftPay
{
    /// <summary>
    /// The list of allowed entry indicators to map to terminal API.
    /// </summary>
    public enum EntryIndicator
    {
        /// <summary>
        /// The numbers are chosen to map onto the terminal's own codes, which is why 6 to 8 are
        /// skipped and Other is 9.
        /// </summary>
        Manual = 1,
        Swiped = 2,
        Chipped = 3,
        ContactLess = 4,
        Beam = 5,
        Other = 9
    }

    /// <summary>
    /// The list of allowed card types
    /// </summary>
    public enum CardType
    {
        Credit,
        Debit,
        /// <summary>
        /// EBT is pinned at 8, so PurchaseCard, CommercialCard and Fleet become 9, 10 and 11 by
        /// counting on from it.
        /// </summary>
        EBT = 8,
        PurchaseCard,
        CommercialCard,
        Fleet
    }

    /// <summary>
    /// The list of allowed payment types
    /// </summary>
    public enum PaymentType
    {
        /// <summary>
        /// Indicates card is credit
        /// </summary>
        CreditCard,
        /// <summary>
        /// Indicates card is debit
        /// </summary>
        DebitCard,
        /// <summary>
        /// Indicates card is electronic benefit transfr (food stamp)
        /// </summary>
        EBTCard = 8,
        /// <summary>
        /// Indicates card is procurment/ purchasing card
        /// </summary>
        PurchaseCard,
        /// <summary>
        /// Indicates card is commercial card
        /// </summary>
        CommercialCard,
        /// <summary>
        /// Indicates card is fleet card
        /// </summary>
        Fleet
    }
}
