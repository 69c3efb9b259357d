/*
 * Check payment fields, including account, routing, identification, MICR and image data, all
 * stored as strings. Nothing is validated here, so formats are the caller's concern.
 */
namespace ZalraVex.Interface.UsaEpay
{
    public class CheckData
    {
        #region Public Properties

        public string Account { get; set; }
        public string AccountType { get; set; }
        public string CheckNumber { get; set; }
        public string DriversLicense { get; set; }
        public string DriversLicenseState { get; set; }
        public string RecordType { get; set; }
        public string Routing { get; set; }

        public string MICR { get; set; }
        public string AuxOnUS { get; set; }
        public string EpcCode { get; set; }
        public string FrontImage { get; set; }
        public string BackImage { get; set; }
        #endregion
    }
}
