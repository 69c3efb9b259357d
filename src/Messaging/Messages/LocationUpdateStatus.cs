namespace Messaging.Messages
{
    /// <summary>
    /// Whether the configuration of a new LocationId was updated.
    /// </summary>
    public class LocationUpdateStatus
    {
        public bool Success { get; set; }
    }
}
