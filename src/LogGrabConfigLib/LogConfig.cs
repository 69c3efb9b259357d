namespace LogGrabConfigLib
{
    /// <summary>
    /// What the log grabber needs to know of this computer.
    /// </summary>
    public class LogConfig
    {
        public string LocationId { get; set; }
        public string ComputerId { get; set; }
        public bool IsTestMode { get; set; }
    }
}
