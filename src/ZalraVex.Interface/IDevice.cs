namespace ZalraVex.Interface
{
    /// <summary>
    /// A payment device. It names no WPF type, so a device loads where WPF does not run.
    /// </summary>
    public interface IDevice
    {
    }
}
