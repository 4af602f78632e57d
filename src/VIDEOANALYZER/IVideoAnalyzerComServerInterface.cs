/*
 * Declares the dual COM interface through which clients reach the video analyzer server: two
 * interface objects to read, two initialisation calls, one taking further settings, and Close.
 */
using System.Runtime.InteropServices;

namespace LORREVEX.VIDEOANALYZER
{
    /// <summary>
    /// The id comes from a constant of VideoAnalyzerComServerInterface, so both share one value.
    /// </summary>
    [Guid(VideoAnalyzerComServerInterface.InterfaceId)]
    [InterfaceType(ComInterfaceType.InterfaceIsDual)]
    [ComVisible(true)]
    public interface IVideoAnalyzerComServerInterface
    {
        VideoAnalyzerInterface VideoAnalyzerInterface { get; }

        LORREVEX.Framework.Interface.Interface Interface { get; }

        /// <summary>
        /// Takes Init's eight arguments in the same order, then the further settings.
        /// </summary>
        void InitEx(bool canClose, bool hideOnExit, bool showInTaskBar, bool toolWindow, bool hideOnStartup, bool showSplashScreen,
                    string setup, string instance, bool keepWindowPositions, bool topMost, bool testManagerPresent, bool hardwareDisabled,
                    string hostSystem, string sres2, string sres3);

        void Init(bool canClose, bool hideOnExit, bool showInTaskBar, bool toolWindow, bool hideOnStartup, bool showSplashScreen,
                  string setup, string instance);

        void Close();
    }
}
