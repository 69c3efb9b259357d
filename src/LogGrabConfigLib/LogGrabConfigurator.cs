/*
 * Writes a LogConfig as JSON to a fixed file under the common application data folder, replacing
 * any earlier file.
 */
using System;
using System.IO;
using System.Web.Script.Serialization;

namespace LogGrabConfigLib
{
    public class LogGrabConfigurator
    {
        /// <summary>
        /// The config file, beside the service's configuration.
        /// </summary>
        private static readonly string ConfigPath = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData) + @"\PaymentProcessingPartners\CloudHardwareService\LogGrabConfig.json";

        public void SaveConfig(LogConfig config)
        {
            // WriteAllText creates or overwrites the file but not its folder, so a missing folder
            // throws DirectoryNotFoundException.
            File.WriteAllText(ConfigPath, new JavaScriptSerializer().Serialize(config));
        }
    }
}
