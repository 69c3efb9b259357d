using System;
using System.Collections.Concurrent;
using System.IO;
using System.Net;
using System.Net.Sockets;
using CloudStandIn;
using DeviceManager;
using Implementations;
using Messaging;
using Xunit;
using ZalraVex.Interface;

namespace CloudHardwareService.Tests
{
    /// <summary>
    /// Starts the cloud stand-in once for the tests that use it, with ServiceLayer pointed at it.
    /// </summary>
    public class CloudFixture : IDisposable
    {
        public CloudFixture()
        {
            Port = StandIns.FreePort();
            Url = "http://127.0.0.1:" + Port;
            Cloud = new Cloud(Port, Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "cloud-data.json"));
            Cloud.Start();
            StandIns.PointAt(Url);
        }

        public int Port { get; }
        public string Url { get; }
        public Cloud Cloud { get; }

        public void Dispose()
        {
            Cloud.Stop();
        }
    }

    /// <summary>
    /// Test classes marked with the collection name "Cloud" share one fixture instance and do not
    /// run in parallel.
    /// </summary>
    [CollectionDefinition("Cloud", DisableParallelization = true)]
    public class CloudCollection : ICollectionFixture<CloudFixture>
    {
    }

    public static class StandIns
    {
        public const string LocationId = "7-7777777-7";
        public static readonly Guid DeviceId = new Guid("6f1c2d3e-4b5a-4c6d-8e7f-101112131415");

        public static int FreePort()
        {
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            var port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            return port;
        }

        public static void PointAt(string url)
        {
            ServiceLayer.CloudEnvironment = ServiceLayer.Environments.Custom;
            ServiceLayer.CustomCloudEnvironment = url;
            ServiceLayer.CustomTSLEnvironment = url;
            ServiceLayer.CustomVTSEnvironment = url;
        }

        /// <summary>
        /// The iCT250 at the port, found as SocketListener finds a device, with the fields a
        /// transaction reads.
        /// </summary>
        public static IRemoteDevice Ict250(int port, string from, out EasyIntegrator easyIntegrator)
        {
            // DocParams is set in the initializer, before the three field objects that receive
            // this integrator are constructed.
            easyIntegrator = new EasyIntegrator { DocParams = StaticMethods.BuildParamsDocument("") };
            easyIntegrator.TransFields = new TransFields(easyIntegrator);
            easyIntegrator.ResultsFields = new ResultsFields(easyIntegrator);
            easyIntegrator.ConfigFields = new ConfigFields(easyIntegrator);
            var device = new Device { DeviceId = DeviceId, Name = "ICT250", FriendlyName = "Front Counter", IpAddress = "127.0.0.1", Port = port };
            return DeviceFinder.GetDevice(device, from, easyIntegrator);
        }

        /// <summary>
        /// Collects the messages of type T that pass the filter.
        /// </summary>
        public static BlockingCollection<T> Collect<T>(Func<T, bool> filter)
        {
            var received = new BlockingCollection<T>();
            // The handler adds only messages that pass the filter, and the collection has no size
            // bound.
            MessageBus.Receive<T>(received, m =>
            {
                if (filter(m))
                    received.Add(m);
            });
            return received;
        }

        public static T Next<T>(this BlockingCollection<T> received)
        {
            // Waits up to 60 seconds; on timeout the assert fails with a message naming the type,
            // such as "no String came".
            Assert.True(received.TryTake(out var message, TimeSpan.FromSeconds(60)), "no " + typeof(T).Name + " came");
            return message;
        }
    }
}
