/*
 * Empty class with no members; Transaction.Software is typed as it.
 */
namespace ZalraVex.Interface.DTO
{
    public class Software
    {
    }
}
