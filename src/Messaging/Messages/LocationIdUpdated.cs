/*
 * The static import lets the message name ServiceLayer's Environments enum directly.
 * Program.UpdateLocation copies the environment and the three custom endpoints into ServiceLayer
 * before it fetches the configuration.
 */
using static Implementations.ServiceLayer;

namespace Messaging.Messages
{
    /// <summary>
    /// A new LocationId, announced by the configurator page.
    /// </summary>
    public class LocationIdUpdated
    {
        public string LocationId { get; set; }
        public bool TestMode { get; set; }
        /// <summary>
        /// The type is nullable, so a message may leave the environment unset. UpdateLocation still
        /// assigns that null to ServiceLayer.
        /// </summary>
        public Environments? CloudEnvironment { get; set; }
        public string CustomCloudEndpoint { get; set; }
        public string CustomTSLEndpoint { get; set; }
        public string CustomVTSEndpoint { get; set; }
        public bool NewLid { get; set; }
    }
}
