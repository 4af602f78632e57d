using LORREVEX.Options;

namespace LORREVEX.Presets
{
    /// <summary>
    /// Setup texts offered in File > Presets.
    /// </summary>
    public static class Presets
    {
        /// <summary>
        /// The default options with the communication active.
        /// </summary>
        public static string Default
        {
            get
            {
                VideoAnalyzerOptionsData options = new VideoAnalyzerOptionsData();
                options.CommunicationOptions.Active = true;
                return options.SaveToString();
            }
        }

        /// <summary>
        /// The empty setup: all options at their defaults.
        /// </summary>
        public static string Empty
        {
            get { return string.Empty; }
        }
    }
}
