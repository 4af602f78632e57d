using System;

namespace LORREVEX.Framework.Options
{
    /// <summary>
    /// Trace line classes: a Streaming line shows only when the logger is set to Streaming.
    /// </summary>
    public enum TraceLevel
    {
        Streaming,
        Normal
    }

    /// <summary>
    /// Log file levels; a message is written when its level is at or above the set level.
    /// </summary>
    public enum LogLevel
    {
        Trace,
        Debug,
        Info,
        Error,
        ErrorTrace
    }

    [Flags]
    public enum TestMode
    {
        None = 0,
        TestMode1 = 1,
        TestMode2 = 2,
        TestMode3 = 4,
        TestMode4 = 8
    }

    [Flags]
    public enum UserLevel
    {
        Administrator = 1,
        Service = 2,
        Engineer = 4,
        Tester = 8,
        Operator = 16
    }

    /// <summary>
    /// Base of the settings of one card: the window title and the name it falls back on.
    /// </summary>
    public class CardParameter
    {
        public string CardName { get; set; }

        public string DefaultName { get; set; }
    }
}
