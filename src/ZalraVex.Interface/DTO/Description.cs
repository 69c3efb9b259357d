/*
 * Empty class with no members; Details.Description is typed as it.
 */
namespace ZalraVex.Interface.DTO
{
    public class Description
    {
    }
}
