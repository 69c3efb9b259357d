using Implementations;
using ZalraVex.Interface;
using ZalraVex.Ict250;

namespace DeviceManager
{
    /// <summary>
    /// Creates the remote device that a configured Device names.
    /// </summary>
    public static class DeviceFinder
    {
        /// <summary>
        /// Writes the device's address into the integrator's parameters, where the device reads
        /// it; null for a device name that no driver serves.
        /// </summary>
        public static IRemoteDevice GetDevice(Device device, string from, IEasyIntegrator easyIntegrator)
        {
            if (device == null || device.Name != "ICT250")
                return null;

            var devices = StaticMethods.GetElement(easyIntegrator.DocParams.DocumentElement, "Devices", true);
            var pinpads = StaticMethods.GetElement(devices, "Pinpads", true);
            var settings = StaticMethods.GetElement(pinpads, "ICT250", true);
            settings.SetAttribute("IP", device.IpAddress);
            settings.SetAttribute("TCPPort", device.Port.ToString());

            return new Ict250(easyIntegrator)
            {
                From = from,
                DeviceId = device.DeviceId,
                FriendlyDeviceName = device.FriendlyName
            };
        }
    }
}
