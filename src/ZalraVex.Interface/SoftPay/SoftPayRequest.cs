using System;
using System.Globalization;
using System.Linq;
using System.Text;
using System.Xml;

namespace ZalraVex.Interface.SoftPay
{
    /// <summary>
    /// Builds the command text for a SoftPay terminal. Each field is written as a numeric tag, a
    /// caret, the value and another caret, and this applies to the last field too.
    /// </summary>
    public class SoftPayRequest
    {
        // the field separator
        private const string Separator = "^";

        /// <summary>
        /// Control characters for framing terminal messages. The sACK, sNUL and sNAK strings are
        /// one-character copies of the char fields, for use in string concatenation.
        /// </summary>
        public static char cSTX = (char)0x02;
        public static char cETX = (char)0x03;
        public static char cNUL = (char)0x00;
        public static char cACK = (char)0x06;
        public static string sACK = System.Convert.ToString(cACK);
        public static string sNUL = System.Char.ConvertFromUtf32(cNUL);
        public static string sNAK = System.Convert.ToString((char)0x15);
        public static char cNAK = (char)0x15;
        public static char cSOH = (char)0x01;
        public static char cRS = (char)0x1e;
        public static char cDC4 = (char)0x14;
        public static char cSYN = (char)0x16;

        public int OperationId { get; set; }
        public int TransactionId { get; set; }
        public decimal BaseAmount { get; set; }
        public double TaxAmount { get; set; }
        public double TipAmount { get; set; }
        public string ClerkId { get; set; }
        public int TransactionTypeMessage { get; set; }
        public DateTime TransactionDate { get; set; }
        public int MerchantNumber { get; set; }
        public CardType CardType { get; set; }
        public int ForceIndicator { get; set; }
        public int InvoiceNumber { get; set; }
        public string CRTOUTD { get; set; }
        public int OptIn { get; set; }
        public string TokenId { get; set; }
        public PaymentType PaymentType { get; set; }

        /// <summary>
        /// Field 10001 (operation id) with value 0, in the same tag^value^ layout that
        /// ToCommandString writes.
        /// </summary>
        public static string ResetCode = "10001^0^";

        /// <summary>
        /// Parses this instance to its corresponding Bifrost transaction type.
        /// </summary>
        /// <returns>Returns the type of the transaction.</returns>
        private int ParseTransactionTypeMessage()
        {
            //Force Base
            if (OperationId == 306 && TransactionId == 1)
            {
                // This changes the instance. A second call sees OperationId 1 with TransactionId
                // 1, which matches no pair and falls through to the same default code.
                OperationId = 1;
                return 65613;
            }
            //Reset
            if (OperationId == 7 && TransactionId == 0) return 65603;
            //Query Staus
            if (OperationId == 45 && TransactionId == 10) return 65648;
            //EMV Sale
            if (OperationId == 1 && TransactionId == 12) return 1923088450;
            //Sale
            if (OperationId == 1 && TransactionId == 16) return 65664;
            //Last Transaction
            if (OperationId == 6 && TransactionId == 8) return 65646;
            //Duplicate
            if (OperationId == 1 && TransactionId == 9) return 65647;
            //EMV Duplex
            if (OperationId == 1 && TransactionId == 282) return 1923088506;
            //Maintenance Command
            if (OperationId == 100 && TransactionId == 99) return 65906;
            //Print Last Transaction
            if (OperationId == 12 && TransactionId == 0) return 65693;
            //GarbageToken
            if (OperationId == 4 && TransactionId == 2) return 65623;
            //Force Token
            if (OperationId == 5 && TransactionId == 3) return 65626;

            //Void EMV
            if (OperationId == 42 && TransactionId == 18) return 65667;

            // Pairs are checked in order and the first match wins. Any pair not listed falls
            // through to the credit card default below, so an unknown operation never fails here.
            if (OperationId == 223 && TransactionId == 1101) return 2130771969;
            if (OperationId == 223 && TransactionId == 1102) return 2130771970;
            if (OperationId == 223 && TransactionId == 1103) return 2130771971;
            if (OperationId == 223 && TransactionId == 1104) return 2130771972;
            if (OperationId == 45 && TransactionId == 1106) return 2130771974;
            if (OperationId == 223 && TransactionId == 1108) return 2130771976;

            //Credit Card
            return 65613;
        }

        /// <summary>
        /// XORs the byte value of every character and returns the result as a char; an empty string
        /// gives (char)0. Convert.ToByte throws OverflowException for any character above 255.
        /// Example: "AB" gives 0x41 ^ 0x42 = 0x03.
        /// </summary>
        public static char Crc(string s)
        {
            int output = 0;
            var chars = s.ToCharArray();
            foreach (var c in chars)
            {
                var val = Convert.ToByte(c);
                output ^= val;
            }

            return Convert.ToChar(output);
        }
        /// <summary>
        /// Parses this instance to command string.
        /// </summary>
        /// <returns>The command string</returns>
        public string ToCommandString(IEasyIntegrator ei)
        {
            XmlElement devices = StaticMethods.GetElement(ei.DocParams.DocumentElement, "Devices");
            StaticMethods.GetElement(devices, "Vx820", true);

            // This must run before field 10001 is written, because for OperationId 306 with
            // TransactionId 1 it resets OperationId to 1.
            int transactionTypeMessage = ParseTransactionTypeMessage();

            // Fields 10001, 10002, 10022, 10030 and 10062 are always written. Amounts of zero or
            // less, a blank clerk id and invoice 0 leave their fields out. Amounts go out in
            // cents: 12.5 formats as "12.50" and becomes "1250", whatever the current culture. The
            // clerk id is cut to its first four characters.
            System.Text.StringBuilder sb = new StringBuilder();
            // 10001 - Operation Id "Transaction Operation" 
            sb.Append(string.Format("{0}{1}{2}{3}", "10001", Separator, OperationId, Separator));
            // 10002 - Transaction ID
            sb.Append(string.Format("{0}{1}{2}{3}", "10002", Separator, TransactionId, Separator));
            //10007 - Base  amount, only required if neither total amount or gratuity amount is provided
            if (BaseAmount > 0)
                sb.Append(string.Format("{0}{1}{2}{3}", "10007", Separator, BaseAmount.ToString("F", CultureInfo.InvariantCulture).Replace(".", ""), Separator));
            //10008 - Tax amount, only required if total amount and gratuity amount are not provided
            if (TaxAmount > 0)
                sb.Append(string.Format("{0}{1}{2}{3}", "10008", Separator, TaxAmount.ToString("F", CultureInfo.InvariantCulture).Replace(".", ""), Separator));
            //10009  - Gratuity amount only value if total amount is provided
            if (TipAmount > 0)
                sb.Append(string.Format("{0}{1}{2}{3}", "10009", Separator, TipAmount.ToString("F", CultureInfo.InvariantCulture).Replace(".", ""), Separator));
            //10010 - Clerk Identifier (max length to 4 digits)
            if (!string.IsNullOrWhiteSpace(ClerkId))
                sb.Append(string.Format("{0}{1}{2}{3}", "10010", Separator, ClerkId.Substring(0, ClerkId.Length < 4 ? ClerkId.Length : 4), Separator));
            //10022 - Transaction Type Message, Bifrost internal code. 
            sb.Append(string.Format("{0}{1}{2}{3}", "10022", Separator, transactionTypeMessage, Separator));

            //10030 - Card Type; Use SoftPay Card Type Message instead of Bifrost
            sb.Append(string.Format("{0}{1}{2}{3}", "10030", Separator, (int)CardType, Separator));

            // 10062 carries the integer value of PaymentType and is written between card type and
            // invoice number.
            sb.Append(string.Format("{0}{1}{2}{3}", "10062", Separator, (int)PaymentType, Separator));

            //10032 - Invoice Number
            if (InvoiceNumber > 0)
                sb.Append(string.Format("{0}{1}{2}{3}", "10032", Separator, InvoiceNumber, Separator));

            // The string is returned without control-character framing or a Crc character; this
            // method adds neither.
            return sb.ToString();
        }
    }
}
