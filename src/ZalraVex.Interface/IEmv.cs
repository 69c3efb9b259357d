/*
 * A single method, TestGetSwipe, that returns a string.
 */
namespace ZalraVex.Interface
{
    public interface IEmv
    {
        string TestGetSwipe();
    }
}
