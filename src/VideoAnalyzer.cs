/*
 * Picks a run mode from the command line: one recognized switch starts the COM server or registers
 * or unregisters this assembly and then returns, while any other arguments start the regular
 * program loop.
 */
#region Using Directives

using System;
using LORREVEX.Framework.TestManager;

#endregion

namespace LORREVEX
{
    #region VideoAnalyzer
    public static class VideoAnalyzer
    {
        [STAThread]
        public static void Main(string[] args)
        {
            if (args.Length == 1)
            {
                // This switch is compared case-sensitively, unlike -r and -u, which are lowercased
                // first.
                if (args[0] == "-Embedding")
                {
                    VIDEOANALYZER.VideoAnalyzerComServer.Instance.Run();
                    return;
                }
                else if (args[0].ToLower() == "-r")
                {
                    Compiler.Register(System.Reflection.Assembly.GetExecutingAssembly().Location, true);
                    return;
                }
                else if (args[0].ToLower() == "-u")
                {
                    Compiler.Unregister(System.Reflection.Assembly.GetExecutingAssembly().Location);
                    return;
                }
            }
            // Reached with no arguments, several arguments, or one unrecognized one; the whole
            // array is passed on unchanged.
            VideoAnalyzerProgram videoAnalyzerProgram = new VideoAnalyzerProgram(args);
            videoAnalyzerProgram.MainLoop();
        }
    }
    #endregion
}
