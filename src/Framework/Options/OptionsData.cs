using System.Drawing;

namespace LORREVEX.Framework.Options
{
    /// <summary>
    /// The program's setup: the framework's own settings; a program derives its sections from it.
    /// </summary>
    public class OptionsData : OptionsBase
    {
        public OptionsData()
        {
            OptionsDialogLayout = new OptionsDialogLayout();
            TraceLevel = TraceLevel.Normal;
            LogLevel = LogLevel.Info;
            UserSettings = new UserSettings();
            ToolsOptions = new ToolsOptions();
        }

        public OptionsDialogLayout OptionsDialogLayout { get; set; }

        public TraceLevel TraceLevel { get; set; }

        public LogLevel LogLevel { get; set; }

        public UserSettings UserSettings { get; set; }

        public ToolsOptions ToolsOptions { get; set; }
    }

    /// <summary>
    /// Where the options dialog stood when it was last closed, and its selected page.
    /// </summary>
    public class OptionsDialogLayout
    {
        public OptionsDialogLayout()
        {
            TreeViewLayout = string.Empty;
        }

        public string TreeViewLayout { get; set; }

        public Size Size { get; set; }

        public Point Location { get; set; }
    }

    /// <summary>
    /// User settings; only read when UserSettingsSupport is set, which this program keeps off.
    /// </summary>
    public class UserSettings
    {
    }

    /// <summary>
    /// Tool settings; only read when ToolsSupport is set, which this program keeps off.
    /// </summary>
    public class ToolsOptions
    {
        public ToolsOptions()
        {
            ToolOptions = new ToolOptions[0];
        }

        public ToolOptions[] ToolOptions { get; set; }

        public int Count
        {
            get { return ToolOptions.Length; }
        }
    }

    public class ToolOptions
    {
        public string ToolName { get; set; }
    }
}
