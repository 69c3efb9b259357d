/*
 * Rolls a log file into numbered backups once it grows past a byte limit. RollLogFile checks the
 * size through IsOverMaxLogSize and gets the existing backup suffixes from GetSortedLogNumbers. It
 * then shifts each backup up by one, from highest to lowest, moves the live file to suffix .1 and
 * creates an empty live file. Any exception while rolling is sent as a LogMessage on MessageBus
 * instead of being thrown.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Messaging.Messages;
using Messaging;

namespace Logging
{
    public class LogFileManager
    {
        private string LogFilePath
        { get
            {
                return LogFileDirectory + @"\" + LogFileName;
            } 
        }
        public string LogFileName { get; set; }
        public string LogFileDirectory { get; set; }
        public int MaxLogFileSize { get; set; }
        public int MaxBackupFileCount { get; set; }

        public LogFileManager(string logFileName, string logFileDirectory)
        {

            LogFileName = logFileName;
            LogFileDirectory = logFileDirectory;
            // By default the log rolls once it is past 2,000,000 bytes, and backups are kept up to
            // suffix 60; both limits can be changed through the properties.
            MaxLogFileSize = 2000000;
            MaxBackupFileCount = 60;
        }

        public bool IsOverMaxLogSize()
        {
            FileInfo fileInfo = new FileInfo(LogFilePath);
            // FileInfo.Length throws when the live file does not exist; inside RollLogFile that
            // exception is caught and reported.
            return fileInfo.Length > MaxLogFileSize;
        }

        public void RollLogFile()
        {
            try
            {
                if (!IsOverMaxLogSize())
                {
                    return;
                }

                List<int> sortedLogNumbers = GetSortedLogNumbers();

                // iterate as a "backwards for loop" so you don't get conflicts when copying files on top of one another
                for (int i = sortedLogNumbers.Count - 1; i >= 0; i--)
                {
                    int fileNum = sortedLogNumbers[i];
                    // With backups .1 and .2, for example, .2 moves to .3 first and then .1 moves
                    // to .2, which leaves .1 free for the live file.
                    if (File.Exists($"{LogFilePath}.{fileNum}"))
                    {
                        // A backup that would be numbered past MaxBackupFileCount is deleted.
                        if (fileNum >= MaxBackupFileCount)
                        {
                            File.Delete($"{LogFilePath}.{fileNum}");
                        }
                        else
                        {
                            File.Move($"{LogFilePath}.{fileNum}", $"{LogFilePath}.{fileNum + 1}");
                        }
                    }
                }

                if (File.Exists(LogFilePath))
                {
                    File.Move(LogFilePath, LogFilePath + ".1");
                }

                // File.Create returns an open stream; disposing it releases the handle so the new
                // empty file can be written to.
                File.Create(LogFilePath).Dispose();
            }
            catch (Exception e)
            {
                MessageBus.Send(new LogMessage() { Text = $"Error rolling log file {LogFileName}. Error Message: {e.Message}" });
            }


        }



        /// <returns>
        /// Returns sorted list from smallest to largest number appended to the file. 
        /// This number is the index of the file in case of a rollover.
        /// </returns>
        private List<int> GetSortedLogNumbers()
        {
            DirectoryInfo dir = new DirectoryInfo(LogFileDirectory);
            FileInfo[] info = dir.GetFiles(LogFileName + "*");
            List<int> logNumbers = new List<int>();
            foreach (FileInfo fi in info)
            {
                if (fi.Name.Length > LogFileName.Length)
                {
                    // For a file named LogFileName plus ".3", removing the name and the dot leaves
                    // "3"; a suffix that does not parse still adds 0.
                    int.TryParse(fi.Name.Remove(0, LogFileName.Length + 1), out var logNum);
                    logNumbers.Add(logNum);
                }
            }
            logNumbers.Sort();

            return logNumbers;
        }
    }
}
