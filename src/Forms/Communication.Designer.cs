namespace LORREVEX.Forms
{
    partial class Communication
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.listViewContextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.selectToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem3 = new System.Windows.Forms.ToolStripSeparator();
            this.sendToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem2 = new System.Windows.Forms.ToolStripSeparator();
            this.moveUpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.moveDownToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem4 = new System.Windows.Forms.ToolStripSeparator();
            this.deleteToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem8 = new System.Windows.Forms.ToolStripSeparator();
            this.loadToolStripMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
            this.saveToolStripMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
            this.listView = new LORREVEX.Framework.Controls.LORREVEXListView();
            this.nameHeader = new System.Windows.Forms.ColumnHeader();
            this.contentHeader = new System.Windows.Forms.ColumnHeader();
            this.infoHeader = new System.Windows.Forms.ColumnHeader();
            this.moveDownButton = new LORREVEX.Framework.Controls.LORREVEXButton();
            this.moveUpButton = new LORREVEX.Framework.Controls.LORREVEXButton();
            this.CommentTextBox = new LORREVEX.Framework.Controls.LORREVEXTextBox();
            this.nameTextBox = new LORREVEX.Framework.Controls.LORREVEXTextBox();
            this.MessageTextBox = new LORREVEX.Framework.Controls.LORREVEXTextBox();
            this.addButton = new LORREVEX.Framework.Controls.LORREVEXButton();
            this.deleteButton = new LORREVEX.Framework.Controls.LORREVEXButton();
            this.basePanel = new System.Windows.Forms.Panel();
            this.splitter = new System.Windows.Forms.Splitter();
            this.listViewPanel = new System.Windows.Forms.Panel();
            this.sendPanel = new System.Windows.Forms.Panel();
            this.messageLabel = new System.Windows.Forms.Label();
            this.commentLabel = new System.Windows.Forms.Label();
            this.nameLabel = new System.Windows.Forms.Label();
            this.sendButton = new LORREVEX.Framework.Controls.LORREVEXButton();
            this.traceBox = new LORREVEX.Framework.Controls.TraceBox();
            this.saveFileDialog = new System.Windows.Forms.SaveFileDialog();
            this.openFileDialog = new System.Windows.Forms.OpenFileDialog();
            this.statusTimer = new System.Windows.Forms.Timer(this.components);
            this.infoTextBox = new LORREVEX.Framework.Controls.LORREVEXTextBox();
            this.listViewContextMenuStrip.SuspendLayout();
            this.basePanel.SuspendLayout();
            this.listViewPanel.SuspendLayout();
            this.sendPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // listViewContextMenuStrip
            // 
            this.listViewContextMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.selectToolStripMenuItem,
            this.toolStripMenuItem3,
            this.sendToolStripMenuItem,
            this.toolStripMenuItem2,
            this.moveUpToolStripMenuItem,
            this.moveDownToolStripMenuItem,
            this.toolStripMenuItem4,
            this.deleteToolStripMenuItem,
            this.toolStripMenuItem8,
            this.loadToolStripMenuItem2,
            this.saveToolStripMenuItem2});
            this.listViewContextMenuStrip.Name = "listViewContextMenuStrip";
            this.listViewContextMenuStrip.Size = new System.Drawing.Size(138, 182);
            // 
            // selectToolStripMenuItem
            // 
            this.selectToolStripMenuItem.Enabled = false;
            this.selectToolStripMenuItem.Name = "selectToolStripMenuItem";
            this.selectToolStripMenuItem.Size = new System.Drawing.Size(137, 22);
            this.selectToolStripMenuItem.Text = "Select";
            this.selectToolStripMenuItem.Click += new System.EventHandler(this.SelectToolStripMenuItemClick);
            // 
            // toolStripMenuItem3
            // 
            this.toolStripMenuItem3.Name = "toolStripMenuItem3";
            this.toolStripMenuItem3.Size = new System.Drawing.Size(134, 6);
            // 
            // sendToolStripMenuItem
            // 
            this.sendToolStripMenuItem.Enabled = false;
            this.sendToolStripMenuItem.Name = "sendToolStripMenuItem";
            this.sendToolStripMenuItem.Size = new System.Drawing.Size(137, 22);
            this.sendToolStripMenuItem.Text = "Send";
            this.sendToolStripMenuItem.Click += new System.EventHandler(this.SendToolStripMenuItemClick);
            // 
            // toolStripMenuItem2
            // 
            this.toolStripMenuItem2.Name = "toolStripMenuItem2";
            this.toolStripMenuItem2.Size = new System.Drawing.Size(134, 6);
            // 
            // moveUpToolStripMenuItem
            // 
            this.moveUpToolStripMenuItem.Enabled = false;
            this.moveUpToolStripMenuItem.Name = "moveUpToolStripMenuItem";
            this.moveUpToolStripMenuItem.Size = new System.Drawing.Size(137, 22);
            this.moveUpToolStripMenuItem.Text = "Move up";
            this.moveUpToolStripMenuItem.Click += new System.EventHandler(this.MoveUpToolStripMenuItemClick);
            // 
            // moveDownToolStripMenuItem
            // 
            this.moveDownToolStripMenuItem.Enabled = false;
            this.moveDownToolStripMenuItem.Name = "moveDownToolStripMenuItem";
            this.moveDownToolStripMenuItem.Size = new System.Drawing.Size(137, 22);
            this.moveDownToolStripMenuItem.Text = "Move down";
            this.moveDownToolStripMenuItem.Click += new System.EventHandler(this.MoveDownToolStripMenuItemClick);
            // 
            // toolStripMenuItem4
            // 
            this.toolStripMenuItem4.Name = "toolStripMenuItem4";
            this.toolStripMenuItem4.Size = new System.Drawing.Size(134, 6);
            // 
            // deleteToolStripMenuItem
            // 
            this.deleteToolStripMenuItem.Enabled = false;
            this.deleteToolStripMenuItem.Name = "deleteToolStripMenuItem";
            this.deleteToolStripMenuItem.Size = new System.Drawing.Size(137, 22);
            this.deleteToolStripMenuItem.Text = "Delete";
            this.deleteToolStripMenuItem.Click += new System.EventHandler(this.DeleteToolStripMenuItemClick);
            // 
            // toolStripMenuItem8
            // 
            this.toolStripMenuItem8.Name = "toolStripMenuItem8";
            this.toolStripMenuItem8.Size = new System.Drawing.Size(134, 6);
            // 
            // loadToolStripMenuItem2
            // 
            this.loadToolStripMenuItem2.Name = "loadToolStripMenuItem2";
            this.loadToolStripMenuItem2.Size = new System.Drawing.Size(137, 22);
            this.loadToolStripMenuItem2.Text = "Load";
            this.loadToolStripMenuItem2.Click += new System.EventHandler(this.LoadToolStripMenuItem2Click);
            // 
            // saveToolStripMenuItem2
            // 
            this.saveToolStripMenuItem2.Name = "saveToolStripMenuItem2";
            this.saveToolStripMenuItem2.Size = new System.Drawing.Size(137, 22);
            this.saveToolStripMenuItem2.Text = "Save";
            this.saveToolStripMenuItem2.Click += new System.EventHandler(this.SaveToolStripMenuItem2Click);
            // 
            // listView
            // 
            this.listView.AllowedTestMode = LORREVEX.Framework.Options.TestMode.None;
            this.listView.AllowedUserLevel = LORREVEX.Framework.Options.UserLevel.Operator;
            this.listView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.nameHeader,
            this.contentHeader,
            this.infoHeader});
            this.listView.ContextMenuStrip = this.listViewContextMenuStrip;
            this.listView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listView.FullRowSelect = true;
            this.listView.GridLines = true;
            this.listView.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.listView.HideSelection = false;
            this.listView.Location = new System.Drawing.Point(0, 0);
            this.listView.MultiSelect = false;
            this.listView.Name = "listView";
            this.listView.Size = new System.Drawing.Size(500, 449);
            this.listView.TabIndex = 0;
            this.listView.TestMode = LORREVEX.Framework.Options.TestMode.None;
            this.listView.UseCompatibleStateImageBehavior = false;
            this.listView.UserLevel = LORREVEX.Framework.Options.UserLevel.Operator;
            this.listView.View = System.Windows.Forms.View.Details;
            this.listView.ColumnWidthChanged += new System.Windows.Forms.ColumnWidthChangedEventHandler(this.ListViewColumnWidthChanged);
            this.listView.SelectedIndexChanged += new System.EventHandler(this.ListViewSelectedIndexChanged);
            this.listView.DoubleClick += new System.EventHandler(this.ListViewDoubleClick);
            this.listView.KeyDown += new System.Windows.Forms.KeyEventHandler(this.ListViewKeyDown);
            // 
            // nameHeader
            // 
            this.nameHeader.Text = "Name";
            this.nameHeader.Width = 80;
            // 
            // contentHeader
            // 
            this.contentHeader.Text = "Data";
            this.contentHeader.Width = 200;
            // 
            // infoHeader
            // 
            this.infoHeader.Text = "Comment";
            this.infoHeader.Width = 200;
            // 
            // moveDownButton
            // 
            this.moveDownButton.AllowedTestMode = LORREVEX.Framework.Options.TestMode.None;
            this.moveDownButton.AllowedUserLevel = LORREVEX.Framework.Options.UserLevel.Operator;
            this.moveDownButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.moveDownButton.Enabled = false;
            this.moveDownButton.Location = new System.Drawing.Point(449, 32);
            this.moveDownButton.Name = "moveDownButton";
            this.moveDownButton.Size = new System.Drawing.Size(45, 23);
            this.moveDownButton.TabIndex = 7;
            this.moveDownButton.TestMode = LORREVEX.Framework.Options.TestMode.None;
            this.moveDownButton.Text = "Down";
            this.moveDownButton.UserLevel = LORREVEX.Framework.Options.UserLevel.Operator;
            this.moveDownButton.UseVisualStyleBackColor = true;
            this.moveDownButton.Click += new System.EventHandler(this.MoveDownButtonClick);
            // 
            // moveUpButton
            // 
            this.moveUpButton.AllowedTestMode = LORREVEX.Framework.Options.TestMode.None;
            this.moveUpButton.AllowedUserLevel = LORREVEX.Framework.Options.UserLevel.Operator;
            this.moveUpButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.moveUpButton.Enabled = false;
            this.moveUpButton.Location = new System.Drawing.Point(449, 6);
            this.moveUpButton.Name = "moveUpButton";
            this.moveUpButton.Size = new System.Drawing.Size(45, 23);
            this.moveUpButton.TabIndex = 6;
            this.moveUpButton.TestMode = LORREVEX.Framework.Options.TestMode.None;
            this.moveUpButton.Text = "Up";
            this.moveUpButton.UserLevel = LORREVEX.Framework.Options.UserLevel.Operator;
            this.moveUpButton.UseVisualStyleBackColor = true;
            this.moveUpButton.Click += new System.EventHandler(this.MoveUpButtonClick);
            // 
            // CommentTextBox
            // 
            this.CommentTextBox.AllowedTestMode = LORREVEX.Framework.Options.TestMode.None;
            this.CommentTextBox.AllowedUserLevel = LORREVEX.Framework.Options.UserLevel.Operator;
            this.CommentTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.CommentTextBox.Location = new System.Drawing.Point(263, 8);
            this.CommentTextBox.Name = "CommentTextBox";
            this.CommentTextBox.Size = new System.Drawing.Size(65, 20);
            this.CommentTextBox.TabIndex = 1;
            this.CommentTextBox.TestMode = LORREVEX.Framework.Options.TestMode.None;
            this.CommentTextBox.UserLevel = LORREVEX.Framework.Options.UserLevel.Operator;
            this.CommentTextBox.TextChanged += new System.EventHandler(this.CommentTextBoxTextChanged);
            // 
            // nameTextBox
            // 
            this.nameTextBox.AllowedTestMode = LORREVEX.Framework.Options.TestMode.None;
            this.nameTextBox.AllowedUserLevel = LORREVEX.Framework.Options.UserLevel.Operator;
            this.nameTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.nameTextBox.Location = new System.Drawing.Point(71, 8);
            this.nameTextBox.Name = "nameTextBox";
            this.nameTextBox.Size = new System.Drawing.Size(126, 20);
            this.nameTextBox.TabIndex = 0;
            this.nameTextBox.TestMode = LORREVEX.Framework.Options.TestMode.None;
            this.nameTextBox.UserLevel = LORREVEX.Framework.Options.UserLevel.Operator;
            this.nameTextBox.TextChanged += new System.EventHandler(this.NameTextBoxTextChanged);
            // 
            // MessageTextBox
            // 
            this.MessageTextBox.AllowedTestMode = LORREVEX.Framework.Options.TestMode.None;
            this.MessageTextBox.AllowedUserLevel = LORREVEX.Framework.Options.UserLevel.Operator;
            this.MessageTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.MessageTextBox.Location = new System.Drawing.Point(71, 34);
            this.MessageTextBox.Name = "MessageTextBox";
            this.MessageTextBox.Size = new System.Drawing.Size(257, 20);
            this.MessageTextBox.TabIndex = 2;
            this.MessageTextBox.TestMode = LORREVEX.Framework.Options.TestMode.None;
            this.MessageTextBox.UserLevel = LORREVEX.Framework.Options.UserLevel.Operator;
            this.MessageTextBox.TextChanged += new System.EventHandler(this.MessageTextBoxTextChanged);
            // 
            // addButton
            // 
            this.addButton.AllowedTestMode = LORREVEX.Framework.Options.TestMode.None;
            this.addButton.AllowedUserLevel = LORREVEX.Framework.Options.UserLevel.Operator;
            this.addButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.addButton.Enabled = false;
            this.addButton.Location = new System.Drawing.Point(381, 6);
            this.addButton.Name = "addButton";
            this.addButton.Size = new System.Drawing.Size(62, 23);
            this.addButton.TabIndex = 3;
            this.addButton.TestMode = LORREVEX.Framework.Options.TestMode.None;
            this.addButton.Text = "Add";
            this.addButton.UserLevel = LORREVEX.Framework.Options.UserLevel.Operator;
            this.addButton.UseVisualStyleBackColor = true;
            this.addButton.Click += new System.EventHandler(this.AddButtonClick);
            // 
            // deleteButton
            // 
            this.deleteButton.AllowedTestMode = LORREVEX.Framework.Options.TestMode.None;
            this.deleteButton.AllowedUserLevel = LORREVEX.Framework.Options.UserLevel.Operator;
            this.deleteButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.deleteButton.Enabled = false;
            this.deleteButton.Location = new System.Drawing.Point(381, 32);
            this.deleteButton.Name = "deleteButton";
            this.deleteButton.Size = new System.Drawing.Size(62, 23);
            this.deleteButton.TabIndex = 4;
            this.deleteButton.TestMode = LORREVEX.Framework.Options.TestMode.None;
            this.deleteButton.Text = "Del";
            this.deleteButton.UserLevel = LORREVEX.Framework.Options.UserLevel.Operator;
            this.deleteButton.UseVisualStyleBackColor = true;
            this.deleteButton.Click += new System.EventHandler(this.DeleteButtonClick);
            // 
            // basePanel
            // 
            this.basePanel.Controls.Add(this.splitter);
            this.basePanel.Controls.Add(this.listViewPanel);
            this.basePanel.Controls.Add(this.sendPanel);
            this.basePanel.Controls.Add(this.traceBox);
            this.basePanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.basePanel.Location = new System.Drawing.Point(0, 20);
            this.basePanel.Name = "basePanel";
            this.basePanel.Size = new System.Drawing.Size(500, 619);
            this.basePanel.TabIndex = 6;
            // 
            // splitter
            // 
            this.splitter.Dock = System.Windows.Forms.DockStyle.Top;
            this.splitter.Location = new System.Drawing.Point(0, 108);
            this.splitter.Name = "splitter";
            this.splitter.Size = new System.Drawing.Size(500, 3);
            this.splitter.TabIndex = 8;
            this.splitter.TabStop = false;
            // 
            // listViewPanel
            // 
            this.listViewPanel.Controls.Add(this.listView);
            this.listViewPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listViewPanel.Location = new System.Drawing.Point(0, 108);
            this.listViewPanel.Name = "listViewPanel";
            this.listViewPanel.Size = new System.Drawing.Size(500, 449);
            this.listViewPanel.TabIndex = 4;
            // 
            // sendPanel
            // 
            this.sendPanel.Controls.Add(this.moveDownButton);
            this.sendPanel.Controls.Add(this.moveUpButton);
            this.sendPanel.Controls.Add(this.messageLabel);
            this.sendPanel.Controls.Add(this.commentLabel);
            this.sendPanel.Controls.Add(this.nameLabel);
            this.sendPanel.Controls.Add(this.CommentTextBox);
            this.sendPanel.Controls.Add(this.nameTextBox);
            this.sendPanel.Controls.Add(this.MessageTextBox);
            this.sendPanel.Controls.Add(this.sendButton);
            this.sendPanel.Controls.Add(this.addButton);
            this.sendPanel.Controls.Add(this.deleteButton);
            this.sendPanel.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.sendPanel.Location = new System.Drawing.Point(0, 557);
            this.sendPanel.MinimumSize = new System.Drawing.Size(480, 0);
            this.sendPanel.Name = "sendPanel";
            this.sendPanel.Size = new System.Drawing.Size(500, 62);
            this.sendPanel.TabIndex = 6;
            // 
            // messageLabel
            // 
            this.messageLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.messageLabel.AutoSize = true;
            this.messageLabel.Location = new System.Drawing.Point(12, 37);
            this.messageLabel.Name = "messageLabel";
            this.messageLabel.Size = new System.Drawing.Size(53, 13);
            this.messageLabel.TabIndex = 8;
            this.messageLabel.Text = "Message:";
            // 
            // commentLabel
            // 
            this.commentLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.commentLabel.AutoSize = true;
            this.commentLabel.Location = new System.Drawing.Point(203, 11);
            this.commentLabel.Name = "commentLabel";
            this.commentLabel.Size = new System.Drawing.Size(54, 13);
            this.commentLabel.TabIndex = 7;
            this.commentLabel.Text = "Comment:";
            // 
            // nameLabel
            // 
            this.nameLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.nameLabel.AutoSize = true;
            this.nameLabel.Location = new System.Drawing.Point(12, 10);
            this.nameLabel.Name = "nameLabel";
            this.nameLabel.Size = new System.Drawing.Size(38, 13);
            this.nameLabel.TabIndex = 6;
            this.nameLabel.Text = "Name:";
            // 
            // sendButton
            // 
            this.sendButton.AllowedTestMode = LORREVEX.Framework.Options.TestMode.None;
            this.sendButton.AllowedUserLevel = LORREVEX.Framework.Options.UserLevel.Operator;
            this.sendButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.sendButton.Enabled = false;
            this.sendButton.Location = new System.Drawing.Point(334, 6);
            this.sendButton.Name = "sendButton";
            this.sendButton.Size = new System.Drawing.Size(41, 49);
            this.sendButton.TabIndex = 5;
            this.sendButton.TestMode = LORREVEX.Framework.Options.TestMode.None;
            this.sendButton.Text = "Send";
            this.sendButton.UserLevel = LORREVEX.Framework.Options.UserLevel.Operator;
            this.sendButton.UseVisualStyleBackColor = true;
            this.sendButton.Click += new System.EventHandler(this.SendButtonClick);
            // 
            // traceBox
            // 
            this.traceBox.Dock = System.Windows.Forms.DockStyle.Top;
            this.traceBox.Location = new System.Drawing.Point(0, 0);
            this.traceBox.MaxLogLines = 2000;
            this.traceBox.Name = "traceBox";
            this.traceBox.Padding = new System.Windows.Forms.Padding(4);
            this.traceBox.Size = new System.Drawing.Size(500, 108);
            this.traceBox.TabIndex = 7;
            this.traceBox.TraceBackColor = System.Drawing.SystemColors.Info;
            this.traceBox.Resize += new System.EventHandler(this.LogPanelResize);
            // 
            // saveFileDialog
            // 
            this.saveFileDialog.DefaultExt = "xml";
            this.saveFileDialog.Filter = "XML-Files|*.xml";
            this.saveFileDialog.Title = "Save messages";
            // 
            // openFileDialog
            // 
            this.openFileDialog.DefaultExt = "xml";
            this.openFileDialog.FileName = "openFileDialog1";
            this.openFileDialog.Filter = "XML-Files|*.xml";
            this.openFileDialog.Title = "Load messages";
            // 
            // statusTimer
            // 
            this.statusTimer.Enabled = true;
            this.statusTimer.Interval = 1000;
            this.statusTimer.Tick += new System.EventHandler(this.SatusTimerTick);
            // 
            // infoTextBox
            // 
            this.infoTextBox.AllowedTestMode = LORREVEX.Framework.Options.TestMode.None;
            this.infoTextBox.AllowedUserLevel = LORREVEX.Framework.Options.UserLevel.Operator;
            this.infoTextBox.BackColor = System.Drawing.SystemColors.Info;
            this.infoTextBox.Dock = System.Windows.Forms.DockStyle.Top;
            this.infoTextBox.Location = new System.Drawing.Point(0, 0);
            this.infoTextBox.Name = "infoTextBox";
            this.infoTextBox.ReadOnly = true;
            this.infoTextBox.Size = new System.Drawing.Size(500, 20);
            this.infoTextBox.TabIndex = 9;
            this.infoTextBox.TestMode = LORREVEX.Framework.Options.TestMode.None;
            this.infoTextBox.UserLevel = LORREVEX.Framework.Options.UserLevel.Operator;
            // 
            // Communication
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.AutoScrollMinSize = new System.Drawing.Size(500, 300);
            this.ClientSize = new System.Drawing.Size(497, 656);
            this.Controls.Add(this.basePanel);
            this.Controls.Add(this.infoTextBox);
            this.Name = "Communication";
            this.ShowIcon = false;
            this.Leave += new System.EventHandler(this.CommunicationLeave);
            this.listViewContextMenuStrip.ResumeLayout(false);
            this.basePanel.ResumeLayout(false);
            this.listViewPanel.ResumeLayout(false);
            this.sendPanel.ResumeLayout(false);
            this.sendPanel.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.ContextMenuStrip listViewContextMenuStrip;
        private System.Windows.Forms.ToolStripMenuItem selectToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem deleteToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem sendToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem2;
        private System.Windows.Forms.ToolStripMenuItem moveUpToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem moveDownToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem3;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem4;
        private System.Windows.Forms.Panel basePanel;
        private System.Windows.Forms.Panel listViewPanel;
        private LORREVEX.Framework.Controls.LORREVEXListView listView;
        private System.Windows.Forms.ColumnHeader nameHeader;
        private System.Windows.Forms.ColumnHeader contentHeader;
        private System.Windows.Forms.ColumnHeader infoHeader;
        private System.Windows.Forms.Panel sendPanel;
        private LORREVEX.Framework.Controls.LORREVEXButton moveDownButton;
        private LORREVEX.Framework.Controls.LORREVEXButton moveUpButton;
        private System.Windows.Forms.Label messageLabel;
        private System.Windows.Forms.Label commentLabel;
        private System.Windows.Forms.Label nameLabel;
        private LORREVEX.Framework.Controls.LORREVEXTextBox CommentTextBox;
        private LORREVEX.Framework.Controls.LORREVEXTextBox nameTextBox;
        private LORREVEX.Framework.Controls.LORREVEXTextBox MessageTextBox;
        private LORREVEX.Framework.Controls.LORREVEXButton sendButton;
        private LORREVEX.Framework.Controls.LORREVEXButton addButton;
        private LORREVEX.Framework.Controls.LORREVEXButton deleteButton;
        private System.Windows.Forms.SaveFileDialog saveFileDialog;
        private System.Windows.Forms.OpenFileDialog openFileDialog;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem8;
        private System.Windows.Forms.ToolStripMenuItem loadToolStripMenuItem2;
        private System.Windows.Forms.ToolStripMenuItem saveToolStripMenuItem2;
        private System.Windows.Forms.Timer statusTimer;
        private LORREVEX.Framework.Controls.LORREVEXTextBox infoTextBox;
        private LORREVEX.Framework.Controls.TraceBox traceBox;
        private System.Windows.Forms.Splitter splitter;
    }
}
