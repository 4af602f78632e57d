using System;
using System.Collections.Generic;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using LORREVEX.Framework.Forms;

namespace LORREVEX.Framework
{
    /// <summary>
    /// What a program is made of (its types, help and presets) and how it starts: the main window
    /// on this thread or on a thread of its own.
    /// </summary>
    public class Program
    {
        private readonly List<KeyValuePair<string, string>> presets = new List<KeyValuePair<string, string>>();

        /// <summary>
        /// A single argument naming an existing file is the setup to start with; args may be null
        /// when the program is started by automation.
        /// </summary>
        public Program(string[] args)
        {
            StatusLightSupport = true;
            CanClose = true;
            ShowInTaskBar = true;
            HardwareActive = true;
            if (args != null && args.Length == 1 && File.Exists(args[0]))
            {
                StartUpSetup = args[0];
            }
        }

        #region Types and resources

        public Type InterfaceType { get; set; }
        public Type ScriptType { get; set; }
        public Type OptionsDialogType { get; set; }
        public Type OptionsType { get; set; }
        public Type MainFormType { get; set; }
        public byte[] Help { get; set; }

        #endregion

        #region Features

        public bool StatusLightSupport { get; set; }
        public bool RemotingSupport { get; set; }
        public bool VisuSupport { get; set; }
        public bool ReportDataSupport { get; set; }
        public bool UserSettingsSupport { get; set; }
        public bool LogicDesignerSupport { get; set; }
        public bool ToolsSupport { get; set; }

        #endregion

        #region Start flags

        public bool CanClose { get; set; }
        public bool HideOnExit { get; set; }
        public bool ShowInTaskBar { get; set; }
        public bool ToolWindow { get; set; }
        public bool HideOnStartup { get; set; }
        public bool ShowSplashScreen { get; set; }
        public bool TopMost { get; set; }
        public bool KeepWindowPositions { get; set; }
        public bool TestManagerPresent { get; set; }
        public bool HardwareActive { get; set; }
        public string StartUpSetup { get; set; }
        public string Instance { get; set; }
        public string HostSystem { get; set; }

        #endregion

        #region Presets

        /// <summary>
        /// File > Presets, in the order added; a null setup is a separator.
        /// </summary>
        public IList<KeyValuePair<string, string>> PresetList
        {
            get { return presets; }
        }

        public void AddPreset(string name, string setup)
        {
            presets.Add(new KeyValuePair<string, string>(name, setup));
        }

        public void AddPresetSpace()
        {
            presets.Add(new KeyValuePair<string, string>(string.Empty, null));
        }

        #endregion

        #region Main loops

        public void MainLoop()
        {
            Application.Run(CreateMainForm());
        }

        /// <summary>
        /// Runs the main window on a new STA thread and returns it once its handle exists.
        /// </summary>
        public MainForm ThreadedMainLoop()
        {
            MainForm mainForm = null;
            Exception error = null;
            using (ManualResetEvent created = new ManualResetEvent(false))
            {
                Thread thread = new Thread(() =>
                {
                    try
                    {
                        mainForm = CreateMainForm();
                        mainForm.Load += delegate { created.Set(); };
                    }
                    catch (Exception ex)
                    {
                        error = ex;
                        created.Set();
                        return;
                    }
                    Application.Run(mainForm);
                });
                thread.SetApartmentState(ApartmentState.STA);
                thread.IsBackground = true;
                thread.Start();
                created.WaitOne();
                // Under Mono, Load runs while the handle is still being made, before the window
                // knows its thread: wait until calls from here are marshalled to that thread.
                SpinWait.SpinUntil(() => error != null || mainForm.InvokeRequired || !thread.IsAlive);
            }
            if (error != null)
            {
                throw error;
            }
            return mainForm;
        }

        private MainForm CreateMainForm()
        {
            return (MainForm)Activator.CreateInstance(MainFormType, this);
        }

        #endregion
    }
}
