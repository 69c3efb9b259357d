using System;

namespace ZalraVex.Interface.SoftPay
{
    public class SoftPayResponse
    {
        /// <summary>
        /// Parses a caret-delimited response of tag and value fields taken in turn. Each known tag
        /// takes the next field as its value. Unknown fields are skipped one at a time, so the
        /// value of an unknown tag is itself tested as a tag. Tags that are absent leave their
        /// defaults: null, 0 or DateTime.MinValue. A null response throws before any parsing.
        /// </summary>
        public SoftPayResponse(string response)
        {
            // Split keeps empty entries, so a trailing caret yields a final empty field and "^^"
            // yields an empty value.
            var field = response.Split('^').GetEnumerator();

            // If a tag appears twice, the later value overwrites the earlier one. The exceptions
            // are 11008 and 11036, which add their time again.
            while (field.MoveNext())
            {
                // Tags match only as exact strings, so padding or leading zeros leave a field
                // unrecognised.
                switch ((string)field.Current)
                {
                    //Card Account Number
                    case "11001":
                        // The result of MoveNext is never checked in any case. If a tag is the
                        // last field, reading Current throws InvalidOperationException.
                        field.MoveNext();
                        CardAccountNumber = (string)field.Current;
                        break;
                    //card Expiration Date MMYY
                    case "11002":
                        field.MoveNext();
                        // Only a value of exactly four characters is reordered, by swapping its
                        // halves, so "2512" becomes "1225". Blank values and other lengths are
                        // stored as received.
                        CardExpirationDate = (string)field.Current;
                        //Transform Date to MMYY
                        if (!string.IsNullOrWhiteSpace(CardExpirationDate) && CardExpirationDate.Length == 4)
                            CardExpirationDate = string.Format("{0}{1}{2}{3}",
                                CardExpirationDate[2], CardExpirationDate[3], CardExpirationDate[0], CardExpirationDate[1]);
                        break;
                    //Total Transaction Amount
                    case "11003":
                        field.MoveNext();
                        // Amount tags 11003, 11040 to 11042, 11060, 11069 and 11070 all go through
                        // StaticMethods.ParseAmount, so amount format rules live there.
                        TotalAmount = StaticMethods.ParseAmount((string)field.Current);
                        break;
                    //Approval Code
                    case "11004":
                        field.MoveNext();
                        ApprovalCode = (string)field.Current;
                        break;
                    //Decline Code
                    case "11005":
                        field.MoveNext();
                        DeclineCode = (string)field.Current;
                        break;
                    //Card Type
                    case "11006":
                        field.MoveNext();
                        // int.Parse throws on an empty or non-numeric value. A number with no
                        // matching CardType member is still cast without error. The value is the
                        // same integer that SoftPayRequest writes for tag 10030.
                        CardType = (CardType)int.Parse((string)field.Current);
                        break;
                    //Transaction Date MMDDYY
                    case "11007":
                        field.MoveNext();
                        // Expects at least six characters in MMDDYY order. Shorter text throws
                        // ArgumentOutOfRangeException. The two-digit year is prefixed with "20",
                        // so years are always 2000 to 2099.
                        var month = ((string)field.Current).Substring(0, 2);
                        var day = ((string)field.Current).Substring(2, 2);
                        var year = "20" + ((string)field.Current).Substring(4, 2);
                        // This replaces TransactionDate completely, so 11007 must come before
                        // 11008. A time that arrives first is discarded. An invalid month or day
                        // throws from the DateTime constructor.
                        TransactionDate = new DateTime(int.Parse(year), int.Parse(month), int.Parse(day));
                        break;
                    //Transaction Time HHMMSS
                    case "11008":
                        field.MoveNext();
                        var hour = ((string)field.Current).Substring(0, 2);
                        var min = ((string)field.Current).Substring(2, 2);
                        var sec = ((string)field.Current).Substring(4, 2);
                        // The time is added to whatever TransactionDate holds, which is
                        // DateTime.MinValue if 11007 has not been seen. Hours above 23 roll into
                        // the next day instead of failing.
                        TransactionDate = TransactionDate.Add(new TimeSpan(0, int.Parse(hour), int.Parse(min), int.Parse(sec)));
                        break;
                    //Transaction Invoice number
                    case "11009":
                        field.MoveNext();
                        // This int.Parse, and those for 11010, 11013, 11031 and 11064 to 11066,
                        // throws on empty text. That aborts the whole constructor, and fields
                        // already parsed are lost with it.
                        InvoiceNumber = int.Parse((string)field.Current);
                        break;
                    //Error Code
                    case "11010":
                        field.MoveNext();
                        // ErrorCode is parsed to int while ResponseCode stays text, so an empty
                        // 11010 throws but an empty 11011 is stored.
                        ErrorCode = int.Parse((string)field.Current);
                        break;
                    //Response Code for internal use only and contains no host processing information
                    case "11011":
                        field.MoveNext();
                        ResponseCode = (string)field.Current;
                        break;
                    //Error Code Description
                    case "11012":
                        field.MoveNext();
                        ErrorText = (string)field.Current;
                        break;
                    //Error Loc Code locate the error were it was generated
                    case "11013":
                        field.MoveNext();
                        ErrorLocCode = int.Parse((string)field.Current);
                        break;
                    //Card Issuer Code
                    case "11031":
                        field.MoveNext();
                        CardIssuerCode = int.Parse((string)field.Current);
                        break;
                    //Duplicate Approval Code
                    case "11032":
                        field.MoveNext();
                        DupAuthCode = (string)field.Current;
                        break;
                    //Duplicate Host reference number
                    case "11033":
                        field.MoveNext();
                        DupTROUTD = (string)field.Current;
                        break;
                    //Duplicate Bifrost Reference number
                    case "11034":
                        field.MoveNext();
                        DupCTROUTD = (string)field.Current;
                        break;
                    //Duplicate Transaction date MMDDYY
                    case "11035":
                        field.MoveNext();
                        // Same layout and rules as 11007, applied to DupTransactionDate, so 11035
                        // must come before 11036.
                        month = ((string)field.Current).Substring(0, 2);
                        day = ((string)field.Current).Substring(2, 2);
                        year = "20" + ((string)field.Current).Substring(4, 2);
                        DupTransactionDate = new DateTime(int.Parse(year), int.Parse(month), int.Parse(day));
                        break;
                    //Duplicate Transaction time HHMMSS
                    case "11036":
                        field.MoveNext();
                        hour = ((string)field.Current).Substring(0, 2);
                        min = ((string)field.Current).Substring(2, 2);
                        sec = ((string)field.Current).Substring(4, 2);
                        // Like 11008, this adds to DupTransactionDate, which is DateTime.MinValue
                        // if 11035 is absent.
                        DupTransactionDate = DupTransactionDate.Add(new TimeSpan(0, int.Parse(hour), int.Parse(min), int.Parse(sec)));
                        break;
                    //Previous Card Balance
                    case "11040":
                        field.MoveNext();
                        PreviousBalance = StaticMethods.ParseAmount((string)field.Current);
                        break;
                    //Remaining Balance on prepaid card
                    case "11041":
                        field.MoveNext();
                        AmountBalance = StaticMethods.ParseAmount((string)field.Current);
                        break;
                    //Outstanding Amount
                    case "11042":
                        field.MoveNext();
                        DiffAmountDue = StaticMethods.ParseAmount((string)field.Current);
                        break;
                    //EMV Message or Reference data to be printed if enhanced results is enabled
                    case "11043":
                        field.MoveNext();
                        EMVTags = (string)field.Current;
                        break;
                    //Card Account last Four number
                    case "11050":
                        field.MoveNext();
                        CardAccountLastFour = (string)field.Current;
                        break;
                    //Card Entry indicator
                    case "11051":
                        field.MoveNext();
                        // As with card type, an undefined number is cast to EntryIndicator without
                        // error, and non-numeric text throws.
                        EntryIndicator = (EntryIndicator)int.Parse((string)field.Current);
                        break;
                    //Card Number with some digits masked
                    case "11052":
                        field.MoveNext();
                        MaskedAccountNumber = (string)field.Current;
                        break;
                    //Loyalty (BoomerangPerks) Program Code
                    case "11053":
                        field.MoveNext();
                        ProgramCode = (string)field.Current;
                        break;
                    //Loyalty (BoomerangPerks) Program Description
                    case "11054":
                        field.MoveNext();
                        ProgramDescription = (string)field.Current;
                        break;
                    //Loyalty (BoomerangPerks) Program Disclosure
                    case "11055":
                        field.MoveNext();
                        ProgramDisclosure = (string)field.Current;
                        break;
                    //Loyalty (BoomerangPerks) Program Reward Amount
                    case "11060":
                        field.MoveNext();
                        RewardAmount = StaticMethods.ParseAmount((string)field.Current);
                        break;
                    //Loyalty (BoomerangPerks) Program Reward number
                    case "11061":
                        field.MoveNext();
                        RewardId = (string)field.Current;
                        break;
                    //Loyalty (BoomerangPerks) Program Reward text to be printed on the customers receipt
                    case "11062":
                        field.MoveNext();
                        RewardReceiptText = (string)field.Current;
                        break;
                    //SoftPay Token Id, it will be an absolute or intelligent token id
                    case "11063":
                        field.MoveNext();
                        TokenId = (string)field.Current;
                        break;
                    //Applicable Points Available
                    case "11064":
                        field.MoveNext();
                        LPToken = int.Parse((string)field.Current);
                        break;
                    //Program Option
                    case "11065":
                        field.MoveNext();
                        POption = int.Parse((string)field.Current);
                        break;
                    //Plasst Loyalty token
                    case "11066":
                        field.MoveNext();
                        PLTYToken = int.Parse((string)field.Current);
                        break;
                    //EBT Voucher Approval Code
                    case "11067":
                        field.MoveNext();
                        EbtVoucherApproval = (string)field.Current;
                        break;
                    //EBT Serial Number
                    case "11068":
                        field.MoveNext();
                        EBTSerialNumber = (string)field.Current;
                        break;
                    //EBT Food Stamps Balance
                    case "11069":
                        field.MoveNext();
                        EBTFoodBalance = StaticMethods.ParseAmount((string)field.Current);
                        break;
                    //EBT Cash Balance
                    case "11070":
                        field.MoveNext();
                        EBTCashBalance = StaticMethods.ParseAmount((string)field.Current);
                        break;
                }
            }
        }

        /// <summary>
        /// Gets the Card account number
        /// </summary>
        /// <value>Card account number.</value>
        public string CardAccountNumber { get; set; }
        /// <summary>
        /// Gets the card expiration date.
        /// </summary>
        /// <value>MMYY.</value>
        public string CardExpirationDate { get; set; }
        /// <summary>
        /// Gets the total amount.
        /// </summary>
        /// <value>#.##(0.00).</value>
        public decimal TotalAmount { get; set; }
        /// <summary>
        /// Gets the approval code.
        /// </summary>
        /// <value>Approval Code.</value>
        public string ApprovalCode { get; set; }
        /// <summary>
        /// Gets the decline code.
        /// </summary>
        /// <value>Decline Code.</value>
        public string DeclineCode { get; set; }
        /// <summary>
        /// Gets the type of the card.
        /// </summary>
        /// <value>The type of the card.</value>
        public CardType CardType { get; set; }
        /// <summary>
        /// Gets the transaction date.
        /// </summary>
        /// <value>The transaction date.</value>
        public DateTime TransactionDate { get; set; }
        /// <summary>
        /// Gets the invoice number.
        /// </summary>
        /// <value>The invoice number.</value>
        public int InvoiceNumber { get; set; }
        /// <summary>
        /// Gets the error code.
        /// </summary>
        /// <value>The error code.</value>
        public int ErrorCode { get; set; }
        /// <summary>
        /// Gets the response code.
        /// </summary>
        /// <value>The response code.</value>
        public string ResponseCode { get; set; }
        /// <summary>
        /// Gets the error text.
        /// </summary>
        /// <value>The error text.</value>
        public string ErrorText { get; set; }
        /// <summary>
        /// Gets the error location code.
        /// </summary>
        /// <value>The error location code.</value>
        public int ErrorLocCode { get; set; }
        /// <summary>
        /// Gets the card issuer code.
        /// </summary>
        /// <value>The card issuer code.</value>
        public int CardIssuerCode { get; set; }
        /// <summary>
        /// Gets the duplicate authentication code.
        /// </summary>
        /// <value>The duplicate authentication code.</value>
        public string DupAuthCode { get; set; }
        /// <summary>
        /// Gets the duplicate trans reference number.
        /// </summary>
        /// <value>The duplicate trans reference number.</value>
        public string DupTROUTD { get; set; }
        /// <summary>
        /// Gets the duplicate c trans reference number.
        /// </summary>
        /// <value>The duplicate c trans reference number.</value>
        public string DupCTROUTD { get; set; }
        /// <summary>
        /// Gets the duplicate transaction date.
        /// </summary>
        /// <value>The duplicate transaction date.</value>
        public DateTime DupTransactionDate { get; set; }
        /// <summary>
        /// Gets the previous balance.
        /// </summary>
        /// <value>The previous balance.</value>
        public decimal PreviousBalance { get; set; }
        /// <summary>
        /// Gets the amount balance.
        /// </summary>
        /// <value>The amount balance.</value>
        public decimal AmountBalance { get; set; }
        /// <summary>
        /// Gets the difference amount due.
        /// </summary>
        /// <value>The difference amount due.</value>
        public decimal DiffAmountDue { get; set; }
        /// <summary>
        /// Gets the emv tags.
        /// </summary>
        /// <value>The emv tags.</value>
        public string EMVTags { get; set; }
        /// <summary>
        /// Gets the last card account number four.
        /// </summary>
        /// <value>The last card account number four.</value>
        public string CardAccountLastFour { get; set; }
        /// <summary>
        /// Gets the type of the entry.
        /// </summary>
        /// <value>The type of the entry.</value>
        public EntryIndicator EntryIndicator { get; set; }
        /// <summary>
        /// Gets the masked account number.
        /// </summary>
        /// <value>The masked account number.</value>
        public string MaskedAccountNumber { get; set; }
        /// <summary>
        /// Gets the program code.
        /// </summary>
        /// <value>The program code.</value>
        public string ProgramCode { get; set; }
        /// <summary>
        /// Gets the program description.
        /// </summary>
        /// <value>The program description.</value>
        public string ProgramDescription { get; set; }
        /// <summary>
        /// Gets the program disclosure.
        /// </summary>
        /// <value>The program disclosure.</value>
        public string ProgramDisclosure { get; set; }
        /// <summary>
        /// Gets the reward amount.
        /// </summary>
        /// <value>The reward amount.</value>
        public decimal RewardAmount { get; set; }
        /// <summary>
        /// Gets the reward identifier.
        /// </summary>
        /// <value>The reward identifier.</value>
        public string RewardId { get; set; }
        /// <summary>
        /// Gets the reward receipt text.
        /// </summary>
        /// <value>The reward receipt text.</value>
        public string RewardReceiptText { get; set; }
        /// <summary>
        /// Gets the token identifier.
        /// </summary>
        /// <value>The token identifier.</value>
        public string TokenId { get; set; }
        /// <summary>
        /// Gets the sas l token.
        /// </summary>
        /// <value>The sas l token.</value>
        public int LPToken { get; set; }
        /// <summary>
        /// Gets the p option.
        /// </summary>
        /// <value>The p option.</value>
        public int POption { get; set; }
        /// <summary>
        /// Gets the sas l token.
        /// </summary>
        /// <value>The sas l token.</value>
        public int PLTYToken { get; set; }
        /// <summary>
        /// Gets the ebt voucher approval.
        /// </summary>
        /// <value>The ebt voucher approval.</value>
        public string EbtVoucherApproval { get; set; }
        /// <summary>
        /// Gets the sas ebt serial number.
        /// </summary>
        /// <value>The sas ebt serial number.</value>
        public string EBTSerialNumber { get; set; }
        /// <summary>
        /// Gets the ebt food balance.
        /// </summary>
        /// <value>The ebt food balance.</value>
        public decimal EBTFoodBalance { get; set; }
        /// <summary>
        /// Gets the ebt cash balance.
        /// </summary>
        /// <value>The ebt cash balance.</value>
        public decimal EBTCashBalance { get; set; }
    }
}
