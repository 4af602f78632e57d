using LORREVEX.Framework.Options;

namespace LORREVEX.Options
{
    /// <summary>
    /// The page of one tool; only created under ToolsSupport, which this program keeps off.
    /// </summary>
    public class ToolOptionsControl : OptionsControl
    {
        public ToolOptionsControl(ToolOptions toolOptions)
        {
        }

        public int InstanceNumber { get; set; }
    }
}
