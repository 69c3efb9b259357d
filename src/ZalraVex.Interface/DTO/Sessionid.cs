/*
 * Empty class with no members; Details.SessionID is typed as it.
 */
namespace ZalraVex.Interface.DTO
{
    public class Sessionid
    {
    }
}
