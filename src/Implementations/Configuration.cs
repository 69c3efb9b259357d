/*
 * A location's configuration, and the cloud answer that wraps it in Result beside HttpResult's
 * success flag and status code.
 */
using System.Collections.Generic;
using HardwareLibrary;

namespace Implementations
{
    /// <summary>
    /// A location's configuration: its devices.
    /// </summary>
    public class Configuration
    {
        public string LocationId { get; set; }
        public List<Device> Devices { get; set; }
    }

    public class ConfigurationResponse : HttpResult
    {
        public Configuration Result { get; set; }
    }
}
