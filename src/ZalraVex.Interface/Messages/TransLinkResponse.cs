/*
 * Message object for MVVM Light's messaging, carrying a reply's result fields as strings and a
 * receipt as a string-to-string map.
 */
using System.Collections.Generic;
using GalaSoft.MvvmLight.Messaging;

namespace ZalraVex.Interface.Messages
{
    public class TransLinkResponse : GalaSoft.MvvmLight.Messaging.MessageBase
    {
        public string Result { get; set; }
        public string Command { get; set; }
        public string ResultText { get; set; }
        public string Authorization { get; set; }
        public string RecNum { get; set; }

        public string ErrorCode { get; set; }

        public string CardType { get; set; }

        public string AuthAmt { get; set; }

        public string CardNumber { get; set; }

        public string InputMethod { get; set; }

        /// <summary>
        /// An interface-typed dictionary left null until a sender assigns one.
        /// </summary>
        public IDictionary<string, string> Receipt { get; set; }
    }
}
