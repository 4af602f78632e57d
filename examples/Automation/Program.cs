using System;
using System.IO;
using System.Runtime.InteropServices;
using System.Threading;
using LORREVEX.Framework.ComServer;
using LORREVEX.Options;
using LORREVEX.VIDEOANALYZER;

namespace Automation
{
    /// <summary>
    /// Plays a COM client of VideoAnalyzer started with -Embedding: loads a bitmap into the
    /// generator, switches it on, asks the device for its firmware (3F) and closes the program.
    /// Usage: Automation picture.bmp
    /// </summary>
    public static class Program
    {
        private static readonly Guid ClassId = new Guid("742e6b6d-7842-425a-428a-4e3abd2a7d42");
        private static readonly Guid IUnknown = new Guid("00000000-0000-0000-C000-000000000046");

        [STAThread]
        public static void Main(string[] args)
        {
            // The server: what COM starts for the first client of the class.
            Thread serverThread = new Thread(() => LORREVEX.VideoAnalyzer.Main(new[] { "-Embedding" }));
            serverThread.SetApartmentState(ApartmentState.STA);
            serverThread.Start();

            // A setup of its own, with the communication active.
            string setupFile = Path.Combine(Path.GetTempPath(), "VideoAnalyzer.Automation.xml");
            VideoAnalyzerOptionsData options = new VideoAnalyzerOptionsData();
            options.CommunicationOptions.Active = true;
            options.SaveToFile(setupFile);

            IClassFactory factory = ComNative.CoGetClassObject(ClassId);
            Guid iid = IUnknown;
            IntPtr unknown;
            Marshal.ThrowExceptionForHR(factory.CreateInstance(IntPtr.Zero, ref iid, out unknown));
            IVideoAnalyzerComServerInterface server = (IVideoAnalyzerComServerInterface)Marshal.GetObjectForIUnknown(unknown);
            Marshal.Release(unknown);
            try
            {
                server.Init(false, false, true, false, false, false, setupFile, string.Empty);
                server.Interface.SetValue("Generator.Load", Path.GetFullPath(args[0]));
                server.Interface.SetValue("Generator.Output", "1");
                server.Interface.SetValue("Generator.Activate", "1");
                server.Interface.SetValue("Communication.WriteMessage", "3F");
                Console.WriteLine("3F: " + server.Interface.GetString("Communication.ReadMessage"));
            }
            finally
            {
                // Closes the program (the setup is saved) and ends the server's message loop.
                server.Close();
                serverThread.Join();
            }
        }
    }
}
