using System.Drawing;
using System.Windows.Forms;

namespace LORREVEX.Framework.Options
{
    /// <summary>
    /// General settings; nothing in the program reads one, so the page carries its title only.
    /// </summary>
    public class GerneralOptionsControl : OptionsControl
    {
        public GerneralOptionsControl()
        {
            Title = "General";
        }
    }

    /// <summary>
    /// The trace level (which lines the traces show) and the log level (which messages the log
    /// file gets).
    /// </summary>
    public class LoggerOptionsControl : OptionsControl
    {
        public LoggerOptionsControl()
        {
            Title = "Logger";
            ComboBox traceLevelComboBox = new ComboBox
            {
                DropDownStyle = ComboBoxStyle.DropDownList,
                Location = new Point(96, 3),
                Name = "traceLevelComboBox",
                Size = new Size(141, 21),
                Tag = "SelectedIndex:TraceLevel"
            };
            traceLevelComboBox.Items.AddRange(new object[] { "Streaming", "Normal" });
            ComboBox logLevelComboBox = new ComboBox
            {
                DropDownStyle = ComboBoxStyle.DropDownList,
                Location = new Point(96, 30),
                Name = "logLevelComboBox",
                Size = new Size(141, 21),
                Tag = "SelectedIndex:LogLevel"
            };
            logLevelComboBox.Items.AddRange(new object[] { "Trace", "Debug", "Info", "Error", "ErrorTrace" });
            Controls.Add(new Label { Location = new Point(6, 6), AutoSize = true, Text = "Trace level" });
            Controls.Add(traceLevelComboBox);
            Controls.Add(new Label { Location = new Point(6, 33), AutoSize = true, Text = "Log level" });
            Controls.Add(logLevelComboBox);
        }
    }

    /// <summary>
    /// Script settings; nothing in the program reads one, so the page carries its title only.
    /// </summary>
    public class ScriptOptionsControl : OptionsControl
    {
        public ScriptOptionsControl()
        {
            Title = "Script";
        }
    }

    /// <summary>
    /// Report settings; nothing in the program reads one, so the page carries its title only.
    /// </summary>
    public class ReportOptionsControl : OptionsControl
    {
        public ReportOptionsControl()
        {
            Title = "Report";
        }
    }

    /// <summary>
    /// Only created under RemotingSupport, which this program keeps off.
    /// </summary>
    public class RemotingOptionsControl : OptionsControl
    {
        public RemotingOptionsControl(string serviceName)
        {
            Title = "Remoting";
        }
    }

    /// <summary>
    /// Only created under VisuSupport, which this program keeps off.
    /// </summary>
    public class VisualizationOptionsControl : OptionsControl
    {
    }

    /// <summary>
    /// Only created under StatusLightSupport, which this program switches off.
    /// </summary>
    public class StatusLightOptionsControl : OptionsControl
    {
    }

    /// <summary>
    /// Only created under LogicDesignerSupport, which this program keeps off.
    /// </summary>
    public class LayoutConstructorOptionsControl : OptionsControl
    {
    }

    /// <summary>
    /// Only created under ToolsSupport, which this program keeps off.
    /// </summary>
    public class ToolOptionsControlBase : OptionsControl
    {
    }

    /// <summary>
    /// Only created under UserSettingsSupport, which this program keeps off.
    /// </summary>
    public class UserSettingsOptionsControl : OptionsControl
    {
        private readonly UserSettingsControl userSettingsControl = new UserSettingsControl();

        public UserSettingsControl GetUserSettingsControl()
        {
            return userSettingsControl;
        }
    }

    public class UserSettingsControl : UserControl
    {
        public UserSettings SetupList { get; set; }

        public void CommitLastChanges()
        {
        }
    }
}
