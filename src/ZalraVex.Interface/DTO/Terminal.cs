/*
 * Empty class with no members; Details.Terminal is typed as it.
 */
namespace ZalraVex.Interface.DTO
{
    public class Terminal
    {
    }
}
