/*
 * Pairs two string ids; it has no behaviour.
 */
namespace ZalraVex.Interface.UsaEpay
{
    public class TransactionSession
    {
        public string OrgID { get; set; }
        public string SessionID { get; set; }
    }
}
