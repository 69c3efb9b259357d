/*
 * Empty class with no members; Transaction.CustomFields is typed as it.
 */
namespace ZalraVex.Interface.DTO
{
    public class Customfields
    {
    }
}
