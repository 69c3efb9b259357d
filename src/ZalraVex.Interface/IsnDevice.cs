/*
 * Holds a device's network settings and serial number, each as a plain string.
 */
namespace ZalraVex.Interface
{
    public interface IsnDevice
    {
        string IP { get; set; }
        string SubNet { get; set; }
        string Gateway { get; set; }
        string DNS { get; set; }
        string SerialNumber { get; set; }
    }
}
