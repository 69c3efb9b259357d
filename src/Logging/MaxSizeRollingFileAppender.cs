/*
 * Rolls when the file on disk has reached MaxFileSize, checking its actual length before every
 * append.
 */
using log4net.Appender;
using System.IO;

namespace Logging
{
    public class MaxSizeRollingFileAppender : RollingFileAppender
    {
        protected override void AdjustFileBeforeAppend()
        {
            FileInfo fi = new FileInfo(File);
            if (fi.Exists && fi.Length >= MaxFileSize)
                RollOverSize();
        }
    }
}
