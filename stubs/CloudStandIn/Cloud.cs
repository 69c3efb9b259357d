// Stand-in for the vendor's cloud services (the cloud, api and vts hosts), which can't be had here.
// It answers, on 127.0.0.1, exactly the paths that ServiceLayer and SocketListener.RegisterComputer
// call, with locations, credentials and close-batch settings from a data file, and keeps the
// transaction results, closed batches and computers posted to it in memory.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Threading;
using System.Web.Script.Serialization;

namespace CloudStandIn
{
    public class Cloud
    {
        private readonly HttpListener _listener = new HttpListener();
        private readonly JavaScriptSerializer _json = new JavaScriptSerializer();
        private readonly Dictionary<string, object> _data;
        private readonly object _lock = new object();
        private int _reference;

        public Cloud(int port, string dataFile)
        {
            _data = (Dictionary<string, object>)_json.DeserializeObject(File.ReadAllText(dataFile));
            _listener.Prefixes.Add($"http://127.0.0.1:{port}/");
        }

        /// <summary>
        /// The transaction results posted, by the reference each was given.
        /// </summary>
        public Dictionary<string, Dictionary<string, object>> TransactionResults { get; } = new Dictionary<string, Dictionary<string, object>>();
        public List<Dictionary<string, object>> ClosedBatches { get; } = new List<Dictionary<string, object>>();
        public List<Dictionary<string, object>> Computers { get; } = new List<Dictionary<string, object>>();

        public static void Main(string[] args)
        {
            var dataFile = args.Length > 1 ? args[1] : Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "cloud-data.json");
            new Cloud(int.Parse(args[0]), dataFile).Start();
            Console.WriteLine("Cloud stand-in listening on 127.0.0.1:" + args[0]);
            Thread.Sleep(Timeout.Infinite);
        }

        public void Start()
        {
            _listener.Start();
            new Thread(() =>
            {
                try
                {
                    while (true)
                    {
                        var context = _listener.GetContext();
                        ThreadPool.QueueUserWorkItem(_ => Serve(context));
                    }
                }
                catch (HttpListenerException)
                {
                    // stopped
                }
                catch (ObjectDisposedException)
                {
                    // stopped
                }
            }) { IsBackground = true }.Start();
        }

        public void Stop()
        {
            _listener.Close();
        }

        private void Serve(HttpListenerContext context)
        {
            int status;
            object body;
            try
            {
                string posted;
                using (var reader = new StreamReader(context.Request.InputStream))
                    posted = reader.ReadToEnd();
                var path = context.Request.Url.AbsolutePath.Trim('/').Split('/');
                lock (_lock)
                    body = Answer(context.Request.HttpMethod, path, posted, out status);
            }
            catch (Exception e)
            {
                status = 400;
                body = Result(false, 400, e.Message);
            }

            var bytes = Encoding.UTF8.GetBytes(_json.Serialize(body));
            context.Response.StatusCode = status;
            context.Response.ContentType = "application/json";
            context.Response.ContentLength64 = bytes.Length;
            context.Response.OutputStream.Write(bytes, 0, bytes.Length);
            context.Response.Close();
        }

        private object Answer(string method, string[] path, string posted, out int status)
        {
            var route = method + " " + string.Join("/", path);
            status = 200;
            if (method == "GET" && path.Length == 2 && path[0] == "Config")
            {
                var location = Location(path[1]);
                return Found(location == null ? null : new Dictionary<string, object> { { "LocationId", path[1] }, { "Devices", location["Devices"] } }, ref status);
            }
            if (method == "GET" && path.Length == 4 && path[0] == "Device" && path[2] == "GetUSAePayCredentials")
                return Found(Lookup("UsaEpayCredentials", path[1] + "/" + path[3]), ref status);
            if (method == "GET" && path.Length == 2 && path[0] == "CloseBatchSettings")
                return Found(Lookup("CloseBatchSettings", path[1]), ref status);
            if (method == "GET" && path.Length == 3 && path[0] == "Transaction" && path[1] == "Token")
                return Found(TransactionResults.Values.FirstOrDefault(r => string.Equals(r["TransactionID"] as string, path[2], StringComparison.OrdinalIgnoreCase)), ref status);
            if (method == "GET" && path.Length == 2 && path[0] == "TransactionReference")
                return Found(TransactionResults.TryGetValue(path[1], out var result) ? result : TransactionResults.Values.FirstOrDefault(r => r["TransactionReference"] as string == path[1]), ref status);

            switch (route)
            {
                case "POST TransactionResult":
                    status = 201;
                    return Result(true, 201, Store((Dictionary<string, object>)_json.DeserializeObject(posted)));
                case "POST TransactionResults":
                    foreach (Dictionary<string, object> each in (object[])((Dictionary<string, object>)_json.DeserializeObject(posted))["TransactionResults"])
                        Store(each);
                    status = 201;
                    return Result(true, 201, null);
                case "POST Transaction/Initialize":
                    var request = (Dictionary<string, object>)_json.DeserializeObject(posted);
                    var known = Location(request["LocationId"] as string ?? "") != null;
                    return Found(known ? new Dictionary<string, object> { { "UniqueTransId", "CLD" + (++_reference).ToString("D10") }, { "TransactionId", Guid.NewGuid() } } : null, ref status);
                case "POST LocationClosedBatch":
                    ClosedBatches.Add((Dictionary<string, object>)_json.DeserializeObject(posted));
                    status = 201;
                    return Result(true, 201, null);
                case "POST vts/Computer":
                    return RegisterComputer((Dictionary<string, object>)_json.DeserializeObject(posted), out status);
                default:
                    return Found(null, ref status);
            }
        }

        /// <summary>
        /// What was found, or 404.
        /// </summary>
        private static Dictionary<string, object> Found(object found, ref int status)
        {
            if (found == null)
                status = 404;
            return Result(found != null, status, found);
        }

        private Dictionary<string, object> Location(string locationId)
        {
            return (Dictionary<string, object>)Lookup("Locations", locationId);
        }

        private object Lookup(string table, string key)
        {
            var rows = (Dictionary<string, object>)_data[table];
            return rows.TryGetValue(key, out var row) ? row : null;
        }

        private string Store(Dictionary<string, object> transactionResult)
        {
            var reference = "REF" + (++_reference).ToString("D10");
            transactionResult["TransactionReference"] = transactionResult.TryGetValue("TransactionReference", out var given) && !string.IsNullOrEmpty(given as string) ? given : reference;
            transactionResult["RemoteTransactionResultId"] = _reference;
            TransactionResults[reference] = transactionResult;
            return reference;
        }

        /// <summary>
        /// vts/Computer: a computer of a known location gets a new ComputerId.
        /// </summary>
        private object RegisterComputer(Dictionary<string, object> computer, out int status)
        {
            var location = Location(computer["LocationId"] as string ?? "");
            if (location == null)
            {
                status = 404;
                return Result(false, 404, null);
            }

            computer["ComputerKey"] = Computers.Count + 1;
            computer["ComputerId"] = Guid.NewGuid().ToString();
            computer["LocationKey"] = location["LocationKey"];
            computer["LocationName"] = location["LocationName"];
            computer["Active"] = true;
            Computers.Add(computer);
            status = 200;
            return computer;
        }

        private static Dictionary<string, object> Result(bool success, int statusCode, object result)
        {
            return new Dictionary<string, object> { { "Success", success }, { "StatusCode", statusCode }, { "Result", result } };
        }
    }
}
