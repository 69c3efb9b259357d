/*
 * Writes application log lines through log4net to a size-rolled file under the common application
 * data folder. Setup gives the root repository a single appender and stores a static logger. Log
 * passes the unmasked message to MessageReceived, masks it, then writes it with a timestamp and
 * the assembly version. AdhocLog appends raw text to a named file in the same folder and reports
 * failures through the static logger.
 */
using System;
using System.IO;
using System.Reflection;
using log4net;
using log4net.Appender;
using log4net.Core;
using log4net.Layout;
using log4net.Repository.Hierarchy;
using ZalraVex.Interface;

namespace Logging
{
    public class Logger
    {
        private static log4net.ILog _log;

        /// <summary>
        /// Handlers receive the message before it is masked.
        /// </summary>
        public Action<string> MessageReceived;

        public Logger()
        {
            Setup();
        }

        public static string GetLogPath()
        {
            return Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData) + @"\PaymentProcessingPartners\Log\CloudHardwareService";
        }

        public void Log(string message)
        {
            MessageReceived?.Invoke(message);
            // The message is masked in place through the ref argument, so only the masked text
            // reaches log4net.
            StaticMethods.SmartMask(ref message);
            _log.Info($"{DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss.fff")} - Version: {Assembly.GetExecutingAssembly().GetName().Version} - {message}");
        }

        public static void AdhocLog(string fileName, string message)
        {
            string path = GetLogPath();
            if (!Directory.Exists(path))
            {
                Directory.CreateDirectory(path);
            }

            try
            {
                File.AppendAllText(path + @"\" + fileName, message);
            }
            catch (Exception ex)
            {
                // _log is only set by Setup, so this path needs a Logger to have been constructed.
                _log.Info($"{DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss.fff")} - Version: {Assembly.GetExecutingAssembly().GetName().Version} - Error writing to {fileName}: {ex}");
            }
        }

        public void Setup()
        {
            //configure log4net

            Hierarchy hierarchy = (Hierarchy)log4net.LogManager.GetRepository();

            PatternLayout patternLayout = new PatternLayout();
            // Only the message itself is written, because Log already adds the timestamp and
            // version.
            patternLayout.ConversionPattern = "%message%newline";
            patternLayout.ActivateOptions();

            MaxSizeRollingFileAppender roller = new MaxSizeRollingFileAppender();
            roller.AppendToFile = true;
            roller.File = $@"{GetLogPath()}\CloudHardware.log";
            roller.Layout = patternLayout;
            roller.MaxSizeRollBackups = 60;
            roller.MaximumFileSize = "2MB";
            roller.RollingStyle = MaxSizeRollingFileAppender.RollingMode.Size;
            roller.StaticLogFileName = true;
            roller.ImmediateFlush = true;
            // MinimalLock opens the file for each write only, so other processes can reach it
            // between writes.
            roller.LockingModel = new FileAppender.MinimalLock();
            
            roller.ActivateOptions();
            // A later Logger replaces the appender of an earlier one, so each message is written once.
            hierarchy.Root.RemoveAllAppenders();
            hierarchy.Root.AddAppender(roller);

            hierarchy.Root.Level = Level.Info;
            hierarchy.Configured = true;

            _log = LogManager.GetLogger("CloudHardware");
        }
    }
}
