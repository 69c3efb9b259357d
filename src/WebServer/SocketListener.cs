/*
 * Runs a blocking HTTP loop that serves the configurator page and its assets, and handles three
 * kinds of POST: a device ping, a test swipe and a new LocationId. Requests are handled one at a
 * time on the thread that calls StartListening, so a slow ping or a pending location update holds
 * up every later request. The ping path hands the device to a BackgroundWorker and races it
 * against a ten second timer. The worker reports through _pingSuccess and the timer through
 * _cancelPing. The LocationId path broadcasts the change on the MessageBus, registers the computer
 * and writes the log grabber config. It then waits until a LocationUpdateStatus message, caught by
 * the constructor's subscription, fills _status.
 */
using System;
using System.IO;
using System.Net;
using System.Reflection;
using System.Text;
using System.Web.Script.Serialization;
using System.ComponentModel;
using ZalraVex.Interface;
using DeviceManager;
using Implementations;
using static Implementations.ServiceLayer;
using Messaging.Messages;
using HardwareLibrary;
using System.Threading;
using System.Xml;
using Messaging;


namespace WebServer
{
    /// <summary>
    /// <para>Class that runs a local web server for the configurator page. GET requests return
    /// the configurator page, images, the version, the start up date and the stored configuration.
    /// POST requests ping a device, run a test swipe, or receive a new LocationId, which is announced,
    /// used to register the computer and to create the log grabber config file.</para>
    ///
    /// <para><seealso cref="WebServer.NewLocationId"/></para>
    ///
    ///</summary>
    public class SocketListener
    {
        private readonly int _portId;
        /// <summary>
        /// Assigned only in StartListening, so StopListening requires StartListening to have run
        /// first.
        /// </summary>
        HttpListener _listener;
        /// <summary>
        /// Last location update result from the MessageBus. The LocationId POST clears it to null
        /// and then polls until a new message sets it, so it decides that POST's status code.
        /// </summary>
        private LocationUpdateStatus _status;
        /// <summary>
        /// Local time of construction, returned by GET /StartUpDate.
        /// </summary>
        private DateTime _startUpDate;
        /// <summary>
        /// Set by the ping timer callback on another thread. The ping wait loop reads it, cancels
        /// the worker and resets it to false.
        /// </summary>
        private bool _cancelPing;
        /// <summary>
        /// Written by PingWorker_DoWork, reset to false before each ping, and read right after the
        /// wait loop ends to build the reply.
        /// </summary>
        private bool _pingSuccess;

        /// <summary>
        /// Returns the pages folder. Page and image paths are built from it with another backslash
        /// joined on, which doubles the separator; WriteImageResponse collapses that for images.
        /// </summary>
        private string GetDefaultPath()
        {
            return DefaultPath;
        }

        /// <summary>
        /// Path of the configuration file returned on /Config.
        /// </summary>
        internal static readonly string CONFIG_PATH = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData) + @"\PaymentProcessingPartners\CloudHardwareService\configuration.txt";

        /// <summary>
        /// Folder holding the configurator pages.
        /// </summary>
        private readonly string DefaultPath = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData) + @"\PaymentProcessingPartners\CloudHardwareService"+ @"\";

        /// <summary>
        /// <para>Sets up a local web server on the specified port and subscribes to
        /// location update status messages.</para>
        ///
        /// </summary>
        ///
        /// <param name="portId">The port which listens for the host web page</param>
        ///
        /// <seealso cref="SocketListener.StartListening"/>
        public SocketListener(int portId)
        {
            // Captured once, so /StartUpDate reports when this listener object was built, not when
            // a request arrives.
            _startUpDate = DateTime.Now;

            _portId = portId;

            // The handler only stores the latest status. The LocationId POST depends on it to
            // leave its wait loop, which is why the subscription is made at construction.
            MessageBus.Receive<LocationUpdateStatus>(this, status =>
            {
                _status = status;
            });
        }


        /// <summary>
        /// <para>Starts to listen for requests on the port defined by
        /// WebServer.SocketListener._portId.</para>
        /// 
        /// <para>When a new LocationId is received, <see cref="WebServer.SocketListener.CreateLogGrabberConfigFile"/> is called
        /// to configure the log grabber.</para>
        /// 
        /// </summary>
        ///
        /// <seealso cref="WebServer.NewLocationId"/>
        /// <seealso cref="SocketListener.CreateLogGrabberConfigFile"/>
        public void StartListening()
        {
            _listener = new HttpListener();
            // The * host matches requests for any host name on this port, and the / path lets
            // every path reach the loop below.
            _listener.Prefixes.Add(string.Format("http://*:{0}/", _portId));
            // Start throws if the prefix can't be registered, and StartListening then ends before
            // the loop.
            _listener.Start();

            Console.WriteLine("Waiting for connection...");

            // The loop has no break, so it ends only when something throws, such as GetContext
            // once StopListening has stopped the listener.
            while (true)
            {

                // Blocks until a request arrives. Each request is finished before the next one is
                // accepted.
                var context = _listener.GetContext();

                var request = context.Request;
                var response = context.Response;

                #region GET requests

                // Method matching is exact and case sensitive. Any method other than GET or POST
                // falls through to the 405 branch at the end.
                if (request.HttpMethod.Equals("GET"))
                {
	                
                    // Every GET path is logged before routing, including ones that end at the page
                    // fallback.
                    MessageBus.Send(new LogMessage() { Text = "GET request received : " + request.Url.LocalPath });
                    
                    // Only two image paths are served. Any other GET path not matched below,
                    // including other images, gets the configurator page.
                    if (request.Url.LocalPath.Equals("/favicon.ico"))
                    {
                        WriteImageResponse(response, GetDefaultPath() + @"\Images\favicon.ico");
                        continue;
                    }

                    if (request.Url.LocalPath.Equals("/Images/logo-mivono-horiz-full-color-reversed.png"))
                    {
                        WriteImageResponse(response, GetDefaultPath() + @"\Images\logo-mivono-horiz-full-color-reversed.png");
                        continue;
                    }
                    if (request.Url.LocalPath.Equals("/Version"))
                    {
                        // Answers with the executing assembly's version as plain text, for example
                        // 1.2.3.4.
                        var version = Assembly.GetExecutingAssembly().GetName();

                        var responseBytes = Encoding.UTF8.GetBytes(version.Version.ToString());

                        response.StatusCode = 200;
                        response.ContentLength64 = responseBytes.Length;

                        // Disposing the output stream sends the response, and continue skips the
                        // POST handling.
                        using (var output = response.OutputStream)
                        {
                            output.Write(responseBytes, 0, responseBytes.Length);
                            output.Flush();

                            output.Close();
                        }
                        continue;
                    }

                    if (request.Url.LocalPath.Equals("/StartUpDate"))
                    {
                        // The F pattern gives the full date and long time in the current culture's
                        // format.
                        var responseBytes = Encoding.UTF8.GetBytes(_startUpDate.ToString("F"));

                        response.StatusCode = 200;
                        response.ContentLength64 = responseBytes.Length;

                        using (var output = response.OutputStream)
                        {
                            output.Write(responseBytes, 0, responseBytes.Length);
                            output.Flush();

                            output.Close();
                        }
                        continue;
                    }
                    
                    if (request.Url.LocalPath.Equals("/Config"))
                    {
                        // Stays empty when the file is missing or unreadable, so /Config then
                        // answers 200 with an empty body rather than an error.
                        var responseBytes = new byte[0];

                        if (File.Exists(CONFIG_PATH))
                        {
                            try
                            {
                                responseBytes = Encoding.UTF8.GetBytes(File.ReadAllText(CONFIG_PATH));
                            }
                            catch (Exception e)
                            {
                                MessageBus.Send(new LogMessage { Text = string.Format("Error reading configuration file: {0}", e) });
                            }
                            
                        }

                        response.StatusCode = 200;
                        response.ContentLength64 = responseBytes.Length;

                        using (var output = response.OutputStream)
                        {
                            output.Write(responseBytes, 0, responseBytes.Length);
                            output.Flush();

                            output.Close();
                        }
                        continue;
                    }
                    


                    // Every remaining GET path ends here and is answered with
                    // EnterLocationId.html.
                    var rootPath = GetDefaultPath(); 

                    // A folder created here holds no page yet, so the read below fails, the error
                    // is logged and the reply is an empty 200.
                    if (!Directory.Exists(rootPath))
                    {
                        Directory.CreateDirectory(rootPath);
                    }


                    var responseBytesfile = new byte[0];
                    try
                    {
                        // Read as text and re-encoded as UTF-8, and no content type is set on the
                        // response.
                        responseBytesfile = Encoding.UTF8.GetBytes(File.ReadAllText(GetDefaultPath() + @"\EnterLocationId.html"));
                    }
                    catch (Exception e)
                    {
                        MessageBus.Send(new LogMessage { Text = string.Format("Error reading EnterLocationId.html: {0}", e) });
                    }
                    
                    response.StatusCode = 200;
                    response.ContentLength64 = responseBytesfile.Length;
                    using (var output = response.OutputStream)
                    {
                        output.Write(responseBytesfile, 0, responseBytesfile.Length);
                        output.Flush();

                        output.Close();
                    }
                    continue;

                }
                #endregion GET requests

                #region POST requests

                // POST paths are matched in order: /PingDevice, then /TestSwipe, and any other
                // path is treated as a new LocationId.
                if (request.HttpMethod.Equals("POST"))
                {
                    // The ping runs on a BackgroundWorker so that this thread can watch for the
                    // timeout while the device check runs.
                    if (request.Url.LocalPath.Equals("/PingDevice"))
                    {
                        // Cleared first so that a result from an earlier ping can't leak into this
                        // reply.
                        _pingSuccess = false;
                        using (var reader = new StreamReader(request.InputStream, request.ContentEncoding))
                        {
                            var pingInfoJson = reader.ReadToEnd();

                            var javaScriptSerializer = new JavaScriptSerializer();
                            // A body that can't be read as PingInfo gives null. The worker then
                            // gets a null device and reports failure.
                            var pingInfo = ParsePingInfo(javaScriptSerializer, pingInfoJson);

                            // Builds the device from the posted configuration through GetDevice.
                            // No device is built when parsing failed.
                            var device = pingInfo == null ? null : GetDevice(pingInfo.Device, pingInfo.From, pingInfo.TestMode);

                            // ping the device
                            var pingWorker = new BackgroundWorker
                            {
                                WorkerSupportsCancellation = true
                            };
                            pingWorker.DoWork += PingWorker_DoWork;
                            pingWorker.RunWorkerCompleted += PingWorker_RunWorkerCompleted;
                            // The device reaches PingWorker_DoWork through
                            // DoWorkEventArgs.Argument.
                            pingWorker.RunWorkerAsync(device);

                            // One-shot timer: it fires once after 10000 ms (10 s) and, with a
                            // period of 0, never again. Its callback only sets _cancelPing.
                            var timeoutTimer = new Timer(PingTimeout, null, 10000, 0);

                            // Spins without sleeping until the worker finishes or the timeout flag
                            // is seen, whichever comes first.
                            while (pingWorker.IsBusy)
                            {
                                if (_cancelPing)
                                {
                                    // CancelAsync only raises the worker's CancellationPending
                                    // flag, which PingWorker_DoWork does not read. The reply below
                                    // uses _pingSuccess as it stands when the loop breaks.
                                    pingWorker.CancelAsync();
                                    // Reset so that the next ping request starts without a stale
                                    // timeout.
                                    _cancelPing = false;
                                    break;
                                }
                            }

                            // Disposing stops a timer that hasn't fired yet when the worker
                            // finished first.
                            timeoutTimer.Dispose();
                        }

                        // A fixed JSON object. Success is true only when CheckConnection returned
                        // true before the wait loop ended.
                        byte[] responseBytes = _pingSuccess ? Encoding.UTF8.GetBytes("{ \"Success\": true }") : Encoding.UTF8.GetBytes("{ \"Success\": false }");

                        #region generate response
                        response.ContentLength64 = responseBytes.Length;
                        using (var output = response.OutputStream)
                        {
                            output.Write(responseBytes, 0, responseBytes.Length);
                            output.Flush();
                        }

                        response.OutputStream.Close();
                        #endregion

                        continue;
                    }
                    else if (request.Url.LocalPath.Equals("/TestSwipe"))
                    {
                        string msg;
                        string swipe;
                        using (var reader = new StreamReader(request.InputStream, request.ContentEncoding))
                        {
                            var pingInfoJson = reader.ReadToEnd();

                            var javaScriptSerializer = new JavaScriptSerializer();
                            var pingInfo = ParsePingInfo(javaScriptSerializer, pingInfoJson);

                            var device = pingInfo == null ? null : GetDevice(pingInfo.Device, pingInfo.From, pingInfo.TestMode);

                            
                            // Only a device implementing IEmv can run a test swipe. Any other
                            // device, a null device or a null result leaves swipe empty.
                            swipe = (device as IEmv)?.TestGetSwipe() ?? string.Empty;
                            // More than 24 characters counts as a successful read. For example, a
                            // 30 character swipe gives Success and a 24 character one gives
                            // Failed.
                            msg = swipe.Length > 24 ? "Success" : "Failed";
                        }

                        // The key name carries the outcome, so a reply reads { "Success": "true",
                        // "Result": ... } or { "Failed": "true", "Result": ... }.
                        byte[] responseBytes = Encoding.UTF8.GetBytes("{ \"" + msg +"\": \"true\", \"Result\": \"" + swipe + "\" }");

                        #region generate response
                        response.ContentLength64 = responseBytes.Length;
                        using (var output = response.OutputStream)
                        {
                            output.Write(responseBytes, 0, responseBytes.Length);
                            output.Flush();
                        }

                        response.OutputStream.Close();
                        #endregion

                        continue;
                    }

                    // A new LocationId may name a custom cloud that is sent the computer's name and
                    // the API key, so only a caller on this computer may post one.
                    if (!request.IsLocal)
                    {
                        // A non-local caller gets 403 with no body, and the loop moves on to the
                        // next request.
                        response.StatusCode = 403;
                        response.Close();
                        continue;
                    }

                    // Cleared before anything is sent, so the wait below ends only on a status
                    // that arrives after this point.
                    _status = null;

                    using (var reader = new StreamReader(request.InputStream,
                    request.ContentEncoding))
                    {
                        var content = reader.ReadToEnd();
                        NewLocationId json;


                        try
                        {
                            // A FormatException falls back to the reduced form, which keeps only
                            // TestMode and LocationId. An ArgumentException gives up with a 400.
                            json = new JavaScriptSerializer().Deserialize<NewLocationId>(content);
                        }
                        catch (FormatException e) //Normally some new cloud environment has been added
                        {
                            MessageBus.Send(new LogMessage() { Text = string.Format("Exception occurred parsing NewLocationID: {0}.  Trying to Recover...", e.InnerException) });
                            // The explicit cast sets CloudEnvironment to Production and leaves the
                            // three custom endpoint fields null.
                            json = (NewLocationId)new JavaScriptSerializer().Deserialize<NewLocationIdSimplified>(content);
                        }
                        catch (ArgumentException e)
                        {
                            MessageBus.Send(new LogMessage() { Text = string.Format("Exception occurred parsing NewLocationID: {0}", e.Message) });
                            // Only FormatException and ArgumentException are handled here. Any
                            // other exception from Deserialize propagates out of StartListening.
                            json = null;
                        }

                        // Also reached when the body is the JSON literal null.
                        if (json == null)
                        {
                            response.StatusCode = 400;
                            response.Close();
                            continue;
                        }

                        Console.WriteLine(json.LocationId);

                        //Announce the new LocationId to the rest of the service...
                        MessageBus.Send(new LocationIdUpdated { LocationId = json.LocationId, TestMode = json.TestMode, CloudEnvironment = json.CloudEnvironment, CustomCloudEndpoint = json.CustomCloudInput, CustomTSLEndpoint = json.CustomTSLInput, CustomVTSEndpoint = json.CustomVTSInput, NewLid = true});
                        // Registration and the config file share one try. RegisterComputer returns
                        // null on failure, reading ComputerId from null throws into this catch,
                        // and the config file is then skipped while the POST still waits for the
                        // status.
                        try
                        {
                            // A null CloudEnvironment selects the production address, and the
                            // custom VTS input is used only for the Custom case.
                            var computer = RegisterComputer(json.LocationId, json.TestMode, json.CloudEnvironment, json.CustomVTSInput);
                            CreateLogGrabberConfigFile(json.LocationId, computer.ComputerId, json.TestMode);
                        }
                        catch (Exception e)
                        {
                            MessageBus.Send(new LogMessage() { Text = "Exception occurred when setting up Log Grabber config: " + e.Message });
                        }

                        //wait for the device config to update...
                        while (_status == null)
                        {
                            // Polls every 10 ms with no time limit. The reply goes out only once a
                            // LocationUpdateStatus has arrived.
                            Thread.Sleep(10);
                        }

                        // 200 when the device configuration reported success and 500 otherwise.
                        // The ACK body is sent either way.
                        context.Response.StatusCode = _status.Success ? 200 : 500;
                        // Asks for the connection to be closed after this reply.
                        context.Response.KeepAlive = false;
                    }

                    var responseBytesAck  = Encoding.UTF8.GetBytes("ACK");
                    context.Response.ContentLength64 = responseBytesAck.Length;
                    using (var output = response.OutputStream)
                    {
                        output.Write(responseBytesAck, 0, responseBytesAck.Length);
                        output.Flush();
                    }

                    response.OutputStream.Close();
                }
                else
                {
                    // Methods other than GET and POST get 405 with no body.
                    response.StatusCode = 405;
                    response.Close();
                }
                #endregion
            }
        }

        /// <summary>
        /// The method invoked when the Ping timeout has been exceeded.
        /// </summary>
        /// <param name="obj"></param>
        private void PingTimeout(object obj)
        {
            // Runs on a thread-pool thread and only raises the flag, leaving cancellation to the
            // wait loop in StartListening.
            _cancelPing = true;
        }
        /// <summary>
        /// Ping worker event handler
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="args"></param>
        void PingWorker_DoWork(object sender, DoWorkEventArgs args)
        {
            // The argument is the device passed to RunWorkerAsync, and the cast also accepts null.
            var device = (IRemoteDevice)args.Argument;

            if (device == null)
            {
                _pingSuccess = false;
                return;
            }

            // Runs on the worker thread, and its result is written straight to the shared field
            // that StartListening reads.
            _pingSuccess = device.CheckConnection();
        }
        /// <summary>
        /// Result of ping success or fail
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="args"></param>
        void PingWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs args)
        {
            // check if args.Cancelled is true
            if (args.Cancelled)
            {
                // A cancelled run is logged and skips the error check.
                MessageBus.Send(new LogMessage { Text = "Device ping cancelled." });
                return;
            }

            if (args.Error != null)
            {
                // An exception thrown by CheckConnection arrives here as args.Error. _pingSuccess
                // then keeps the false it was given before the ping.
                MessageBus.Send(new LogMessage { Text = "Error pinging device: " + args.Error });
            }
        }

        /// <summary>
        /// The ping or test swipe request, or null when its body can't be read as one.
        /// </summary>
        private static PingInfo ParsePingInfo(JavaScriptSerializer javaScriptSerializer, string pingInfoJson)
        {
            // Any exception, not only malformed JSON, is logged and turned into null, which both
            // callers treat as no device.
            try
            {
                return javaScriptSerializer.Deserialize<PingInfo>(pingInfoJson);
            }
            catch (Exception e)
            {
                MessageBus.Send(new LogMessage { Text = "Exception occurred parsing PingInfo: " + e.Message });
                return null;
            }
        }

        private IRemoteDevice GetDevice(Device deviceConfig, string from, bool testMode)
        {
            // A new EasyIntegrator is created per request, so no settings carry over between pings
            // or swipes.
            var easyIntegrator = new EasyIntegrator();

            easyIntegrator.DocParams = StaticMethods.BuildParamsDocument(new XmlDocument().OuterXml);

            // CommunicationFields first because these need to exist before DeviceFinder runs
            easyIntegrator.CommunicationFields = new CommunicationFields(easyIntegrator);
            // Both test flags follow the posted TestMode.
            easyIntegrator.CommunicationFields.TranslogTest = testMode;
            easyIntegrator.CommunicationFields.InTestMode = testMode;

            easyIntegrator.TransFields = new TransFields(easyIntegrator);
            // The total is set to zero, since a ping or test swipe comes with no transaction
            // amount.
            easyIntegrator.TransFields.AmountTotal = 0.00M;

            easyIntegrator.ResultsFields = new ResultsFields(easyIntegrator);

            easyIntegrator.Utilities = new Utilities(easyIntegrator);

            easyIntegrator.ConfigFields = new ConfigFields(easyIntegrator);

            // Fields required for transaction
            easyIntegrator.CommunicationFields = new CommunicationFields(easyIntegrator);

            // Test translogs
            easyIntegrator.CommunicationFields.TranslogTest = testMode;
            // A second CommunicationFields replaces the first after the other field groups exist,
            // so the test flags are set again on the new object.
            easyIntegrator.CommunicationFields.InTestMode = testMode;


            // DeviceFinder.GetDevice receives the posted device config, the From value and this
            // integrator. Its result is returned unchanged, including null.
            return DeviceFinder.GetDevice(deviceConfig, from, easyIntegrator);
        }

     

        /// <summary>
        /// 
        /// <para>Creates a LogConfiguration file from the LocationId, ComputerId and test mode
        /// and saves it through the log grab configurator.</para>
        /// 
        /// <seealso cref="LogGrabConfigLib.LogConfig"/>
        /// <seealso cref="LogGrabConfigLib.LogGrabConfigurator"/>
        ///
        /// </summary>
        ///
        /// <param name="locationId">A string representing the LocationId-- will not
        /// be verified for non-blank content.</param>
        /// <param name="computerId">The registered ComputerId.</param>
        /// <param name="isTestMode">Whether test mode is on.</param>
        public static void CreateLogGrabberConfigFile(string locationId, string computerId, bool isTestMode)
        {

            
            var logConfig = new LogGrabConfigLib.LogConfig
            {
                LocationId = locationId,
                ComputerId = computerId,
                IsTestMode = isTestMode
            };

            var logConfigurator = new LogGrabConfigLib.LogGrabConfigurator();
            // Exceptions from SaveConfig are left to the caller. In StartListening they are
            // logged.
            logConfigurator.SaveConfig(logConfig);
        }

        /// <summary>
        /// 
        /// <para>Returns the ComputerId stored on disk for the LocationId if there is one. Otherwise
        /// sends a POST request to the vts/Computer service of the chosen cloud environment containing
        /// a JSON interpretation of the passed locationId, then obtains a reply containing
        /// another JSON description of the registered computer, whose ComputerId is stored on disk.
        /// Returns null if the request could not be sent for some reason, e.g. there were no outside
        /// connections. </para>
        /// 
        /// </summary>
        /// 
        /// <param name="locationId">The newly received LocationId.</param>
        /// <returns>The registered Computer.</returns>
        public static Computer RegisterComputer(string locationId, bool isTransLogTest, Environments? cloudEnvironment, string customVTSurl = "")
        {
	        
	        // Check disk for ComputerID
	        
	        var updaterBase = string.Format("{0}\\GalriNex\\Updater\\", Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData));
	        // The LocationId becomes a folder name under the updater base. For example,
	        // 7-7777777-7 gives ...\Updater\7-7777777-7.
	        var updaterDir = string.Format("{0}\\GalriNex\\Updater\\{1}", Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), locationId);
	        try
	        {
		        // GetFullPath resolves segments such as .., so a LocationId like ..\x resolves
		        // outside the base and is refused with null.
		        if (!Path.GetFullPath(updaterDir).StartsWith(Path.GetFullPath(updaterBase), StringComparison.OrdinalIgnoreCase))
		        {
			        MessageBus.Send(new LogMessage { Text = string.Format("LocationId does not map to a folder under {0}", updaterBase) });
			        return null;
		        }
	        }
	        catch (Exception e)
	        {
		        // LocationIds that make GetFullPath throw, such as ones with characters not
		        // allowed in a path, are also refused with null.
		        MessageBus.Send(new LogMessage { Text = string.Format("Invalid LocationId for Computer ID folder: {0}", e) });
		        return null;
	        }
	        var idPath = string.Format("{0}\\Computer.txt", updaterDir);
	        // A cached ComputerId skips the network call. The returned Computer carries only the
	        // LocationId and the trimmed ComputerId.
	        if (Directory.Exists(updaterDir) && File.Exists(idPath))
	        {

		        try
		        {
			        var id = File.ReadAllText(idPath);
			        return new Computer { LocationId = locationId, ComputerId = id.Trim()};
		        }
		        catch (Exception e)
		        {
			        // A read failure is logged, and registration falls through to the service
			        // request.
			        MessageBus.Send(new LogMessage { Text = string.Format("Error reading Computer ID from file: {0}", e) });
		        }
		        
	        }
	        
	        
	        
            //suggested way of doing this in msdn documentation

            //first create the json to send

            #region create json

            var toJson = new JavaScriptSerializer().Serialize(new Computer { LocationId = locationId, ComputerName = Environment.MachineName});
            #endregion

            // The production address is the default. It is used when cloudEnvironment is null or
            // holds a value the switch doesn't list.
            var baseUrl = "https://vts2.mivono.example";
            if(cloudEnvironment != null)
            {
                switch(cloudEnvironment)
                {
                    case Environments.Production:
			            baseUrl = "https://vts2.mivono.example";
                        break;
                    case Environments.Production2:
			            baseUrl = "https://vts22.mivono.example";
                        break;
                    case Environments.Staging:
			            baseUrl = "https://vts2-staging.mivono.example";
                        break;
		            case Environments.Staging2:
			            baseUrl = "https://vts2-staging2.mivono.example";
			            break;
                    case Environments.Preview:
			            baseUrl = "https://vts2-preview.mivono.example";
                        break;
                    case Environments.Dev:
			            baseUrl = "https://vts2-dev.mivono.example";
                        break;
		            case Environments.StressTest:
			            baseUrl = "https://vts2-stresstest.mivono.example";
			            break;
		            case Environments.System:
			            baseUrl = "https://vts2-system.mivono.example";
			            break;
		            case Environments.Sandbox:
			            baseUrl = "https://vts2-sandbox.mivono.example";
			            break;
                    case Environments.Custom:
			            // Custom uses the caller's address as given, so /vts/Computer is appended
			            // straight to it.
			            baseUrl = customVTSurl;
			            break;

                }
            }

			// Every environment address gets the same /vts/Computer path appended.
			baseUrl += "/vts/Computer";

			// ServicePointManager is process-wide, so this TLS 1.2 setting applies to every later
			// request in the process, not only this one.
			System.Net.ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;
			//Create request first
			var request = (HttpWebRequest) WebRequest.Create(baseUrl);
            request.ContentType = "application/json";
            request.Method = "POST";
            request.Headers.Add("x-apikey", "YOUR_API_KEY");

            #region send request to HLWS server, obtain computer JSON

            // Stays null unless both the send and the read succeed.
            Computer parsedResponse = null;
            try
            {
                //POST the message
                using (var streamWriter = new StreamWriter(request.GetRequestStream()))
                {
                    // Only LocationId and ComputerName are filled, and the other Computer
                    // properties serialize with their default values.
                    streamWriter.Write(toJson);
                    streamWriter.Flush();
                    streamWriter.Close();
                    
                    //Get the response to the request we just made
                    using (var streamReader = new StreamReader(((HttpWebResponse)request.GetResponse()).GetResponseStream()))
                    {
                        //deserialize and store the response
                        parsedResponse = new JavaScriptSerializer().Deserialize<Computer>(streamReader.ReadToEnd());
                    }
                }
            }
            catch (Exception e) //server was probably off
            {
                // Any failure is logged and returns null without touching the disk. This includes
                // a non-success HTTP status, which GetResponse raises as a WebException.
                MessageBus.Send(new LogMessage { Text = string.Format("Exception in VtsUpdate.RegisterComputer - {0}", e) });
                return null;
            }
            #endregion

            //Write Out ComputerId
            
            if (!Directory.Exists(updaterDir))
            {
	            // The folder is created only after a successful response, so a failed registration
	            // leaves no folder behind.
	            Directory.CreateDirectory(updaterDir);
            }
            
            try 
            {
	            // Caches the ComputerId so that the next call for this LocationId reads it back
	            // instead of calling the service. A write failure is logged, and the parsed
	            // Computer is still returned.
	            File.WriteAllText(idPath, parsedResponse.ComputerId);
            }
            catch (Exception e)
            {
	            MessageBus.Send(new LogMessage { Text = string.Format("Error writing Computer ID to file: {0}", e) });
            }
            
            
            return parsedResponse;
        }

        /// <summary>
        /// Writes a .png or .ico image response back to the website, for example
        /// the favicon or the .png logo image.
        /// </summary>
        /// <param name="response"></param>
        /// <param name="imagePath"></param>
        private static void WriteImageResponse(HttpListenerResponse response, string imagePath)
        {
            try
            {
                // Turns forward slashes into backslashes and collapses doubled backslashes. For
                // example, C:\a\\Images/x.png becomes C:\a\Images\x.png.
                imagePath = imagePath.Replace('/', '\\').Replace("\\\\", @"\");
                MessageBus.Send(new LogMessage() { Text = "Writing image response : " + imagePath });
                // An image that can't be read is answered 404 when the catch below closes the response.
                response.StatusCode = 404;
                var imageBytes = File.ReadAllBytes(imagePath);
                response.StatusCode = 200;
                // Every image goes out with a generic binary content type, whether it is a .png or
                // an .ico.
                response.ContentType = "application/octet-stream";
                response.ContentLength64 = imageBytes.Length;
                // The connection closes after the image is sent.
                response.KeepAlive = false;

                using (var output = response.OutputStream)
                {
                    output.Write(imageBytes, 0, imageBytes.Length);
                    output.Flush();

                    output.Close();
                }
            }
            catch (Exception e)
            {
                MessageBus.Send(new LogMessage() { Text = "Exception in SocketListener.WriteImageResponse : " + e.Message });
                // Close ends the response with no body, so the client sees whatever status was set
                // before the failure. The listener loop keeps running.
                response.Close();
            }
        }

        /// <summary>
        /// Stops the listener that StartListening created, and the GetContext call blocked in its
        /// loop then throws.
        /// </summary>
        public void StopListening() 
        {
            _listener.Stop();
           
        }
    }
}
