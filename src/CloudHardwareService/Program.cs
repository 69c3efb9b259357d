using System;
using System.IO;
using System.Web.Script.Serialization;
using Implementations;
using Logging;
using Messaging;
using Messaging.Messages;
using WebServer;

namespace CloudHardwareService
{
    /// <summary>
    /// The start: logs every LogMessage, updates the configuration of each new LocationId and
    /// serves the configurator page on the port of the first argument.
    /// </summary>
    public static class Program
    {
        public static void Main(string[] args)
        {
            var logger = new Logger { MessageReceived = Console.WriteLine };
            MessageBus.Receive<LogMessage>(logger, message => logger.Log(message.Text));
            MessageBus.Receive<LocationIdUpdated>(logger, UpdateLocation);

            new SocketListener(int.Parse(args[0])).StartListening();
        }

        /// <summary>
        /// Points ServiceLayer at the announced cloud, stores the location's configuration where
        /// GET /Config reads it, and tells SocketListener whether one came back.
        /// </summary>
        public static void UpdateLocation(LocationIdUpdated update)
        {
            ServiceLayer.CloudEnvironment = update.CloudEnvironment;
            ServiceLayer.CustomCloudEnvironment = update.CustomCloudEndpoint;
            ServiceLayer.CustomTSLEnvironment = update.CustomTSLEndpoint;
            ServiceLayer.CustomVTSEnvironment = update.CustomVTSEndpoint;

            var configuration = new ServiceLayer { TestMode = update.TestMode }.GetConfiguration(update.LocationId);
            if (configuration != null)
                File.WriteAllText(SocketListener.CONFIG_PATH, new JavaScriptSerializer().Serialize(configuration));

            MessageBus.Send(new LocationUpdateStatus { Success = configuration != null });
        }
    }
}
