/*
 * Turns raw card-reader input into an account number and expiry, decides whether input looks
 * manual, sentinel-framed or encrypted, masks account numbers for display, and hashes the account
 * with SHA-1. The four lower-case sentinel fields are static and shared. SetSentinels changes
 * them, and the detection methods and normalize read them. getAccount looks only at the constant
 * sentinels, so input using custom sentinels has to pass through normalize first. getAccount also
 * overwrites the static Account and expMMYY on each call, and it throws an Exception carrying
 * swipeError when track data is malformed.
 */
namespace ZalraVex.Interface
{
    using System;
    using System.Text;
	using System.Xml;

    /// <summary>
    /// Swipe exposes static methods which help us to determine characteristics
    /// of the supplied track data.
    /// </summary>
    public class Swipe
    {
        // Sentinels: these should *generally* not be changed.
        // In time we may need to use them to modify how ParseSwipe operates.
        // these are *Constants*
        public static readonly string T1_START = "%";
        /// <summary>
        /// T1_END and T2_END hold the same "?" value, so any step that collapses a doubled end
        /// sentinel acts on both track ends.
        /// </summary>
        public static readonly string T1_END = "?";
        public static readonly string T2_START = ";";
        public static readonly string T2_END = "?";

        // These are lies, misdirection, and sophistry. Do not change these.
        // They lie by being in Java style Camel Case which is out of character with the rest of this codebase.
        // A lie of omission is implied by the condition that even if we see fit to be honest about what they are,
        // we will nevertheless not change them. These should properly be CONSTANTS in ALLCAPS.
        public static string t1Start = T1_START;    // Track 1 start sentinel
        public static string t1End = T1_END;        // Track 1 end sentinel
        public static string t2Start = T2_START;    // Track 2 start sentinel
        public static string t2End = T2_END;        // Track 2 end sentinel

        // generally show up in swipes
        private static string Account;              // Track 2 Account
        /// <summary>
        /// Set by getAccount after it swaps the track's four expiry characters, so "2512" is stored
        /// as "1225".
        /// </summary>
        private static string expMMYY;               // Track 2 Exp Date

        /// <summary>
        /// Message of every exception that getAccount throws. It is public, static and not
        /// readonly, so any caller can reassign it.
        /// </summary>
        public static string swipeError = "Incomplete track data - please swipe again.";

        /// <summary>
        /// True when the input is not all digits, does not open with a sentinel, and still contains
        /// one somewhere. For example "ABCD;123=2512?" gives true, but ";123=2512?" and
        /// "4111111111111111" give false.
        /// </summary>
        public static bool wasSwipeEncrypted(string s)
        {
            var isManual = isManualEntry(s);
            var beginsWithSentinel = Swipe.beginsWithSentinel(s);
            var containsSentinel = Swipe.ContainsSetinels(s);
            return !isManual && !beginsWithSentinel && containsSentinel;
        }

        /// <summary>
        /// Blanks are removed before the digit test, so a keyed number like "4111 1111 1111 1111"
        /// counts as manual.
        /// </summary>
        public static bool isManualEntry(string account)
        {
            string trimmedAccount = StaticMethods.TrimAllBlanks(account);
            return StaticMethods.HasOnlyDigits(trimmedAccount);
        }

        /// <summary>
        /// Both the configured and the default sentinels are tested, so detection works whichever
        /// set the reader emits.
        /// </summary>
        public static bool beginsWithSentinel(string account)
        {
            string trimmedAccount = StaticMethods.TrimAllBlanks(account);
            return ((trimmedAccount.StartsWith(t1Start)) ||
                    (trimmedAccount.StartsWith(t2Start)) ||
                    (trimmedAccount.StartsWith(T1_START)) ||
                    (trimmedAccount.StartsWith(T2_START)));
        }

        public static bool ContainsSetinels(string account)
        {
            string trimmedAccount = StaticMethods.TrimAllBlanks(account);
            return ((trimmedAccount.Contains(t1Start)) ||
                    (trimmedAccount.Contains(t2Start)) ||
                    (trimmedAccount.Contains(T1_START)) ||
                    (trimmedAccount.Contains(T2_START)));
        }

        /// <summary>
        /// Only a non-blank T1Start attribute decides whether all four sentinels come from the XML.
        /// XmlElement.GetAttribute returns an empty string for an absent attribute, so the other
        /// three can become empty, and normalize then skips them. A null element throws
        /// NullReferenceException.
        /// </summary>
        public static void SetSentinels(XmlElement sentinels)
        {
            if (!string.IsNullOrWhiteSpace(sentinels.GetAttribute("T1Start")))
            {
                t1Start = sentinels.GetAttribute("T1Start");
                t1End = sentinels.GetAttribute("T1End");
                t2Start = sentinels.GetAttribute("T2Start");
                t2End = sentinels.GetAttribute("T2End");
            }
            else
            {
                t1Start = T1_START;
                t1End = T1_END;
                t2Start = T2_START;
                t2End = T2_END;
            }
        }

        /// <summary>
        /// Rewrites configured sentinels to the defaults, then collapses doubled defaults, so
        /// getAccount can parse the result. The order matters: with t1Start "#", the text "##B"
        /// becomes "%%B" and then "%B". Replace is non-overlapping, so "%%%" only shrinks to "%%".
        /// </summary>
        public static void normalize(ref string s)
        {
            if (!String.IsNullOrEmpty(t1Start))
                if (!t1Start.Equals(T1_START))
                    s = s.Replace(t1Start, T1_START);

            if (!String.IsNullOrEmpty(t1End))
                if (!t1End.Equals(T1_END))
                    s = s.Replace(t1End, T1_END);

            if (!String.IsNullOrEmpty(t2Start))
                if (!t2Start.Equals(T2_START))
                    s = s.Replace(t2Start, T2_START);

            if (!String.IsNullOrEmpty(t2End))
                if (!t2End.Equals(T2_END))
                    s = s.Replace(t2End, T2_END);

            if (s.Contains(T1_START + T1_START))
                s = s.Replace(T1_START + T1_START, T1_START);

            if (s.Contains(T1_END + T1_END))
                s = s.Replace(T1_END + T1_END, T1_END);

            if (s.Contains(T2_START + T2_START))
                s = s.Replace(T2_START + T2_START, T2_START);

            if (s.Contains(T2_END + T2_END))
                s = s.Replace(T2_END + T2_END, T2_END);
        }

        /// <summary>
        /// Swaps the first two characters with the next two, and ignores anything past the fourth:
        /// "251299" becomes "1225". Null or shorter input is returned unchanged.
        /// </summary>
        private static string switchExpDate(string expDate)
        {
            if (expDate == null || expDate.Length < 4)
                return expDate;
            else
                return (expDate.Substring(2, 2) + expDate.Substring(0, 2));
        }

        /// <summary>
        /// Inserts the characters of chars one at a time. Each position is the running sum of
        /// pattern taken modulo the current length. For a 10-character input, the first insert
        /// lands at 14 % 10 = 4, and the second at (4 + 9) % 11 = 2. The output is 12 characters
        /// longer than the input. Empty input divides by zero and throws. chars must have at least
        /// as many characters as pattern has entries.
        /// </summary>
        private static string obfuscateCard(string s)
        {
            int[] pattern = { 14, 9, 12, 14, 18, 2, 3, 13, 17, 13, 12, 7 };
            const string chars = "2Y(V9W; (SkT";
            string mod = s;
            int pos = 0;
            for (int i = 0; i < pattern.Length; i++)
            {
                int l = mod.Length;
                pos += pattern[i];
                pos %= l;
                string c = chars.Substring(i, 1);
                mod = mod.Insert(pos, c);
            }
            return mod;
        }

        /// <summary>
        /// Keeps the last four characters and left-pads them with '*' to seven, so
        /// "4111111111111111" becomes "***1111".
        /// </summary>
        public static string maskAndTruncate(string s)
        {
            string retVal = StaticMethods.LastChars(s, 4);
            while (retVal.Length < 7)
            {
                retVal = "*" + retVal;
            }

            return retVal;
        }

        /// <summary>
        /// 'X' becomes '*' first, and a result that then starts with '*' is cut to the short form:
        /// "XXXX1234" becomes "****1234" and then "***1234".
        /// </summary>
        public static string truncateIfNeeded(string s)
        {
            string retVal = s.Replace('X', '*');
            return retVal.StartsWith("*") ? maskAndTruncate(retVal) : retVal;
        }

        /// <summary>
        /// Inputs of ten characters or fewer come back unchanged. Longer ones keep the first six
        /// and last four characters and star the middle, so "4111111111111111" becomes
        /// "411111******1111". A value that already starts with X's ends up as "***" plus its last
        /// four. Any exception yields "".
        /// </summary>
        public static string maskAccount(string s)
        {
            try
            {
                if (string.IsNullOrEmpty(s) || s.Length <= 10)
                    return s;

                string retval = "";
                int length = s.Length;
                if (length >= 6)
                {
                    retval = s.Substring(0, 6);
                    if (length > 10)
                    {
                        for (int i = 6; i < length - 4; i++)
                        {
                            retval += "*";
                        }
                        retval += s.Substring(length - 4);
                    }
                }
                retval = truncateIfNeeded(retval);
                return retval;
            }
            catch (Exception)
            {
                return "";
            }

        }

        /// <summary>
        /// The hex digest is 40 lowercase characters. Any exception, including getAccount's
        /// swipeError and the divide-by-zero from an empty account, yields "".
        /// </summary>
        public static String getHashedAccount(String swipe)
        {
            try
            {
                string retval = getAccount(swipe);
                retval = obfuscateCard(retval);
                if (string.IsNullOrEmpty(retval))
                    return "";

                System.Security.Cryptography.SHA1 sha = System.Security.Cryptography.SHA1.Create();
                // The bytes hashed depend on Encoding.Default, so digests compare equal only under
                // the same default encoding.
                byte[] h = sha.ComputeHash(Encoding.Default.GetBytes(retval));
                var sBuilder = new StringBuilder(h.Length * 2);
                foreach (var t in h)
                    sBuilder.AppendFormat("{0:x2}", t);

                return sBuilder.ToString();
            }
            catch (Exception)
            {
                return "";
            }
        }

        /// <summary>
        /// Blank input returns "", and input with neither '%' nor ';' is returned unchanged as the
        /// account, with no checks. Otherwise track 2 is cut out and the account is read from it.
        /// For example, ";4111111111111111=2512101?" gives "4111111111111111" and an expMMYY of
        /// "1225".
        /// </summary>
        public static String getAccount(String swipe)
        {
            if (string.IsNullOrWhiteSpace(swipe))
            {
                Account = "";
                return Account;
            }

            String newS = swipe.ToUpper();
            String track1 = "";
            String track2 = "";

            // A '%' anywhere sends the input down the track 1 path, even when ';' is also present.
            var hasT1 = swipe.IndexOf(T1_START) >= 0;
            var hasT2 = swipe.IndexOf(T2_START) >= 0;

            if (hasT1)
            {
                if (!swipe.StartsWith(T1_START))
                {
                    // Input whose sentinel is not first loses its first four characters. This
                    // works on the original text, not the uppercased copy.
                    newS = swipe.Substring(4);
                }
            }
            else
            {
                if (hasT2)
                {
                    if (!swipe.StartsWith(T2_START))
                    {
                        newS = swipe.Substring(4);    // get rid of any leading shift data
                    }
                }
                else
                {
                    // The raw input is cached as Account here, so later reads see unparsed text.
                    Account = swipe;
                    return Account;
                }
            }

            int ndx;

            if (hasT1)
            {
                // if swipe starts with T1_START, eat it, and the B format indicator.
                track1 = newS.Substring(1);
                if (track1.StartsWith("B"))
                    track1 = track1.Substring(1);

                ndx = track1.IndexOf(T1_END);
                // A result of 0 or less means the end sentinel is missing or track 1 is empty.
                if (ndx <= 0)
                    throw new Exception(swipeError);

                newS = track1.Substring(ndx + 1);
                track1 = track1.Substring(0, ndx);
                // Track 2 is searched for only after track 1's end, so a ';' inside track 1 is
                // ignored.
                ndx = newS.IndexOf(T2_START);
                if (ndx < 0)
                    throw new Exception(swipeError);

                track2 = newS.Substring(ndx + 1);
                ndx = track2.IndexOf(T2_END);
                if (ndx <= 0)
                    throw new Exception(swipeError);

                track2 = track2.Substring(0, ndx);

            }
            else
            {
                ndx = newS.IndexOf(T2_START);
                // On this path ';' must sit at index 0 or 1; any other position throws.
                if (ndx != 0 && ndx != 1)
                    throw new Exception(swipeError);

                track2 = newS.Substring(ndx + 1);
                if (track2.StartsWith("B"))
                    track2 = track2.Substring(1);

                ndx = track2.IndexOf(T2_END);
                if (ndx <= 0)
                    throw new Exception(swipeError);

                track2 = track2.Substring(0, ndx);
            }

            track2 = StaticMethods.TrimAllBlanks(track2);
            // '=' must follow at least one account character. Fewer than four characters after it
            // makes Substring throw ArgumentOutOfRangeException.
            ndx = track2.IndexOf("=");
            if (ndx <= 0)
                throw new Exception(swipeError);

            newS = track2.Substring(0, ndx);
            expMMYY = switchExpDate(track2.Substring(ndx + 1, 4));

            if (track1 != null && track1.Length > 0)
            {
                // A track 1 that does not contain two '^' separators throws swipeError.
                ndx = track1.IndexOf("^");
                if (ndx < 0)
                    throw new Exception(swipeError);

                string name = track1.Substring(ndx + 1);
                ndx = name.IndexOf("^");

                if (ndx < 0)
                    throw new Exception(swipeError);

                name = name.Substring(0, ndx);
                name = name.Trim();
                ndx = name.IndexOf("/");

                if (ndx > 0)
                    name = name.Substring(ndx + 1) + " " + name.Substring(0, ndx);
            }

            Account = newS;
            // Both the expiry and the account must pass IsNumeric, or the call throws.
            if (!StaticMethods.IsNumeric(expMMYY))
                throw new Exception(swipeError);

            if (!StaticMethods.IsNumeric(Account))
                throw new Exception(swipeError);

            return Account;
        }
    }
}
