using System;

namespace Implementations
{
    /// <summary>
    /// A device of a location's configuration.
    /// </summary>
    public class Device
    {
        public Guid DeviceId { get; set; }
        public string Name { get; set; }
        public string FriendlyName { get; set; }
        public string IpAddress { get; set; }
        public int Port { get; set; }
    }
}
