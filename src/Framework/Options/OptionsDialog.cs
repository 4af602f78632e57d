/*
 * Hosts the options dialog, a form filled by an OptionsBaseControl that shows one page per options
 * control. The setup constructor adds the fixed pages, then one page for each feature flag set on
 * the main form's Program. A caller then runs SetupOptionsDialog, directly or through
 * ShowOptionsDialog. That step parses Setup into OptionsData, adds a page per configured tool,
 * calls the InitializeDialog hook, binds the data and restores the saved layout. OK and Cancel
 * both write the tree layout, size and location back into OptionsData, but only OK calls OnCommit
 * and serializes OptionsData into Setup.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using LORREVEX.Framework.Forms;

namespace LORREVEX.Framework.Options
{
    public partial class OptionsDialog : LORREVEXForm
    {
        /// <summary>
        /// The general, logger, script and report pages are created for every instance, but the
        /// report page is only added when report data is supported.
        /// </summary>
        private readonly GerneralOptionsControl gerneralOptionsControl = new GerneralOptionsControl();
        private readonly LoggerOptionsControl loggerOptionsControl = new LoggerOptionsControl();
        private readonly ScriptOptionsControl scriptOptionsControl = new ScriptOptionsControl();
        private readonly ReportOptionsControl reportOptionsControl = new ReportOptionsControl();
        /// <summary>
        /// These pages stay null unless the matching feature flag is set in the setup constructor;
        /// userSettingsControl is tested for null before each use.
        /// </summary>
        private readonly RemotingOptionsControl remotingOptionsControl;
        private readonly VisualizationOptionsControl visualizationOptionsControl;
        private readonly StatusLightOptionsControl statusLightOptionsControl;
        private readonly UserSettingsOptionsControl userSettingsControl;
        private readonly LayoutConstructorOptionsControl layoutConstructorOptionsControl;
        private readonly ToolOptionsControlBase toolOptionsControlBase;
        /// <summary>
        /// Serialized options text: LoadData parses it, and an OK click replaces it with the saved
        /// OptionsData, so callers read Setup after the dialog closes.
        /// </summary>
        private string setup = string.Empty;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private IContainer components = null;
        /// <summary>
        /// Assigned only by the setup constructor; SetupOptionsDialog reads its Program flags to
        /// decide whether tool pages are added.
        /// </summary>
        protected readonly MainForm MainForm;

        public OptionsDialog()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();

            // Mapping the base control's buttons makes Enter and Escape act as OK and Cancel.
            CancelButton = optionsBaseControl.CancelButton;
            AcceptButton = optionsBaseControl.OkButton;
        }

        /// <summary>
        /// Builds the remoting page before InitializeComponent. Its name is "LORREVEX." plus the
        /// assembly title, with "." and the instance appended when an instance is set. For example,
        /// title "Monitor" with instance "2" gives "LORREVEX.Monitor.2".
        /// </summary>
        public OptionsDialog(MainForm mainForm, string setup)
        {
            if (mainForm.Program.RemotingSupport)
                remotingOptionsControl =
                    new RemotingOptionsControl(string.Format("LORREVEX.{0}",
                                                             string.IsNullOrEmpty(mainForm.Program.Instance)
                                                                 ? mainForm.AssemblyTitle
                                                                 : mainForm.AssemblyTitle + "." +
                                                                   mainForm.Program.Instance));

            this.setup = setup;
            MainForm = mainForm;

            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();

            CancelButton = optionsBaseControl.CancelButton;
            AcceptButton = optionsBaseControl.OkButton;

            //
            // Add option controls 
            //			
            optionsBaseControl.AddOptionsControl(gerneralOptionsControl);
            optionsBaseControl.AddOptionsControl(loggerOptionsControl);
            optionsBaseControl.AddOptionsControl(scriptOptionsControl);

            // After general, logger and script, pages follow in this order, each only when its
            // flag is set: visualization, status light, report, remoting, user settings, layout
            // constructor, tools.
            if (mainForm.Program.VisuSupport)
            {
                visualizationOptionsControl = new VisualizationOptionsControl();
                optionsBaseControl.AddOptionsControl(visualizationOptionsControl);
            }

            if (mainForm.Program.StatusLightSupport)
            {
                statusLightOptionsControl = new StatusLightOptionsControl();
                optionsBaseControl.AddOptionsControl(statusLightOptionsControl);
            }


            if (mainForm.Program.ReportDataSupport)
            {
                optionsBaseControl.AddOptionsControl(reportOptionsControl);
            }

            if (mainForm.Program.RemotingSupport)
                optionsBaseControl.AddOptionsControl(remotingOptionsControl);


            if (mainForm.Program.UserSettingsSupport)
            {
                userSettingsControl = new UserSettingsOptionsControl();
                optionsBaseControl.AddOptionsControl(userSettingsControl);
            }

            if (mainForm.Program.LogicDesignerSupport)
            {
                layoutConstructorOptionsControl = new LayoutConstructorOptionsControl();
                optionsBaseControl.AddOptionsControl(layoutConstructorOptionsControl);
            }

            if (mainForm.Program.ToolsSupport)
            {
                toolOptionsControlBase = new ToolOptionsControlBase();
                optionsBaseControl.AddOptionsControl(toolOptionsControlBase);
            }
        }

        /// <summary>
        /// Null until LoadData runs, so SetupOptionsDialog must be called before the click handlers
        /// or SetBinding touch it.
        /// </summary>
        public OptionsData OptionsData { get; protected set; }

        public string Setup
        {
            get
            {
                return setup;
            }
        }

        #region event handler
        /// <summary>
        /// Cancel still records the tree layout, size and location into OptionsData, but leaves
        /// Setup unchanged, so these values live only in the in-memory object.
        /// </summary>
        private void OptionsBaseControlCancelClick(object sender, EventArgs e)
        {
            OptionsData.OptionsDialogLayout.TreeViewLayout = optionsBaseControl.GetTreeViewLayout();
            OptionsData.OptionsDialogLayout.Size = Size;
            OptionsData.OptionsDialogLayout.Location = Location;
            DialogResult = DialogResult.Cancel;
            Close();
        }

        private void OptionsBaseControlOkClick(object sender, EventArgs e)
        {
            OptionsData.OptionsDialogLayout.TreeViewLayout = optionsBaseControl.GetTreeViewLayout();
            OptionsData.OptionsDialogLayout.Size = Size;
            OptionsData.OptionsDialogLayout.Location = Location;

            DialogResult = DialogResult.OK;
            // OnCommit runs after DialogResult is set and before the user settings page commits
            // and OptionsData is serialized, so changes a subclass makes to OptionsData end up in
            // Setup.
            OnCommit();

            //Commit not visible changes in the setting control 
            if (userSettingsControl != null)
                userSettingsControl.GetUserSettingsControl().CommitLastChanges();

            setup = OptionsData.SaveToString();
            Close();
        }
        #endregion

        #region virtual and protected

        protected virtual void OnCommit()
        {
        }

        protected void LoadData(Type optionsType)
        {
            // Parses the current Setup text as the given type and casts the result to OptionsData;
            // the type must derive from OptionsData for the cast to succeed.
            OptionsData = (OptionsData) OptionsBase.LoadFromString(Setup, optionsType);
        }

        protected void SetBinding()
        {
            // Binds the pages to the loaded data; the user settings page additionally gets
            // OptionsData.UserSettings as its SetupList.
            optionsBaseControl.SetBinding(OptionsData);
            if (userSettingsControl != null)
                userSettingsControl.GetUserSettingsControl().SetupList = OptionsData.UserSettings;
        }

        #endregion

        #region public

        /// <summary>
        /// Prepares the dialog from Setup and shows it modally, returning the result of ShowDialog.
        /// </summary>
        public DialogResult ShowOptionsDialog(Type optionsType)
        {
            SetupOptionsDialog(optionsType);
            return ShowDialog();
        }

        public void SetupOptionsDialog(Type optionsType)
        {
            LoadData(optionsType);
            if (MainForm.Program.ToolsSupport)
            {              
                // Adds one ToolOptionsControl per configured tool, with InstanceNumber set to its
                // index and Title set to its ToolName; for example, two tools give pages numbered
                // 0 and 1, placed after the pages added in the constructor.
                for (int i = 0; i < OptionsData.ToolsOptions.Count; i++)
                    optionsBaseControl.AddOptionsControl(new LORREVEX.Options.ToolOptionsControl(OptionsData.ToolsOptions.ToolOptions[i]) { InstanceNumber = i, Title = OptionsData.ToolsOptions.ToolOptions[i].ToolName });
            }

            // InitializeDialog is a subclass hook that runs after the data and tool pages exist,
            // and before SetBinding and the layout restore.
            InitializeDialog();
            SetBinding();
            optionsBaseControl.SetTreeViewLayout(OptionsData.OptionsDialogLayout.TreeViewLayout);
            // An empty saved size or location means none was stored, so the designer size and the
            // centered start position are kept.
            if (!OptionsData.OptionsDialogLayout.Size.IsEmpty) Size = OptionsData.OptionsDialogLayout.Size;
            if (!OptionsData.OptionsDialogLayout.Location.IsEmpty)
            {
                // Manual start position is needed because otherwise the designer's CenterParent
                // setting would override the restored Location when the dialog is shown.
                StartPosition = FormStartPosition.Manual;
                Location = OptionsData.OptionsDialogLayout.Location;
            }
            AdjustBounds(this);
        }

        /// <summary>
        /// Pulls the form back onto the virtual screen that spans all monitors. If its top-left
        /// corner lies right of or below that area, or left of or above it, the location becomes
        /// (50, 50). For a virtual screen at (0, 0) sized 1920x1080, a location of (2500, 100)
        /// moves to (50, 50). A width or height larger than the screen is clamped to the screen's.
        /// </summary>
        private static void AdjustBounds(Form form)
        {
            Rectangle rectangle = SystemInformation.VirtualScreen;
            if (form.Location.X > rectangle.X + rectangle.Width || form.Location.Y > rectangle.Y + rectangle.Height)
                form.Location = new Point(50, 50);
            if (form.Location.X < rectangle.X || form.Location.Y < rectangle.Y)
                form.Location = new Point(50, 50);
            if (form.Size.Width > rectangle.Width)
                form.Size = new Size(rectangle.Width, form.Size.Height);
            if (form.Size.Height > rectangle.Height)
                form.Size = new Size(form.Size.Width, rectangle.Height);
        }

        public virtual void InitializeDialog()
        {
        }

        /// <summary>
        /// Hides the page before adding it; pages added directly in the constructor do not get this
        /// step.
        /// </summary>
        protected void AddOptionsControl(ScrollableControl optionsControl)
        {
            optionsControl.Visible = false;
            optionsBaseControl.AddOptionsControl(optionsControl);
        }

        public void AddTreeNode(TreeNode treeNode)
        {
            optionsBaseControl.AddTreeNode(treeNode);
        }

        /// <summary>
        /// Returns the base control's collection of option pages, not the base control itself.
        /// </summary>
        public Control.ControlCollection GetOptionBaseControl()
        {
            return optionsBaseControl.GetOptionsControls();
        }

        public TreeNode GetTree()
        {
            return optionsBaseControl.GetTree();
        }

        public void SetTreeViewPanelWidth(int value)
        {
            optionsBaseControl.SetTreeViewPanelWidth(value);
        }
        #endregion
    }
}
