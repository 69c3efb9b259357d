/*
 * Name, contact and postal fields, all plain strings with no validation or formatting. Every
 * property is null until set, so callers check before concatenating.
 */
using System;

namespace ZalraVex.Interface.UsaEpay
{
    public class Address
    {
        #region Public Properties

        public String City { get; set; }
        public String Company { get; set; }
        public String Country { get; set; }
        public String Email { get; set; }
        public String Fax { get; set; }
        public String FirstName { get; set; }
        public String LastName { get; set; }
        public String Phone { get; set; }
        public String State { get; set; }
        public String Street { get; set; }
        public String Street2 { get; set; }
        public String Zip { get; set; }
        #endregion
    }
}
