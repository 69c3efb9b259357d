using System;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Threading;
using TerminalStandIn;
using WebServer;
using Xunit;

namespace CloudHardwareService.Tests
{
    /// <summary>
    /// Installs the configurator page as the start command does and starts the service on a free
    /// port as the start command starts it, in a process of its own: it makes its own Logger.
    /// </summary>
    public class ServiceFixture : IDisposable
    {
        public static readonly string Share = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData);
        public static readonly string Pages = Path.Combine(RepositoryRoot(), "src", "CloudHardwareService", "Pages");
        public static readonly string Installed = Path.Combine(Share, "PaymentProcessingPartners", "CloudHardwareService");
        private readonly Process _service;

        public ServiceFixture()
        {
            foreach (var file in Directory.GetFiles(Pages, "*", SearchOption.AllDirectories))
            {
                // Keeps the path below Pages by cutting off its length plus the separator, so
                // Pages/Images/favicon.ico lands at Installed/Images/favicon.ico.
                var target = Path.Combine(Installed, file.Substring(Pages.Length + 1));
                Directory.CreateDirectory(Path.GetDirectoryName(target));
                File.Copy(file, target, true);
            }
            Directory.CreateDirectory(Path.Combine(Share, "GalriNex", "Log", "CloudHardwareService"));

            Port = StandIns.FreePort();
            // The port is the only argument; quoting the path keeps a folder name with spaces in
            // one argument.
            var start = new ProcessStartInfo("mono", $"\"{Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "CloudHardwareService.exe")}\" {Port}")
            {
                UseShellExecute = false,
                RedirectStandardOutput = true
            };
            // MONO_IOMAP=all makes Mono match file paths without regard to case or to backslash
            // versus slash.
            start.EnvironmentVariables["MONO_IOMAP"] = "all";
            _service = Process.Start(start);
            // Output is redirected and drained into an empty handler, so the child does not stall
            // on a full pipe while its output is discarded.
            _service.OutputDataReceived += (sender, line) => { };
            _service.BeginOutputReadLine();
            // Polls up to 100 times, 100 ms apart, about ten seconds, and Get reports status 0
            // while nothing answers. If the service never comes up the constructor still returns
            // and the tests fail on their own requests.
            for (var i = 0; i < 100 && Get("/Version").Status != 200; i++)
                Thread.Sleep(100);
        }

        public void Dispose()
        {
            _service.Kill();
            // Waiting for the exit makes sure the process is gone before Dispose returns.
            _service.WaitForExit();
        }

        public int Port { get; }

        private static string RepositoryRoot()
        {
            var dir = new DirectoryInfo(AppDomain.CurrentDomain.BaseDirectory);
            // Climbs from the test binaries' folder to the first ancestor holding the project
            // file, which is taken as the repository root.
            while (!File.Exists(Path.Combine(dir.FullName, "CloudHardwareService.csproj")))
                dir = dir.Parent;
            return dir.FullName;
        }

        public (int Status, byte[] Body) Send(string method, string path, string body = null)
        {
            var request = (HttpWebRequest)WebRequest.Create($"http://127.0.0.1:{Port}{path}");
            request.Method = method;
            // Reaching this 60-second limit surfaces as a WebException without a response, which
            // Send turns into status 0.
            request.Timeout = 60000;
            try
            {
                if (body != null)
                    using (var writer = new StreamWriter(request.GetRequestStream()))
                        writer.Write(body);
                using (var response = (HttpWebResponse)request.GetResponse())
                    return ((int)response.StatusCode, Read(response));
            }
            catch (WebException e) when (e.Response != null)
            {
                return ((int)((HttpWebResponse)e.Response).StatusCode, Read(e.Response));
            }
            catch (WebException)
            {
                // No response at all, as when the connection is refused or times out, becomes
                // status 0 with an empty body; the start-up poll relies on this.
                return (0, new byte[0]);
            }
        }

        private static byte[] Read(WebResponse response)
        {
            using (var stream = new MemoryStream())
            {
                // Kept as raw bytes so the image tests compare exact file contents; Get and Post
                // decode it as UTF-8.
                response.GetResponseStream().CopyTo(stream);
                return stream.ToArray();
            }
        }

        public (int Status, string Text) Get(string path)
        {
            var (status, body) = Send("GET", path);
            return (status, Encoding.UTF8.GetString(body));
        }

        public (int Status, string Text) Post(string path, string body)
        {
            var (status, answer) = Send("POST", path, body);
            return (status, Encoding.UTF8.GetString(answer));
        }
    }

    /// <summary>
    /// Joining the Cloud collection hands these tests the shared CloudFixture and, under xUnit,
    /// keeps them from running in parallel with other classes of that collection.
    /// </summary>
    [Collection("Cloud")]
    public class ProgramTests : IClassFixture<ServiceFixture>
    {
        private readonly ServiceFixture _service;
        private readonly CloudFixture _cloud;

        public ProgramTests(ServiceFixture service, CloudFixture cloud)
        {
            _service = service;
            _cloud = cloud;
        }

        private string NewLocationId(string locationId)
        {
            return "{\"LocationId\":\"" + locationId + "\",\"TestMode\":true,\"CloudEnvironment\":\"Custom\",\"CustomCloudInput\":\"" + _cloud.Url +
                   "\",\"CustomTSLInput\":\"" + _cloud.Url + "\",\"CustomVTSInput\":\"" + _cloud.Url + "\"}";
        }

        private static string PingInfo(int port)
        {
            return "{\"Device\":{\"Name\":\"ICT250\",\"IpAddress\":\"127.0.0.1\",\"Port\":" + port + "},\"From\":\"Configurator\",\"TestMode\":true}";
        }

        [Fact]
        public void GetServesThePageAndItsImages()
        {
            var page = _service.Get("/");
            Assert.Equal(200, page.Status);
            Assert.Equal(File.ReadAllText(Path.Combine(ServiceFixture.Pages, "EnterLocationId.html")), page.Text);
            Assert.Equal(page.Text, _service.Get("/AnyOtherPath").Text);

            Assert.Equal(File.ReadAllBytes(Path.Combine(ServiceFixture.Pages, "Images", "favicon.ico")), _service.Send("GET", "/favicon.ico").Body);
            Assert.Equal(File.ReadAllBytes(Path.Combine(ServiceFixture.Pages, "Images", "logo-mivono-horiz-full-color-reversed.png")),
                _service.Send("GET", "/Images/logo-mivono-horiz-full-color-reversed.png").Body);
        }

        [Fact]
        public void GetVersionAndStartUpDate()
        {
            Assert.Equal(typeof(SocketListener).Assembly.GetName().Version.ToString(), _service.Get("/Version").Text);
            // The service formats the time with the F pattern of its culture, so parsing with this
            // process's current culture assumes both share one; the range allows ten minutes since
            // start.
            var started = DateTime.ParseExact(_service.Get("/StartUpDate").Text, "F", CultureInfo.CurrentCulture);
            Assert.InRange(started, DateTime.Now.AddMinutes(-10), DateTime.Now);
        }

        [Fact]
        public void PostingALocationIdStoresItsConfiguration()
        {
            var updater = Path.Combine(ServiceFixture.Share, "GalriNex", "Updater", StandIns.LocationId);
            // Removing the folder first means the Computer.txt read below must have been written
            // by this post.
            if (Directory.Exists(updater))
                Directory.Delete(updater, true);
            var computers = _cloud.Cloud.Computers.Count;

            var answer = _service.Post("/", NewLocationId(StandIns.LocationId));
            Assert.Equal((200, "ACK"), answer);

            var config = _service.Get("/Config");
            Assert.Equal(200, config.Status);
            Assert.Contains("\"LocationId\":\"" + StandIns.LocationId + "\"", config.Text);
            Assert.Contains("\"Name\":\"ICT250\"", config.Text);

            // One post registers exactly one computer, and its id is the one the service saved in
            // Computer.txt.
            Assert.Equal(computers + 1, _cloud.Cloud.Computers.Count);
            var computerId = File.ReadAllText(Path.Combine(updater, "Computer.txt"));
            Assert.Equal(_cloud.Cloud.Computers.Last()["ComputerId"], computerId);
            var logGrabConfig = File.ReadAllText(Path.Combine(ServiceFixture.Installed, "LogGrabConfig.json"));
            Assert.Equal("{\"LocationId\":\"" + StandIns.LocationId + "\",\"ComputerId\":\"" + computerId + "\",\"IsTestMode\":true}", logGrabConfig);

            // Posting the same location again still answers ACK but registers no second computer.
            Assert.Equal((200, "ACK"), _service.Post("/", NewLocationId(StandIns.LocationId)));
            Assert.Equal(computers + 1, _cloud.Cloud.Computers.Count);
        }

        [Fact]
        public void PostingAnUnknownLocationIdFails()
        {
            // An unknown location answers 500 yet still carries ACK in the body; a form-encoded
            // body is rejected with 400, and the service keeps answering afterwards.
            Assert.Equal((500, "ACK"), _service.Post("/", NewLocationId("0-0000000-0")));
            Assert.Equal(400, _service.Post("/", "LocationId=7-7777777-7").Status);
            Assert.Equal(200, _service.Get("/Version").Status);
        }

        [Fact]
        public void PingDeviceAnswersWhetherTheTerminalIsUp()
        {
            var terminal = new Terminal(0, 1000);
            terminal.Start();
            try
            {
                Assert.Equal((200, "{ \"Success\": true }"), _service.Post("/PingDevice", PingInfo(terminal.Port)));
            }
            finally
            {
                terminal.Stop();
            }
            // Nothing listens on a fresh free port, and empty or broken JSON is not an error
            // either: all three answer 200 with Success false.
            Assert.Equal((200, "{ \"Success\": false }"), _service.Post("/PingDevice", PingInfo(StandIns.FreePort())));
            Assert.Equal((200, "{ \"Success\": false }"), _service.Post("/PingDevice", ""));
            Assert.Equal((200, "{ \"Success\": false }"), _service.Post("/PingDevice", "{ Device"));
        }

        [Fact]
        public void TestSwipeOfTheIct250ReadsNoTrack()
        {
            // With no terminal listening the swipe reports Failed as the string true and an empty
            // Result.
            Assert.Equal((200, "{ \"Failed\": \"true\", \"Result\": \"\" }"), _service.Post("/TestSwipe", PingInfo(StandIns.FreePort())));
            // No device of that name: the swipe fails and the service goes on.
            Assert.Equal((200, "{ \"Failed\": \"true\", \"Result\": \"\" }"), _service.Post("/TestSwipe", PingInfo(StandIns.FreePort()).Replace("ICT250", "MX915")));
            Assert.Equal(200, _service.Get("/Version").Status);
        }

        [Fact]
        public void LogMessagesAreLoggedMasked()
        {
            // The hyphens keep every run of digits under 13, so the mask leaves the marker alone.
            var marker = Guid.NewGuid().ToString("D");
            _service.Get("/" + marker + "/5454545454545454");
            // Read through this process's Logger, whose log path is the same file the service
            // writes to.
            var log = File.ReadAllText(Path.Combine(Logging.Logger.GetLogPath(), "CloudHardware.log"));
            // The request line is logged with the card-like digits cut to six, stars, then four,
            // and the raw number appears nowhere.
            Assert.Contains("GET request received : /" + marker + "/545454******5454", log);
            Assert.DoesNotContain("5454545454545454", log);
        }
    }
}
