namespace ZalraVex.Interface
{
    using System;

    /// <summary>
    /// Transaction type names, display captions and predicates over them. All comparisons are exact
    /// and case-sensitive, so "creditsale" matches nothing.
    /// </summary>
    public static class Trans
    {
        #region Transaction strings
        /// <summary>
        /// Every predicate and getTransCaption compare against these values; changing one changes
        /// all of those results.
        /// </summary>
        public const string CREDIT_SALE = "CreditSale";
        public const string CREDIT_ADD_TIP = "CreditAddTip";
        public const string CREDIT_RETURN = "CreditReturn";
        public const string CREDIT_AUTH = "CreditAuth";
        public const string CREDIT_FORCE = "CreditForce";
        public const string CLOSE_BATCH = "CloseBatch";
        public const string VOID = "Void";
        public const string ACH_SALE = "ACHSale";
        public const string ACH_RETURN = "ACHReturn";
        public const string QUICK_RETURN = "QuickReturn";
        public const string DEBIT_RETURN = "DebitReturn";
        public const string CREDIT_VOID_SALE = "CreditVoidSale";
        public const string CREDIT_VOID_RETURN = "CreditVoidReturn";
        public const string CREDIT_VOID_FORCE = "CreditVoidForce";
        public const string CREDIT_VOID = "CreditVoid";
        public const string DEBIT_SALE = "DebitSale";
        public const string CREDIT_DEBIT_SALE = "CreditDebitSale";

        public const string GIFT_BALANCE = "GiftBalance";
        public const string GIFT_ADD_VALUE = "GiftAddValue";
        public const string GIFT_REDEEM = "GiftRedeem";
        public const string GIFT_REDEEM_MAX = "GiftRedeemMax";
        public const string GIFT_VOID_REDEEM = "GiftVoidRedeem";
        public const string GIFT_VOID_ADD_VALUE = "GiftVoidAddValue";
        public const string GIFT_VOID = "GiftVoid";
        public const string GIFT_CLOSE = "GiftClose";


        public const string REPORT_OPEN_BATCH_TO_FILE = "ReportOpenBatchToFile";
        public const string REPORT_TRANSACTIONS_TO_FILE = "ReportTransactionsToFile";
        public const string GET_REPORT  = "GetReport";
        public const string ADD_CHECK_PAYMENT = "AddCheckPayment";
        public const string ADD_CREDIT_PAYMENT = "AddCreditPayment";
        public const string DELETE_CUSTOMER = "DeleteCustomer";
        public const string DELETE_PAYMENT = "DeletePayment";
        public const string GET_CUSTOMER_REF = "GetCustomerRef";
        public const string SCHEDULE_PAYMENTS = "SchedulePayments";
        public const string UPDATE_CUSTOMER = "UpdateCustomer";
        public const string UPDATE_EXPIRATION_DATE = "UpdateExpirationDate";
        public const string UPDATE_PAYMENTS = "UpdatePayments";




        public const string REQUEST_SIGNATURE = "RequestSignature";

        public const string RESET_PINPAD = "ResetPinpad";
        public const string PINPAD_LOADED = "PinpadLoaded";

        public const string SETUP = "Setup";
        public const string SET_DEVICES = "SetDevices";
        public const string ACCOUNT_ACTIVE = "AccountActive";
        public const string DISPLAY_TEXT = "DisplayText";
        public const string SAVE_SIGNATURE_AS_BMP = "SaveSignatureAsBmp";
        public const string SAVE_SIGNATURE_AS_JPG = "SaveSignatureAsJpg";
        public const string SAVE_SIGNATURE_AS_PCL = "SaveSignatureAsPcl";
        public const string EI_VERSION = "EIVersion";
        public const string STOP_EISERVER = "StopEIServer";
        public const string SHOWSIGNATURE = "ShowSignature";
        public const string HASH = "Hash";

        public const string REGISTER = "Register";
        public const string CREDIT_SAVE_CARD = "CreditSaveCard";
        public const string SHOW_FORM = "ShowForm";
        #endregion

        #region Transaction descriptions (captions)
        /// <summary>
        /// Captions are for display only; nothing in this class compares against them.
        /// </summary>
        public const string CREDIT_SALE_CAPTION = "Credit Sale";
        public const string CREDIT_ADD_TIP_CAPTION = "Credit Add Tip";
        public const string CREDIT_RETURN_CAPTION = "Credit Return";
        public const string CREDIT_AUTH_CAPTION = "Credit Authorization";
        public const string CREDIT_FORCE_CAPTION = "Credit Force";
        public const string CREDIT_VOID_SALE_CAPTION = "Void Sale";
        public const string CREDIT_VOID_RETURN_CAPTION = "Void Return";
        public const string CREDIT_VOID_FORCE_CAPTION = "Void Force";
        public const string VOID_CAPTION = "Generic Void";
        public const string CREDIT_VOID_CAPTION = "Credit Void";
        public const string GIFT_VOID_CAPTION = "Void Gift";
        public const string DEBIT_SALE_CAPTION = "Debit Sale";
        public const string CREDIT_DEBIT_SALE_CAPTION = "Credit/Debit Sale";
        public const string DEBIT_RETURN_CAPTION = "Debit Return";
        public const string GIFT_BALANCE_CAPTION = "Gift Balance";
        public const string GIFT_ADD_VALUE_CAPTION = "Gift Add Value";
        public const string GIFT_REDEEM_CAPTION = "Gift Redeem";
        public const string GIFT_REDEEM_MAX_CAPTION = "Gift Redeem Max";
        public const string GIFT_VOID_REDEEM_CAPTION = "Void Gift Redeem";
        public const string GIFT_VOID_ADD_VALUE_CAPTION = "Void Gift Add Value";
        public const string ACH_SALE_CAPTION = "ACH Sale";
        public const string ACH_RETURN_CAPTION = "ACH Return";
        public const string SHOW_SIGNATURE_CAPTION = "Signature";
        public const string REQUEST_SIGNATURE_CAPTION = "Get Signature";
        public const string CREDIT_SAVE_CARD_CAPTION = "Save Credit Card";
        #endregion


        #region transaction type checks

        /// <summary>
        /// This method determines whether the type of transaction
        /// requires approval
        /// </summary>
        /// <param name="transType"></param>
        /// <returns></returns>
        public static bool needsApproval(string transType)
        {
            // Null or blank types return false here rather than throwing.
            if (string.IsNullOrWhiteSpace(transType))
                return false;
            // Only forces and the void variants need approval; plain sales, returns and auths do
            // not.
            return
                transType.Equals(Trans.CREDIT_FORCE) ||
                transType.Equals(Trans.VOID) ||
                transType.Equals(Trans.CREDIT_VOID_SALE) ||
                transType.Equals(Trans.CREDIT_VOID_RETURN) ||
                transType.Equals(Trans.CREDIT_VOID_FORCE) ||
                transType.Equals(Trans.CREDIT_VOID) ||
                transType.Equals(Trans.GIFT_VOID) ||
                transType.Equals(Trans.GIFT_VOID_ADD_VALUE) ||
                transType.Equals(Trans.GIFT_VOID_REDEEM);
        }

        public static bool isEMVMotoFeasible(string transType)
        {
            // Null gives false without a guard because the constant is the receiver of Equals.
            return CREDIT_SALE.Equals(transType) ||
                   CREDIT_AUTH.Equals(transType) ||
                   (CREDIT_FORCE.Equals(transType)) ||
                   (CREDIT_RETURN.Equals(transType));
        }

        /// <summary>
        /// This method determines whether the transaction can be voided
        /// </summary>
        /// <param name="transType"></param>
        /// <returns></returns>
        public static bool isVoidable(string transType)
        {
            if (string.IsNullOrWhiteSpace(transType))
                return false;
            // Credit and debit types plus gift add-value and redeem are voidable. Voids, gift
            // balance, ACH and add-tip are not.
            return
                Trans.isCredit(transType) ||
                Trans.isDebit(transType) ||
                transType.Equals(Trans.GIFT_ADD_VALUE) ||
                transType.Equals(Trans.GIFT_REDEEM) ||
                transType.Equals(Trans.GIFT_REDEEM_MAX);
        }

        /// <summary>
        /// Is this a Transaction, to any degree, related to a Gift Card?
        /// </summary>
        /// <param name="transType"></param>
        /// <param name="uniqueTransRef"></param>
        /// <returns></returns>
        public static bool isGift(string transType, string uniqueTransRef)
        {
            if (string.IsNullOrWhiteSpace(transType))
                return false;
            return
                transType.Equals(Trans.GIFT_ADD_VALUE) ||
                transType.Equals(Trans.GIFT_REDEEM) ||
                transType.Equals(Trans.GIFT_REDEEM_MAX) ||
                transType.Equals(Trans.GIFT_VOID) ||
                transType.Equals(Trans.GIFT_BALANCE) ||
                transType.Equals(Trans.GIFT_VOID_ADD_VALUE) ||
                transType.Equals(Trans.GIFT_VOID_REDEEM) ||
                Trans.isVoid(transType) && (uniqueTransRef.IndexOf('G') == 0);
 
        }

        /// <summary>
        /// Is this transaction type related to a customer?
        /// </summary>
        /// <param name="transType"></param>
        /// <returns></returns>
        public static bool IsCustomerTransaction(string transType)
        {
            if (string.IsNullOrWhiteSpace(transType))
                return false;
            return
                transType.Equals(Trans.UPDATE_PAYMENTS) ||
                transType.Equals(Trans.ADD_CHECK_PAYMENT) ||
                transType.Equals(Trans.ADD_CREDIT_PAYMENT);
        }


        /// <summary>
        /// Determines whether the amount specified needs to be confirmed.
        /// Some transactions are non-monetary (ie Gift Balance) and so do
        /// not need to be confirmed.
        /// </summary>
        /// <param name="transType"></param>
        /// <returns></returns>
        public static bool requiresAmountConfirmation(string transType)
        {
            if (string.IsNullOrWhiteSpace(transType))
                return false;
            // for gift balnce, don't have a confirm dialog
            return !transType.Equals(Trans.GIFT_BALANCE);
        }


        /// <summary>
        /// This method determines whether the transaction is a gift 
        /// transaction.
        /// </summary>
        /// <param name="transType"></param>
        /// <returns></returns>
        public static bool isGift(string transType)
        {
            // With an empty reference, Void and CreditVoid are never gift here; GiftVoid still is
            // through its own test.
            return isGift(transType, "");
        }

        /// <summary>
        /// This method determines whether the transaction feasible for fee.
        /// </summary>
        /// <param name="transType"></param>
        /// <returns></returns>
        public static bool isFeeFeasible(string transType)
        {
            if (string.IsNullOrWhiteSpace(transType))
                return false;
            // CloseBatch and Void count as fee-feasible alongside credit sale, return and force.
            return
                transType.Equals(Trans.CREDIT_SALE) ||
                transType.Equals(Trans.CREDIT_RETURN) ||
                transType.Equals(Trans.CREDIT_FORCE) ||
                transType.Equals(Trans.CLOSE_BATCH) ||
                transType.Equals(Trans.VOID);
        }

        public static bool useSecureScreen(string transType)
        {
            if (string.IsNullOrWhiteSpace(transType))
                return false;
            // Void variants and add-tip are the only non-blank types kept off the secure screen;
            // unknown types return true.
            return
                !Trans.GIFT_VOID.Equals(transType) &&
                !Trans.GIFT_VOID_ADD_VALUE.Equals(transType) &&
                !Trans.GIFT_VOID_REDEEM.Equals(transType) &&
                !Trans.VOID.Equals(transType) &&
                !Trans.CREDIT_VOID.Equals(transType) &&
                !Trans.CREDIT_VOID_FORCE.Equals(transType) &&
                !Trans.CREDIT_VOID_RETURN.Equals(transType) &&
                !Trans.CREDIT_VOID_SALE.Equals(transType) &&
                !Trans.CREDIT_ADD_TIP.Equals(transType);
        }

        /// <summary>
        /// This method determines whether the transaction is a credit
        /// transaction.
        /// </summary>
        /// <param name="transaction"></param>
        /// <returns></returns>
        public static bool isCredit(string transaction)
        {
            // Only the four base credit types. Credit voids, add-tip and CreditDebitSale are not
            // credit here.
            return
                Trans.CREDIT_SALE.Equals(transaction) ||
                Trans.CREDIT_RETURN.Equals(transaction) ||
                Trans.CREDIT_AUTH.Equals(transaction) ||
                Trans.CREDIT_FORCE.Equals(transaction);
        }


        /// <summary>
        /// This method determines whether the transaction is a debit
        /// transaction.
        /// </summary>
        /// <param name="transaction"></param>
        /// <returns></returns>
        public static bool isDebit(string transaction)
        {
            // CreditDebitSale counts as debit here, unlike in isPureDebit.
            return
                Trans.DEBIT_SALE.Equals(transaction) ||
                Trans.CREDIT_DEBIT_SALE.Equals(transaction) ||
                Trans.DEBIT_RETURN.Equals(transaction);
        }


        /// <summary>
        /// This method determines whether the transaction is a return
        /// transaction
        /// </summary>
        /// <param name="transaction"></param>
        /// <returns></returns>
        public static bool isReturn(string transaction)
        {
            // QuickReturn is not a return here.
            return
                Trans.CREDIT_RETURN.Equals(transaction) ||
                Trans.DEBIT_RETURN.Equals(transaction) ||
                Trans.ACH_RETURN.Equals(transaction);
        }


        /// <summary>
        /// This method determines whether the transaction is a sale
        /// transaction.
        /// </summary>
        /// <param name="transaction"></param>
        /// <returns></returns>
        public static bool IsSale(string transaction)
        {
            // CreditDebitSale and ACHSale are not sales here.
            return
                Trans.CREDIT_SALE.Equals(transaction) ||
                Trans.DEBIT_SALE.Equals(transaction);
        }


        /// <summary>
        /// This method determines whether the transaction is a debit only
        /// transaction.
        /// </summary>
        /// <param name="transaction"></param>
        /// <returns></returns>
        public static bool isPureDebit(string transaction)
        {
            return
                Trans.DEBIT_SALE.Equals(transaction) ||
                Trans.DEBIT_RETURN.Equals(transaction);
        }


        /// <summary>
        /// This method determines whether the transaction is a void 
        /// transaction.
        /// </summary>
        /// <param name="transaction"></param>
        /// <returns></returns>
        public static bool isVoid(string transaction)
        {
            // Only the three generic voids. CreditVoidSale and the other specific void types are
            // not voids here, so needsAccount and needsIngenico still treat them as card
            // transactions.
            return
                Trans.VOID.Equals(transaction) ||
                Trans.CREDIT_VOID.Equals(transaction) ||
                Trans.GIFT_VOID.Equals(transaction);
        }

        /// <summary>
        /// For some transactions, the presence of the 17 magic characters
        /// (a.k.a. UniqueTransRef) takes precedence over a card swipe.
        /// </summary>
        /// <param name="transFields"></param>
        /// <param name="transactionType"></param>
        /// <returns></returns>
        public static bool doesTrumpParsingEncryption(ITransFields transFields, string transactionType)
        {
            // When these types have no account data but a unique reference, the reference is used
            // instead of parsing a swipe. transFields must not be null.
            var isPossiblePassphraseType =
                Trans.VOID.Equals(transactionType) ||
                Trans.CREDIT_FORCE.Equals(transactionType) ||
                Trans.isAddTip(transactionType) ||
                Trans.CREDIT_SAVE_CARD.Equals(transactionType);

            return isPossiblePassphraseType &&
                String.IsNullOrWhiteSpace(transFields.AccountData) &&
                !String.IsNullOrWhiteSpace(transFields.UniqueTransRef);
        }

        /// <summary>
        /// This method determines whether the transaction needs an account
        /// or not.
        /// </summary>
        /// <param name="transaction"></param>
        /// <returns></returns>
        public static bool needsAccount(string transaction)
        {
            if (string.IsNullOrWhiteSpace(transaction))
                return false;
            // Voids, add-tip and force run without an account; every other non-blank type needs
            // one.
            return !isVoid(transaction) &&
                !transaction.Equals(Trans.CREDIT_ADD_TIP) &&
                !transaction.Equals(Trans.CREDIT_FORCE);
        }


        /// <summary>
        /// This method determines if the transaction is for ACH.
        /// </summary>
        /// <param name="transaction"></param>
        /// <returns></returns>
        public static bool isACH(string transaction)
        {
            if (string.IsNullOrWhiteSpace(transaction))
                return false;
            return
                Trans.ACH_SALE.Equals(transaction) ||
                Trans.ACH_RETURN.Equals(transaction);
        }


        /// <summary>
        /// This method determines whether the transaction needs the ingenico or not.
        /// </summary>
        /// <param name="transaction"></param>
        /// <returns></returns>
        public static bool needsIngenico(string transaction)
        {
            if (string.IsNullOrWhiteSpace(transaction))
                return false;
            // Every non-blank type except ACH and the three generic voids.
            return
                !Trans.isACH(transaction) &&
                !Trans.isVoid(transaction);
        }


        /// <summary>
        /// This method determines whether the transaction is an add tips
        /// transaction or not.
        /// </summary>
        /// <param name="transaction"></param>
        /// <returns></returns>
        public static bool isAddTip(string transaction)
        {
            if (string.IsNullOrWhiteSpace(transaction))
                return false;
            return Trans.CREDIT_ADD_TIP.Equals(transaction);
        }


        /// <summary>
        /// This method determines whether the transaction is an auth
        /// transaction or not.
        /// </summary>
        /// <param name="transaction"></param>
        /// <returns></returns>
        public static bool isAuth(string transaction)
        {
            if (string.IsNullOrWhiteSpace(transaction))
                return false;
            return Trans.CREDIT_AUTH.Equals(transaction);
        }

        /// <summary>
        /// This method determines whether the transaction is quickable or not.
        /// </summary>
        /// <param name="transaction"></param>
        /// <returns></returns>
        public static bool isQuickable(string transaction)
        {
            if (string.IsNullOrWhiteSpace(transaction))
                return false;
            // QuickReturn itself is not quickable.
            return
                Trans.CREDIT_SALE.Equals(transaction) ||
                Trans.CREDIT_RETURN.Equals(transaction) ||
                Trans.CREDIT_AUTH.Equals(transaction);
        }

        public static bool isTransWithPassphrase(ITransFields transFields)
        {
            // transFields must not be null. True for quickable types that carry a non-blank
            // UniqueTransRef.
            return
                isQuickable(transFields.TransType) &&
                !String.IsNullOrWhiteSpace(transFields.UniqueTransRef);
        }

        /// <summary>
        /// This method determines whether the transaction requires 
        /// reference or not.
        /// </summary>
        /// <param name="transaction"></param>
        /// <returns></returns>
        public static bool requiresReference(string transaction)
        {
            if (string.IsNullOrWhiteSpace(transaction))
                return false;
            // Add-tip and the three generic voids must refer to an earlier transaction.
            return isAddTip(transaction) ||
                isVoid(transaction);
        }


        /// <summary>
        /// This method determines whether the transaction allows cash back 
        /// transaction or not.
        /// </summary>
        /// <param name="transaction"></param>
        /// <returns></returns>
        public static bool isCashBackAllowed(string transaction)
        {
            if (string.IsNullOrWhiteSpace(transaction))
                return false;
            // CreditDebitSale is not included, although DebitSale is.
            return
                Trans.CREDIT_SALE.Equals(transaction) ||
                Trans.CREDIT_FORCE.Equals(transaction) ||
                Trans.DEBIT_SALE.Equals(transaction);
        }


        /// <summary>
        /// This method determines whether the transaction allows EMV 
        /// retry or not.
        /// </summary>
        /// <param name="transaction"></param>
        /// <returns></returns>
        public static bool isEMVRetriable(string transaction)
        {
            if (string.IsNullOrWhiteSpace(transaction))
                return false;
            return Trans.CREDIT_SALE.Equals(transaction) ||
                Trans.CREDIT_RETURN.Equals(transaction) ||
                Trans.CREDIT_AUTH.Equals(transaction) ||
                Trans.CREDIT_ADD_TIP.Equals(transaction);
        }


        /// <summary>
        /// This method returns the caption for a certain type of 
        /// transaction.
        /// </summary>
        /// <param name="name"></param>
        /// <returns></returns>
        public static string getTransCaption(string name)
        {
            // Null, unknown types and types without a caption, such as CloseBatch, return null, so
            // callers need a fallback. The last three captions have no constant.
            switch (name)
            {
                case CREDIT_SALE: return CREDIT_SALE_CAPTION;
                case CREDIT_ADD_TIP: return CREDIT_ADD_TIP_CAPTION;
                case CREDIT_RETURN: return CREDIT_RETURN_CAPTION;
                case CREDIT_FORCE: return CREDIT_FORCE_CAPTION;
                case CREDIT_AUTH: return CREDIT_AUTH_CAPTION;
                case CREDIT_DEBIT_SALE: return CREDIT_DEBIT_SALE_CAPTION;
                case DEBIT_SALE: return DEBIT_SALE_CAPTION;
                case DEBIT_RETURN: return DEBIT_RETURN_CAPTION;
                case CREDIT_VOID_SALE: return CREDIT_VOID_SALE_CAPTION;
                case CREDIT_VOID_RETURN: return CREDIT_VOID_RETURN_CAPTION;
                case CREDIT_VOID_FORCE: return CREDIT_VOID_FORCE_CAPTION;
                case GIFT_REDEEM: return GIFT_REDEEM_CAPTION;
                case GIFT_REDEEM_MAX: return GIFT_REDEEM_MAX_CAPTION;
                case GIFT_ADD_VALUE: return GIFT_ADD_VALUE_CAPTION;
                case GIFT_BALANCE: return GIFT_BALANCE_CAPTION;
                case GIFT_VOID_ADD_VALUE: return GIFT_VOID_ADD_VALUE_CAPTION;
                case GIFT_VOID_REDEEM: return GIFT_VOID_REDEEM_CAPTION;
                case CREDIT_VOID: return CREDIT_VOID_CAPTION;
                case GIFT_VOID: return GIFT_VOID_CAPTION;
                case VOID: return VOID_CAPTION;
                case ACH_SALE: return ACH_SALE_CAPTION;
                case ACH_RETURN: return ACH_RETURN_CAPTION;
                case CREDIT_SAVE_CARD: return CREDIT_SAVE_CARD_CAPTION;
                case Trans.UPDATE_PAYMENTS: return "Update Payments";
                case Trans.ADD_CREDIT_PAYMENT: return "Add Payment: Credit";
                case Trans.ADD_CHECK_PAYMENT: return "Add Payment: ACH";
            }
            return null;
        }

        #endregion
    }
}
