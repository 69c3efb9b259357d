using System;

namespace Implementations
{
    /// <summary>
    /// When a location's batch closes by itself.
    /// </summary>
    public class AutoCloseBatchSettings
    {
        public bool CloseBatchActive { get; set; }
        public TimeSpan BatchStartTime { get; set; }
        public TimeSpan BatchEndTime { get; set; }
    }
}
