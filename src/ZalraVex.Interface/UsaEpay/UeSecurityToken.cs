/*
 * Groups a source key and client IP with a nested UeHash.
 */
namespace ZalraVex.Interface.UsaEpay
{
    public class UeSecurityToken
    {
        public string ClientIP { get; set; }
        public UeHash PinHash { get; set; }
        public string SourceKey { get; set; }
    }
}
