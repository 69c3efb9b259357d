/*
 * Auto-property switches, all boolean except AllowVoiceAuth, which is a TransFeaturePermission.
 * There is no logic, so every boolean reads false until set.
 */
namespace ZalraVex.Interface
{
    public class TransFeatures
    {
        /// <summary>
        /// A default instance leaves every feature off, so callers must set the ones they need.
        /// </summary>
        public bool AllowPartials { get; set; }

        // permissions
        public TransFeaturePermission AllowVoiceAuth { get; set; }

        // preferences
        public bool ShowReceiptWarning { get; set; }
        public bool ShowTaxFields { get; set; }
        public bool ShowTipFields { get; set; }

        // options
        public bool UseExpirationDate { get; set; }
        public bool UseCvvCode { get; set; }
        public bool UseCardBillingName { get; set; }
        public bool AllowLastFour { get; set; }
        public bool ShowManualAddressFields { get; set; }
        public bool ShowSwipeAddressFields { get; set; }
        public bool ShowAvsCheck { get; set; }
        public bool AllowCardNickname { get; set; }
    }
}
