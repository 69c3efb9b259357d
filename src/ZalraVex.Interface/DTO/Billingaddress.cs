/*
 * Empty class with no members; Transaction.BillingAddress is typed as it.
 */
namespace ZalraVex.Interface.DTO
{
    public class Billingaddress
    {
    }
}
