/*
 * Joins IDevice with IDisposable and adds a way to pass in IpDevice information.
 */
namespace ZalraVex.Interface
{
    public interface IIpDevice : IDevice, System.IDisposable
    {
        void SetDeviceInformation(IpDevice info);
    }
}
