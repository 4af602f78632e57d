/*
 * Holds the options pages stacked and filled in one panel, and shows only the page whose tree node
 * is selected. The selected path can be read and restored, so the dialog reopens on the same page.
 * SetBinding walks every page's control tree and ties tagged control properties to the options
 * data, so each edit lands in the data as it is made. OK and Cancel only forward their clicks as
 * this control's events.
 */
using System;
using System.Reflection;
using System.Windows.Forms;

namespace LORREVEX.Framework.Options
{
    /// <summary>
    /// The body of the options dialog: the tree of page titles on the left, the selected page on
    /// the right, OK and Cancel at the bottom.
    /// </summary>
    public class OptionsBaseControl : UserControl
    {
        #region Private members

        private TreeView treeView;
        private TreeNode rootNode;
        private Splitter splitter;
        private Panel pagePanel;
        private Panel buttonPanel;
        private Button okButton;
        private Button cancelButton;

        #endregion

        public OptionsBaseControl()
        {
            InitializeComponent();
        }

        public event EventHandler OkClick;

        public event EventHandler CancelClick;

        public Button OkButton
        {
            get { return okButton; }
        }

        public Button CancelButton
        {
            get { return cancelButton; }
        }

        #region Pages and tree

        /// <summary>
        /// Adds a page and its title to the tree; the first page added is shown.
        /// </summary>
        public void AddOptionsControl(ScrollableControl optionsControl)
        {
            OptionsControl page = optionsControl as OptionsControl;
            // A page that is not an OptionsControl is titled by its Text; the node's Tag carries
            // the page so a selection can find it.
            TreeNode node = new TreeNode(page != null ? page.Title : optionsControl.Text) { Tag = optionsControl };
            optionsControl.Dock = DockStyle.Fill;
            optionsControl.Visible = false;
            pagePanel.Controls.Add(optionsControl);
            AddTreeNode(node);
            // Selecting the first node raises AfterSelect, which makes that page visible; later
            // pages stay hidden until chosen.
            if (treeView.SelectedNode == null)
            {
                treeView.SelectedNode = node;
            }
        }

        public void AddTreeNode(TreeNode treeNode)
        {
            rootNode.Nodes.Add(treeNode);
            rootNode.Expand();
        }

        public Control.ControlCollection GetOptionsControls()
        {
            return pagePanel.Controls;
        }

        public TreeNode GetTree()
        {
            return rootNode;
        }

        public void SetTreeViewPanelWidth(int value)
        {
            treeView.Width = value;
        }

        /// <summary>
        /// The path of the selected page in the tree.
        /// </summary>
        public string GetTreeViewLayout()
        {
            // FullPath joins titles with the tree's separator, for example "Options\Logger"; with
            // nothing selected an empty string is stored.
            return treeView.SelectedNode == null ? string.Empty : treeView.SelectedNode.FullPath;
        }

        public void SetTreeViewLayout(string layout)
        {
            TreeNode node = FindNode(rootNode, layout);
            // A path no longer in the tree leaves the current selection as it is.
            if (node != null)
            {
                treeView.SelectedNode = node;
            }
        }

        private static TreeNode FindNode(TreeNode node, string path)
        {
            if (node.FullPath == path)
            {
                return node;
            }
            // The search is depth first, so with two pages of the same title the earlier one wins.
            foreach (TreeNode child in node.Nodes)
            {
                TreeNode found = FindNode(child, path);
                if (found != null)
                {
                    return found;
                }
            }
            return null;
        }

        private void TreeViewAfterSelect(object sender, TreeViewEventArgs e)
        {
            Control selected = e.Node.Tag as Control;
            // The root node has no page in its Tag, so selecting it keeps the current page shown.
            if (selected == null)
            {
                return;
            }
            foreach (Control page in pagePanel.Controls)
            {
                page.Visible = page == selected;
            }
        }

        #endregion

        #region Binding

        /// <summary>
        /// Binds every control on every page whose Tag reads "Property:Path" (for example
        /// "Value:CommunicationOptions.Address") both ways to that path of the data.
        /// </summary>
        public void SetBinding(OptionsData optionsData)
        {
            foreach (Control page in pagePanel.Controls)
            {
                Bind(page, optionsData);
            }
        }

        private static void Bind(Control control, object data)
        {
            string tag = control.Tag as string;
            int colon = tag == null ? -1 : tag.IndexOf(':');
            // A tag without a colon, or one starting with a colon, binds nothing, but the
            // control's children are still walked.
            if (colon > 0)
            {
                string[] path = tag.Substring(colon + 1).Split('.');
                object target = data;
                // Every segment but the last steps into a nested object such as
                // CommunicationOptions; that object is captured now, so the binding keeps writing
                // to it even if the data later holds a new instance.
                for (int i = 0; i < path.Length - 1; i++)
                {
                    target = target.GetType().GetProperty(path[i]).GetValue(target, null);
                }
                PropertyInfo dataProperty = target.GetType().GetProperty(path[path.Length - 1]);
                PropertyInfo controlProperty = control.GetType().GetProperty(tag.Substring(0, colon));
                // The control gets its value before the handler is attached, so this first set
                // does not write back; the event name is the property name plus Changed, for
                // example SelectedIndexChanged.
                controlProperty.SetValue(control, ConvertTo(dataProperty.GetValue(target, null), controlProperty.PropertyType), null);
                EventInfo changed = control.GetType().GetEvent(controlProperty.Name + "Changed");
                changed.AddEventHandler(control, new EventHandler(delegate
                {
                    dataProperty.SetValue(target, ConvertTo(controlProperty.GetValue(control, null), dataProperty.PropertyType), null);
                }));
            }
            foreach (Control child in control.Controls)
            {
                Bind(child, data);
            }
        }

        private static object ConvertTo(object value, Type type)
        {
            if (type.IsEnum)
            {
                // A combo index becomes an enum through its integer value: SelectedIndex 3 gives
                // LogLevel.Error.
                return Enum.ToObject(type, Convert.ToInt32(value));
            }
            // Going from data to control, ChangeType turns LogLevel.Info into 2 for SelectedIndex.
            return Convert.ChangeType(value, type);
        }

        #endregion

        #region Designer code

        /// <summary>
        /// Controls dock in reverse order of adding, so the button panel takes the bottom first,
        /// the tree the left, the splitter sits beside it, and the page panel fills the rest; both
        /// buttons end 12 pixels from the right edge.
        /// </summary>
        private void InitializeComponent()
        {
            treeView = new TreeView();
            splitter = new Splitter();
            pagePanel = new Panel();
            buttonPanel = new Panel();
            okButton = new Button();
            cancelButton = new Button();
            SuspendLayout();
            // 
            // treeView
            // 
            rootNode = new TreeNode("Options");
            treeView.Nodes.Add(rootNode);
            treeView.Dock = DockStyle.Left;
            treeView.HideSelection = false;
            treeView.Name = "treeView";
            treeView.Width = 160;
            treeView.AfterSelect += TreeViewAfterSelect;
            // 
            // splitter
            // 
            splitter.Dock = DockStyle.Left;
            splitter.Width = 3;
            // 
            // pagePanel
            // 
            pagePanel.Dock = DockStyle.Fill;
            pagePanel.Name = "pagePanel";
            pagePanel.Padding = new Padding(6);
            // 
            // buttonPanel
            // 
            buttonPanel.Dock = DockStyle.Bottom;
            buttonPanel.Size = new System.Drawing.Size(624, 40);
            buttonPanel.Controls.Add(okButton);
            buttonPanel.Controls.Add(cancelButton);
            // 
            // okButton
            // 
            okButton.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            okButton.Location = new System.Drawing.Point(456, 8);
            okButton.Name = "okButton";
            okButton.Size = new System.Drawing.Size(75, 23);
            okButton.Text = "OK";
            okButton.Click += delegate { if (OkClick != null) OkClick(this, EventArgs.Empty); };
            // 
            // cancelButton
            // 
            cancelButton.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            cancelButton.Location = new System.Drawing.Point(537, 8);
            cancelButton.Name = "cancelButton";
            cancelButton.Size = new System.Drawing.Size(75, 23);
            cancelButton.Text = "Cancel";
            cancelButton.Click += delegate { if (CancelClick != null) CancelClick(this, EventArgs.Empty); };
            // 
            // OptionsBaseControl
            // 
            Controls.Add(pagePanel);
            Controls.Add(splitter);
            Controls.Add(treeView);
            Controls.Add(buttonPanel);
            Name = "OptionsBaseControl";
            Size = new System.Drawing.Size(624, 442);
            ResumeLayout(false);
        }

        #endregion
    }
}
