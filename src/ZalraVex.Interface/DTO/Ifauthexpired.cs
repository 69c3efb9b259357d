/*
 * Empty class with no members; Transaction.IfAuthExpired is typed as it.
 */
namespace ZalraVex.Interface.DTO
{
    public class Ifauthexpired
    {
    }
}
