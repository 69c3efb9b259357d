/*
 * Plain container for card fields: every member is an auto-property with no checks, so values,
 * including the track and PIN strings, pass through exactly as set.
 */
namespace ZalraVex.Interface.DTO
{
    public class Creditcarddata
    {
        public string AvsStreet { get; set; }
        public string AvsZip { get; set; }
        public string CardCode { get; set; }
        public string CardExpiration { get; set; }
        public string CardNumber { get; set; }
        public bool CardPresent { get; set; }
        /// <summary>
        /// Separate flag beside CardPresent; nothing here ties them, so setting CardPresent leaves
        /// this false.
        /// </summary>
        public bool CardPresentSpecified { get; set; }
        public string CardType { get; set; }
        public string CAVV { get; set; }
        public string DUKPT { get; set; }
        public string ECI { get; set; }
        public bool InternalCardAuth { get; set; }
        /// <summary>
        /// Set independently of InternalCardAuth, just as CardPresentSpecified is.
        /// </summary>
        public bool InternalCardAuthSpecified { get; set; }
        public string Track1 { get; set; }
        public string Track2 { get; set; }
        public string MagSupport { get; set; }
        public string Pares { get; set; }
        public string TermType { get; set; }
        public string XID { get; set; }
        public string PinData { get; set; }
        public string KeySerialNumber { get; set; }
    }
}
