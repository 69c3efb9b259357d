/*
 * Empty class with no members; Transaction.CustomerID is typed as it.
 */
namespace ZalraVex.Interface.DTO
{
    public class Customerid
    {
    }
}
