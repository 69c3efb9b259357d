/*
 * Signature for handlers that take one swipe string and return nothing.
 */
namespace ZalraVex.Interface
{
    public delegate void CardSwipedDelegate(string swipe);
}
