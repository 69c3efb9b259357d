/*
 * Calls a cloud host, chosen by GetEnvironment from the static CloudEnvironment, and a second host
 * set used by GetUniqueTransRef. Lookups and batch calls use a fresh ServiceClient from GetClient;
 * transaction results go out as raw web requests. A failed result post is retried with a growing
 * delay held in per-instance counters, then appended to a dated local file under a generated id.
 * Each pass through the post starts a background thread that, under one static lock, sends all
 * saved results and deletes their files once the service confirms. Lookup and batch methods log
 * exceptions and return null or, for credentials, an empty object.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Threading;
using System.Web.Script.Serialization;
using ZalraVex.Interface;
using HardwareLibrary;
using Logging;
using Messaging;
using Messaging.Messages;

namespace Implementations
{
    public class ServiceLayer
    {
        /// <summary>
        /// Each value selects a cloud base URL in GetEnvironment and a second host in
        /// GetUniqueTransRef, where Localhost has no case and falls to the TestMode choice.
        /// </summary>
        public enum Environments
        {
            Production,
            Production2,
            Staging,
            Staging2,
            Dev,
            Sandbox,
            System,
            Localhost,
            Preview,
            StressTest,
            Custom
        }

        /// <summary>
        /// Resends allowed after a failed result post, so one result gets at most six attempts
        /// before it is saved locally.
        /// </summary>
        private const int MAX_RETRY_COUNT = 5;
        // One lock for the missing-transaction files: a result is not appended while the backlog
        // is read, sent and deleted, and one backlog send runs at a time.
        private static readonly object MissingTransactionLock = new object();
        /// <summary>
        /// Resends made so far for the current result; shared by the recursive LogToTsl and
        /// TryResendResult calls on this instance.
        /// </summary>
        private int _retryCount;
        /// <summary>
        /// Delay in milliseconds before the next resend; it grows by one or two seconds per resend
        /// rather than restarting.
        /// </summary>
        private int _timeoutLength;
        private const string CloudStaging = "https://cloud-staging.vendor.example";
        private const string CloudStaging2 = "https://cloud-staging2.vendor.example";
        private const string CloudProd = "https://cloud.vendor.example";
        private const string CloudProd2 = "https://cloud2.vendor.example";
        private const string CloudPreview = "https://cloud-preview.vendor.example";
        private const string CloudLocalhost = "http://localhost:54769/";
        private const string CloudDev = "https://cloud-dev.vendor.example";
        private const string CloudStressTest = "https://cloud-stresstest.vendor.example";
        private const string CloudSystem = "https://cloud-system.vendor.example";
        private const string CloudSandbox = "https://cloud-sandbox.vendor.example";

        /// <summary>
        /// Second host set, read only by GetUniqueTransRef; every other call uses the cloud hosts
        /// above.
        /// </summary>
        private const string TSLStaging = "https://api-staging.vendor.example";
        private const string TSLStaging2 = "https://api-staging2.vendor.example";
        private const string TSLProd = "https://api.vendor.example";
        private const string TSLProd2 = "https://api2.vendor.example";
        private const string TSLPreview = "https://api-preview.vendor.example";
        private const string TSLDev = "https://api-dev.vendor.example";
        private const string TSLStressTest = "https://api-stresstest.vendor.example";
        private const string TSLSystem = "https://api-system.vendor.example";
        private const string TSLSandbox = "https://api-sandbox.vendor.example";

        /// <summary>
        /// Read only by GetUniqueTransRef, to pick staging or production when no environment case
        /// applies there.
        /// </summary>
        public bool TestMode { get; set; }

        /// <summary>
        /// Static, so one setting steers every instance; null means the staging cloud host and the
        /// TestMode choice for the second host.
        /// </summary>
        public static Environments? CloudEnvironment { get; set; }
        /// <summary>
        /// Returned as is for the Custom environment, so a null here becomes a null base URL.
        /// </summary>
        public static string CustomCloudEnvironment { get; set; }
        public static string CustomTSLEnvironment { get; set; }
        public static string CustomVTSEnvironment { get; set; }

        /// <summary>
        /// Read afresh on each call, so a change to the static setting reaches the next request.
        /// Null and Staging both give the staging host; any value not tested, Production included,
        /// gives the production host.
        /// </summary>
        public string GetEnvironment
        {
            get
            {
                if (CloudEnvironment == null)
                    return CloudStaging;
                if (CloudEnvironment == Environments.Staging)
                    return CloudStaging;
                if (CloudEnvironment == Environments.Staging2)
                    return CloudStaging2;
                if (CloudEnvironment == Environments.Dev)
                    return CloudDev;
                if (CloudEnvironment == Environments.Sandbox)
                    return CloudSandbox;
                if (CloudEnvironment == Environments.System)
                    return CloudSystem;
                if (CloudEnvironment == Environments.Custom)
                    return CustomCloudEnvironment;
                if (CloudEnvironment == Environments.Localhost)
                    return CloudLocalhost;
                if (CloudEnvironment == Environments.Production2)
                    return CloudProd2;
                if (CloudEnvironment == Environments.Preview)
                    return CloudPreview;
                if (CloudEnvironment == Environments.StressTest)
                    return CloudStressTest;
                return CloudProd;
            }
        }
        
        /// <summary>
        /// Fetches the configuration for a location and returns only its Result; the base URL is
        /// logged first so a failure can be traced to the host used. Any exception, including one
        /// from a null reply, is logged and gives null.
        /// </summary>
        public Configuration GetConfiguration(string locationId)
        {
            try
            {
                var client = GetClient();
                MessageBus.Send(new LogMessage { Text = "BaseUrl: " + client.BaseUrl });

                // Sets the process-wide protocol for later connections, so it also applies to
                // requests made by other code afterwards.
                ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;
                return client.Get<ConfigurationResponse>("/Config/" + locationId).Result;
            }
            catch (Exception ex)
            {
                MessageBus.Send(new LogMessage { Text = string.Format("Could not get configuration - {0}", ex) });
                return null;
            }
        }

        /// <summary>
        /// Fetches device credentials for a source key; on any failure it returns an empty object
        /// with default fields instead of null, so callers cannot detect a failure by a null check.
        /// </summary>
        public UsaEpayCredentials GetUsaEpayCredentials(Guid DeviceId, int SourceKeyId)
        {
            try
            {
                var client = GetClient();

                ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;
                return client.Get<UsaEpayCredentialsResponse>(string.Format("/Device/{0}/GetUSAePayCredentials/{1}", DeviceId, SourceKeyId)).Result;
            }
            catch (Exception ex)
            {
                MessageBus.Send(new LogMessage { Text = string.Format("Could not get USAePay credentials - {0}", ex) });
                return new UsaEpayCredentials();
            }
        }

        /// <summary>
        /// Builds a result record from fields with no terminal time of their own, so the terminal
        /// time is set to the computer's UTC time, then hands it to the private LogToTsl and
        /// returns the id that method produces.
        /// </summary>
        public string LogToTsl(IResultsFields resultsFields, Guid deviceId, string serialNumber, string deviceName, Guid remoteTransactionId, string externalTransactionId, string cashier, string transactionReference,
            string computerId, bool duplicateTransaction)
        {
            var remoteTransResult = new RemoteTransactionResult(resultsFields, deviceId, serialNumber, deviceName, remoteTransactionId,
                externalTransactionId, cashier, transactionReference, computerId, duplicateTransaction)
            {
                ComputerDateTime = DateTime.UtcNow
            };
            // Hours keeps only the whole-hour part of the offset: at UTC+05:30 this is 5, and at
            // UTC-03:30 it is -3. ComputerDateTime must be set first, as the offset is taken at
            // that instant.
            remoteTransResult.ComputerTimeZoneOffset = TimeZoneInfo.Local.GetUtcOffset(remoteTransResult.ComputerDateTime).Hours;
            remoteTransResult.TerminalDateTime = remoteTransResult.ComputerDateTime;
            return LogToTsl(remoteTransResult);
        }

        /// <summary>
        /// Builds a result record with the given terminal time and original reference, stamps the
        /// computer's UTC time and whole-hour offset, and returns the id from the private LogToTsl.
        /// </summary>
        public virtual string LogToTsl(ResultsFields resultsFields, Guid deviceId, string serialNumber, string deviceName, Guid remoteTransactionId, string externalTransactionId, ITransFields transFields,
            DateTime terminalDateTime, string originalUniqueTransRef, string computerId, bool duplicateTransaction)
        {
            DateTime computerDateTime = DateTime.UtcNow;
            int timeZoneOffset = TimeZoneInfo.Local.GetUtcOffset(computerDateTime).Hours;
            // A null transFields sends empty cashier and reference strings rather than failing.
            var remoteTransResult = new RemoteTransactionResult(resultsFields, deviceId, serialNumber, deviceName, remoteTransactionId, externalTransactionId,
                transFields == null ? string.Empty : transFields.Cashier, transFields == null ? string.Empty : transFields.TransactionReference, computerId, duplicateTransaction)
            {
                TerminalDateTime = terminalDateTime,
                ComputerDateTime = computerDateTime,
                ComputerTimeZoneOffset = timeZoneOffset,
                OriginalExternalTransactionId = originalUniqueTransRef
            };

            return LogToTsl(remoteTransResult);
        }

        /// <summary>
        /// Posts one result and returns an id: the service's on success, or a local one from
        /// LogMissingTransaction when the reply has none, the retries run out or anything throws.
        /// Retries re-enter this method through TryResendResult, so one call may block for many
        /// seconds.
        /// </summary>
        private string LogToTsl(RemoteTransactionResult remoteTransResult)
        {
            var jsSerializer = new JavaScriptSerializer();
            string postString = jsSerializer.Serialize(remoteTransResult);
            // The full JSON is logged before sending, so the payload stays in the log even if
            // every attempt fails.
            MessageBus.Send(new LogMessage {Text = postString});

            ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;

            try
            {
                // Raw request to the cloud host; the key goes in an apikey header, whereas
                // ServiceClient calls use x-apikey.
                var request = (HttpWebRequest) WebRequest.Create(GetEnvironment + "/TransactionResult");
                request.ContentType = "application/json";
                request.Method = "POST";
                request.Headers.Add("apikey", "YOUR_API_KEY");
                using (var sw = new StreamWriter(request.GetRequestStream()))
                {
                    sw.Write(postString);
                    sw.Flush();
                    // Closing the writer ends the request body before the response is requested.
                    sw.Close();

                    HttpWebResponse response;
                    // Any reply other than 201 Created, or an error, goes to the resend path,
                    // whose id is returned in place of one from this attempt.
                    if (!TryGetResponse(request, out response))
                        return TryResendResult(remoteTransResult);

                    using (var respo = new StreamReader(response.GetResponseStream()))
                    {
                        string jsonresults = respo.ReadToEnd();

                        // Only the Result string of the reply is used; a reply without one is
                        // treated like a failed post and saved locally.
                        var result = new JavaScriptSerializer().Deserialize<LogToTslResults>(jsonresults).Result;

                        if (string.IsNullOrWhiteSpace(result))
                            result = LogMissingTransaction(remoteTransResult);

                        _retryCount = 0;
                        _timeoutLength = 0;

                        return result;
                    }
                }
            }
            catch (Exception)
            {
                // Only the retry count is reset here; after an exception nothing is resent and the
                // result is saved locally at once.
                _retryCount = 0;
                return LogMissingTransaction(remoteTransResult);
            }
            finally
            {
                // This runs on every exit from the method, whether it succeeded, retried or
                // failed, so each send also tries to flush the saved backlog on a background
                // thread. Those threads take turns through MissingTransactionLock, which new writes
                // to the log files also wait for.
                new Thread(() => { lock (MissingTransactionLock) SendMissingTransactionLogs(); }) { IsBackground = true }.Start();
            }
        }

        /// <summary>
        /// Called after a failed post: sleeps for a growing delay and posts again by calling
        /// LogToTsl, which may come back here. Once MAX_RETRY_COUNT resends are used, it saves the
        /// result locally.
        /// </summary>
        private string TryResendResult(RemoteTransactionResult remoteTransResult)
        {
            if (_retryCount < MAX_RETRY_COUNT)
            {
                _retryCount++;
                var random = new Random(DateTime.Now.TimeOfDay.Milliseconds);
                // Random.Next(1, 3) gives 1 or 2, so each resend adds one or two seconds to the
                // previous wait: for example waits of 2, 3, 5, 6 and 8 seconds, at most 2+4+6+8+10
                // = 30 seconds in all.
                _timeoutLength += random.Next(1, 3) * 1000;
                MessageBus.Send(
                    new LogMessage
                    {
                        Text =
                            string.Format("Failed to send transaction results. Resending in {0} seconds. Attempt number {1}"
                            , _timeoutLength / 1000, _retryCount)
                    });
                // Blocks the calling thread for the whole wait.
                Thread.Sleep(_timeoutLength);
                // The nested call's result, service id or saved id, is passed straight back to the
                // first caller.
                return LogToTsl(remoteTransResult);
            }

            // Both counters are reset here once the retries are used up, and by LogToTsl after a
            // success.
            _retryCount = 0;
            _timeoutLength = 0;
            return LogMissingTransaction(remoteTransResult);
        }

        /// <summary>
        /// Counts only 201 Created as success. Another status closes the response and returns
        /// false; GetResponse throws for error statuses, and any exception also returns false with
        /// a null response.
        /// </summary>
        private bool TryGetResponse(HttpWebRequest request, out HttpWebResponse response)
        {
            try
            {
                response = (HttpWebResponse) request.GetResponse();
                if (response.StatusCode == HttpStatusCode.Created)
                    return true;
                else
                {
                    response.Close();
                    return false;
                }
            }
            catch (Exception)
            {
                response = null;
                return false;
            }
        }

        /// <summary>
        /// Saves a result that could not be sent and gives back an id to use in place of the
        /// service's. It replaces the record's TransactionID and ExternalTransactionID, so the
        /// saved line and the return value carry the new ids.
        /// </summary>
        private string LogMissingTransaction(RemoteTransactionResult remoteTransResult)
        {
            MessageBus.Send(new LogMessage {Text = "Failed to send transaction results. Logging the missing transaction to send at a later time."});
            // The invariant culture always writes "AM" or "PM", so the stamp stays 11 characters.
            string now = DateTime.Now.ToString("hh:mm:ss tt", CultureInfo.InvariantCulture);
            // Files are named by the local date followed by MissingTransactionResult.txt, so each
            // day gets its own file and GetMissingTransactionLogs finds them all by that suffix.
            string date = DateTime.Now.ToString("yyyy-M-dd");
           
            var jsSerializer = new JavaScriptSerializer();
            remoteTransResult.TransactionID = Guid.NewGuid();
            // The "N" format gives 32 hex digits with no hyphens; the first 10 become the returned
            // id.
            remoteTransResult.ExternalTransactionID = remoteTransResult.TransactionID.ToString("N").Substring(0, 10);
            string postString = jsSerializer.Serialize(remoteTransResult);
            lock (MissingTransactionLock)
                Logger.AdhocLog(date + "MissingTransactionResult.txt", now + " - " + postString + Environment.NewLine);

            // The caller receives this id as it would a service id, with no sign that the result
            // is still waiting to be sent.
            return remoteTransResult.ExternalTransactionID;
        }

        /// <summary>
        /// Lists the full paths of files in the log folder whose names end with the pattern.
        /// Returns null when the log path is a root folder with no parent or does not exist, so
        /// callers must check for null as well as an empty list.
        /// </summary>
        public static List<string> GetMissingTransactionLogs(string fileSearchPattern)
        {
            string path = Logger.GetLogPath();
            var directory = new DirectoryInfo(path);
            if (directory.Parent == null)
                return null;

            if (Directory.Exists(path))
                return Directory.GetFiles(path, "*" + fileSearchPattern).ToList();

            return null;
        }

        private void SendMissingTransactionLogs()
        {
            var missingTransactionLogs = GetMissingTransactionLogs("MissingTransactionResult.txt");

            // Nothing saved, or no usable log folder, ends the pass without a request.
            if ((missingTransactionLogs == null) || !missingTransactionLogs.Any()) return;

            var transactionResults = new List<string>();
            var readLogs = new List<string>();
            // Files that fail to read are skipped and kept, so they are tried again on a later
            // pass.
            foreach (var file in missingTransactionLogs)
            {
                try
                {
                    // Each saved line starts with the "hh:mm:ss tt" stamp and " - " written by
                    // LogMissingTransaction, 14 characters in all (e.g. "03:07:12 PM - "), so
                    // Substring(14) leaves only the JSON. Changing either format breaks this, and
                    // a line shorter than 14 characters throws, so that file is neither sent nor
                    // deleted.
                    transactionResults.AddRange(File.ReadAllLines(file).Select(l => l.Substring(14)).ToList());
                    readLogs.Add(file);
                }
                catch (Exception ex)
                {
                    MessageBus.Send(new LogMessage { Text = string.Format("Error reading 'missing transcation' file: {0}", ex) });
                }
            }

            try
            {
                MessageBus.Send(new LogMessage
                {
                    Text = transactionResults.Aggregate("Attempting to send the following missing transactions: ", (current, line) => current + (Environment.NewLine + line))
                });

                ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;

                var request = (HttpWebRequest)WebRequest.Create(GetEnvironment + "/TransactionResults");
                request.ContentType = "application/json";
                request.Method = "POST";
                request.Headers.Add("apikey", "YOUR_API_KEY");

                const string jsonFormat = "{0}\"TransactionResults\": [{1}]{2}";
                // Each saved line is already a serialized result, so joining them with commas
                // builds the array directly: two lines {a} and {b} give {"TransactionResults":
                // [{a},{b}]}.
                string postString = string.Format(jsonFormat, "{", string.Join(",", transactionResults), "}");

                using (var sw = new StreamWriter(request.GetRequestStream()))
                {
                    sw.Write(postString);
                    sw.Flush();
                    sw.Close();

                    // A non-201 status is only logged here; the body is still read below and
                    // decides whether files are deleted.
                    var response = (HttpWebResponse)request.GetResponse();
                    if (response.StatusCode != HttpStatusCode.Created)
                    {
                        MessageBus.Send(new LogMessage
                        {
                            Text = string.Format("Unable to send missing transactions to TSL - HttpStatusCode {0}.", response.StatusCode)
                        });
                    }

                    using (var respo = new StreamReader(response.GetResponseStream()))
                    {
                        string jsonresults = respo.ReadToEnd();
                        var result = new JavaScriptSerializer().Deserialize<MissingTransactionsResponse>(jsonresults);
                        // The files are deleted only when the body itself reports success with
                        // status 201; otherwise they remain for the next pass.
                        if (result.Success && result.StatusCode == 201)
                        {
                            MessageBus.Send(new LogMessage { Text = "Missing transactions successfully sent" });
                            // Only the files that were read and sent are deleted. No line is
                            // appended to them meanwhile, as the lock is held.
                            foreach (var file in readLogs)
                                File.Delete(file);
                        }
                    }
                }
            }
            catch (Exception e)
            {
                // Any failure, including an error status thrown by GetResponse or an unreadable
                // reply, leaves every file in place for a later pass.
                MessageBus.Send(new LogMessage { Text = string.Format("Exception in TSLClass.SendMissingTransactionLogs - {0}", e) });
            }
        }

        /// <summary>
        /// Looks up a transaction by token on the second host set rather than the cloud host,
        /// replacing the client's base URL before the call. Any exception is logged by message only
        /// and gives null.
        /// </summary>
        public TransactionDetails GetUniqueTransRef(string transactionId)
        {
            try
            {
                var client = GetClient();

                // Custom uses CustomTSLEnvironment as is, even when null; an unlisted value such
                // as Localhost takes the TestMode choice.
                if (CloudEnvironment != null)
                {
                    switch (CloudEnvironment)
                    {
                        case Environments.Production:
                            client.BaseUrl = TSLProd;
                            break;
                        case Environments.Production2:
                            client.BaseUrl = TSLProd2;
                            break;
                        case Environments.Staging:
                            client.BaseUrl = TSLStaging;
                            break;
                        case Environments.Staging2:
                            client.BaseUrl = TSLStaging2;
                            break;
                        case Environments.Preview:
                            client.BaseUrl = TSLPreview;
                            break;
                        case Environments.Dev:
                            client.BaseUrl = TSLDev;
                            break;
                        case Environments.Sandbox:
                            client.BaseUrl = TSLSandbox;
                            break;
                        case Environments.StressTest:
                            client.BaseUrl = TSLStressTest;
                            break;
                        case Environments.System:
                            client.BaseUrl = TSLSystem;
                            break;
                        case Environments.Custom:
                            client.BaseUrl = CustomTSLEnvironment;
                            break;
                        default:
                            client.BaseUrl = TestMode ? TSLStaging : TSLProd;
                            break;
                    }
                }
                else
                {
                    // With no environment set, TestMode alone picks staging or production.
                    client.BaseUrl = TestMode ? TSLStaging : TSLProd;
                }
                return client.Get<TransactionDetailResult>("/Transaction/Token/" + transactionId).Result;
            }
            catch (Exception ex)
            {
                MessageBus.Send(new LogMessage { Text = "Exception in ServiceLayer.GetUniqueTransRef - " + ex.Message });
                return null;
            }
        }

        /// <summary>
        /// Asks the cloud service to start a transaction for a location and device. There is no try
        /// block, so exceptions from the client reach the caller rather than becoming null.
        /// </summary>
        public virtual InitiateRemoteTransactionResponse InitiateRemoteTransaction(Transaction trans, string lid, string deviceName)
        {
            ServiceClient client = GetClient();
            // Only six fields of trans are copied into the request data; any other values set on
            // it are not sent.
            var requestModel = new TransactionRequest
            {
                Action = "Transaction",
                LocationId = lid,
                DeviceName = deviceName,
                Data = new Transaction
                {
                    TransactionType = trans.TransactionType,
                    Amount = trans.Amount,
                    Cashier = trans.Cashier,
                    TransactionRef = trans.TransactionRef,
                    ApiVersion = trans.ApiVersion,
                    UniqueTransRef = trans.UniqueTransRef
                }
            };
            return client.Post<InitiateRemoteTransactionResponse>(requestModel, "/Transaction/Initialize");
        }

        /// <summary>
        /// Looks up a transaction by reference on the cloud host; any exception, including one from
        /// a null reply, is logged by message and gives null.
        /// </summary>
        public TransactionDetails GetTransaction(string transRef)
        {
            try
            {
                var client = GetClient();
                return client.Get<TransactionDetailResult>("/TransactionReference/" + transRef).Result;
            }
            catch (Exception ex)
            {
                MessageBus.Send(new LogMessage { Text = "Exception in ServiceLayer.GetTransaction - " + ex.Message });
                return null;
            }
        }

        /// <summary>
        /// Builds a new client on each call with the current cloud base URL and an x-apikey header,
        /// so a caller may change BaseUrl without affecting others.
        /// </summary>
        private ServiceClient GetClient()
        {
            return new ServiceClient
            {
                BaseUrl = GetEnvironment,
                Headers = {{"x-apikey", "YOUR_API_KEY"}}
            };
        }

        /// <summary>
        /// Posts a location's closed-batch results to the cloud host and returns the service's
        /// reply, or null after logging any exception.
        /// </summary>
        public virtual HttpResult PostCloseBatchResults(string deviceName, int locationKey, ICloseBatchFields closeBatchFields, string transId)
        {
            try
            {
                var client = GetClient();

                var closedBatchRequest = new LocationClosedBatchRequest(deviceName, locationKey, closeBatchFields, transId);

                return client.Post<HttpResult>(closedBatchRequest, "/LocationClosedBatch");
            }
            catch (Exception ex)
            {
                MessageBus.Send(new LogMessage { Text = "Exception in ServiceLayer.PostCloseBatchResults - " + ex.Message });
                return null;
            }
        }

        /// <summary>
        /// Fetches a location's auto batch-close settings. When batch close is inactive the times
        /// are returned as received; a null reply or Result throws inside the try and gives null.
        /// </summary>
        public AutoCloseBatchSettings GetAutoCloseBatchSettings(int locationKey)
        {
            try
            {
                var client = GetClient();

                var ret = client.Get<AutoCloseBatchSettingsResult>
                    (
                    string.Format("/CloseBatchSettings/{0}", locationKey)
                    );
                if (ret.Result.CloseBatchActive)
                {
                    // When batch close is active, the start and end times are shifted by the local
                    // UTC offset and kept within one day. For example, at UTC-5 an end time of
                    // 23:00 becomes 18:00, and at UTC+05:30 it becomes 04:30.
                    TimeSpan utcOffset = TimeZoneInfo.Local.GetUtcOffset(DateTime.UtcNow);
                    // The offset is taken for the current moment, so the shift follows the
                    // daylight saving in force at the time of the call.
                    ret.Result.BatchEndTime = WithinOneDay(ret.Result.BatchEndTime + utcOffset);
                    ret.Result.BatchStartTime = WithinOneDay(ret.Result.BatchStartTime + utcOffset);
                }
                return ret.Result;
            }
            catch (Exception ex)
            {
                MessageBus.Send(new LogMessage { Text = "Exception in ServiceLayer.GetAutoCloseBatchSettings - " + ex.Message });
                return null;
            }
        }

        /// <summary>
        /// Wraps a time of day into the range from zero to just under 24 hours.
        /// </summary>
        private static TimeSpan WithinOneDay(TimeSpan time)
        {
            // C# % keeps the sign of the left operand, so adding a day before the second % turns a
            // negative remainder positive: 02:00 - 5h = -3h gives (-3h + 24h) % 24h = 21:00, and
            // 29h gives (5h + 24h) % 24h = 05:00.
            return TimeSpan.FromTicks((time.Ticks % TimeSpan.TicksPerDay + TimeSpan.TicksPerDay) % TimeSpan.TicksPerDay);
        }
    }
}
