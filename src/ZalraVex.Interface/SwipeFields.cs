/*
 * Mutable record for one swipe: track strings, PIN block, device and key identifiers, an approved
 * amount and outcome flags. Calling clear resets it so the instance can be reused.
 */
namespace ZalraVex.Interface
{
    public class SwipeFields
    {
        public string Track1;
        public string Track2 { get; set; }
        public string Track3;
        public bool isDebit;
        public bool canceled;
        public bool transTypeModified;
        public string pinBlock;
        public double amountApproved;
        public string smid;
        public bool timedout;
        public string card;
        public bool swipeError;
        public string KSID;
        public string DeviceID;
        public string EncryptionCounter;

        /// <summary>
        /// Strings are reset to string.Empty, not null, booleans to false, and the amount to 0.
        /// </summary>
        public void clear()
        {
            EncryptionCounter = DeviceID = KSID = card = smid = pinBlock = Track3 = Track2 = Track1 = string.Empty;
            timedout = isDebit = canceled = swipeError = transTypeModified = false;
            amountApproved = 0.0;
        }
    }
}
