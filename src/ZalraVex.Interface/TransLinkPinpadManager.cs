/*
 * Maps transaction type names to fixed command codes and back, and lists the pinpads the code
 * offers. ToTransLinkCommand upper-cases its input before matching. The reverse method matches
 * codes exactly and uses the card type to split a sale into debit or credit. Both return an empty
 * string for anything they do not recognise. GetAvailablePinpads builds a new fixed list on every
 * call.
 */
using System.Collections.Generic;

namespace ZalraVex.Interface
{
    public static class TransLink
    {
        public const string CreditSale = "CCSALE";
        public const string CreditReturn = "CCREFUND";
        public const string DebitSale = "DCSALE";
        public const string DebitReturn = "DCREFUND";
        public const string Void = "CCVOID";
        public const string Preauth = "CCPREAUTH";
        public const string AdjustTip = "CCADJUSTTIP";
        public const string FinalizeAuth = "CCFINAL";
        public const string VoiceAuth = "CCVOICE";
        public const string GetSignature = "PPGETSIGNATURE";
        /// <summary>
        /// transType must not be null, because ToUpper is called on it. CreditForce depends on the
        /// approval number: a blank one gives CCFINAL, so ("creditforce", "123") gives CCVOICE and
        /// ("CreditForce", " ") gives CCFINAL.
        /// </summary>
        public static string ToTransLinkCommand(this string transType, string approvalNumber)
        {
            switch (transType.ToUpper())
            {
                case "CREDITSALE":
                    return CreditSale;
                case "CREDITRETURN":
                    return CreditReturn;
                case "DEBITSALE":
                    return DebitSale;
                case "DEBITRETURN":
                    return DebitReturn;
                case "VOID":
                    return Void;
                case "CREDITAUTH":
                    return Preauth;
                case "CREDITADDTIP":
                    return AdjustTip;
                case "CREDITFORCE":
                    return string.IsNullOrWhiteSpace(approvalNumber) ? FinalizeAuth : VoiceAuth;
                default:
                    return "";
            }
        }

        /// <summary>
        /// Matching is case-sensitive. CCSALE with cardType "debit" in any case gives DebitSale,
        /// and a null cardType gives CreditSale. CCFINAL and CCVOICE both give CreditForce, so a
        /// round trip loses which one was sent. CCADJUSTTIP, PPGETSIGNATURE and any unknown code
        /// give an empty string.
        /// </summary>
        public static string FromTranLinkCommandToTransactionType( this string translinkCommand, string cardType)
        {
            switch (translinkCommand)
            {
                case CreditSale:
                    return cardType?.ToUpper() == "DEBIT" ? "DebitSale" : "CreditSale";
                case CreditReturn:
                    return "CreditReturn";
                case DebitSale:
                    return "DebitSale";
                case DebitReturn:
                    return "DebitReturn";
                case Void:
                    return "Void";
                case Preauth:
                    return "CreditAuth";
                case FinalizeAuth:
                case VoiceAuth:
                    return "CreditForce";
                default:
                    return "";
            }
        }
    }

    public class TransLinkPinpadInfo
    {
        public string Name { get; set; }
        public bool SignatureCapabable { get; set; }
        public string PostTransactionForm { get; set; }
    }

    public class TransLinkPinpadManager : ITransLinkPinpadManager
    {
        /// <summary>
        /// Of the three entries, only Non-Sigcap has SignatureCapabable false and a null
        /// PostTransactionForm.
        /// </summary>
        public  IEnumerable<TransLinkPinpadInfo> GetAvailablePinpads()
        {
            return new[]
            {
                new TransLinkPinpadInfo
                {
                    Name = "MX 915",
                    PostTransactionForm = "915_FA_WELC",
                    SignatureCapabable = true
                },
                new TransLinkPinpadInfo
                {
                    Name = "MX 925",
                    PostTransactionForm = "925_FA_WELC",
                    SignatureCapabable = true
                },
                new TransLinkPinpadInfo
                {
                    Name = "Non-Sigcap",
                    PostTransactionForm = null,
                    SignatureCapabable = false
                }
            };
        }

    }
}
