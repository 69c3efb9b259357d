/*
 * Empty class with no members; Details.Currency is typed as it.
 */
namespace ZalraVex.Interface.DTO
{
    public class Currency
    {
    }
}
