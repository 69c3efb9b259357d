/*
 * Checks the logging layer: the text Logger passes to its message callback, the masked line it
 * writes to the shared log, AdhocLog appending to a named file, LogFileManager shifting numbered
 * backups, and the size-rolling appender. The Logger tests share one log folder and find their own
 * line by a fresh GUID marker, while the rolling tests work in private temporary folders.
 */
using System;
using System.IO;
using log4net.Core;
using log4net.Layout;
using Logging;
using Xunit;

namespace CloudHardwareService.Tests
{
    public class LoggingTests
    {
        private static readonly Logger Logger = new Logger();

        private static string TempDirectory()
        {
            // A fresh GUID-named folder for each call keeps the rolling tests apart from the
            // shared log and from each other; nothing removes it afterwards.
            var dir = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            return dir;
        }

        [Fact]
        public void LogWritesTheMaskedLine()
        {
            string received = null;
            Logger.MessageReceived = m => received = m;
            // The hyphens keep every run of digits under 13, so the mask leaves the marker alone.
            var marker = Guid.NewGuid().ToString("D");
            // Made and dropped only for its side effect; the Assert.Single below fails if it added
            // a second writer to the log.
            new Logger();
            Logger.Log(marker + " card 4111111111111111 swiped");

            // The callback gets the text unmasked; only the file line is masked.
            Assert.Equal(marker + " card 4111111111111111 swiped", received);
            // A second Logger in the process does not write each line twice.
            var line = Assert.Single(File.ReadAllLines(Path.Combine(Logger.GetLogPath(), "CloudHardware.log")), l => l.Contains(marker));
            Assert.Contains(" - Version: ", line);
            // The mask keeps the first six and last four digits, so 16 digits become 411111, six
            // stars, then 1111.
            Assert.EndsWith(marker + " card 411111******1111 swiped", line);
        }

        [Fact]
        public void AdhocLogAppendsToItsFile()
        {
            var name = Guid.NewGuid().ToString("N") + ".txt";
            Logger.AdhocLog(name, "one");
            Logger.AdhocLog(name, "two");
            var path = Path.Combine(Logger.GetLogPath(), name);
            // No separator is added between calls, so the two writes read back as one word.
            Assert.Equal("onetwo", File.ReadAllText(path));
            File.Delete(path);
        }

        [Fact]
        public void RollLogFileShiftsTheBackups()
        {
            var dir = TempDirectory();
            var log = Path.Combine(dir, "app.log");
            File.WriteAllText(log, "current");
            File.WriteAllText(log + ".1", "older");
            var manager = new LogFileManager("app.log", dir) { MaxLogFileSize = 100 };

            // Seven bytes is under the 100-byte limit, so this roll changes nothing.
            manager.RollLogFile();
            Assert.Equal("older", File.ReadAllText(log + ".1"));
            Assert.False(File.Exists(log + ".2"));

            File.WriteAllText(log, new string('x', 101));
            // 101 bytes is over the limit, so .1 moves to .2, the current file moves to .1, and an
            // empty current file is left.
            manager.RollLogFile();
            Assert.Equal(0, new FileInfo(log).Length);
            Assert.Equal(new string('x', 101), File.ReadAllText(log + ".1"));
            Assert.Equal("older", File.ReadAllText(log + ".2"));

            manager.MaxBackupFileCount = 2;
            File.WriteAllText(log, new string('y', 101));
            // With two backups allowed, the oldest file is dropped instead of becoming .3.
            manager.RollLogFile();
            Assert.Equal(new string('y', 101), File.ReadAllText(log + ".1"));
            Assert.Equal(new string('x', 101), File.ReadAllText(log + ".2"));
            Assert.False(File.Exists(log + ".3"));
        }

        [Fact]
        public void AppenderRollsAtItsSizeOnDisk()
        {
            var file = Path.Combine(TempDirectory(), "CloudHardware.log");
            var layout = new PatternLayout("%message%newline");
            layout.ActivateOptions();
            // MinimalLock opens the file only while writing, which lets the test append to it from
            // outside between two events.
            var appender = new MaxSizeRollingFileAppender
            {
                File = file,
                AppendToFile = true,
                Layout = layout,
                MaximumFileSize = "100",
                MaxSizeRollBackups = 3,
                RollingStyle = MaxSizeRollingFileAppender.RollingMode.Size,
                StaticLogFileName = true,
                LockingModel = new log4net.Appender.FileAppender.MinimalLock()
            };
            appender.ActivateOptions();
            Action<string> append = text => appender.DoAppend(new LoggingEvent(GetType(), null, "test", Level.Info, text, null));

            append("first");
            Assert.False(File.Exists(file + ".1"));
            // Grows the file past 100 bytes behind the appender's back, so the next event rolls
            // only if the appender checks the size on disk.
            File.AppendAllText(file, new string('x', 100));
            append("second");
            appender.Close();

            Assert.StartsWith("first", File.ReadAllText(file + ".1"));
            Assert.Equal("second" + Environment.NewLine, File.ReadAllText(file));
        }
    }
}
