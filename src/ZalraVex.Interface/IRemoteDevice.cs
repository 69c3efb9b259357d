namespace ZalraVex.Interface
{
    using System;

    /// <summary>
    /// A device that the cloud drives for the computer it reports to.
    /// </summary>
    public interface IRemoteDevice
    {
        string From { get; set; }
        Guid DeviceId { get; set; }
        string FriendlyDeviceName { get; set; }
        bool CheckConnection();
    }
}
