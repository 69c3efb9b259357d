/*
 * Empty class with no members; Transaction.ClientIP is typed as it.
 */
namespace ZalraVex.Interface.DTO
{
    public class Clientip
    {
    }
}
