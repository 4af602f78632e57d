using System;
using System.IO;
using System.Windows.Forms;
using LORREVEX;
using LORREVEX.Forms;
using LORREVEX.Options;

namespace VideoAnalyzer.Tests
{
    /// <summary>
    /// Starts the program as automation does (ThreadedMainLoop) on a setup file of the test's own,
    /// and runs test code on the main window's thread.
    /// </summary>
    public sealed class ProgramFixture : IDisposable
    {
        public ProgramFixture(Action<VideoAnalyzerOptionsData> setup = null, string setupFile = null)
        {
            SetupFile = setupFile ?? Path.Combine(Path.GetTempPath(), "va-test-" + Guid.NewGuid().ToString("N") + ".xml");
            if (setup != null)
            {
                VideoAnalyzerOptionsData options = new VideoAnalyzerOptionsData();
                setup(options);
                options.SaveToFile(SetupFile);
            }
            else if (!File.Exists(SetupFile))
            {
                new VideoAnalyzerOptionsData().SaveToFile(SetupFile);
            }
            MainForm = (VideoAnalyzerMainForm)new VideoAnalyzerProgram(new[] { SetupFile }).ThreadedMainLoop();
        }

        public string SetupFile { get; private set; }

        public VideoAnalyzerMainForm MainForm { get; private set; }

        public T Run<T>(Func<VideoAnalyzerMainForm, T> action)
        {
            return (T)MainForm.Invoke(action, MainForm);
        }

        public void Run(Action<VideoAnalyzerMainForm> action)
        {
            MainForm.Invoke(action, MainForm);
        }

        /// <summary>
        /// Closes the main window as File > Exit does, which writes the setup file.
        /// </summary>
        public void Close()
        {
            if (MainForm != null && !MainForm.IsDisposed)
            {
                Run(form => form.Close());
            }
            MainForm = null;
        }

        public void Dispose()
        {
            Close();
        }
    }
}
