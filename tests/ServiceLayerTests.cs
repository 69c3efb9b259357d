using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Threading;
using System.Threading.Tasks;
using Implementations;
using Logging;
using Messaging.Messages;
using Xunit;

namespace CloudHardwareService.Tests
{
    /// <summary>
    /// ServiceLayer against the cloud stand-in.
    /// </summary>
    [Collection("Cloud")]
    public class ServiceLayerTests
    {
        private readonly CloudFixture _cloud;
        /// <summary>
        /// xUnit builds a new class instance for each test, so each test gets its own ServiceLayer.
        /// </summary>
        private readonly ServiceLayer _serviceLayer = new ServiceLayer();

        public ServiceLayerTests(CloudFixture cloud)
        {
            _cloud = cloud;
            StandIns.PointAt(cloud.Url);
        }

        private static ResultsFields Approved()
        {
            return new ResultsFields(null)
            {
                ResultStatus = true,
                ResultMessage = "Approved",
                TransactionType = "CreditSale",
                ApprovalNumberResult = "100001",
                AmountProcessed = 12.50m,
                MaskedAccount = "************1111",
                UniqueTransID = "ICT123456789"
            };
        }

        private string LogApproved(Guid transactionId)
        {
            // The cast picks the overload taking IResultsFields with cashier and POS reference as
            // plain strings, rather than the one taking TransFields and a terminal time.
            return _serviceLayer.LogToTsl((ZalraVex.Interface.IResultsFields)Approved(), StandIns.DeviceId, "SN00000001", "ICT250", transactionId, "EXT1", "CASHIER", "POSREF1", "computer-1", false);
        }

        private static string[] MissingTransactionFiles()
        {
            // A null result is read as no files at all.
            return ServiceLayer.GetMissingTransactionLogs("MissingTransactionResult.txt")?.ToArray() ?? new string[0];
        }

        private static void Eventually(Func<bool> condition)
        {
            // Polls up to 100 times, 200 ms apart, about twenty seconds, then asserts once more so
            // a timeout fails the test.
            for (var i = 0; i < 100 && !condition(); i++)
                Thread.Sleep(200);
            Assert.True(condition());
        }

        [Fact]
        public void GetConfigurationOfALocation()
        {
            var configuration = _serviceLayer.GetConfiguration(StandIns.LocationId);
            Assert.Equal(StandIns.LocationId, configuration.LocationId);
            var device = Assert.Single(configuration.Devices);
            Assert.Equal("ICT250", device.Name);
            Assert.Equal(StandIns.DeviceId, device.DeviceId);
            Assert.Equal(9999, device.Port);

            // An unknown location gives null rather than throwing.
            Assert.Null(_serviceLayer.GetConfiguration("0-0000000-0"));
        }

        [Fact]
        public void GetUsaEpayCredentialsOfADevice()
        {
            var credentials = _serviceLayer.GetUsaEpayCredentials(StandIns.DeviceId, 1);
            Assert.Equal("test-source-key", credentials.SourceKey);
            Assert.Equal("1234", credentials.Pin);

            // A second argument of 2 still gives an object, only with a null SourceKey.
            var none = _serviceLayer.GetUsaEpayCredentials(StandIns.DeviceId, 2);
            Assert.NotNull(none);
            Assert.Null(none.SourceKey);
        }

        [Fact]
        public void LogToTslReturnsTheServersReference()
        {
            var transactionId = Guid.NewGuid();
            var reference = LogApproved(transactionId);
            Assert.StartsWith("REF", reference);

            var details = _serviceLayer.GetTransaction(reference);
            Assert.Equal(transactionId, details.TransactionID);
            // ResultStatus comes back as the text True, not as a bool.
            Assert.Equal("True", details.ResultStatus);
            Assert.Equal(12.50m, details.AmountProcessed);
            Assert.Equal("ICT123456789", details.UniqueTransId);
            Assert.Equal("CASHIER", details.Cashier);
            Assert.Equal("POSREF1", details.TransactionReference);
            Assert.Equal("SN00000001", details.SerialNumber);
            // The same transaction is found by its POS reference as well as by the cloud's
            // reference; an unknown reference gives null.
            Assert.Equal(details.UniqueTransId, _serviceLayer.GetTransaction("POSREF1").UniqueTransId);
            Assert.Null(_serviceLayer.GetTransaction("REF-unknown"));
        }

        [Fact]
        public void LogToTslWithTransFieldsReturnsTheServersReference()
        {
            var transFields = new TransFields(null) { Cashier = "ANNE", TransactionReference = "POSREF2" };
            var terminalTime = new DateTime(2026, 12, 13, 10, 15, 30, DateTimeKind.Utc);
            var reference = _serviceLayer.LogToTsl(Approved(), StandIns.DeviceId, "SN00000001", "ICT250", Guid.NewGuid(), "EXT2", transFields, terminalTime, "ICT000000001", "computer-1", true);

            var stored = _cloud.Cloud.TransactionResults[reference];
            Assert.Equal("ANNE", stored["Cashier"]);
            Assert.Equal("POSREF2", stored["TransactionReference"]);
            Assert.Equal("ICT000000001", stored["OriginalExternalTransactionId"]);
            Assert.Equal(true, stored["DuplicateTransaction"]);
            Assert.Equal("ANNE", _serviceLayer.GetTransaction(reference).Cashier);
        }

        [Fact]
        public void LogToTslKeepsWhatTheCloudMissedAndSendsItLater()
        {
            // Clears leftovers from earlier runs so the Assert.Single below sees only this test's
            // file.
            foreach (var file in MissingTransactionFiles())
                File.Delete(file);

            // A port with nothing listening makes the send fail.
            StandIns.PointAt("http://127.0.0.1:" + StandIns.FreePort());
            // The missed result is kept under a culture with no AM and PM designators.
            var culture = (CultureInfo)CultureInfo.InvariantCulture.Clone();
            culture.DateTimeFormat.AMDesignator = culture.DateTimeFormat.PMDesignator = "";
            var saved = Thread.CurrentThread.CurrentCulture;
            Thread.CurrentThread.CurrentCulture = culture;
            string reference;
            try
            {
                reference = LogApproved(Guid.NewGuid());
            }
            finally
            {
                // Restored in finally so later tests on this thread keep their culture.
                Thread.CurrentThread.CurrentCulture = saved;
            }
            // With the cloud unreachable the call still returns, giving a local reference of ten
            // lowercase hex digits instead of a REF one.
            Assert.Matches("^[0-9a-f]{10}$", reference);
            var missing = Assert.Single(MissingTransactionFiles());
            Assert.Contains(reference, File.ReadAllText(missing));
            // A file that can't be read is kept, since nothing of it was sent.
            var unreadable = Path.Combine(Logger.GetLogPath(), "2000-1-01MissingTransactionResult.txt");
            File.WriteAllText(unreadable, "short" + Environment.NewLine);

            // Several results sent at once send the backlog once.
            StandIns.PointAt(_cloud.Url);
            // Four calls at once must each return a REF reference, and any of them may set off the
            // backlog send.
            Assert.All(Enumerable.Range(0, 4).AsParallel().WithDegreeOfParallelism(4).Select(i => LogApproved(Guid.NewGuid())).ToList(), r => Assert.StartsWith("REF", r));
            Eventually(() => !File.Exists(missing));
            // Gives any second resend time to arrive before counting.
            Thread.Sleep(1000);
            // The missed result reaches the cloud exactly once, found by the local reference
            // stored as ExternalTransactionID.
            Assert.Single(_cloud.Cloud.TransactionResults.Values.ToList(), r => (string)r["ExternalTransactionID"] == reference);
            Assert.True(File.Exists(unreadable));
            File.Delete(unreadable);
        }

        [Fact]
        public void LogToTslRetriesWithAFreshWaitAfterASuccess()
        {
            // Collects, in order, the log messages announcing a resend; Next hands over the next
            // one.
            var resending = StandIns.Collect<LogMessage>(m => m.Text.StartsWith("Failed to send transaction results. Resending in"));
            Func<string> logApproved = () => LogApproved(Guid.NewGuid());

            // Two failed tries, then the cloud answers.
            StandIns.PointAt(_cloud.Url + "/gone");
            // Run on another task because LogApproved keeps retrying until the cloud answers.
            var first = Task.Run(logApproved);
            Assert.EndsWith("Attempt number 1", resending.Next().Text);
            Assert.EndsWith("Attempt number 2", resending.Next().Text);
            // Pointing back after the second attempt lets the retry that follows succeed.
            StandIns.PointAt(_cloud.Url);
            Assert.StartsWith("REF", first.Result);

            // The next failure waits one or two seconds again.
            StandIns.PointAt(_cloud.Url + "/gone");
            var second = Task.Run(logApproved);
            var message = resending.Next().Text;
            StandIns.PointAt(_cloud.Url);
            Assert.StartsWith("REF", second.Result);
            // The counter starts again at 1 after the success, and the wait is one or two seconds.
            Assert.Matches("Resending in [12] seconds. Attempt number 1$", message);
        }

        [Fact]
        public void GetUniqueTransRefFindsTheTransaction()
        {
            var transactionId = Guid.NewGuid();
            LogApproved(transactionId);
            // The lookup below still succeeds with this address at a dead port, so it does not
            // depend on CustomCloudEnvironment.
            ServiceLayer.CustomCloudEnvironment = "http://127.0.0.1:" + StandIns.FreePort();

            var details = _serviceLayer.GetUniqueTransRef(transactionId.ToString());
            Assert.Equal("ICT123456789", details.UniqueTransId);
            Assert.Null(_serviceLayer.GetUniqueTransRef(Guid.NewGuid().ToString()));
        }

        [Fact]
        public void InitiateRemoteTransactionStartsOne()
        {
            var transaction = new Transaction { TransactionType = "CreditSale", Amount = 5.00m, Cashier = "ANNE", TransactionRef = "POS3", ApiVersion = "1" };
            var response = _serviceLayer.InitiateRemoteTransaction(transaction, StandIns.LocationId, "ICT250");
            Assert.True(response.Success);
            Assert.StartsWith("CLD", response.Result.UniqueTransId);
            Assert.NotEqual(Guid.Empty, response.Result.TransactionId);

            // An unknown location lets the WebException through to the caller.
            Assert.Throws<WebException>(() => _serviceLayer.InitiateRemoteTransaction(transaction, "0-0000000-0", "ICT250"));
        }

        [Fact]
        public void PostCloseBatchResultsSendsTheTotals()
        {
            var totals = new CloseBatchFields { CreditCount = 3, CreditSettled = 25.00m, DebitCount = 1, DebitSettled = 4.00m };
            var result = _serviceLayer.PostCloseBatchResults("ICT250", 77, totals, "TX1");
            Assert.True(result.Success);
            Assert.Equal(201, result.StatusCode);

            var posted = _cloud.Cloud.ClosedBatches.Last();
            Assert.Equal(77, posted["LocationKey"]);
            Assert.Equal(3, posted["CreditCount"]);
            Assert.Equal(25.00m, posted["CreditSettled"]);
            Assert.Equal("TX1", posted["TransId"]);
        }

        private AutoCloseBatchSettings AutoCloseBatchSettingsIn(string zone, int locationKey)
        {
            var saved = Environment.GetEnvironmentVariable("TZ");
            Environment.SetEnvironmentVariable("TZ", zone);
            // ClearCachedData makes TimeZoneInfo.Local read TZ again; the finally block restores
            // TZ and clears again so no other test sees the changed zone.
            TimeZoneInfo.ClearCachedData();
            try
            {
                return _serviceLayer.GetAutoCloseBatchSettings(locationKey);
            }
            finally
            {
                Environment.SetEnvironmentVariable("TZ", saved);
                TimeZoneInfo.ClearCachedData();
            }
        }

        [Fact]
        public void GetAutoCloseBatchSettingsInLocalTime()
        {
            // Etc/GMT+5 is five hours behind UTC, since these zone names invert the sign, so 17:00
            // to 18:30 local agrees with a window of 22:00 to 23:30 UTC.
            var settings = AutoCloseBatchSettingsIn("Etc/GMT+5", 77);
            Assert.True(settings.CloseBatchActive);
            Assert.Equal(new TimeSpan(17, 0, 0), settings.BatchStartTime);
            Assert.Equal(new TimeSpan(18, 30, 0), settings.BatchEndTime);
            // Location key 78 has no settings and gives null.
            Assert.Null(_serviceLayer.GetAutoCloseBatchSettings(78));

            // A half-hour zone shifts by its minutes too, and the times stay within one day.
            settings = AutoCloseBatchSettingsIn("Asia/Kolkata", 77);
            // Adding 5:30 to 22:00 UTC gives 27:30, which wraps to 3:30, and 23:30 gives 29:00,
            // which wraps to 5:00.
            Assert.Equal(new TimeSpan(3, 30, 0), settings.BatchStartTime);
            Assert.Equal(new TimeSpan(5, 0, 0), settings.BatchEndTime);
        }
    }
}
