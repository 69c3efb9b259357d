/*
 * Lists the available pinpads as TransLinkPinpadInfo entries.
 */
namespace ZalraVex.Interface
{
    using System.Collections.Generic;

    public interface ITransLinkPinpadManager
    {
        IEnumerable<TransLinkPinpadInfo> GetAvailablePinpads();
    }
}
