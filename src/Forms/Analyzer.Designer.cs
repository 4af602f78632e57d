namespace LORREVEX.Forms
{
	partial class Analyzer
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

		#region Windows Forms Designer generated code

		private void InitializeComponent()
		{
			this.setupPanel = new System.Windows.Forms.Panel();
			this.inputGroupBox = new System.Windows.Forms.GroupBox();
			this.inputComboBox = new LORREVEX.Framework.Controls.LORREVEXComboBox();
			this.modeComboBox = new LORREVEX.Framework.Controls.LORREVEXComboBox();
			this.rowsGroupBox = new System.Windows.Forms.GroupBox();
			this.startRowLabel = new System.Windows.Forms.Label();
			this.startRowNumericUpDown = new LORREVEX.Framework.Controls.LORREVEXNumericUpDown();
			this.stopRowLabel = new System.Windows.Forms.Label();
			this.stopRowNumericUpDown = new LORREVEX.Framework.Controls.LORREVEXNumericUpDown();
			this.readGroupBox = new System.Windows.Forms.GroupBox();
			this.rCheckBox = new LORREVEX.Framework.Controls.LORREVEXCheckBox();
			this.gCheckBox = new LORREVEX.Framework.Controls.LORREVEXCheckBox();
			this.bCheckBox = new LORREVEX.Framework.Controls.LORREVEXCheckBox();
			this.readButton = new LORREVEX.Framework.Controls.LORREVEXButton();
			this.screenPanel = new System.Windows.Forms.Panel();
			this.tabControl = new System.Windows.Forms.TabControl();
			this.pictureTabPage = new System.Windows.Forms.TabPage();
			this.screenPictureBox = new System.Windows.Forms.PictureBox();
			this.lineTabPage = new System.Windows.Forms.TabPage();
			this.dataDisplay = new LORREVEX.Framework.Visualization.DataDisplay();
			this.rgbModePanel = new System.Windows.Forms.Panel();
			this.rgbModeCheckBox = new System.Windows.Forms.CheckBox();
			this.setupPanel.SuspendLayout();
			this.inputGroupBox.SuspendLayout();
			this.rowsGroupBox.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.startRowNumericUpDown)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.stopRowNumericUpDown)).BeginInit();
			this.readGroupBox.SuspendLayout();
			this.screenPanel.SuspendLayout();
			this.tabControl.SuspendLayout();
			this.pictureTabPage.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.screenPictureBox)).BeginInit();
			this.lineTabPage.SuspendLayout();
			this.rgbModePanel.SuspendLayout();
			this.SuspendLayout();
			// 
			// setupPanel
			// 
			this.setupPanel.Controls.Add(this.inputGroupBox);
			this.setupPanel.Controls.Add(this.rowsGroupBox);
			this.setupPanel.Controls.Add(this.readGroupBox);
			this.setupPanel.Dock = System.Windows.Forms.DockStyle.Top;
			this.setupPanel.Location = new System.Drawing.Point(0, 0);
			this.setupPanel.Name = "setupPanel";
			this.setupPanel.Size = new System.Drawing.Size(475, 89);
			this.setupPanel.TabIndex = 0;
			// 
			// inputGroupBox
			// 
			this.inputGroupBox.Controls.Add(this.inputComboBox);
			this.inputGroupBox.Controls.Add(this.modeComboBox);
			this.inputGroupBox.Location = new System.Drawing.Point(12, 3);
			this.inputGroupBox.Name = "inputGroupBox";
			this.inputGroupBox.Size = new System.Drawing.Size(147, 80);
			this.inputGroupBox.TabIndex = 0;
			this.inputGroupBox.TabStop = false;
			this.inputGroupBox.Text = "Input / Mode";
			// 
			// inputComboBox
			// 
			this.inputComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.inputComboBox.Items.AddRange(new object[] {
			"FBAS / S-Video",
			"YPrPb",
			"RGB"});
			this.inputComboBox.Location = new System.Drawing.Point(6, 18);
			this.inputComboBox.Name = "inputComboBox";
			this.inputComboBox.Size = new System.Drawing.Size(135, 21);
			this.inputComboBox.TabIndex = 0;
			this.inputComboBox.SelectedIndexChanged += new System.EventHandler(this.InputComboBoxSelectedIndexChanged);
			// 
			// modeComboBox
			// 
			this.modeComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.modeComboBox.Items.AddRange(new object[] {
			"PAL",
			"NTSC"});
			this.modeComboBox.Location = new System.Drawing.Point(6, 47);
			this.modeComboBox.Name = "modeComboBox";
			this.modeComboBox.Size = new System.Drawing.Size(135, 21);
			this.modeComboBox.TabIndex = 1;
			this.modeComboBox.SelectedIndexChanged += new System.EventHandler(this.ModeComboBoxSelectedIndexChanged);
			// 
			// rowsGroupBox
			// 
			this.rowsGroupBox.Controls.Add(this.startRowLabel);
			this.rowsGroupBox.Controls.Add(this.startRowNumericUpDown);
			this.rowsGroupBox.Controls.Add(this.stopRowLabel);
			this.rowsGroupBox.Controls.Add(this.stopRowNumericUpDown);
			this.rowsGroupBox.Location = new System.Drawing.Point(165, 3);
			this.rowsGroupBox.Name = "rowsGroupBox";
			this.rowsGroupBox.Size = new System.Drawing.Size(147, 80);
			this.rowsGroupBox.TabIndex = 1;
			this.rowsGroupBox.TabStop = false;
			this.rowsGroupBox.Text = "Rows";
			// 
			// startRowLabel
			// 
			this.startRowLabel.AutoSize = true;
			this.startRowLabel.Location = new System.Drawing.Point(6, 21);
			this.startRowLabel.Name = "startRowLabel";
			this.startRowLabel.Text = "first row";
			// 
			// startRowNumericUpDown
			// 
			this.startRowNumericUpDown.Location = new System.Drawing.Point(70, 19);
			this.startRowNumericUpDown.Maximum = new decimal(new int[] {
			1023,
			0,
			0,
			0});
			this.startRowNumericUpDown.Name = "startRowNumericUpDown";
			this.startRowNumericUpDown.Size = new System.Drawing.Size(65, 20);
			this.startRowNumericUpDown.TabIndex = 0;
			this.startRowNumericUpDown.ValueChanged += new System.EventHandler(this.StartRowNumericUpDownValueChanged);
			// 
			// stopRowLabel
			// 
			this.stopRowLabel.AutoSize = true;
			this.stopRowLabel.Location = new System.Drawing.Point(6, 49);
			this.stopRowLabel.Name = "stopRowLabel";
			this.stopRowLabel.Text = "last row";
			// 
			// stopRowNumericUpDown
			// 
			this.stopRowNumericUpDown.Location = new System.Drawing.Point(70, 47);
			this.stopRowNumericUpDown.Maximum = new decimal(new int[] {
			1023,
			0,
			0,
			0});
			this.stopRowNumericUpDown.Name = "stopRowNumericUpDown";
			this.stopRowNumericUpDown.Size = new System.Drawing.Size(65, 20);
			this.stopRowNumericUpDown.TabIndex = 1;
			this.stopRowNumericUpDown.ValueChanged += new System.EventHandler(this.StopRowNumericUpDownValueChanged);
			// 
			// readGroupBox
			// 
			this.readGroupBox.Controls.Add(this.rCheckBox);
			this.readGroupBox.Controls.Add(this.gCheckBox);
			this.readGroupBox.Controls.Add(this.bCheckBox);
			this.readGroupBox.Controls.Add(this.readButton);
			this.readGroupBox.Location = new System.Drawing.Point(318, 3);
			this.readGroupBox.Name = "readGroupBox";
			this.readGroupBox.Size = new System.Drawing.Size(147, 80);
			this.readGroupBox.TabIndex = 2;
			this.readGroupBox.TabStop = false;
			this.readGroupBox.Text = "Channels / Read";
			// 
			// rCheckBox
			// 
			this.rCheckBox.Location = new System.Drawing.Point(6, 19);
			this.rCheckBox.Name = "rCheckBox";
			this.rCheckBox.Size = new System.Drawing.Size(42, 17);
			this.rCheckBox.TabIndex = 0;
			this.rCheckBox.Text = "R";
			this.rCheckBox.CheckedChanged += new System.EventHandler(this.RCheckBoxCheckedChanged);
			// 
			// gCheckBox
			// 
			this.gCheckBox.Location = new System.Drawing.Point(51, 19);
			this.gCheckBox.Name = "gCheckBox";
			this.gCheckBox.Size = new System.Drawing.Size(42, 17);
			this.gCheckBox.TabIndex = 1;
			this.gCheckBox.Text = "G";
			this.gCheckBox.CheckedChanged += new System.EventHandler(this.GCheckBoxCheckedChanged);
			// 
			// bCheckBox
			// 
			this.bCheckBox.Location = new System.Drawing.Point(96, 19);
			this.bCheckBox.Name = "bCheckBox";
			this.bCheckBox.Size = new System.Drawing.Size(42, 17);
			this.bCheckBox.TabIndex = 2;
			this.bCheckBox.Text = "B";
			this.bCheckBox.CheckedChanged += new System.EventHandler(this.BCheckBoxCheckedChanged);
			// 
			// readButton
			// 
			this.readButton.Location = new System.Drawing.Point(6, 45);
			this.readButton.Name = "readButton";
			this.readButton.Size = new System.Drawing.Size(135, 23);
			this.readButton.TabIndex = 3;
			this.readButton.Text = "Read";
			this.readButton.UseVisualStyleBackColor = true;
			this.readButton.Click += new System.EventHandler(this.ReadButtonClick);
			// 
			// screenPanel
			// 
			this.screenPanel.Controls.Add(this.tabControl);
			this.screenPanel.Controls.Add(this.rgbModePanel);
			this.screenPanel.Dock = System.Windows.Forms.DockStyle.Fill;
			this.screenPanel.Location = new System.Drawing.Point(0, 89);
			this.screenPanel.Name = "screenPanel";
			this.screenPanel.Padding = new System.Windows.Forms.Padding(5);
			this.screenPanel.Size = new System.Drawing.Size(475, 311);
			this.screenPanel.TabIndex = 1;
			// 
			// tabControl
			// 
			this.tabControl.Controls.Add(this.pictureTabPage);
			this.tabControl.Controls.Add(this.lineTabPage);
			this.tabControl.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tabControl.Location = new System.Drawing.Point(5, 5);
			this.tabControl.Name = "tabControl";
			this.tabControl.SelectedIndex = 0;
			this.tabControl.Size = new System.Drawing.Size(465, 276);
			this.tabControl.TabIndex = 0;
			this.tabControl.SelectedIndexChanged += new System.EventHandler(this.TabControlSelectedIndexChanged);
			// 
			// pictureTabPage
			// 
			this.pictureTabPage.AutoScroll = true;
			this.pictureTabPage.Controls.Add(this.screenPictureBox);
			this.pictureTabPage.Location = new System.Drawing.Point(4, 22);
			this.pictureTabPage.Name = "pictureTabPage";
			this.pictureTabPage.Padding = new System.Windows.Forms.Padding(3);
			this.pictureTabPage.Size = new System.Drawing.Size(457, 250);
			this.pictureTabPage.TabIndex = 0;
			this.pictureTabPage.Text = "Picture";
			this.pictureTabPage.UseVisualStyleBackColor = true;
			// 
			// screenPictureBox
			// 
			this.screenPictureBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.screenPictureBox.Location = new System.Drawing.Point(6, 6);
			this.screenPictureBox.Name = "screenPictureBox";
			this.screenPictureBox.Size = new System.Drawing.Size(100, 100);
			this.screenPictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
			this.screenPictureBox.TabIndex = 0;
			this.screenPictureBox.TabStop = false;
			// 
			// lineTabPage
			// 
			this.lineTabPage.Controls.Add(this.dataDisplay);
			this.lineTabPage.Location = new System.Drawing.Point(4, 22);
			this.lineTabPage.Name = "lineTabPage";
			this.lineTabPage.Padding = new System.Windows.Forms.Padding(3);
			this.lineTabPage.Size = new System.Drawing.Size(457, 250);
			this.lineTabPage.TabIndex = 1;
			this.lineTabPage.Text = "Line";
			this.lineTabPage.UseVisualStyleBackColor = true;
			// 
			// dataDisplay
			// 
			this.dataDisplay.BackColor = System.Drawing.Color.Black;
			this.dataDisplay.BoxColor = System.Drawing.Color.LightGray;
			this.dataDisplay.Dock = System.Windows.Forms.DockStyle.Fill;
			this.dataDisplay.DrawTitle = true;
			this.dataDisplay.GridColor = System.Drawing.Color.Gray;
			this.dataDisplay.HoricontalScaleColor = System.Drawing.Color.LightYellow;
			this.dataDisplay.HoricontalGridLines = new int[] {
			7,
			7,
			7};
			this.dataDisplay.Name = "dataDisplay";
			this.dataDisplay.TabIndex = 0;
			this.dataDisplay.TimeUnit = "Col.";
			this.dataDisplay.TitleColor = System.Drawing.Color.LightGreen;
			this.dataDisplay.VerticalScaleColor = System.Drawing.Color.LightSkyBlue;
			this.dataDisplay.VerticalGridLines = new int[] {
			9,
			9,
			9};
			this.dataDisplay.OnAutoScale += new LORREVEX.Framework.Visualization.DataDisplay.AutoScaleEventHandler(this.DataDisplayOnAutoScale);
			this.dataDisplay.OnShowOptions += new LORREVEX.Framework.Visualization.DataDisplay.ShowOptionsEventHandler(this.DataDisplayOnShowOptions);
			// 
			// rgbModePanel
			// 
			this.rgbModePanel.Controls.Add(this.rgbModeCheckBox);
			this.rgbModePanel.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.rgbModePanel.Location = new System.Drawing.Point(5, 281);
			this.rgbModePanel.Name = "rgbModePanel";
			this.rgbModePanel.Size = new System.Drawing.Size(465, 25);
			this.rgbModePanel.TabIndex = 1;
			// 
			// rgbModeCheckBox
			// 
			this.rgbModeCheckBox.AutoSize = true;
			this.rgbModeCheckBox.Location = new System.Drawing.Point(4, 5);
			this.rgbModeCheckBox.Name = "rgbModeCheckBox";
			this.rgbModeCheckBox.Size = new System.Drawing.Size(84, 17);
			this.rgbModeCheckBox.TabIndex = 0;
			this.rgbModeCheckBox.Text = "RGB/YCbCr";
			this.rgbModeCheckBox.UseVisualStyleBackColor = true;
			this.rgbModeCheckBox.CheckedChanged += new System.EventHandler(this.RgbModeCheckBoxCheckedChanged);
			// 
			// Analyzer
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.ClientSize = new System.Drawing.Size(475, 400);
			this.Controls.Add(this.screenPanel);
			this.Controls.Add(this.setupPanel);
			this.Name = "Analyzer";
			this.setupPanel.ResumeLayout(false);
			this.inputGroupBox.ResumeLayout(false);
			this.rowsGroupBox.ResumeLayout(false);
			this.rowsGroupBox.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.startRowNumericUpDown)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.stopRowNumericUpDown)).EndInit();
			this.readGroupBox.ResumeLayout(false);
			this.screenPanel.ResumeLayout(false);
			this.tabControl.ResumeLayout(false);
			this.pictureTabPage.ResumeLayout(false);
			this.pictureTabPage.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.screenPictureBox)).EndInit();
			this.lineTabPage.ResumeLayout(false);
			this.rgbModePanel.ResumeLayout(false);
			this.rgbModePanel.PerformLayout();
			this.ResumeLayout(false);
		}

		#endregion

		private System.Windows.Forms.Panel setupPanel;
		private System.Windows.Forms.GroupBox inputGroupBox;
		private LORREVEX.Framework.Controls.LORREVEXComboBox inputComboBox;
		private LORREVEX.Framework.Controls.LORREVEXComboBox modeComboBox;
		private System.Windows.Forms.GroupBox rowsGroupBox;
		private System.Windows.Forms.Label startRowLabel;
		private LORREVEX.Framework.Controls.LORREVEXNumericUpDown startRowNumericUpDown;
		private System.Windows.Forms.Label stopRowLabel;
		private LORREVEX.Framework.Controls.LORREVEXNumericUpDown stopRowNumericUpDown;
		private System.Windows.Forms.GroupBox readGroupBox;
		private LORREVEX.Framework.Controls.LORREVEXCheckBox rCheckBox;
		private LORREVEX.Framework.Controls.LORREVEXCheckBox gCheckBox;
		private LORREVEX.Framework.Controls.LORREVEXCheckBox bCheckBox;
		private LORREVEX.Framework.Controls.LORREVEXButton readButton;
		private System.Windows.Forms.Panel screenPanel;
		private System.Windows.Forms.TabControl tabControl;
		private System.Windows.Forms.TabPage pictureTabPage;
		private System.Windows.Forms.PictureBox screenPictureBox;
		private System.Windows.Forms.TabPage lineTabPage;
		private LORREVEX.Framework.Visualization.DataDisplay dataDisplay;
		private System.Windows.Forms.Panel rgbModePanel;
		private System.Windows.Forms.CheckBox rgbModeCheckBox;
	}
}
