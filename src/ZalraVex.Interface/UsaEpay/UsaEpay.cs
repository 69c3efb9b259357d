/*
 * Data shapes for card and check payments, stored customers and their payment methods, products,
 * receipts, searches and sync entries. Request classes such as TransactionRequestObject and
 * CustomerTransactionRequest hold nested records like CreditCardData, TransactionDetail and
 * LineItem, and TransactionObject adds server-side fields such as Status and Response. Every class
 * except PaymentMethod is plain auto-properties with no validation or defaults, so null arrays and
 * zero values pass through unchanged. Many value-typed members have a bool companion ending in
 * Specified, and the caller must set the two together. PaymentMethod alone raises PropertyChanged,
 * and only when a setter stores a different value.
 */
namespace ZalraVex.Interface.UsaEpay
{
    /// <summary>
    /// Card details held by the CreditCardData property of TransactionRequestObject and
    /// TransactionObject. Every member is a string or a bool with no format check, so the number,
    /// expiration and code are kept exactly as assigned.
    /// </summary>
    public class CreditCardData
    {
        /// <summary>
        /// AvsStreet and AvsZip repeat same-named members of PaymentMethod, but the two classes
        /// share no code, so copying between them is done by hand.
        /// </summary>
        public string AvsStreet
        {
            get;
            set;
        }
        public string AvsZip
        {
            get;
            set;
        }
        public string CardCode
        {
            get;
            set;
        }
        public string CardExpiration
        {
            get;
            set;
        }
        public string CardNumber
        {
            get;
            set;
        }
        /// <summary>
        /// A bool cannot be null, so an unassigned CardPresent reads false, the same as an explicit
        /// false. CardPresentSpecified is the separate flag that tells the two apart, and nothing
        /// here keeps them in step.
        /// </summary>
        public bool CardPresent
        {
            get;
            set;
        }
        public bool CardPresentSpecified
        {
            get;
            set;
        }
        public string CardType
        {
            get;
            set;
        }
        public string CAVV
        {
            get;
            set;
        }
        public string DUKPT
        {
            get;
            set;
        }
        public string ECI
        {
            get;
            set;
        }
        /// <summary>
        /// Same pairing as CardPresent: the caller sets InternalCardAuthSpecified along with
        /// InternalCardAuth, because neither setter touches the other.
        /// </summary>
        public bool InternalCardAuth
        {
            get;
            set;
        }
        public bool InternalCardAuthSpecified
        {
            get;
            set;
        }
        public string MagStripe
        {
            get;
            set;
        }
        public string MagSupport
        {
            get;
            set;
        }
        public string Pares
        {
            get;
            set;
        }
        public string Signature
        {
            get;
            set;
        }
        public string TermType
        {
            get;
            set;
        }
        public string XID
        {
            get;
            set;
        }
    }

    /// <summary>
    /// Conversion figures kept as doubles. No member is derived from another, so Amount is not
    /// recomputed from FromAmount and Rate when either one changes. None of these values has a
    /// Specified flag, so an unset one reads as 0.
    /// </summary>
    public class CurrencyConversion
    {
        public double Amount
        {
            get;
            set;
        }
        public string Currency
        {
            get;
            set;
        }
        public double FromAmount
        {
            get;
            set;
        }
        public string FromCurrency
        {
            get;
            set;
        }
        public double Rate
        {
            get;
            set;
        }
    }

    /// <summary>
    /// Currency descriptor in which DecimalPlaces and NumericCode are strings, so any arithmetic on
    /// them needs a parse first. Rate is the only numeric member.
    /// </summary>
    public class CurrencyObject
    {
        public string Currency
        {
            get;
            set;
        }
        public string DecimalPlaces
        {
            get;
            set;
        }
        public string NumericCode
        {
            get;
            set;
        }
        public double Rate
        {
            get;
            set;
        }
        public string TextCode
        {
            get;
            set;
        }
    }

    /// <summary>
    /// Stored customer record with billing address, custom fields, payment methods and schedule
    /// fields. CustomFields and PaymentMethods start as null, not empty, so readers must check for
    /// null before iterating.
    /// </summary>
    public class CustomerObject
    {
        /// <summary>
        /// Amount, Enabled and SendReceipt have no Specified companion, so their defaults of 0 and
        /// false look the same as explicit values. Created, Failures, Modified and Tax each have
        /// one.
        /// </summary>
        public double Amount
        {
            get;
            set;
        }
        public Address BillingAddress
        {
            get;
            set;
        }
        public System.DateTime Created
        {
            get;
            set;
        }
        public bool CreatedSpecified
        {
            get;
            set;
        }
        public string Currency
        {
            get;
            set;
        }
        public string CustNum
        {
            get;
            set;
        }
        public string CustomData
        {
            get;
            set;
        }
        public FieldValue[] CustomFields
        {
            get;
            set;
        }
        public string CustomerID
        {
            get;
            set;
        }
        public string Description
        {
            get;
            set;
        }
        public bool Enabled
        {
            get;
            set;
        }
        public int Failures
        {
            get;
            set;
        }
        public bool FailuresSpecified
        {
            get;
            set;
        }
        public string LookupCode
        {
            get;
            set;
        }
        public System.DateTime Modified
        {
            get;
            set;
        }
        public bool ModifiedSpecified
        {
            get;
            set;
        }
        /// <summary>
        /// Next and NumLeft are strings, as in RecurringBilling, so no date or count arithmetic
        /// happens in this class.
        /// </summary>
        public string Next
        {
            get;
            set;
        }
        public string Notes
        {
            get;
            set;
        }
        public string NumLeft
        {
            get;
            set;
        }
        public string OrderID
        {
            get;
            set;
        }
        /// <summary>
        /// Each element is a PaymentMethod, which raises PropertyChanged when edited. Replacing the
        /// whole array raises nothing, because CustomerObject has no change notification.
        /// </summary>
        public PaymentMethod[] PaymentMethods
        {
            get;
            set;
        }
        public string PriceTier
        {
            get;
            set;
        }
        public string ReceiptNote
        {
            get;
            set;
        }
        public string Schedule
        {
            get;
            set;
        }
        public bool SendReceipt
        {
            get;
            set;
        }
        public string Source
        {
            get;
            set;
        }
        public double Tax
        {
            get;
            set;
        }
        public bool TaxSpecified
        {
            get;
            set;
        }
        public string TaxClass
        {
            get;
            set;
        }
        public string User
        {
            get;
            set;
        }
        public string URL
        {
            get;
            set;
        }
    }

    /// <summary>
    /// One page of customer search results. CustomersMatched, CustomersReturned, Limit and
    /// StartIndex are strings, so paging arithmetic needs a parse first. For example, StartIndex
    /// "0" plus Limit "20" gives 20 only after conversion; adding the strings directly gives "020".
    /// </summary>
    public class CustomerSearchResult
    {
        public CustomerObject[] Customers
        {
            get;
            set;
        }
        public string CustomersMatched
        {
            get;
            set;
        }
        public string CustomersReturned
        {
            get;
            set;
        }
        public string Limit
        {
            get;
            set;
        }
        public string StartIndex
        {
            get;
            set;
        }
    }

    /// <summary>
    /// Request to run a transaction for a customer, with Command as an unchecked string. Four bool
    /// options are paired with Specified flags: CustReceipt, MerchReceipt, IgnoreDuplicate and
    /// isRecurring. Each flag is an independent field the caller must set.
    /// </summary>
    public class CustomerTransactionRequest
    {
        public string Command
        {
            get;
            set;
        }
        public string CardCode
        {
            get;
            set;
        }
        public string ClientIP
        {
            get;
            set;
        }
        public FieldValue[] CustomFields
        {
            get;
            set;
        }
        public bool CustReceipt
        {
            get;
            set;
        }
        public bool CustReceiptSpecified
        {
            get;
            set;
        }
        public string CustReceiptEmail
        {
            get;
            set;
        }
        public string CustReceiptName
        {
            get;
            set;
        }
        public bool MerchReceipt
        {
            get;
            set;
        }
        public bool MerchReceiptSpecified
        {
            get;
            set;
        }
        public string MerchReceiptEmail
        {
            get;
            set;
        }
        public string MerchReceiptName
        {
            get;
            set;
        }
        /// <summary>
        /// Details starts null, so code that reads it must check first. The amounts inside carry
        /// their own Specified flags.
        /// </summary>
        public TransactionDetail Details
        {
            get;
            set;
        }
        public bool IgnoreDuplicate
        {
            get;
            set;
        }
        public bool IgnoreDuplicateSpecified
        {
            get;
            set;
        }
        public bool isRecurring
        {
            get;
            set;
        }
        public bool isRecurringSpecified
        {
            get;
            set;
        }
        public LineItem[] LineItems
        {
            get;
            set;
        }
        public string Software
        {
            get;
            set;
        }
    }

    /// <summary>
    /// Name/value pair used for CustomFields, ProfileData and Scoring across several classes. Both
    /// parts are strings, and nothing prevents two entries with the same Field in one array.
    /// </summary>
    public class FieldValue
    {
        public string Field
        {
            get;
            set;
        }
        public string Value
        {
            get;
            set;
        }
    }

    /// <summary>
    /// One line of a transaction. UnitPrice and Qty are strings, so a line total such as "2.50"
    /// times "3" = 7.50 has to be computed by the caller after parsing. Taxable is paired with
    /// TaxableSpecified, which is set separately.
    /// </summary>
    public class LineItem
    {
        public string ProductRefNum
        {
            get;
            set;
        }
        public string SKU
        {
            get;
            set;
        }
        public string ProductName
        {
            get;
            set;
        }
        public string Description
        {
            get;
            set;
        }
        public string UnitPrice
        {
            get;
            set;
        }
        public string Qty
        {
            get;
            set;
        }
        public bool Taxable
        {
            get;
            set;
        }
        public bool TaxableSpecified
        {
            get;
            set;
        }
    }

    /// <summary>
    /// Stored payment method that puts card fields, bank account fields and balance and reload
    /// fields in one class. Each setter compares the new value with the stored one, returns early
    /// if they are equal, and otherwise stores it and raises PropertyChanged with the property
    /// name. Reassigning the same value is therefore silent.
    /// </summary>
    public class PaymentMethod : System.ComponentModel.INotifyPropertyChanged
    {
        // Backer Fields
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private string methodType;

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private string methodId;

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private string methodName;

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private string secondarySort;

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private System.DateTime created;

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private bool createdSpecified;

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private System.DateTime modified;

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private bool modifiedSpecified;

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private string account;

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private string accountType;

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private string driversLicense;

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private string driversLicenseState;

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private string recordType;

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private string routing;

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private string avsStreet;

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private string avsZip;

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private string cardCode;

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private string cardExpiration;

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private string cardNumber;

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private string cardType;

        /// <summary>
        /// balance and maxBalance are doubles compared with == in their setters; see Balance for
        /// how NaN and negative zero behave.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private double balance;

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private bool balanceSpecified;

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private double maxBalance;

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private bool maxBalanceSpecified;

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private string autoReload;

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private string reloadSchedule;

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private string reloadThreshold;

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private string reloadAmount;

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private string reloadMethodId;

        /// <summary>
        /// One delegate holds every subscriber. The event accessors replace it atomically and
        /// OnPropertyChanged reads it once. NonSerialized keeps subscriber objects out of
        /// serializers that honor that attribute.
        /// </summary>
        [System.NonSerialized]
        private System.ComponentModel.PropertyChangedEventHandler propertyChanged;

        // Properties
        public string MethodType
        {
            get
            {
                return this.methodType;
            }
            set
            {
                // Ordinal comparison checks exact characters, so changing "cc" to "CC" counts as a
                // change and raises the event. Null against null is equal and returns early, while
                // null against an empty string is a change.
                if (string.Equals(methodType, value, System.StringComparison.Ordinal))
                    return;
                methodType = value;
                // The string passed is the property name, not the field name. Listeners match on
                // this literal, so renaming the property means editing the string as well.
                this.OnPropertyChanged("MethodType");
            }
        }
        public string MethodID
        {
            get
            {
                return this.methodId;
            }
            set
            {
                if (string.Equals(methodId, value, System.StringComparison.Ordinal))
                    return;
                methodId = value;
                // The literal is "MethodID" to match the property, while the field is methodId.
                this.OnPropertyChanged("MethodID");
            }
        }
        public string MethodName
        {
            get
            {
                return this.methodName;
            }
            set
            {
                if (string.Equals(methodName, value, System.StringComparison.Ordinal))
                    return;
                methodName = value;
                this.OnPropertyChanged("MethodName");
            }
        }
        public string SecondarySort
        {
            get
            {
                return this.secondarySort;
            }
            set
            {
                if (string.Equals(secondarySort, value, System.StringComparison.Ordinal))
                    return;
                secondarySort = value;
                this.OnPropertyChanged("SecondarySort");
            }
        }
        public System.DateTime Created
        {
            get
            {
                return this.created;
            }
            set
            {
                // DateTime.Equals compares ticks only. A value that differs only in Kind, such as
                // Utc versus Local at the same ticks, counts as equal, so the setter returns early
                // and the stored Kind stays the old one.
                if (System.DateTime.Equals(created, value))
                    return;
                created = value;
                this.OnPropertyChanged("Created");
            }
        }
        public bool CreatedSpecified
        {
            get
            {
                return this.createdSpecified;
            }
            set
            {
                // Specified flags notify on their own, so a listener sees a flag and its value as
                // two separate events, in whatever order the caller assigns them.
                if (createdSpecified == value)
                    return;
                createdSpecified = value;
                this.OnPropertyChanged("CreatedSpecified");
            }
        }
        public System.DateTime Modified
        {
            get
            {
                return this.modified;
            }
            set
            {
                // Same tick-only comparison as Created, with the same effect on Kind.
                if (System.DateTime.Equals(modified, value))
                    return;
                modified = value;
                this.OnPropertyChanged("Modified");
            }
        }
        public bool ModifiedSpecified
        {
            get
            {
                return this.modifiedSpecified;
            }
            set
            {
                if (modifiedSpecified == value)
                    return;
                modifiedSpecified = value;
                this.OnPropertyChanged("ModifiedSpecified");
            }
        }
        public string Account
        {
            get
            {
                return this.account;
            }
            set
            {
                if (string.Equals(account, value, System.StringComparison.Ordinal))
                    return;
                account = value;
                this.OnPropertyChanged("Account");
            }
        }
        public string AccountType
        {
            get
            {
                return this.accountType;
            }
            set
            {
                if (string.Equals(accountType, value, System.StringComparison.Ordinal))
                    return;
                accountType = value;
                this.OnPropertyChanged("AccountType");
            }
        }
        public string DriversLicense
        {
            get
            {
                return this.driversLicense;
            }
            set
            {
                if (string.Equals(driversLicense, value, System.StringComparison.Ordinal))
                    return;
                driversLicense = value;
                this.OnPropertyChanged("DriversLicense");
            }
        }
        public string DriversLicenseState
        {
            get
            {
                return this.driversLicenseState;
            }
            set
            {
                if (string.Equals(driversLicenseState, value, System.StringComparison.Ordinal))
                    return;
                driversLicenseState = value;
                this.OnPropertyChanged("DriversLicenseState");
            }
        }
        public string RecordType
        {
            get
            {
                return this.recordType;
            }
            set
            {
                if (string.Equals(recordType, value, System.StringComparison.Ordinal))
                    return;
                recordType = value;
                this.OnPropertyChanged("RecordType");
            }
        }
        public string Routing
        {
            get
            {
                return this.routing;
            }
            set
            {
                if (string.Equals(routing, value, System.StringComparison.Ordinal))
                    return;
                routing = value;
                this.OnPropertyChanged("Routing");
            }
        }
        public string AvsStreet
        {
            get
            {
                return this.avsStreet;
            }
            set
            {
                if (string.Equals(avsStreet, value, System.StringComparison.Ordinal))
                    return;
                avsStreet = value;
                this.OnPropertyChanged("AvsStreet");
            }
        }
        public string AvsZip
        {
            get
            {
                return this.avsZip;
            }
            set
            {
                if (string.Equals(avsZip, value, System.StringComparison.Ordinal))
                    return;
                avsZip = value;
                this.OnPropertyChanged("AvsZip");
            }
        }
        public string CardCode
        {
            get
            {
                return this.cardCode;
            }
            set
            {
                if (string.Equals(cardCode, value, System.StringComparison.Ordinal))
                    return;
                cardCode = value;
                this.OnPropertyChanged("CardCode");
            }
        }
        public string CardExpiration
        {
            get
            {
                return this.cardExpiration;
            }
            set
            {
                if (string.Equals(cardExpiration, value, System.StringComparison.Ordinal))
                    return;
                cardExpiration = value;
                this.OnPropertyChanged("CardExpiration");
            }
        }
        public string CardNumber
        {
            get
            {
                return this.cardNumber;
            }
            set
            {
                if (string.Equals(cardNumber, value, System.StringComparison.Ordinal))
                    return;
                cardNumber = value;
                this.OnPropertyChanged("CardNumber");
            }
        }
        public string CardType
        {
            get
            {
                return this.cardType;
            }
            set
            {
                if (string.Equals(cardType, value, System.StringComparison.Ordinal))
                    return;
                cardType = value;
                this.OnPropertyChanged("CardType");
            }
        }
        public double Balance
        {
            get
            {
                return this.balance;
            }
            set
            {
                // Plain == on doubles: assigning -0.0 over 0.0 is ignored because the two compare
                // equal, while assigning NaN over NaN raises the event every time because NaN
                // never equals itself.
                if (balance == value)
                    return;
                balance = value;
                this.OnPropertyChanged("Balance");
            }
        }
        public bool BalanceSpecified
        {
            get
            {
                return this.balanceSpecified;
            }
            set
            {
                if (balanceSpecified == value)
                    return;
                balanceSpecified = value;
                this.OnPropertyChanged("BalanceSpecified");
            }
        }
        public double MaxBalance
        {
            get
            {
                return this.maxBalance;
            }
            set
            {
                // Same double comparison as Balance. Nothing ties MaxBalance to Balance, so
                // Balance may hold a larger value.
                if (maxBalance == value)
                    return;
                maxBalance = value;
                this.OnPropertyChanged("MaxBalance");
            }
        }
        public bool MaxBalanceSpecified
        {
            get
            {
                return this.maxBalanceSpecified;
            }
            set
            {
                if (maxBalanceSpecified == value)
                    return;
                maxBalanceSpecified = value;
                this.OnPropertyChanged("MaxBalanceSpecified");
            }
        }
        /// <summary>
        /// AutoReload, ReloadThreshold and ReloadAmount are strings, so comparing a threshold such
        /// as "10.00" with the double Balance requires the caller to parse it first.
        /// </summary>
        public string AutoReload
        {
            get
            {
                return this.autoReload;
            }
            set
            {
                if (string.Equals(autoReload, value, System.StringComparison.Ordinal))
                    return;
                autoReload = value;
                this.OnPropertyChanged("AutoReload");
            }
        }
        public string ReloadSchedule
        {
            get
            {
                return this.reloadSchedule;
            }
            set
            {
                if (string.Equals(reloadSchedule, value, System.StringComparison.Ordinal))
                    return;
                reloadSchedule = value;
                this.OnPropertyChanged("ReloadSchedule");
            }
        }
        public string ReloadThreshold
        {
            get
            {
                return this.reloadThreshold;
            }
            set
            {
                if (string.Equals(reloadThreshold, value, System.StringComparison.Ordinal))
                    return;
                reloadThreshold = value;
                this.OnPropertyChanged("ReloadThreshold");
            }
        }
        public string ReloadAmount
        {
            get
            {
                return this.reloadAmount;
            }
            set
            {
                if (string.Equals(reloadAmount, value, System.StringComparison.Ordinal))
                    return;
                reloadAmount = value;
                this.OnPropertyChanged("ReloadAmount");
            }
        }
        /// <summary>
        /// Nothing checks that this string matches the MethodID of any other PaymentMethod.
        /// </summary>
        public string ReloadMethodID
        {
            get
            {
                return this.reloadMethodId;
            }
            set
            {
                if (string.Equals(reloadMethodId, value, System.StringComparison.Ordinal))
                    return;
                reloadMethodId = value;
                this.OnPropertyChanged("ReloadMethodID");
            }
        }
        #region INotifyPropertyChanged Members

        /// <summary>
        /// Custom accessors that publish each change with a compare-and-swap. Delegates are
        /// immutable, so every add or remove builds a new combined delegate instead of editing the
        /// current one.
        /// </summary>
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged
        {
            add
            {
                // Snapshot of the current list. If another thread changes the field, the loop
                // below retries from the value the swap reports.
                System.ComponentModel.PropertyChangedEventHandler handler = this.propertyChanged;
                System.ComponentModel.PropertyChangedEventHandler handler2;
                do
                {
                    handler2 = handler;
                    // Delegate.Combine with a null current list returns value itself, so the first
                    // subscriber needs no special case. Adding the same handler twice makes it run
                    // twice per change.
                    System.ComponentModel.PropertyChangedEventHandler value2 = (System.ComponentModel.PropertyChangedEventHandler)System.Delegate.Combine(handler2, value);
                    // CompareExchange writes value2 only if the field still equals handler2, and
                    // it returns the field's value before the call. A mismatch means another add
                    // or remove got there first, so the loop repeats with that newer list and
                    // neither change is lost.
                    handler = System.Threading.Interlocked.CompareExchange(ref propertyChanged, value2, handler2);
                } while ((object)handler != (object)handler2);
            }
            remove
            {
                System.ComponentModel.PropertyChangedEventHandler handler = this.propertyChanged;
                System.ComponentModel.PropertyChangedEventHandler handler2;
                do
                {
                    handler2 = handler;
                    // Delegate.Remove drops the last occurrence of value and returns the list
                    // unchanged if value was never added. Removing the only handler yields null,
                    // which OnPropertyChanged treats as no subscribers.
                    System.ComponentModel.PropertyChangedEventHandler value2 = (System.ComponentModel.PropertyChangedEventHandler)System.Delegate.Remove(handler2, value);
                    // Same retry rule as in add, so a remove racing a concurrent add does not undo
                    // that add.
                    handler = System.Threading.Interlocked.CompareExchange(ref propertyChanged, value2, handler2);
                } while ((object)handler != (object)handler2);
            }
        }

        /// <summary>
        /// Public and virtual, so callers can raise the event for any name and subclasses can
        /// intercept notifications. Setters call it only after the new value is already stored in
        /// the field.
        /// </summary>
        public virtual void OnPropertyChanged(string propertyName)
        {
            // The field is read once into a local. A concurrent remove that nulls the field
            // between the check and the call therefore cannot cause a NullReferenceException,
            // though a handler removed after this read may still be called once.
            System.ComponentModel.PropertyChangedEventHandler handler = this.propertyChanged;
            // Handlers run synchronously on the thread that assigned the property. An exception
            // from a handler escapes the setter, but the new value is already stored by then.
            if ((object)handler != null)
                handler(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
        }

        #endregion
    }

    /// <summary>
    /// Quantity break price for a Product. Qty, Price and CustomerTier are all strings, so ordering
    /// tiers by quantity needs a numeric parse; sorting the raw strings puts "10" before "9".
    /// </summary>
    public class PriceTier
    {
        public string Qty
        {
            get;
            set;
        }
        public string Price
        {
            get;
            set;
        }
        public string CustomerTier
        {
            get;
            set;
        }
    }

    /// <summary>
    /// Catalog item with pricing, shipping, stock and tier data. Weight, ShipWeight,
    /// WholesalePrice, ListPrice, Enabled, PhysicalGood, Created and Modified each have a Specified
    /// flag. Price has none, so an unset Price reads as 0.
    /// </summary>
    public class Product
    {
        public string ProductRefNum
        {
            get;
            set;
        }
        public string ProductID
        {
            get;
            set;
        }
        public string SKU
        {
            get;
            set;
        }
        public string UPC
        {
            get;
            set;
        }
        public string Category
        {
            get;
            set;
        }
        public bool Enabled
        {
            get;
            set;
        }
        public bool EnabledSpecified
        {
            get;
            set;
        }
        public string Name
        {
            get;
            set;
        }
        public string Description
        {
            get;
            set;
        }
        public string Model
        {
            get;
            set;
        }
        public double Weight
        {
            get;
            set;
        }
        public bool WeightSpecified
        {
            get;
            set;
        }
        public double ShipWeight
        {
            get;
            set;
        }
        public bool ShipWeightSpecified
        {
            get;
            set;
        }
        public double Price
        {
            get;
            set;
        }
        public double WholesalePrice
        {
            get;
            set;
        }
        public bool WholesalePriceSpecified
        {
            get;
            set;
        }
        public double ListPrice
        {
            get;
            set;
        }
        public bool ListPriceSpecified
        {
            get;
            set;
        }
        /// <summary>
        /// DateAvailable is a string here and in ProductInventory, while Created and Modified are
        /// DateTime, so only those two can be compared without parsing.
        /// </summary>
        public string DateAvailable
        {
            get;
            set;
        }
        public string Manufacturer
        {
            get;
            set;
        }
        public bool PhysicalGood
        {
            get;
            set;
        }
        public bool PhysicalGoodSpecified
        {
            get;
            set;
        }
        public string TaxClass
        {
            get;
            set;
        }
        /// <summary>
        /// MinQuantity is a string, and no relation to PriceTier.Qty or ProductInventory.QtyOnHand
        /// is enforced.
        /// </summary>
        public string MinQuantity
        {
            get;
            set;
        }
        public string ImageURL
        {
            get;
            set;
        }
        public string URL
        {
            get;
            set;
        }
        public System.DateTime Created
        {
            get;
            set;
        }
        public bool CreatedSpecified
        {
            get;
            set;
        }
        public System.DateTime Modified
        {
            get;
            set;
        }
        public bool ModifiedSpecified
        {
            get;
            set;
        }
        /// <summary>
        /// Inventory and PriceTiers start null. One Product can list several ProductInventory
        /// entries, one for each InventoryLocation.
        /// </summary>
        public ProductInventory[] Inventory
        {
            get;
            set;
        }
        public PriceTier[] PriceTiers
        {
            get;
            set;
        }
    }

    /// <summary>
    /// Category record with a reference number and a name. Each timestamp is paired with a
    /// Specified flag, because an unset DateTime reads as DateTime.MinValue.
    /// </summary>
    public class ProductCategory
    {
        public string ProductCategoryRefNum
        {
            get;
            set;
        }
        public string Name
        {
            get;
            set;
        }
        public System.DateTime Created
        {
            get;
            set;
        }
        public bool CreatedSpecified
        {
            get;
            set;
        }
        public System.DateTime Modified
        {
            get;
            set;
        }
        public bool ModifiedSpecified
        {
            get;
            set;
        }
    }

    /// <summary>
    /// Stock at one location. QtyOnHand and QtyOnOrder are strings, so a total such as "5" plus "3"
    /// = 8 needs parsing; adding the strings gives "53".
    /// </summary>
    public class ProductInventory
    {
        public string InventoryLocation
        {
            get;
            set;
        }
        public string QtyOnHand
        {
            get;
            set;
        }
        public string QtyOnOrder
        {
            get;
            set;
        }
        public string DateAvailable
        {
            get;
            set;
        }
    }

    /// <summary>
    /// Same paging shape as CustomerSearchResult, but holding Product entries. The counts are
    /// strings, and Products stays null until assigned.
    /// </summary>
    public class ProductSearchResult
    {
        public Product[] Products
        {
            get;
            set;
        }
        public string ProductsMatched
        {
            get;
            set;
        }
        public string ProductsReturned
        {
            get;
            set;
        }
        public string Limit
        {
            get;
            set;
        }
        public string StartIndex
        {
            get;
            set;
        }
    }

    /// <summary>
    /// Receipt template carrying both an HTML and a text body. ContentType and Target are unchecked
    /// strings, and nothing in this class chooses between the two bodies.
    /// </summary>
    public class Receipt
    {
        public string ReceiptRefNum
        {
            get;
            set;
        }
        public string Name
        {
            get;
            set;
        }
        public string Subject
        {
            get;
            set;
        }
        public string FromEmail
        {
            get;
            set;
        }
        public string Target
        {
            get;
            set;
        }
        public string ContentType
        {
            get;
            set;
        }
        public string TemplateHTML
        {
            get;
            set;
        }
        public string TemplateText
        {
            get;
            set;
        }
    }

    /// <summary>
    /// Schedule held in TransactionRequestObject.RecurringBilling. Amount and Enabled have no
    /// Specified flags, so 0 and false look the same as unset. Expire, Next and NumLeft are
    /// strings, so this class does no date or countdown logic.
    /// </summary>
    public class RecurringBilling
    {
        public double Amount
        {
            get;
            set;
        }
        public bool Enabled
        {
            get;
            set;
        }
        public string Expire
        {
            get;
            set;
        }
        public string Next
        {
            get;
            set;
        }
        public string NumLeft
        {
            get;
            set;
        }
        public string Schedule
        {
            get;
            set;
        }
    }

    /// <summary>
    /// One search criterion made of three unchecked strings, so a misspelled Field or Type is not
    /// caught when the object is built.
    /// </summary>
    public class SearchParam
    {
        public string Field
        {
            get;
            set;
        }
        public string Type
        {
            get;
            set;
        }
        public string Value
        {
            get;
            set;
        }
    }

    /// <summary>
    /// Change-log entry. ChangeDate is a non-nullable DateTime without a Specified flag, so an
    /// entry built without it reads as DateTime.MinValue.
    /// </summary>
    public class SyncLog
    {
        public string SyncPosition
        {
            get;
            set;
        }
        public string ObjectName
        {
            get;
            set;
        }
        public string RefNum
        {
            get;
            set;
        }
        public System.DateTime ChangeDate
        {
            get;
            set;
        }
        public string Action
        {
            get;
            set;
        }
    }

    /// <summary>
    /// Server details kept as strings. Time is not a DateTime, so it stays in whatever text form it
    /// was assigned.
    /// </summary>
    public class SystemInfo
    {
        public string ApiVersion
        {
            get;
            set;
        }
        public string Environment
        {
            get;
            set;
        }
        public string Datacenter
        {
            get;
            set;
        }
        public string Time
        {
            get;
            set;
        }
    }

    /// <summary>
    /// Amount breakdown for a transaction. Amount, Tax and Tip are decimal, while Discount,
    /// Shipping and Subtotal are double. C# has no implicit conversion between the two types, so a
    /// sum such as Subtotal + Tax needs an explicit cast on one side.
    /// </summary>
    public class TransactionDetail
    {
        public bool AllowPartialAuth
        {
            get;
            set;
        }
        public bool AllowPartialAuthSpecified
        {
            get;
            set;
        }
        /// <summary>
        /// AmountSpecified marks an explicit amount, so 0m with the flag set is distinguishable
        /// from an amount never assigned, which also reads 0m.
        /// </summary>
        public decimal Amount
        {
            get;
            set;
        }
        public bool AmountSpecified
        {
            get;
            set;
        }
        public string Clerk
        {
            get;
            set;
        }
        public string Currency
        {
            get;
            set;
        }
        public string Description
        {
            get;
            set;
        }
        public string Comments
        {
            get;
            set;
        }
        public double Discount
        {
            get;
            set;
        }
        public bool DiscountSpecified
        {
            get;
            set;
        }
        /// <summary>
        /// Invoice, OrderID, PONum and SessionID are unchecked strings with no uniqueness check.
        /// </summary>
        public string Invoice
        {
            get;
            set;
        }
        public bool NonTax
        {
            get;
            set;
        }
        public bool NonTaxSpecified
        {
            get;
            set;
        }
        public string OrderID
        {
            get;
            set;
        }
        public string PONum
        {
            get;
            set;
        }
        public string SessionID
        {
            get;
            set;
        }
        public double Shipping
        {
            get;
            set;
        }
        public bool ShippingSpecified
        {
            get;
            set;
        }
        public double Subtotal
        {
            get;
            set;
        }
        public bool SubtotalSpecified
        {
            get;
            set;
        }
        public string Table
        {
            get;
            set;
        }
        public decimal Tax
        {
            get;
            set;
        }
        public bool TaxSpecified
        {
            get;
            set;
        }
        public string Terminal
        {
            get;
            set;
        }
        public decimal Tip
        {
            get;
            set;
        }
        public bool TipSpecified
        {
            get;
            set;
        }
    }

    /// <summary>
    /// Full transaction record that combines request-side data (addresses, card or check data,
    /// details, line items, custom fields) with fields such as Response, Status, ServerIP and
    /// DateTime. Like the other plain classes, it has no logic, so every reference and array stays
    /// null until assigned.
    /// </summary>
    public class TransactionObject
    {
        public string AccountHolder
        {
            get;
            set;
        }
        public Address BillingAddress
        {
            get;
            set;
        }
        /// <summary>
        /// CheckData and CreditCardData are separate properties, and nothing here prevents both
        /// being set or both being null.
        /// </summary>
        public CheckData CheckData
        {
            get;
            set;
        }
        public CheckTrace CheckTrace
        {
            get;
            set;
        }
        public string ClientIP
        {
            get;
            set;
        }
        public CreditCardData CreditCardData
        {
            get;
            set;
        }
        public string CustomerID
        {
            get;
            set;
        }
        public FieldValue[] CustomFields
        {
            get;
            set;
        }
        /// <summary>
        /// DateTime is a string here, unlike the System.DateTime members in other classes, so it
        /// keeps whatever text form it was given and must be parsed before any date comparison.
        /// </summary>
        public string DateTime
        {
            get;
            set;
        }
        public TransactionDetail Details
        {
            get;
            set;
        }
        public LineItem[] LineItems
        {
            get;
            set;
        }
        public TransactionResponse Response
        {
            get;
            set;
        }
        public string ServerIP
        {
            get;
            set;
        }
        public Address ShippingAddress
        {
            get;
            set;
        }
        public string Source
        {
            get;
            set;
        }
        public string Status
        {
            get;
            set;
        }
        public string TransactionType
        {
            get;
            set;
        }
        public string User
        {
            get;
            set;
        }
    }

    /// <summary>
    /// Risk-scoring record. RiskRating, Score and Status are strings, and ProfileData and Scoring
    /// are FieldValue arrays, so a score such as "85" must be parsed before it is compared with a
    /// numeric threshold.
    /// </summary>
    public class TransactionProfile
    {
        public string DeviceID
        {
            get;
            set;
        }
        public string Policy
        {
            get;
            set;
        }
        public FieldValue[] ProfileData
        {
            get;
            set;
        }
        public string RiskRating
        {
            get;
            set;
        }
        public string Score
        {
            get;
            set;
        }
        public string SessionID
        {
            get;
            set;
        }
        public string Status
        {
            get;
            set;
        }
        public FieldValue[] Scoring
        {
            get;
            set;
        }
    }

    /// <summary>
    /// Main transaction request that holds card, check, address, detail, line-item, custom-field
    /// and recurring data. Command, RefNum, AuthCode and IfAuthExpired are unchecked strings, and
    /// every nested object or array starts null.
    /// </summary>
    public class TransactionRequestObject
    {
        public string AccountHolder
        {
            get;
            set;
        }
        public string AuthCode
        {
            get;
            set;
        }
        public Address BillingAddress
        {
            get;
            set;
        }
        public CheckData CheckData
        {
            get;
            set;
        }
        public string ClientIP
        {
            get;
            set;
        }
        public string Command
        {
            get;
            set;
        }
        public CreditCardData CreditCardData
        {
            get;
            set;
        }
        public string CustomerID
        {
            get;
            set;
        }
        public FieldValue[] CustomFields
        {
            get;
            set;
        }
        /// <summary>
        /// CustReceipt, IgnoreDuplicate and IsRecurring each have a Specified companion. A true
        /// value with its flag left false is simply two fields that disagree, because no code here
        /// links them.
        /// </summary>
        public bool CustReceipt
        {
            get;
            set;
        }
        public bool CustReceiptSpecified
        {
            get;
            set;
        }
        public string CustReceiptName
        {
            get;
            set;
        }
        public TransactionDetail Details
        {
            get;
            set;
        }
        public string IfAuthExpired
        {
            get;
            set;
        }
        public bool IgnoreDuplicate
        {
            get;
            set;
        }
        public bool IgnoreDuplicateSpecified
        {
            get;
            set;
        }
        public bool IsRecurring
        {
            get;
            set;
        }
        public bool IsRecurringSpecified
        {
            get;
            set;
        }
        public LineItem[] LineItems
        {
            get;
            set;
        }
        /// <summary>
        /// RecurringBilling and IsRecurring are independent members, so setting one does not set or
        /// clear the other.
        /// </summary>
        public RecurringBilling RecurringBilling
        {
            get;
            set;
        }
        public string RefNum
        {
            get;
            set;
        }
        public Address ShippingAddress
        {
            get;
            set;
        }
        public string Software
        {
            get;
            set;
        }
    }
}
