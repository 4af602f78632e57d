using System;
using System.Windows.Forms;
using LORREVEX.Framework.Controls;
using LORREVEX.Framework.Options;

namespace LORREVEX.Framework.Forms
{
    /// <summary>
    /// The program's trace: timestamped lines in a TraceBox.
    /// </summary>
    public class Trace : UserControl
    {
        private readonly TraceBox traceBox;

        public Trace()
        {
            traceBox = new TraceBox
            {
                Dock = DockStyle.Fill,
                MaxLogLines = 2000,
                TraceBackColor = System.Drawing.SystemColors.Info
            };
            Controls.Add(traceBox);
        }

        /// <summary>
        /// Shows a timestamped line when the logger's trace level is at or below the given one and
        /// writes it to the log; refresh repaints at once, so progress shows during a long
        /// operation on the UI thread.
        /// </summary>
        public void LogMessage(Logger.Logger logger, TraceLevel level, string message, bool refresh = false)
        {
            if (logger.TraceLevel > level)
            {
                return;
            }
            AddLogLine(string.Format("{0:HH:mm:ss.f} {1}", DateTime.Now, message));
            logger.Log(GetType().ToString(), LogLevel.Info, message);
            if (refresh && !InvokeRequired)
            {
                Refresh();
            }
        }

        /// <summary>
        /// Shows a line (a string or a TraceBoxMessage); callable from any thread.
        /// </summary>
        public void AddLogLine(object message)
        {
            traceBox.AddLogLine(message);
        }
    }
}
