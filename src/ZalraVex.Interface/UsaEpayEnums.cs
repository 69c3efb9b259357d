namespace ZalraVex.Interface
{
    /// <summary>
    /// This is the name of the component that will be used to route transactions.
    /// </summary>
    public enum RouteInformation
    {
        /// <summary>
        /// Ingenico, Magtek, Pax 
        /// </summary>
        Device,
        /// <summary>
        /// Cip server, which both Cip card processing and Soft Pay use.
        /// This actually just points to a URL in most cases.
        /// The base URL should be the same for both, but the URL appended
        /// to the base URL passed to us by UEpay may be different.
        /// </summary>
        CipServer,
        /// <summary>
        /// The Prepaid Gift Processing dll.  This will eventually just become an extension of the Cip Server.
        /// </summary>
        MivoNoNet,
        /// <summary>
        /// The Gift Server Dll.  This is used on the IRIS and Handy.  This is the main prepaid gift transaction processing dll.
        /// </summary>
        GiftServer
    }

    /// <summary>
    /// These are the features of transactions that can be turned off or on through the software.
    /// </summary>
    public enum TransFeaturePermission
    {
        /// <summary>
        /// This must be one if we select the defaults, and turbulence is not selected as the selected pin pad.
        /// </summary>
        NotAllowed = 0,   // This must be one if we select the defaults, and turbulence is not selected as the selected pin pad.
        /// <summary>
        /// This should be set for debit transactions.  The device will always ask for the pin, but will leave it blank if the customer doesn't want to use debit.
        /// </summary>
        Allow = 1,        // This should be set for debit transactions.  The device will always ask for the pin, but will leave it blank.
        /// <summary>
        /// This is pretty much obsolete.  The device will not allow a blank pin to be entered if set to this.
        /// </summary>
        Require = 2       // This is pretty much obsolete.  The device will not allow a blank pin to be entered.
    }

    /// <summary>
    /// The numeric values are fixed, so keep them unchanged wherever the value is stored or sent on
    /// as an integer.
    /// </summary>
    public enum PaymentType
    {
        Credit = 0,
        Debit = 1,
        ACH = 2,
        Gift = 3
    }

    /// <summary>
    /// These are the available PIN pads supported by CipBridge.
    /// </summary>
    public enum SelectedPINPad
    {
        /// <summary>
        /// Values run 0 to 11 and are fixed explicitly, so a saved selection keeps meaning the same
        /// pad when members are added.
        /// </summary>
        None = 0,
        Ingenico = 1,
        MagtekIPad = 2,
        VeriFone = 3,
        PINPadEmulator = 4,
        /// <summary>
        /// Kind of deprecated.
        /// </summary>
        GenericDevice = 5,
        Vx820 = 6,
        S80 = 7,
        Mt30S = 8,
        TransLink = 9,
        Ict250 = 10,
        MP200 = 11
    }

    /// <summary>
    /// This enum is used to indicate if a sale is done as Credit or Debit.
    /// </summary>
    public enum TransactionType
    {
        CreditSale = 0,
        DebitSale = 1,
    }

    /// <summary>
    /// Lower-case members whose names come out verbatim from ToString and enum parsing, so renaming
    /// one changes any stored or compared text.
    /// </summary>
    public enum SignatureState
    {
        none,
        signing,
        cancelled,
        timedout
    }

    public enum eReportingEndpoint
    {
        /// <summary>
        /// Production is the only member with a fixed value; the rest count up from it in
        /// declaration order, so reordering them changes their numbers.
        /// </summary>
        Production = 0,
        Preview,
        Staging,
        Dev,
        LocalHost
    }

    public enum PaxReportStatus
    {
        /// <summary>
        /// NoStatus is -1 so that it sits outside the 0 to 6 range of real pad statuses.
        /// </summary>
        NoStatus = -1,
        ReadyForCardInput = 0,
        ReadyForPinEntry = 1,
        ReadyForSignature = 2,
        ReadyForOnlineProcessing = 3,
        ReadyForSecondCardInput = 4,
        ReadyForSignatureRetry = 5,
        ReadyForPinRetry = 6
    }

    /// <summary>
    /// Members run in the order the simulated device shows its screens, ending with SimComplete.
    /// </summary>
    public enum SimState
    {
        ConfirmAmount = 0,
        DisplayTransResult = 1,
        DisplayThankYou = 2,
        DisplayHandsOff = 3,
        SimComplete = 4
    }

    /// <summary>
    /// A callback with no arguments and no return value, used for work to run once an operation has
    /// finished.
    /// </summary>
    public delegate void PostAction();
}
