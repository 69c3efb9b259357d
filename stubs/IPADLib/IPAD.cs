// Stand-in for Magtek's IPADLib device library, which can't be had here: only the two types that
// IMagtekIPad names, with no device behind them.
namespace IPADLib
{
    public class IPAD
    {
    }

    public enum DisplayMsg
    {
    }
}
