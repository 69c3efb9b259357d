/*
 * Empty class with no members; Transaction.LineItems is typed as it.
 */
namespace ZalraVex.Interface.DTO
{
    public class Lineitems
    {
    }
}
