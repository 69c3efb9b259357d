namespace ZalraVex.Interface
{
    using System;
    using System.Globalization;
    using System.Linq;
    using System.Text.RegularExpressions;
    using System.Xml;

    /// <summary>
    /// Shared string, number and XML helpers of the service.
    /// </summary>
    public static class StaticMethods
    {
        // A run of 13 to 19 digits, the length of a card number.
        private static readonly Regex CardNumber = new Regex(@"(?<!\d)\d{13,19}(?!\d)");

        public static string TrimAllBlanks(string s)
        {
            return s == null ? null : new string(s.Where(c => !char.IsWhiteSpace(c)).ToArray());
        }

        public static bool HasOnlyDigits(string s)
        {
            return !string.IsNullOrEmpty(s) && s.All(char.IsDigit);
        }

        public static bool IsNumeric(string s)
        {
            return decimal.TryParse(s, NumberStyles.Number, CultureInfo.InvariantCulture, out _);
        }

        public static string LastChars(string s, int size)
        {
            return s.Last(size);
        }

        /// <summary>
        /// The first child element with the name; when there is none it is appended if create is
        /// set, else null comes back. A null parent gives null.
        /// </summary>
        public static XmlElement GetElement(XmlElement parent, string name, bool create = false)
        {
            if (parent == null)
                return null;

            var element = parent[name];
            if (element == null && create)
                element = (XmlElement)parent.AppendChild(parent.OwnerDocument.CreateElement(name));

            return element;
        }

        public static int GetIntField(XmlElement element, string attribute)
        {
            return ParseInt(element.GetAttribute(attribute));
        }

        /// <summary>
        /// Text that is no whole number gives 0.
        /// </summary>
        public static int ParseInt(string s)
        {
            int.TryParse(s, NumberStyles.Integer, CultureInfo.InvariantCulture, out var value);
            return value;
        }

        /// <summary>
        /// Reads "1,234.56" invariantly; text that is no number gives 0.
        /// </summary>
        public static decimal ParseDecimal(string s)
        {
            decimal.TryParse(s, NumberStyles.Number, CultureInfo.InvariantCulture, out var value);
            return value;
        }

        /// <summary>
        /// A terminal amount in cents back to a decimal: "1250" is 12.50.
        /// </summary>
        public static decimal ParseAmount(string s)
        {
            return ParseDecimal(s) / 100;
        }

        /// <summary>
        /// Masks every card number in the text as Swipe.maskAccount masks one.
        /// </summary>
        public static void SmartMask(ref string s)
        {
            if (!string.IsNullOrEmpty(s))
                s = CardNumber.Replace(s, m => Swipe.maskAccount(m.Value));
        }

        /// <summary>
        /// Loads the parameters; empty text gives a document with an empty root element.
        /// </summary>
        public static XmlDocument BuildParamsDocument(string xml)
        {
            var doc = new XmlDocument();
            if (string.IsNullOrWhiteSpace(xml))
                doc.AppendChild(doc.CreateElement("Params"));
            else
                doc.LoadXml(xml);

            return doc;
        }
    }
}
