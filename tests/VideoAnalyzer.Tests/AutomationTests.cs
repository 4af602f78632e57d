/*
 * Tests the automation side of the program. Through VideoAnalyzerInterface it checks how
 * "Card.Item" names are routed and that Close ends the program and writes the setup. Through
 * LORREVEX.VideoAnalyzer.Main it checks the -Embedding COM server and the -r and -u registration
 * switches. SavedOutput reads a setup file back so a test can check which Generator Output was
 * saved, and DeleteSetup removes that file together with its .log companion. The tests that change
 * the registry or the static COM server state undo those changes in finally blocks, so a failed
 * assertion leaves nothing behind.
 */
using System;
using System.IO;
using System.Runtime.InteropServices;
using System.Threading;
using LORREVEX;
using LORREVEX.Framework.ComServer;
using LORREVEX.Framework.Options;
using LORREVEX.Options;
using LORREVEX.VIDEOANALYZER;
using Microsoft.Win32;
using Xunit;

namespace VideoAnalyzer.Tests
{
    public class AutomationTests
    {
        /// <summary>
        /// This registry key holds the COM server class; its GUID is the one requested from
        /// CoGetClassObject in the embedding test.
        /// </summary>
        private const string ComServerClassKey = @"CLSID\{742e6b6d-7842-425a-428a-4e3abd2a7d42}";

        private static int SavedOutput(string setupFile)
        {
            // The file is loaded as VideoAnalyzerOptionsData, so the value read is the Output that
            // the program saved on closing.
            return ((VideoAnalyzerOptionsData)OptionsBase.LoadFromFile(setupFile, typeof(VideoAnalyzerOptionsData))).GeneratorParameter.Output;
        }

        private static void DeleteSetup(string setupFile)
        {
            File.Delete(setupFile);
            // The log sits beside the setup file under the same name; for example, va-test-abc.xml
            // gives va-test-abc.log.
            File.Delete(Path.ChangeExtension(setupFile, ".log"));
        }

        [Fact]
        public void InterfaceRoutesNamesToTheCards()
        {
            using (ProgramFixture program = new ProgramFixture())
            {
                VideoAnalyzerInterface automation = new VideoAnalyzerInterface(program.MainForm);
                // The option is read on the form's thread through Run, and each call reads it
                // again, so it shows every change.
                Func<int> output = () => program.Run(form => ((VideoAnalyzerOptionsData)form.Options).GeneratorParameter.Output);

                automation.SetValue("Generator.Output", "2");
                Assert.Equal(2, output());
                // No card is named "Output": the Generator answers the query and gets the value.
                automation.SetValue("Output", "3");
                Assert.Equal(3, output());

                // Getters and streams take the same ways; the Data names need the data tab.
                automation.SetValue("Generator.TabControl.SelectedIndex", "1");
                automation.SetStream("Generator.Data", new double[] { 0x102030, 0x405060 });
                // "Data.1" reads the second element of the stream that was just written.
                Assert.Equal(0x405060, automation.GetValue("Data.1"));
                Assert.Equal(0x102030, automation.GetStream("Generator.Data")[0]);

                // Nobody handles these: no card answers, or the named card does not know the item.
                Assert.Throws<ArgumentException>(() => automation.SetValue("Nothing", "1"));
                Assert.Throws<ArgumentException>(() => automation.GetString("Nothing"));
                Assert.Throws<ArgumentException>(() => automation.SetValue("Generator.WriteMessage", "3F"));
                // A card's own exception reaches the caller as itself, not wrapped by Invoke.
                Assert.Throws<FormatException>(() => automation.SetValue("Generator.Output", "x"));
                // The SetValue that failed to parse left the earlier value 3 in place.
                Assert.Equal(3, output());
            }
        }

        [Fact]
        public void CloseEndsTheProgramAndWritesTheSetupThoughTheUserCannotClose()
        {
            // No using block here, because Close disposes the main form itself; the test waits on
            // the form's thread instead.
            ProgramFixture program = new ProgramFixture();
            Thread thread = program.Run(form =>
            {
                form.Program.CanClose = false;
                // The form's thread is returned so that the test can join it after Close.
                return Thread.CurrentThread;
            });
            VideoAnalyzerInterface automation = new VideoAnalyzerInterface(program.MainForm);
            automation.SetValue("Generator.Output", "4");

            automation.Close();

            // The form's thread must end within 10 seconds of Close.
            Assert.True(thread.Join(10000));
            Assert.True(program.MainForm.IsDisposed);
            Assert.Equal(4, SavedOutput(program.SetupFile));
            DeleteSetup(program.SetupFile);
        }

        /// <summary>
        /// The only -Embedding round trip of the test run: VideoAnalyzerComServer keeps its
        /// interface in a static field, which is reset at the end.
        /// </summary>
        [Fact]
        public void EmbeddingServesTheClassUntilTheClientCloses()
        {
            // The "N" GUID format gives 32 hex digits, which makes each run's file name unique.
            string setupFile = Path.Combine(Path.GetTempPath(), "va-test-" + Guid.NewGuid().ToString("N") + ".xml");
            // A default setup is written first so that the server's Init has a file to load.
            new VideoAnalyzerOptionsData().SaveToFile(setupFile);
            // It is a background thread, so a server that never returns does not keep the test
            // process alive.
            Thread serverThread = new Thread(() => LORREVEX.VideoAnalyzer.Main(new[] { "-Embedding" })) { IsBackground = true };
            serverThread.Start();
            try
            {
                IClassFactory factory = ComNative.CoGetClassObject(new Guid("742e6b6d-7842-425a-428a-4e3abd2a7d42"));
                // This is the interface ID of IUnknown, so CreateInstance returns a bare IUnknown
                // pointer.
                Guid iid = new Guid("00000000-0000-0000-C000-000000000046");
                IntPtr unknown;
                // A zero outer pointer asks for an instance without aggregation.
                Assert.Equal(ComNative.S_OK, factory.CreateInstance(IntPtr.Zero, ref iid, out unknown));
                // A second client is served by this server too.
                Assert.Same(factory, ComNative.CoGetClassObject(new Guid("742e6b6d-7842-425a-428a-4e3abd2a7d42")));
                IVideoAnalyzerComServerInterface server = (IVideoAnalyzerComServerInterface)Marshal.GetObjectForIUnknown(unknown);
                // GetObjectForIUnknown holds its own reference, so the raw reference from
                // CreateInstance is released here.
                Marshal.Release(unknown);

                server.Init(false, false, true, false, false, false, setupFile, string.Empty);
                Assert.IsType<VideoAnalyzerInterface>(server.Interface);
                server.Interface.SetValue("Generator.Output", "5");
                server.Close();

                // The message loop quits on WM_QUIT and Main returns.
                Assert.True(serverThread.Join(20000));
                // The Output set through the server's interface was written to the setup file when
                // the server closed.
                Assert.Equal(5, SavedOutput(setupFile));
            }
            finally
            {
                // This runs in finally, so the static field is cleared even when an assertion
                // above fails.
                typeof(VideoAnalyzerInterface).Assembly.GetType("LORREVEX.VIDEOANALYZER.VideoAnalyzerComServer")
                    .GetField("VideoAnalyzerInterface").SetValue(null, null);
                DeleteSetup(setupFile);
            }
        }

        [Fact]
        public void RegisterWritesTheComClassesAndUnregisterRemovesThem()
        {
            // The assembly's CodeBase is a URI; LocalPath turns it into the file path that
            // LocalServer32 is expected to hold.
            string exe = new Uri(typeof(VideoAnalyzerProgram).Assembly.CodeBase).LocalPath;
            try
            {
                LORREVEX.VideoAnalyzer.Main(new[] { "-r" });

                // The server class is served by the executable, not in process.
                using (RegistryKey key = Registry.ClassesRoot.OpenSubKey(ComServerClassKey + @"\LocalServer32"))
                {
                    Assert.Equal(exe, key.GetValue(string.Empty));
                }
                Assert.Null(Registry.ClassesRoot.OpenSubKey(ComServerClassKey + @"\InprocServer32"));
                using (RegistryKey key = Registry.ClassesRoot.OpenSubKey(@"LORREVEX.VIDEOANALYZER.VideoAnalyzerComServerInterface\CLSID"))
                {
                    // The ProgID's CLSID value is stored as an uppercase GUID in braces.
                    Assert.Equal("{742E6B6D-7842-425A-428A-4E3ABD2A7D42}", key.GetValue(string.Empty));
                }
                // A class without a Guid gets one of its own, served in process from the code base.
                string scriptClassId;
                using (RegistryKey key = Registry.ClassesRoot.OpenSubKey(@"LORREVEX.VIDEOANALYZER.VideoAnalyzerScript\CLSID"))
                {
                    // The generated class ID is kept so that its InprocServer32 entry can be
                    // checked now and its removal checked after -u.
                    scriptClassId = (string)key.GetValue(string.Empty);
                }
                using (RegistryKey key = Registry.ClassesRoot.OpenSubKey(@"CLSID\" + scriptClassId + @"\InprocServer32"))
                {
                    Assert.Equal("mscoree.dll", key.GetValue(string.Empty));
                    Assert.Equal("LORREVEX.VIDEOANALYZER.VideoAnalyzerScript", key.GetValue("Class"));
                    // Unlike LocalServer32, this CodeBase value is a file URI, not a path.
                    Assert.Equal(new Uri(exe).AbsoluteUri, key.GetValue("CodeBase"));
                }
                // Public classes not marked ComVisible are left out.
                Assert.Null(Registry.ClassesRoot.OpenSubKey(@"LORREVEX.VideoAnalyzerProgram"));
                Assert.Null(Registry.ClassesRoot.OpenSubKey(@"LORREVEX.VIDEOANALYZER.ReferenceCountedObject"));

                LORREVEX.VideoAnalyzer.Main(new[] { "-u" });

                Assert.Null(Registry.ClassesRoot.OpenSubKey(ComServerClassKey));
                Assert.Null(Registry.ClassesRoot.OpenSubKey(@"LORREVEX.VIDEOANALYZER.VideoAnalyzerComServerInterface"));
                Assert.Null(Registry.ClassesRoot.OpenSubKey(@"CLSID\" + scriptClassId));
            }
            finally
            {
                // Unregistering again in finally removes the keys when an assertion fails before
                // the -u above.
                LORREVEX.VideoAnalyzer.Main(new[] { "-u" });
            }
        }
    }
}
