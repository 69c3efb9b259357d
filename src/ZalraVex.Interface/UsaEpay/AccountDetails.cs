/*
 * Holds configuration values as auto-properties: platform and industry strings, a debit-support
 * flag and a CurrencyObject array. SupportedCurrencies stays null until assigned.
 */
namespace ZalraVex.Interface.UsaEpay
{
    public class AccountDetails
    {
        #region Public Properties

        public string CardholderAuthentication { get; set; }
        public string CheckPlatform { get; set; }
        public string CreditCardPlatform { get; set; }
        public bool DebitCardSupport { get; set; }
        public string DirectPayPlatform { get; set; }
        public string Industry { get; set; }
        public CurrencyObject[] SupportedCurrencies { get; set; }

        #endregion
    }
}
