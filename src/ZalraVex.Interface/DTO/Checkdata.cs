/*
 * Empty class with no members; Transaction.CheckData is typed as it.
 */
namespace ZalraVex.Interface.DTO
{
    public class Checkdata
    {
    }
}
