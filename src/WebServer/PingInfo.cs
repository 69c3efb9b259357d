using Implementations;

namespace WebServer
{
    /// <summary>
    /// Helper class to parse ping requests and test swipes
    /// </summary>
    public class PingInfo
    {
        /// <summary>
        /// Device and From stay null and TestMode false until set.
        /// </summary>
        public Device Device { get; set; }
        public string From { get; set; }
        public bool TestMode { get; set; }
    }
}
