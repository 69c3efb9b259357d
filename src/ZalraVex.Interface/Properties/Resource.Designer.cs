namespace ZalraVex.Interface.Properties {
    /// <summary>
    ///  A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    public class Resource {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Resource() {
        }
        
        /// <summary>
        ///  Returns the cached ResourceManager instance used by this class.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("ZalraVex.Interface.Properties.Resource", typeof(Resource).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///  Overrides the current thread's CurrentUICulture property for all
        ///  resource lookups using this strongly typed resource class.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        /// <summary>
        ///  Looks up a localized resource of type System.Drawing.Icon.
        /// </summary>
        public static System.Drawing.Icon dortetogov {
            get {
                object obj = ResourceManager.GetObject("dortetogov", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }
        
        /// <summary>
        ///  Looks up a localized resource of type System.Drawing.Icon.
        /// </summary>
        public static System.Drawing.Icon DorteToPro {
            get {
                object obj = ResourceManager.GetObject("DorteToPro", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }
        
        /// <summary>
        ///  Looks up a localized string similar to D210.
        /// </summary>
        public static string D210 {
            get {
                return ResourceManager.GetString("D210", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap Error_Icon {
            get {
                object obj = ResourceManager.GetObject("Error_Icon", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///  Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap Exclamation_Icon {
            get {
                object obj = ResourceManager.GetObject("Exclamation_Icon", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///  Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap Exclamation_Icon1 {
            get {
                object obj = ResourceManager.GetObject("Exclamation_Icon1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///  Looks up a localized resource of type System.Drawing.Icon.
        /// </summary>
        public static System.Drawing.Icon favicon {
            get {
                object obj = ResourceManager.GetObject("favicon", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }
        
        /// <summary>
        ///  Looks up a localized string similar to Get_Signature.
        /// </summary>
        public static string Get_Signature {
            get {
                return ResourceManager.GetString("Get_Signature", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap Icon_for_Dialogues {
            get {
                object obj = ResourceManager.GetObject("Icon-for-Dialogues", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///  Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap icon_question {
            get {
                object obj = ResourceManager.GetObject("icon_question", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///  Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap idtech {
            get {
                object obj = ResourceManager.GetObject("idtech", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///  Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap ingenico3 {
            get {
                object obj = ResourceManager.GetObject("ingenico3", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///  Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap Ingenico6550 {
            get {
                object obj = ResourceManager.GetObject("Ingenico6550", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///  Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap magtek {
            get {
                object obj = ResourceManager.GetObject("magtek", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///  Looks up a localized string similar to MT30S.
        /// </summary>
        public static string MT30S {
            get {
                return ResourceManager.GetString("MT30S", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Looks up a localized string similar to Please have your customer print their receipt and sign on the back..
        /// </summary>
        public static string Please_have_customer_sign_printed_receipt {
            get {
                return ResourceManager.GetString("Please_have_customer_sign_printed_receipt", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Looks up a localized resource of type System.Drawing.Icon.
        /// </summary>
        public static System.Drawing.Icon PPPserver {
            get {
                object obj = ResourceManager.GetObject("PPPserver", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }
        
        /// <summary>
        ///  Looks up a localized string similar to S300.
        /// </summary>
        public static string S300 {
            get {
                return ResourceManager.GetString("S300", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap secalert {
            get {
                object obj = ResourceManager.GetObject("secalert", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///  Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap SecuredBy_2 {
            get {
                object obj = ResourceManager.GetObject("SecuredBy-2", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
    }
}
