/*
 * Empty class with no members; Transaction.ShippingAddress is typed as it.
 */
namespace ZalraVex.Interface.DTO
{
    public class Shippingaddress
    {
    }
}
