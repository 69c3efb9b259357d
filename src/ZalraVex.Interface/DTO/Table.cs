/*
 * Empty class with no members; Details.Table is typed as it.
 */
namespace ZalraVex.Interface.DTO
{
    public class Table
    {
    }
}
