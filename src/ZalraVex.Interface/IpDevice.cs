namespace ZalraVex.Interface
{
    /// <summary>
    /// The network settings handed to an IIpDevice.
    /// </summary>
    public class IpDevice : IsnDevice
    {
        public string IP { get; set; }
        public string SubNet { get; set; }
        public string Gateway { get; set; }
        public string DNS { get; set; }
        public string SerialNumber { get; set; }
    }
}
