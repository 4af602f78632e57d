/*
 * The program's main window: the constructor picks the setup file, loads the options from it or
 * makes defaults, puts the logger beside it and builds the Presets menu from the program's list.
 * When the window loads, the subclass's InitializeForms creates the cards and registers each
 * through AddDockForm, which places it to the right of the window and of the cards before it.
 * ApplySetup, reached from a preset or the options dialog, deinitializes and closes the cards,
 * loads the new options and creates the cards again. On a close that goes through, the cards are
 * deinitialized, the options are saved and only then are the cards closed.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using LORREVEX.Framework.Options;

namespace LORREVEX.Framework.Forms
{
    /// <summary>
    /// The program's main window: its menu over the trace. The cards float beside it as windows
    /// of their own; the setup is read at start and written when the window closes.
    /// </summary>
    public class MainForm : LORREVEXForm
    {
        #region Private members

        /// <summary>
        /// The cards in the order they were added; AddDockForm places each new one from their right
        /// edges, and CloseCards empties the list.
        /// </summary>
        private readonly List<Card> cards = new List<Card>();
        private MenuStrip mainMenuStrip;
        private ToolStripMenuItem fileToolStripMenuItem;
        private ToolStripMenuItem optionsToolStripMenuItem;
        private ToolStripMenuItem presetsToolStripMenuItem;
        private ToolStripMenuItem exitToolStripMenuItem;
        private ToolStripMenuItem helpToolStripMenuItem;
        private ToolStripMenuItem helpItemToolStripMenuItem;

        #endregion

        #region Constructor

        /// <summary>
        /// Without a program, Program stays null: OnLoad creates no cards and OnFormClosing neither
        /// hides the window nor saves.
        /// </summary>
        public MainForm()
        {
            InitializeComponent();
        }

        public MainForm(Program program)
        {
            Program = program;
            // This must come first: it creates the Trace that the logger takes below and the
            // Presets item that the preset loop fills.
            InitializeComponent();

            AssemblyTitle = ((AssemblyTitleAttribute)Attribute.GetCustomAttribute(
                GetType().Assembly, typeof(AssemblyTitleAttribute))).Title;
            // Example: title "Gen" with instance "2" gives %AppData%\LORREVEX\Gen.2.xml; with no
            // instance it gives Gen.xml.
            SetupFileName = !string.IsNullOrEmpty(program.StartUpSetup)
                ? program.StartUpSetup
                : Path.Combine(
                    Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "LORREVEX"),
                    AssemblyTitle + (string.IsNullOrEmpty(program.Instance) ? string.Empty : "." + program.Instance) + ".xml");
            // GetFullPath lets a bare start-up name such as "a.xml" still yield a folder, since
            // GetDirectoryName of the bare name would be empty.
            Directory.CreateDirectory(Path.GetDirectoryName(Path.GetFullPath(SetupFileName)));

            // A missing file gives the default options of the program's OptionsType.
            Options = File.Exists(SetupFileName)
                ? (OptionsData)OptionsBase.LoadFromFile(SetupFileName, program.OptionsType)
                : (OptionsData)Activator.CreateInstance(program.OptionsType);
            Text = AssemblyTitle;
            // The log goes beside the setup file: Gen.2.xml gives Gen.2.log.
            Logger = new Logger.Logger(Path.ChangeExtension(SetupFileName, ".log")) { Trace = Trace };
            ApplyLoggerOptions();

            foreach (KeyValuePair<string, string> preset in program.PresetList)
            {
                // A preset with a null setup becomes a separator; each other preset becomes an
                // item that applies its own setup text.
                if (preset.Value == null)
                {
                    presetsToolStripMenuItem.DropDownItems.Add(new ToolStripSeparator());
                }
                else
                {
                    string setup = preset.Value;
                    presetsToolStripMenuItem.DropDownItems.Add(preset.Key, null, delegate { ApplySetup(setup); });
                }
            }
            // A list that holds only separators still enables the menu.
            presetsToolStripMenuItem.Enabled = program.PresetList.Count > 0;

            ShowInTaskbar = program.ShowInTaskBar;
            TopMost = program.TopMost;
            if (program.ToolWindow)
            {
                FormBorderStyle = FormBorderStyle.SizableToolWindow;
            }
        }

        #endregion

        #region Public properties

        public Program Program { get; private set; }

        public OptionsData Options { get; private set; }

        public Logger.Logger Logger { get; private set; }

        public Trace Trace { get; private set; }

        public string AssemblyTitle { get; private set; }

        /// <summary>
        /// The setup file: the start-up setup, else one per program and instance in the user's
        /// application data.
        /// </summary>
        private string SetupFileName { get; set; }

        #endregion

        #region Cards and menus

        /// <summary>
        /// Creates the cards of the current setup; runs when the window loads and again after the
        /// setup changes.
        /// </summary>
        protected virtual void InitializeForms()
        {
        }

        /// <summary>
        /// Moves the items of a subclass's menu strip into the main menu, before Help, and hides
        /// that strip.
        /// </summary>
        protected void MergeMainMenus(MenuStrip menuStrip)
        {
            // Each Insert moves Items[0] out of the subclass's strip, so the loop ends once that
            // strip is empty; the items keep their order and all land before Help.
            while (menuStrip.Items.Count > 0)
            {
                mainMenuStrip.Items.Insert(mainMenuStrip.Items.IndexOf(helpToolStripMenuItem), menuStrip.Items[0]);
            }
            menuStrip.Visible = false;
        }

        /// <summary>
        /// Shows the card as a window owned by the main window, beside it. The menu item is
        /// checked while the card is visible and toggles it; a card closed by the user is hidden.
        /// </summary>
        protected void AddDockForm(Card card, ToolStripMenuItem menuItem)
        {
            // Example: main window Right 290, cards with Right 500 and 420, gives the new card x
            // 500 at the window's Top.
            int left = Right;
            foreach (Card other in cards)
            {
                left = Math.Max(left, other.Right);
            }
            cards.Add(card);
            card.StartPosition = FormStartPosition.Manual;
            card.Location = new Point(left, Top);
            card.ShowInTaskbar = false;
            card.FormClosing += CardFormClosing;
            // This keeps the check mark in step with every show and hide, including the hide made
            // by CardFormClosing.
            card.VisibleChanged += delegate { menuItem.Checked = card.Visible; };
            // The item serves the card of the current setup and is enabled for it; it is subscribed once.
            menuItem.Tag = card;
            menuItem.Enabled = true;
            // Removing before adding keeps a single subscription when the same item is reused for
            // a card of a new setup.
            menuItem.Click -= DockMenuItemClick;
            menuItem.Click += DockMenuItemClick;
            card.Show(this);
            menuItem.Checked = card.Visible;
        }

        private static void DockMenuItemClick(object sender, EventArgs e)
        {
            // The card comes from Tag, so the click always toggles the card of the current setup.
            Card card = (Card)((ToolStripMenuItem)sender).Tag;
            card.Visible = !card.Visible;
        }

        private static void CardFormClosing(object sender, FormClosingEventArgs e)
        {
            // Only a user's close becomes a hide; a close for another reason, such as Windows
            // shutting down, goes through.
            if (e.CloseReason == CloseReason.UserClosing)
            {
                e.Cancel = true;
                ((Card)sender).Hide();
            }
        }

        /// <summary>
        /// The cards of the current setup.
        /// </summary>
        public IList<Card> Cards
        {
            // The list is read-only to callers; Interface looks up cards by Name here.
            get { return cards.AsReadOnly(); }
        }

        /// <summary>
        /// Lets every card release what it holds; a failure is logged.
        /// </summary>
        private void DeinitializeCards()
        {
            foreach (Card card in cards)
            {
                try
                {
                    card.Deinitialize();
                }
                catch (Exception ex)
                {
                    // A card that throws doesn't stop the other cards from being deinitialized.
                    Logger.Log(GetType().ToString(), LogLevel.Error, ex);
                }
            }
        }

        private void CloseCards()
        {
            foreach (Card card in cards)
            {
                // Form.Close reports UserClosing, so without unsubscribing, CardFormClosing would
                // cancel this close and only hide the card.
                card.FormClosing -= CardFormClosing;
                card.Close();
                card.Dispose();
            }
            cards.Clear();
        }

        #endregion

        #region Setup

        /// <summary>
        /// Makes the setup text the program's options: the cards are closed and made again.
        /// </summary>
        public void ApplySetup(string setup)
        {
            // The old cards are released and closed before the new options are loaded, and the
            // cards are then created from the new options.
            DeinitializeCards();
            CloseCards();
            Options = (OptionsData)OptionsBase.LoadFromString(setup, Program.OptionsType);
            ApplyLoggerOptions();
            InitializeForms();
        }

        private void ApplyLoggerOptions()
        {
            // This runs after every change of options so that the logger follows the new levels.
            Logger.TraceLevel = Options.TraceLevel;
            Logger.LogLevel = Options.LogLevel;
        }

        #endregion

        #region Event handlers

        protected override void OnLoad(EventArgs e)
        {
            if (Program != null)
            {
                InitializeForms();
                if (Program.HideOnStartup)
                {
                    // Queued so that the hide runs after the show that raised Load has finished,
                    // leaving the window hidden.
                    BeginInvoke(new MethodInvoker(Hide));
                }
            }
            base.OnLoad(e);
        }

        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            // A program that can't close only hides on a user's close; Interface.Close sets
            // CanClose first so that its close goes through.
            if (Program != null && !Program.CanClose && e.CloseReason == CloseReason.UserClosing)
            {
                e.Cancel = true;
                Hide();
            }
            base.OnFormClosing(e);
            // This is checked after the base call, so any FormClosing handler that cancels also
            // keeps the setup from being saved and the cards from being closed.
            if (!e.Cancel && Program != null)
            {
                // The setup is written before the cards are closed, while they still hold it.
                DeinitializeCards();
                Options.SaveToFile(SetupFileName);
                CloseCards();
            }
        }

        private void OptionsToolStripMenuItemClick(object sender, EventArgs e)
        {
            try
            {
                // The dialog type comes from the program and is given this window and the current
                // setup text; on OK its edited Setup is applied, and any failure is logged, not
                // thrown.
                using (OptionsDialog dialog = (OptionsDialog)Activator.CreateInstance(Program.OptionsDialogType, this, Options.SaveToString()))
                {
                    if (dialog.ShowOptionsDialog(Program.OptionsType) == DialogResult.OK)
                    {
                        ApplySetup(dialog.Setup);
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.Log(GetType().ToString(), LogLevel.Error, ex);
            }
        }

        private void HelpItemToolStripMenuItemClick(object sender, EventArgs e)
        {
            using (Form helpForm = new Form
            {
                Text = AssemblyTitle + " Help",
                Size = new Size(560, 460),
                StartPosition = FormStartPosition.Manual,
                Location = new Point(Left + 20, Top + 40),
                ShowInTaskbar = false
            })
            {
                // CRLF is first folded to LF, so the help text can use either line ending and each
                // becomes one NewLine without doubling.
                TextBox textBox = new TextBox
                {
                    Multiline = true,
                    ReadOnly = true,
                    ScrollBars = ScrollBars.Both,
                    WordWrap = false,
                    Dock = DockStyle.Fill,
                    Font = new Font(FontFamily.GenericMonospace, 9f),
                    Text = Program.Help == null ? string.Empty : Encoding.UTF8.GetString(Program.Help).Replace("\r\n", "\n").Replace("\n", Environment.NewLine)
                };
                helpForm.Controls.Add(textBox);
                // Clearing the selection on Shown keeps the focused box from showing all its text
                // highlighted.
                helpForm.Shown += delegate { textBox.Select(0, 0); };
                // Escape in the text box closes the help window.
                textBox.KeyDown += (s, args) => { if (args.KeyCode == Keys.Escape) helpForm.Close(); };
                helpForm.ShowDialog(this);
            }
        }

        #endregion

        #region Designer code

        /// <summary>
        /// Trace is added before the menu strip, so the strip takes the top and the trace fills the
        /// rest.
        /// </summary>
        private void InitializeComponent()
        {
            mainMenuStrip = new MenuStrip();
            fileToolStripMenuItem = new ToolStripMenuItem("File");
            optionsToolStripMenuItem = new ToolStripMenuItem("Options...");
            presetsToolStripMenuItem = new ToolStripMenuItem("Presets");
            exitToolStripMenuItem = new ToolStripMenuItem("Exit");
            helpToolStripMenuItem = new ToolStripMenuItem("Help");
            helpItemToolStripMenuItem = new ToolStripMenuItem("Help");
            Trace = new Trace();
            SuspendLayout();

            fileToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[]
            {
                optionsToolStripMenuItem,
                presetsToolStripMenuItem,
                new ToolStripSeparator(),
                exitToolStripMenuItem
            });
            optionsToolStripMenuItem.Click += OptionsToolStripMenuItemClick;
            exitToolStripMenuItem.Click += delegate { Close(); };
            helpToolStripMenuItem.DropDownItems.Add(helpItemToolStripMenuItem);
            helpItemToolStripMenuItem.Click += HelpItemToolStripMenuItemClick;
            mainMenuStrip.Items.AddRange(new ToolStripItem[] { fileToolStripMenuItem, helpToolStripMenuItem });
            mainMenuStrip.Name = "mainMenuStrip";
            mainMenuStrip.Dock = DockStyle.Top;

            Trace.Dock = DockStyle.Fill;
            Trace.Name = "trace";

            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(280, 286);
            Controls.Add(Trace);
            Controls.Add(mainMenuStrip);
            MainMenuStrip = mainMenuStrip;
            StartPosition = FormStartPosition.Manual;
            Location = new Point(10, 10);
            Text = "Main";
            ResumeLayout(false);
            PerformLayout();
        }

        #endregion
    }
}
