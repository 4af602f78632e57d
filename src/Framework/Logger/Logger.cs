using System;
using System.Drawing;
using System.IO;
using LORREVEX.Framework.Controls;
using LORREVEX.Framework.Options;

namespace LORREVEX.Framework.Logger
{
    /// <summary>
    /// Writes "time level source: message" lines to the log file and shows error lines in the
    /// trace, so a user sees why an action failed.
    /// </summary>
    public class Logger
    {
        private readonly object syncRoot = new object();
        private readonly string fileName;

        public Logger(string fileName)
        {
            this.fileName = fileName;
            TraceLevel = TraceLevel.Normal;
            LogLevel = LogLevel.Info;
        }

        public TraceLevel TraceLevel { get; set; }

        public LogLevel LogLevel { get; set; }

        /// <summary>
        /// The trace that error lines are shown in; null shows them nowhere.
        /// </summary>
        public Forms.Trace Trace { get; set; }

        public bool IsLog(LogLevel logLevel)
        {
            return logLevel >= LogLevel;
        }

        public void Log(string source, LogLevel logLevel, object message)
        {
            if (!IsLog(logLevel))
            {
                return;
            }
            string text = string.Format("{0:yyyy-MM-dd HH:mm:ss.fff} {1} {2}: {3}", DateTime.Now, logLevel, source, message);
            lock (syncRoot)
            {
                try
                {
                    File.AppendAllText(fileName, text + Environment.NewLine);
                }
                catch (IOException)
                {
                }
            }
            if (logLevel == LogLevel.Error && Trace != null)
            {
                Exception exception = message as Exception;
                Trace.AddLogLine(new TraceBoxMessage(
                    string.Format("{0:HH:mm:ss.f} Error: {1}", DateTime.Now, exception != null ? exception.Message : message),
                    Color.Red));
            }
        }
    }
}
