/*
 * Pairs a code string with a name string.
 */
using System;

namespace ZalraVex.Interface.UsaEpay
{
    public class Bank
    {
        #region Public Properties

        public String Code { get; set; }
        public String Name { get; set; }
        #endregion
    }
}
