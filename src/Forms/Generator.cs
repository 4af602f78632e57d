/*
 * Edits one line of a video test pattern, previews it and sends it to the generator hardware as
 * hex command strings through communication. Four parallel full-frame buffers hold the pattern:
 * BGRA bytes in rgbValues, and signed Y, Cb and Cr shorts in yValues, cbValues and crValues.
 * Bitmap loading, grid edits, CSV import and the remote SetValue and SetStream paths each write a
 * column value into every row of all four buffers. After that, UpdateBitmap, UpdateDataGrid and
 * UpdateDataDisplay refresh the picture, grid and graph views, and CopyBitmapToOptions saves row 0
 * into generatorParameter, which the constructor tiles back over the frame. Activation sends the
 * eight slot definitions, then a start command carrying the output mode, then row 0 run-length
 * coded in column pairs. Control change handlers write every setting straight back into
 * generatorParameter.
 */
#region Using Directives

using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Runtime.InteropServices;
using System.Windows.Forms;

using LORREVEX.Framework;
using LORREVEX.Framework.Controls;
using LORREVEX.Framework.CSV;
using LORREVEX.Framework.Forms;
using LORREVEX.Framework.Logger;
using LORREVEX.Framework.Options;
using LORREVEX.Framework.Visualization;
using LORREVEX.Options;

#endregion

namespace LORREVEX.Forms
{
	/// <summary>
	/// Video signal generator
	/// </summary>
	public class Generator : Card
	{
		#region Constants

		/// <summary>
		/// Height of the local frame buffers and preview bitmap in rows; only row 0 is ever sent to
		/// the hardware, so this size matters only for the preview and the buffers.
		/// </summary>
		private const int ScreenHeight = 572;
		/// <summary>
		/// Columns per row. It must stay even, because ActivatePattern reads columns in pairs i and
		/// i + 1.
		/// </summary>
		private const int ScreenWidth = 720;

		#endregion

		#region Events

		#endregion

		#region Interface

		/// <summary>
		/// Order matters here: InitBitmap must allocate the buffers before CopyOptionsToBitmap
		/// fills them, and UpdateBitmap then copies them into the bitmap; the grid and graph are
		/// built only after the buffers hold the stored pattern.
		/// </summary>
		public Generator(Logger logger, Framework.Forms.Trace trace, GeneratorParameter generatorParameter, Communication communication)
			: base(logger, trace, "Generator", generatorParameter)
		{
			this.communication = communication;
			this.generatorParameter = generatorParameter;

			this.InitializeComponent();

			// Setting Checked raises RgbModeCheckBoxCheckedChanged only when the stored mode
			// differs from the designer default of checked; that handler writes the same mode back
			// into generatorParameter.
			this.rgbModeCheckBox.Checked = generatorParameter.RGBMode;

			// A change from the designer's index 0 raises TabControlSelectedIndexChanged, which
			// stores the index again and builds or drops the grid.
			this.tabControl.SelectedIndex = generatorParameter.TabControlSelectedIndex;

			// A zero-filled 3 x 2 placeholder so the display has three channels before
			// UpdateDataDisplay supplies the real 3 x 720 row.
			this.dataDisplay.Data = new BigDouble(new double[3, 2]);

			this.InitBitmap();

			// Without stored data this leaves the gray defaults from InitBitmap in place.
			this.CopyOptionsToBitmap();

			this.UpdateBitmap();

			this.InitDataGridView();

			this.UpdateDataDisplay();

			this.SetZoomRanges();

			this.dataDisplay.ShowBoxes = generatorParameter.ShowBoxes;
			this.dataDisplay.ShowGrid = generatorParameter.ShowGrid;
			this.dataDisplay.ShowScales = generatorParameter.ShowScales;
			this.dataDisplay.ShowLegend = generatorParameter.ShowLegend;
			this.dataDisplay.ShowStairs = generatorParameter.ShowStairs;
			this.dataDisplay.AllChannelsInOneGraph = generatorParameter.AllChannelsInOneGraph;

			this.dataDisplay.SetZoomInputDecimalPlaces(0, 0, 10, 8);

			// SelectedIndex must be valid before ActivatePattern or Stop runs, because
			// ModeIndex2Mode throws for any index outside 0 to 5.
			this.outputComboBox.SelectedIndex = generatorParameter.Output;

			// Each assignment can raise the slot's change handler, which writes the same value
			// back into generatorParameter.SlotMode.
			this.slot0ComboBox.SelectedIndex = generatorParameter.SlotMode[0];
			this.slot1ComboBox.SelectedIndex = generatorParameter.SlotMode[1];
			this.slot2ComboBox.SelectedIndex = generatorParameter.SlotMode[2];
			this.slot3ComboBox.SelectedIndex = generatorParameter.SlotMode[3];
			this.slot4ComboBox.SelectedIndex = generatorParameter.SlotMode[4];
			this.slot5ComboBox.SelectedIndex = generatorParameter.SlotMode[5];
			this.slot6ComboBox.SelectedIndex = generatorParameter.SlotMode[6];
			this.slot7ComboBox.SelectedIndex = generatorParameter.SlotMode[7];

			// The up-downs accept 0 to 1023, which fits the four hex digits ActivateSlot sends for
			// the last row.
			this.slot0NumericUpDown.Value = generatorParameter.SlotMaxLine[0];
			this.slot1NumericUpDown.Value = generatorParameter.SlotMaxLine[1];
			this.slot2NumericUpDown.Value = generatorParameter.SlotMaxLine[2];
			this.slot3NumericUpDown.Value = generatorParameter.SlotMaxLine[3];
			this.slot4NumericUpDown.Value = generatorParameter.SlotMaxLine[4];
			this.slot5NumericUpDown.Value = generatorParameter.SlotMaxLine[5];
			this.slot6NumericUpDown.Value = generatorParameter.SlotMaxLine[6];
			this.slot7NumericUpDown.Value = generatorParameter.SlotMaxLine[7];
		}

		/// <summary>
		/// Tiles the stored pattern over the whole frame. The stored arrays hold one row, so
		/// indexing by the modulo of their length repeats that row down all 572 rows.
		/// </summary>
		private void CopyOptionsToBitmap()
		{
			if (generatorParameter.BitmapData != null)
			{
				for (int i = 0; i < rgbValues.Length; i++)
				{
					// Example: byte 2884 is row 1, column 1, blue; 2884 % 2880 = 4 picks column
					// 1's blue byte of the stored row.
					rgbValues[i] = generatorParameter.BitmapData[i % generatorParameter.BitmapData.Length];
				}
				for (int i = 0; i < yValues.Length; i++)
				{
					// Cb and Cr are indexed by the Y array length, since CopyBitmapToOptions
					// always gives all three the same length of 720.
					yValues[i] = generatorParameter.YData[i % generatorParameter.YData.Length];
					cbValues[i] = generatorParameter.CbData[i % generatorParameter.YData.Length];
					crValues[i] = generatorParameter.CrData[i % generatorParameter.YData.Length];
				}
			}
		}

		#endregion

		#region Private
		/// <summary>
		/// Releases the designer-created components when disposing, then lets the base class
		/// finish.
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

		#region Others

		private System.Windows.Forms.Panel screenPanel;
		private System.Windows.Forms.TabControl tabControl;
		private System.Windows.Forms.TabPage pictureTabPage;
		private System.Windows.Forms.PictureBox screenPictureBox;
		private System.Windows.Forms.TabPage dataTabPage;
		private LORREVEX.Framework.Controls.LORREVEXDataGridView dataGridView;
		private System.Windows.Forms.Panel setupPanel;
		private LORREVEX.Framework.Controls.LORREVEXTextBox infoTextBox;
		private LORREVEX.Framework.Controls.LORREVEXButton loadButton;
		private System.Windows.Forms.OpenFileDialog openFileDialog;
		private LORREVEX.Framework.Controls.LORREVEXButton activateButton;
		private System.Windows.Forms.TabPage lineTabPage;
		private LORREVEX.Framework.Visualization.DataDisplay dataDisplay;
		private System.Windows.Forms.GroupBox outputGroupBox;
		private LORREVEX.Framework.Controls.LORREVEXComboBox outputComboBox;
		private System.Windows.Forms.GroupBox groupBox1;
		private LORREVEX.Framework.Controls.LORREVEXButton stopButton;
		private System.Windows.Forms.GroupBox patternGroupBox;
		private System.Windows.Forms.Label slot0StopRowLabel;
		private LORREVEX.Framework.Controls.LORREVEXComboBox slot0ComboBox;
		private System.Windows.Forms.Label slot0Label;
		private LORREVEX.Framework.Controls.LORREVEXNumericUpDown slot0NumericUpDown;
		private System.Windows.Forms.Label label7;
		private LORREVEX.Framework.Controls.LORREVEXComboBox slot4ComboBox;
		private System.Windows.Forms.Label label8;
		private LORREVEX.Framework.Controls.LORREVEXNumericUpDown slot4NumericUpDown;
		private System.Windows.Forms.Label label5;
		private LORREVEX.Framework.Controls.LORREVEXComboBox slot3ComboBox;
		private System.Windows.Forms.Label label6;
		private LORREVEX.Framework.Controls.LORREVEXNumericUpDown slot3NumericUpDown;
		private System.Windows.Forms.Label label3;
		private LORREVEX.Framework.Controls.LORREVEXComboBox slot2ComboBox;
		private System.Windows.Forms.Label label4;
		private LORREVEX.Framework.Controls.LORREVEXNumericUpDown slot2NumericUpDown;
		private System.Windows.Forms.Label label1;
		private LORREVEX.Framework.Controls.LORREVEXComboBox slot1ComboBox;
		private System.Windows.Forms.Label label2;
		private LORREVEX.Framework.Controls.LORREVEXNumericUpDown slot1NumericUpDown;
		private System.Windows.Forms.Label label13;
		private LORREVEX.Framework.Controls.LORREVEXComboBox slot7ComboBox;
		private System.Windows.Forms.Label label14;
		private LORREVEX.Framework.Controls.LORREVEXNumericUpDown slot7NumericUpDown;
		private System.Windows.Forms.Label label11;
		private LORREVEX.Framework.Controls.LORREVEXComboBox slot6ComboBox;
		private System.Windows.Forms.Label label12;
		private LORREVEX.Framework.Controls.LORREVEXNumericUpDown slot6NumericUpDown;
		private System.Windows.Forms.Label label9;
		private LORREVEX.Framework.Controls.LORREVEXComboBox slot5ComboBox;
		private System.Windows.Forms.Label label10;
		private LORREVEX.Framework.Controls.LORREVEXNumericUpDown slot5NumericUpDown;
		private System.Windows.Forms.ContextMenuStrip contextMenuStrip;
		private System.Windows.Forms.ToolStripMenuItem exportToolStripMenuItem;
		private System.Windows.Forms.SaveFileDialog saveFileDialog;
		private System.Windows.Forms.ToolStripMenuItem exportDataToolStripMenuItem;
		private System.Windows.Forms.SaveFileDialog saveDataFileDialog;
		private System.Windows.Forms.ToolStripMenuItem importDataToolStripMenuItem;
		private System.Windows.Forms.OpenFileDialog openCSVImportFileDialog;
		private System.Windows.Forms.ToolStripSeparator toolStripMenuItem1;
		private System.Windows.Forms.Panel rgbModePanel;
		/// <summary>
		/// The designer default is checked, so RGB display is the starting mode until the
		/// constructor applies the stored value.
		/// </summary>
		private System.Windows.Forms.CheckBox rgbModeCheckBox;
		private System.ComponentModel.IContainer components = null;

		private readonly Communication communication;
		private readonly GeneratorParameter generatorParameter;
		private Bitmap bitmap;
		/// <summary>
		/// Last text written to infoTextBox; the mouse handler compares against it to skip
		/// rewriting identical text.
		/// </summary>
		private string colorInfoText = string.Empty;
		/// <summary>
		/// True while InitDataGridView rebuilds the grid, so DataGridViewCellValueChanged ignores
		/// the cell writes made during setup.
		/// </summary>
		private bool initDataGridViewActive = false;
		/// <summary>
		/// Frame in BGRA byte order, 4 bytes per pixel, rows of 2880 bytes, matching the memory
		/// layout of a 32bpp ARGB bitmap for a straight copy.
		/// </summary>
		byte[] rgbValues;
		/// <summary>
		/// Luma per pixel, one short each, indexed y * 720 + x; InitBitmap starts it at 512.
		/// </summary>
		short[] yValues;
		/// <summary>
		/// Blue-difference chroma, signed with 0 as neutral; SendPatternPart shifts it by 512
		/// before sending.
		/// </summary>
		short[] cbValues;
		short[] crValues;
		#endregion
		#endregion

		#region Windows Forms Designer generated code

		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.screenPanel = new System.Windows.Forms.Panel();
			this.tabControl = new System.Windows.Forms.TabControl();
			this.pictureTabPage = new System.Windows.Forms.TabPage();
			this.contextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.exportToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.exportDataToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripSeparator();
			this.importDataToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.screenPictureBox = new System.Windows.Forms.PictureBox();
			this.dataTabPage = new System.Windows.Forms.TabPage();
			this.dataGridView = new LORREVEX.Framework.Controls.LORREVEXDataGridView();
			this.lineTabPage = new System.Windows.Forms.TabPage();
			this.dataDisplay = new LORREVEX.Framework.Visualization.DataDisplay();
			this.setupPanel = new System.Windows.Forms.Panel();
			this.patternGroupBox = new System.Windows.Forms.GroupBox();
			this.label13 = new System.Windows.Forms.Label();
			this.slot7ComboBox = new LORREVEX.Framework.Controls.LORREVEXComboBox();
			this.label14 = new System.Windows.Forms.Label();
			this.slot7NumericUpDown = new LORREVEX.Framework.Controls.LORREVEXNumericUpDown();
			this.label11 = new System.Windows.Forms.Label();
			this.slot6ComboBox = new LORREVEX.Framework.Controls.LORREVEXComboBox();
			this.label12 = new System.Windows.Forms.Label();
			this.slot6NumericUpDown = new LORREVEX.Framework.Controls.LORREVEXNumericUpDown();
			this.label9 = new System.Windows.Forms.Label();
			this.slot5ComboBox = new LORREVEX.Framework.Controls.LORREVEXComboBox();
			this.label10 = new System.Windows.Forms.Label();
			this.slot5NumericUpDown = new LORREVEX.Framework.Controls.LORREVEXNumericUpDown();
			this.label7 = new System.Windows.Forms.Label();
			this.slot4ComboBox = new LORREVEX.Framework.Controls.LORREVEXComboBox();
			this.label8 = new System.Windows.Forms.Label();
			this.slot4NumericUpDown = new LORREVEX.Framework.Controls.LORREVEXNumericUpDown();
			this.label5 = new System.Windows.Forms.Label();
			this.slot3ComboBox = new LORREVEX.Framework.Controls.LORREVEXComboBox();
			this.label6 = new System.Windows.Forms.Label();
			this.slot3NumericUpDown = new LORREVEX.Framework.Controls.LORREVEXNumericUpDown();
			this.label3 = new System.Windows.Forms.Label();
			this.slot2ComboBox = new LORREVEX.Framework.Controls.LORREVEXComboBox();
			this.label4 = new System.Windows.Forms.Label();
			this.slot2NumericUpDown = new LORREVEX.Framework.Controls.LORREVEXNumericUpDown();
			this.label1 = new System.Windows.Forms.Label();
			this.slot1ComboBox = new LORREVEX.Framework.Controls.LORREVEXComboBox();
			this.label2 = new System.Windows.Forms.Label();
			this.slot1NumericUpDown = new LORREVEX.Framework.Controls.LORREVEXNumericUpDown();
			this.slot0StopRowLabel = new System.Windows.Forms.Label();
			this.slot0ComboBox = new LORREVEX.Framework.Controls.LORREVEXComboBox();
			this.slot0Label = new System.Windows.Forms.Label();
			this.slot0NumericUpDown = new LORREVEX.Framework.Controls.LORREVEXNumericUpDown();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.stopButton = new LORREVEX.Framework.Controls.LORREVEXButton();
			this.activateButton = new LORREVEX.Framework.Controls.LORREVEXButton();
			this.outputGroupBox = new System.Windows.Forms.GroupBox();
			this.loadButton = new LORREVEX.Framework.Controls.LORREVEXButton();
			this.outputComboBox = new LORREVEX.Framework.Controls.LORREVEXComboBox();
			this.infoTextBox = new LORREVEX.Framework.Controls.LORREVEXTextBox();
			this.openFileDialog = new System.Windows.Forms.OpenFileDialog();
			this.saveFileDialog = new System.Windows.Forms.SaveFileDialog();
			this.saveDataFileDialog = new System.Windows.Forms.SaveFileDialog();
			this.openCSVImportFileDialog = new System.Windows.Forms.OpenFileDialog();
			this.rgbModePanel = new System.Windows.Forms.Panel();
			this.rgbModeCheckBox = new System.Windows.Forms.CheckBox();
			this.screenPanel.SuspendLayout();
			this.tabControl.SuspendLayout();
			this.pictureTabPage.SuspendLayout();
			this.contextMenuStrip.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.screenPictureBox)).BeginInit();
			this.dataTabPage.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.dataGridView)).BeginInit();
			this.lineTabPage.SuspendLayout();
			this.setupPanel.SuspendLayout();
			this.patternGroupBox.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.slot7NumericUpDown)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.slot6NumericUpDown)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.slot5NumericUpDown)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.slot4NumericUpDown)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.slot3NumericUpDown)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.slot2NumericUpDown)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.slot1NumericUpDown)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.slot0NumericUpDown)).BeginInit();
			this.groupBox1.SuspendLayout();
			this.outputGroupBox.SuspendLayout();
			this.rgbModePanel.SuspendLayout();
			this.SuspendLayout();
			// 
			// screenPanel
			// 
			this.screenPanel.Controls.Add(this.tabControl);
			this.screenPanel.Controls.Add(this.rgbModePanel);
			this.screenPanel.Dock = System.Windows.Forms.DockStyle.Fill;
			this.screenPanel.Location = new System.Drawing.Point(0, 273);
			this.screenPanel.Name = "screenPanel";
			this.screenPanel.Padding = new System.Windows.Forms.Padding(5);
			this.screenPanel.Size = new System.Drawing.Size(475, 210);
			this.screenPanel.TabIndex = 2;
			// 
			// tabControl
			// 
			this.tabControl.Controls.Add(this.pictureTabPage);
			this.tabControl.Controls.Add(this.dataTabPage);
			this.tabControl.Controls.Add(this.lineTabPage);
			this.tabControl.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tabControl.Location = new System.Drawing.Point(5, 5);
			this.tabControl.Name = "tabControl";
			this.tabControl.SelectedIndex = 0;
			this.tabControl.Size = new System.Drawing.Size(465, 175);
			this.tabControl.TabIndex = 1;
			this.tabControl.SelectedIndexChanged += new System.EventHandler(this.TabControlSelectedIndexChanged);
			// 
			// pictureTabPage
			// 
			this.pictureTabPage.AutoScroll = true;
			this.pictureTabPage.ContextMenuStrip = this.contextMenuStrip;
			this.pictureTabPage.Controls.Add(this.screenPictureBox);
			this.pictureTabPage.Location = new System.Drawing.Point(4, 22);
			this.pictureTabPage.Name = "pictureTabPage";
			this.pictureTabPage.Padding = new System.Windows.Forms.Padding(3);
			this.pictureTabPage.Size = new System.Drawing.Size(457, 149);
			this.pictureTabPage.TabIndex = 0;
			this.pictureTabPage.Text = "Custom picture";
			this.pictureTabPage.UseVisualStyleBackColor = true;
			// 
			// contextMenuStrip
			// 
			this.contextMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.exportToolStripMenuItem,
			this.exportDataToolStripMenuItem,
			this.toolStripMenuItem1,
			this.importDataToolStripMenuItem});
			this.contextMenuStrip.Name = "contextMenuStrip";
			this.contextMenuStrip.Size = new System.Drawing.Size(149, 76);
			// 
			// exportToolStripMenuItem
			// 
			this.exportToolStripMenuItem.Name = "exportToolStripMenuItem";
			this.exportToolStripMenuItem.Size = new System.Drawing.Size(148, 22);
			this.exportToolStripMenuItem.Text = "Export bitmap";
			this.exportToolStripMenuItem.Click += new System.EventHandler(this.ExportToolStripMenuItemClick);
			// 
			// exportDataToolStripMenuItem
			// 
			this.exportDataToolStripMenuItem.Name = "exportDataToolStripMenuItem";
			this.exportDataToolStripMenuItem.Size = new System.Drawing.Size(148, 22);
			this.exportDataToolStripMenuItem.Text = "Export data";
			this.exportDataToolStripMenuItem.Click += new System.EventHandler(this.ExportDataToolStripMenuItemClick);
			// 
			// toolStripMenuItem1
			// 
			this.toolStripMenuItem1.Name = "toolStripMenuItem1";
			this.toolStripMenuItem1.Size = new System.Drawing.Size(145, 6);
			// 
			// importDataToolStripMenuItem
			// 
			this.importDataToolStripMenuItem.Name = "importDataToolStripMenuItem";
			this.importDataToolStripMenuItem.Size = new System.Drawing.Size(148, 22);
			this.importDataToolStripMenuItem.Text = "Import data";
			this.importDataToolStripMenuItem.Click += new System.EventHandler(this.ImportDataToolStripMenuItemClick);
			// 
			// screenPictureBox
			// 
			this.screenPictureBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.screenPictureBox.ContextMenuStrip = this.contextMenuStrip;
			this.screenPictureBox.Location = new System.Drawing.Point(6, 6);
			this.screenPictureBox.Name = "screenPictureBox";
			this.screenPictureBox.Size = new System.Drawing.Size(100, 100);
			this.screenPictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
			this.screenPictureBox.TabIndex = 0;
			this.screenPictureBox.TabStop = false;
			this.screenPictureBox.MouseLeave += new System.EventHandler(this.ScreenPictureBoxMouseLeave);
			this.screenPictureBox.MouseMove += new System.Windows.Forms.MouseEventHandler(this.ScreenPictureBoxMouseMove);
			// 
			// dataTabPage
			// 
			this.dataTabPage.ContextMenuStrip = this.contextMenuStrip;
			this.dataTabPage.Controls.Add(this.dataGridView);
			this.dataTabPage.Location = new System.Drawing.Point(4, 22);
			this.dataTabPage.Name = "dataTabPage";
			this.dataTabPage.Padding = new System.Windows.Forms.Padding(3);
			this.dataTabPage.Size = new System.Drawing.Size(457, 174);
			this.dataTabPage.TabIndex = 1;
			this.dataTabPage.Text = "Data";
			this.dataTabPage.UseVisualStyleBackColor = true;
			// 
			// dataGridView
			// 
			this.dataGridView.AllowedTestMode = ((LORREVEX.Framework.Options.TestMode)(((((LORREVEX.Framework.Options.TestMode.TestMode1 | LORREVEX.Framework.Options.TestMode.TestMode2) 
			| LORREVEX.Framework.Options.TestMode.TestMode3) 
			| LORREVEX.Framework.Options.TestMode.TestMode4) 
			| LORREVEX.Framework.Options.TestMode.None)));
			this.dataGridView.AllowedUserLevel = ((LORREVEX.Framework.Options.UserLevel)(((((LORREVEX.Framework.Options.UserLevel.Administrator | LORREVEX.Framework.Options.UserLevel.Service) 
			| LORREVEX.Framework.Options.UserLevel.Engineer) 
			| LORREVEX.Framework.Options.UserLevel.Tester) 
			| LORREVEX.Framework.Options.UserLevel.Operator)));
			this.dataGridView.AllowUserToAddRows = false;
			this.dataGridView.AllowUserToDeleteRows = false;
			this.dataGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.dataGridView.ContextMenuStrip = this.contextMenuStrip;
			this.dataGridView.Dock = System.Windows.Forms.DockStyle.Fill;
			this.dataGridView.Location = new System.Drawing.Point(3, 3);
			this.dataGridView.Name = "dataGridView";
			this.dataGridView.ReadOnly = true;
			this.dataGridView.Size = new System.Drawing.Size(451, 168);
			this.dataGridView.TabIndex = 0;
			this.dataGridView.TestMode = ((LORREVEX.Framework.Options.TestMode)((((LORREVEX.Framework.Options.TestMode.TestMode1 | LORREVEX.Framework.Options.TestMode.TestMode2) 
			| LORREVEX.Framework.Options.TestMode.TestMode3) 
			| LORREVEX.Framework.Options.TestMode.TestMode4)));
			this.dataGridView.UserLevel = ((LORREVEX.Framework.Options.UserLevel)((((LORREVEX.Framework.Options.UserLevel.Administrator | LORREVEX.Framework.Options.UserLevel.Service) 
			| LORREVEX.Framework.Options.UserLevel.Engineer) 
			| LORREVEX.Framework.Options.UserLevel.Tester)));
			this.dataGridView.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.DataGridViewCellValueChanged);
			// 
			// lineTabPage
			// 
			this.lineTabPage.Controls.Add(this.dataDisplay);
			this.lineTabPage.Location = new System.Drawing.Point(4, 22);
			this.lineTabPage.Name = "lineTabPage";
			this.lineTabPage.Padding = new System.Windows.Forms.Padding(3);
			this.lineTabPage.Size = new System.Drawing.Size(457, 174);
			this.lineTabPage.TabIndex = 2;
			this.lineTabPage.Text = "Line";
			this.lineTabPage.UseVisualStyleBackColor = true;
			// 
			// dataDisplay
			// 
			this.dataDisplay.AdjustParentAutoScrollMinSize = 100;
			this.dataDisplay.AllChannelsInOneGraph = true;
			this.dataDisplay.AmplitudeFormatDigits = 0;
			this.dataDisplay.AmplitudeMaximum = 256;
			this.dataDisplay.AmplitudeMinimum = 0;
			this.dataDisplay.AmplitudeScaleMaximum = 256;
			this.dataDisplay.AmplitudeScaleMinimum = 0;
			this.dataDisplay.AmplitudeUnit = "";
			this.dataDisplay.AmplitudeViewMaximum = new double[] {
			256,
			256,
			256};
			this.dataDisplay.AmplitudeViewMinimum = new double[] {
			0,
			0,
			0};
			this.dataDisplay.BackColor = System.Drawing.Color.Black;
			this.dataDisplay.BoxColor = System.Drawing.Color.LightGray;
			this.dataDisplay.BoxLineWidth = 2F;
			this.dataDisplay.Cursor1 = 0;
			this.dataDisplay.Cursor1Channel = 0;
			this.dataDisplay.Cursor2 = 0;
			this.dataDisplay.Cursor2Channel = 0;
			this.dataDisplay.CursorColor = System.Drawing.Color.SandyBrown;
			this.dataDisplay.CursorLineWidth = 1D;
			this.dataDisplay.DataColor = new System.Drawing.Color[] {
			System.Drawing.Color.OrangeRed,
			System.Drawing.Color.LightGreen,
			System.Drawing.Color.DeepSkyBlue};
			this.dataDisplay.DataColorWidth = 1F;
			this.dataDisplay.DataFillColor = System.Drawing.Color.Black;
			this.dataDisplay.DataNames = new string[] {
			"R",
			"G",
			"B"};
			this.dataDisplay.DigitalIOMode = false;
			this.dataDisplay.Dock = System.Windows.Forms.DockStyle.Fill;
			this.dataDisplay.DrawTitle = true;
			this.dataDisplay.GridColor = System.Drawing.Color.Gray;
			this.dataDisplay.GridLineWidth = 1F;
			this.dataDisplay.HideHoricontalScaleStartAndStop = false;
			this.dataDisplay.HistoryColorGradient = 0.75D;
			this.dataDisplay.HistoryCount = 30;
			this.dataDisplay.HistoryXOffset = 3;
			this.dataDisplay.HistoryYOffset = 3;
			this.dataDisplay.HoricontalGridLines = new int[] {
			7,
			7,
			7};
			this.dataDisplay.HoricontalScaleColor = System.Drawing.Color.LightYellow;
			this.dataDisplay.HoricontalScaleStepWidth = 2;
			this.dataDisplay.ImportEnabled = false;
			this.dataDisplay.InstanceName = "";
			this.dataDisplay.InternalTrigger = false;
			this.dataDisplay.InternalTriggerEnabled = false;
			this.dataDisplay.InternalTriggerLevel = 0.01D;
			this.dataDisplay.Location = new System.Drawing.Point(3, 3);
			this.dataDisplay.LogAmplitude = false;
			this.dataDisplay.LogTime = false;
			this.dataDisplay.LogTimeEnabled = false;
			this.dataDisplay.LowerTrigger = 0;
			this.dataDisplay.Name = "dataDisplay";
			this.dataDisplay.OptimizeDrawing = true;
			this.dataDisplay.SampleRate = 0;
			this.dataDisplay.ScaleFactor = new double[] {
			1,
			1,
			1};
			this.dataDisplay.ScaleFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.dataDisplay.ScaleSpace = 35;
			this.dataDisplay.ScaleSpaceMinimum = 35;
			this.dataDisplay.Show3D = false;
			this.dataDisplay.Show3DEnabled = false;
			this.dataDisplay.ShowBoxes = true;
			this.dataDisplay.ShowGrid = true;
			this.dataDisplay.ShowLegend = true;
			this.dataDisplay.ShowScales = true;
			this.dataDisplay.ShowStairs = false;
			this.dataDisplay.ShowTrigger = false;
			this.dataDisplay.ShowTriggerEnabled = false;
			this.dataDisplay.Size = new System.Drawing.Size(451, 168);
			this.dataDisplay.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighQuality;
			this.dataDisplay.TabIndex = 0;
			this.dataDisplay.TimeFormat = "0";
			this.dataDisplay.TimeRangeMaximumCount = 1000000;
			this.dataDisplay.TimeScaleMaximum = 1000;
			this.dataDisplay.TimeScaleMinimum = 0;
			this.dataDisplay.TimeScrollBarEnabled = true;
			this.dataDisplay.TimeUnit = "Col.";
			this.dataDisplay.TimeViewMaximum = 640;
			this.dataDisplay.TimeViewMinimum = 0;
			this.dataDisplay.Title = "RGB data";
			this.dataDisplay.TitleColor = System.Drawing.Color.LightGreen;
			this.dataDisplay.TriggerColor = System.Drawing.Color.Green;
			this.dataDisplay.TriggerLineWidth = 1D;
			this.dataDisplay.TriggerPoint = 0;
			this.dataDisplay.UpperTrigger = 0;
			this.dataDisplay.VerticalGridLines = new int[] {
			9,
			9,
			9};
			this.dataDisplay.VerticalScaleColor = System.Drawing.Color.LightSkyBlue;
			this.dataDisplay.VerticalScaleStepWidth = 2;
			this.dataDisplay.ZoomRanges = new LORREVEX.Framework.Visualization.ZoomRanges[0];
			this.dataDisplay.OnAutoScale += new LORREVEX.Framework.Visualization.DataDisplay.AutoScaleEventHandler(this.DataDisplayOnAutoScale);
			this.dataDisplay.OnShowOptions += new LORREVEX.Framework.Visualization.DataDisplay.ShowOptionsEventHandler(this.DataDisplayOnShowOptions);
			this.dataDisplay.OnZoom += new LORREVEX.Framework.Visualization.DataDisplay.ZoomEventHandler(this.DataDisplayOnZoom);
			// 
			// setupPanel
			// 
			this.setupPanel.Controls.Add(this.patternGroupBox);
			this.setupPanel.Controls.Add(this.groupBox1);
			this.setupPanel.Controls.Add(this.outputGroupBox);
			this.setupPanel.Controls.Add(this.infoTextBox);
			this.setupPanel.Dock = System.Windows.Forms.DockStyle.Top;
			this.setupPanel.Location = new System.Drawing.Point(0, 0);
			this.setupPanel.Name = "setupPanel";
			this.setupPanel.Size = new System.Drawing.Size(475, 273);
			this.setupPanel.TabIndex = 3;
			// 
			// patternGroupBox
			// 
			this.patternGroupBox.Controls.Add(this.label13);
			this.patternGroupBox.Controls.Add(this.slot7ComboBox);
			this.patternGroupBox.Controls.Add(this.label14);
			this.patternGroupBox.Controls.Add(this.slot7NumericUpDown);
			this.patternGroupBox.Controls.Add(this.label11);
			this.patternGroupBox.Controls.Add(this.slot6ComboBox);
			this.patternGroupBox.Controls.Add(this.label12);
			this.patternGroupBox.Controls.Add(this.slot6NumericUpDown);
			this.patternGroupBox.Controls.Add(this.label9);
			this.patternGroupBox.Controls.Add(this.slot5ComboBox);
			this.patternGroupBox.Controls.Add(this.label10);
			this.patternGroupBox.Controls.Add(this.slot5NumericUpDown);
			this.patternGroupBox.Controls.Add(this.label7);
			this.patternGroupBox.Controls.Add(this.slot4ComboBox);
			this.patternGroupBox.Controls.Add(this.label8);
			this.patternGroupBox.Controls.Add(this.slot4NumericUpDown);
			this.patternGroupBox.Controls.Add(this.label5);
			this.patternGroupBox.Controls.Add(this.slot3ComboBox);
			this.patternGroupBox.Controls.Add(this.label6);
			this.patternGroupBox.Controls.Add(this.slot3NumericUpDown);
			this.patternGroupBox.Controls.Add(this.label3);
			this.patternGroupBox.Controls.Add(this.slot2ComboBox);
			this.patternGroupBox.Controls.Add(this.label4);
			this.patternGroupBox.Controls.Add(this.slot2NumericUpDown);
			this.patternGroupBox.Controls.Add(this.label1);
			this.patternGroupBox.Controls.Add(this.slot1ComboBox);
			this.patternGroupBox.Controls.Add(this.label2);
			this.patternGroupBox.Controls.Add(this.slot1NumericUpDown);
			this.patternGroupBox.Controls.Add(this.slot0StopRowLabel);
			this.patternGroupBox.Controls.Add(this.slot0ComboBox);
			this.patternGroupBox.Controls.Add(this.slot0Label);
			this.patternGroupBox.Controls.Add(this.slot0NumericUpDown);
			this.patternGroupBox.Location = new System.Drawing.Point(165, 3);
			this.patternGroupBox.Name = "patternGroupBox";
			this.patternGroupBox.Size = new System.Drawing.Size(298, 237);
			this.patternGroupBox.TabIndex = 19;
			this.patternGroupBox.TabStop = false;
			this.patternGroupBox.Text = "Pattern";
			// 
			// label13
			// 
			this.label13.AutoSize = true;
			this.label13.Location = new System.Drawing.Point(189, 210);
			this.label13.Name = "label13";
			this.label13.Size = new System.Drawing.Size(43, 13);
			this.label13.TabIndex = 31;
			this.label13.Text = "last row";
			// 
			// slot7ComboBox
			// 
			this.slot7ComboBox.AllowedTestMode = ((LORREVEX.Framework.Options.TestMode)(((((LORREVEX.Framework.Options.TestMode.TestMode1 | LORREVEX.Framework.Options.TestMode.TestMode2) 
			| LORREVEX.Framework.Options.TestMode.TestMode3) 
			| LORREVEX.Framework.Options.TestMode.TestMode4) 
			| LORREVEX.Framework.Options.TestMode.None)));
			this.slot7ComboBox.AllowedUserLevel = ((LORREVEX.Framework.Options.UserLevel)(((((LORREVEX.Framework.Options.UserLevel.Administrator | LORREVEX.Framework.Options.UserLevel.Service) 
			| LORREVEX.Framework.Options.UserLevel.Engineer) 
			| LORREVEX.Framework.Options.UserLevel.Tester) 
			| LORREVEX.Framework.Options.UserLevel.Operator)));
			this.slot7ComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.slot7ComboBox.FormattingEnabled = true;
			this.slot7ComboBox.Items.AddRange(new object[] {
			"Color bars",
			"Gray scale bars",
			"Black and white bars",
			"Custom",
			"Not used"});
			this.slot7ComboBox.Location = new System.Drawing.Point(46, 207);
			this.slot7ComboBox.Name = "slot7ComboBox";
			this.slot7ComboBox.Size = new System.Drawing.Size(137, 21);
			this.slot7ComboBox.TabIndex = 30;
			this.slot7ComboBox.TestMode = ((LORREVEX.Framework.Options.TestMode)((((LORREVEX.Framework.Options.TestMode.TestMode1 | LORREVEX.Framework.Options.TestMode.TestMode2) 
			| LORREVEX.Framework.Options.TestMode.TestMode3) 
			| LORREVEX.Framework.Options.TestMode.TestMode4)));
			this.slot7ComboBox.UserLevel = ((LORREVEX.Framework.Options.UserLevel)((((LORREVEX.Framework.Options.UserLevel.Administrator | LORREVEX.Framework.Options.UserLevel.Service) 
			| LORREVEX.Framework.Options.UserLevel.Engineer) 
			| LORREVEX.Framework.Options.UserLevel.Tester)));
			this.slot7ComboBox.SelectedIndexChanged += new System.EventHandler(this.Slot7ComboBoxSelectedIndexChanged);
			// 
			// label14
			// 
			this.label14.AutoSize = true;
			this.label14.Location = new System.Drawing.Point(6, 210);
			this.label14.Name = "label14";
			this.label14.Size = new System.Drawing.Size(34, 13);
			this.label14.TabIndex = 29;
			this.label14.Text = "Slot 7";
			// 
			// slot7NumericUpDown
			// 
			this.slot7NumericUpDown.AllowedTestMode = ((LORREVEX.Framework.Options.TestMode)(((((LORREVEX.Framework.Options.TestMode.TestMode1 | LORREVEX.Framework.Options.TestMode.TestMode2) 
			| LORREVEX.Framework.Options.TestMode.TestMode3) 
			| LORREVEX.Framework.Options.TestMode.TestMode4) 
			| LORREVEX.Framework.Options.TestMode.None)));
			this.slot7NumericUpDown.AllowedUserLevel = ((LORREVEX.Framework.Options.UserLevel)(((((LORREVEX.Framework.Options.UserLevel.Administrator | LORREVEX.Framework.Options.UserLevel.Service) 
			| LORREVEX.Framework.Options.UserLevel.Engineer) 
			| LORREVEX.Framework.Options.UserLevel.Tester) 
			| LORREVEX.Framework.Options.UserLevel.Operator)));
			this.slot7NumericUpDown.Location = new System.Drawing.Point(238, 208);
			this.slot7NumericUpDown.Maximum = new decimal(new int[] {
			1023,
			0,
			0,
			0});
			this.slot7NumericUpDown.Name = "slot7NumericUpDown";
			this.slot7NumericUpDown.Size = new System.Drawing.Size(54, 20);
			this.slot7NumericUpDown.TabIndex = 28;
			this.slot7NumericUpDown.TestMode = ((LORREVEX.Framework.Options.TestMode)((((LORREVEX.Framework.Options.TestMode.TestMode1 | LORREVEX.Framework.Options.TestMode.TestMode2) 
			| LORREVEX.Framework.Options.TestMode.TestMode3) 
			| LORREVEX.Framework.Options.TestMode.TestMode4)));
			this.slot7NumericUpDown.UserLevel = ((LORREVEX.Framework.Options.UserLevel)((((LORREVEX.Framework.Options.UserLevel.Administrator | LORREVEX.Framework.Options.UserLevel.Service) 
			| LORREVEX.Framework.Options.UserLevel.Engineer) 
			| LORREVEX.Framework.Options.UserLevel.Tester)));
			this.slot7NumericUpDown.ValueChanged += new System.EventHandler(this.Slot7NumericUpDownValueChanged);
			// 
			// label11
			// 
			this.label11.AutoSize = true;
			this.label11.Location = new System.Drawing.Point(189, 183);
			this.label11.Name = "label11";
			this.label11.Size = new System.Drawing.Size(43, 13);
			this.label11.TabIndex = 27;
			this.label11.Text = "last row";
			// 
			// slot6ComboBox
			// 
			this.slot6ComboBox.AllowedTestMode = ((LORREVEX.Framework.Options.TestMode)(((((LORREVEX.Framework.Options.TestMode.TestMode1 | LORREVEX.Framework.Options.TestMode.TestMode2) 
			| LORREVEX.Framework.Options.TestMode.TestMode3) 
			| LORREVEX.Framework.Options.TestMode.TestMode4) 
			| LORREVEX.Framework.Options.TestMode.None)));
			this.slot6ComboBox.AllowedUserLevel = ((LORREVEX.Framework.Options.UserLevel)(((((LORREVEX.Framework.Options.UserLevel.Administrator | LORREVEX.Framework.Options.UserLevel.Service) 
			| LORREVEX.Framework.Options.UserLevel.Engineer) 
			| LORREVEX.Framework.Options.UserLevel.Tester) 
			| LORREVEX.Framework.Options.UserLevel.Operator)));
			this.slot6ComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.slot6ComboBox.FormattingEnabled = true;
			this.slot6ComboBox.Items.AddRange(new object[] {
			"Color bars",
			"Gray scale bars",
			"Black and white bars",
			"Custom",
			"Not used"});
			this.slot6ComboBox.Location = new System.Drawing.Point(46, 180);
			this.slot6ComboBox.Name = "slot6ComboBox";
			this.slot6ComboBox.Size = new System.Drawing.Size(137, 21);
			this.slot6ComboBox.TabIndex = 26;
			this.slot6ComboBox.TestMode = ((LORREVEX.Framework.Options.TestMode)((((LORREVEX.Framework.Options.TestMode.TestMode1 | LORREVEX.Framework.Options.TestMode.TestMode2) 
			| LORREVEX.Framework.Options.TestMode.TestMode3) 
			| LORREVEX.Framework.Options.TestMode.TestMode4)));
			this.slot6ComboBox.UserLevel = ((LORREVEX.Framework.Options.UserLevel)((((LORREVEX.Framework.Options.UserLevel.Administrator | LORREVEX.Framework.Options.UserLevel.Service) 
			| LORREVEX.Framework.Options.UserLevel.Engineer) 
			| LORREVEX.Framework.Options.UserLevel.Tester)));
			this.slot6ComboBox.SelectedIndexChanged += new System.EventHandler(this.Slot6ComboBoxSelectedIndexChanged);
			// 
			// label12
			// 
			this.label12.AutoSize = true;
			this.label12.Location = new System.Drawing.Point(6, 183);
			this.label12.Name = "label12";
			this.label12.Size = new System.Drawing.Size(34, 13);
			this.label12.TabIndex = 25;
			this.label12.Text = "Slot 6";
			// 
			// slot6NumericUpDown
			// 
			this.slot6NumericUpDown.AllowedTestMode = ((LORREVEX.Framework.Options.TestMode)(((((LORREVEX.Framework.Options.TestMode.TestMode1 | LORREVEX.Framework.Options.TestMode.TestMode2) 
			| LORREVEX.Framework.Options.TestMode.TestMode3) 
			| LORREVEX.Framework.Options.TestMode.TestMode4) 
			| LORREVEX.Framework.Options.TestMode.None)));
			this.slot6NumericUpDown.AllowedUserLevel = ((LORREVEX.Framework.Options.UserLevel)(((((LORREVEX.Framework.Options.UserLevel.Administrator | LORREVEX.Framework.Options.UserLevel.Service) 
			| LORREVEX.Framework.Options.UserLevel.Engineer) 
			| LORREVEX.Framework.Options.UserLevel.Tester) 
			| LORREVEX.Framework.Options.UserLevel.Operator)));
			this.slot6NumericUpDown.Location = new System.Drawing.Point(238, 181);
			this.slot6NumericUpDown.Maximum = new decimal(new int[] {
			1023,
			0,
			0,
			0});
			this.slot6NumericUpDown.Name = "slot6NumericUpDown";
			this.slot6NumericUpDown.Size = new System.Drawing.Size(54, 20);
			this.slot6NumericUpDown.TabIndex = 24;
			this.slot6NumericUpDown.TestMode = ((LORREVEX.Framework.Options.TestMode)((((LORREVEX.Framework.Options.TestMode.TestMode1 | LORREVEX.Framework.Options.TestMode.TestMode2) 
			| LORREVEX.Framework.Options.TestMode.TestMode3) 
			| LORREVEX.Framework.Options.TestMode.TestMode4)));
			this.slot6NumericUpDown.UserLevel = ((LORREVEX.Framework.Options.UserLevel)((((LORREVEX.Framework.Options.UserLevel.Administrator | LORREVEX.Framework.Options.UserLevel.Service) 
			| LORREVEX.Framework.Options.UserLevel.Engineer) 
			| LORREVEX.Framework.Options.UserLevel.Tester)));
			this.slot6NumericUpDown.ValueChanged += new System.EventHandler(this.Slot6NumericUpDownValueChanged);
			// 
			// label9
			// 
			this.label9.AutoSize = true;
			this.label9.Location = new System.Drawing.Point(189, 156);
			this.label9.Name = "label9";
			this.label9.Size = new System.Drawing.Size(43, 13);
			this.label9.TabIndex = 23;
			this.label9.Text = "last row";
			// 
			// slot5ComboBox
			// 
			this.slot5ComboBox.AllowedTestMode = ((LORREVEX.Framework.Options.TestMode)(((((LORREVEX.Framework.Options.TestMode.TestMode1 | LORREVEX.Framework.Options.TestMode.TestMode2) 
			| LORREVEX.Framework.Options.TestMode.TestMode3) 
			| LORREVEX.Framework.Options.TestMode.TestMode4) 
			| LORREVEX.Framework.Options.TestMode.None)));
			this.slot5ComboBox.AllowedUserLevel = ((LORREVEX.Framework.Options.UserLevel)(((((LORREVEX.Framework.Options.UserLevel.Administrator | LORREVEX.Framework.Options.UserLevel.Service) 
			| LORREVEX.Framework.Options.UserLevel.Engineer) 
			| LORREVEX.Framework.Options.UserLevel.Tester) 
			| LORREVEX.Framework.Options.UserLevel.Operator)));
			this.slot5ComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.slot5ComboBox.FormattingEnabled = true;
			this.slot5ComboBox.Items.AddRange(new object[] {
			"Color bars",
			"Gray scale bars",
			"Black and white bars",
			"Custom",
			"Not used"});
			this.slot5ComboBox.Location = new System.Drawing.Point(46, 153);
			this.slot5ComboBox.Name = "slot5ComboBox";
			this.slot5ComboBox.Size = new System.Drawing.Size(137, 21);
			this.slot5ComboBox.TabIndex = 22;
			this.slot5ComboBox.TestMode = ((LORREVEX.Framework.Options.TestMode)((((LORREVEX.Framework.Options.TestMode.TestMode1 | LORREVEX.Framework.Options.TestMode.TestMode2) 
			| LORREVEX.Framework.Options.TestMode.TestMode3) 
			| LORREVEX.Framework.Options.TestMode.TestMode4)));
			this.slot5ComboBox.UserLevel = ((LORREVEX.Framework.Options.UserLevel)((((LORREVEX.Framework.Options.UserLevel.Administrator | LORREVEX.Framework.Options.UserLevel.Service) 
			| LORREVEX.Framework.Options.UserLevel.Engineer) 
			| LORREVEX.Framework.Options.UserLevel.Tester)));
			this.slot5ComboBox.SelectedIndexChanged += new System.EventHandler(this.Slot5ComboBoxSelectedIndexChanged);
			// 
			// label10
			// 
			this.label10.AutoSize = true;
			this.label10.Location = new System.Drawing.Point(6, 156);
			this.label10.Name = "label10";
			this.label10.Size = new System.Drawing.Size(34, 13);
			this.label10.TabIndex = 21;
			this.label10.Text = "Slot 5";
			// 
			// slot5NumericUpDown
			// 
			this.slot5NumericUpDown.AllowedTestMode = ((LORREVEX.Framework.Options.TestMode)(((((LORREVEX.Framework.Options.TestMode.TestMode1 | LORREVEX.Framework.Options.TestMode.TestMode2) 
			| LORREVEX.Framework.Options.TestMode.TestMode3) 
			| LORREVEX.Framework.Options.TestMode.TestMode4) 
			| LORREVEX.Framework.Options.TestMode.None)));
			this.slot5NumericUpDown.AllowedUserLevel = ((LORREVEX.Framework.Options.UserLevel)(((((LORREVEX.Framework.Options.UserLevel.Administrator | LORREVEX.Framework.Options.UserLevel.Service) 
			| LORREVEX.Framework.Options.UserLevel.Engineer) 
			| LORREVEX.Framework.Options.UserLevel.Tester) 
			| LORREVEX.Framework.Options.UserLevel.Operator)));
			this.slot5NumericUpDown.Location = new System.Drawing.Point(238, 154);
			this.slot5NumericUpDown.Maximum = new decimal(new int[] {
			1023,
			0,
			0,
			0});
			this.slot5NumericUpDown.Name = "slot5NumericUpDown";
			this.slot5NumericUpDown.Size = new System.Drawing.Size(54, 20);
			this.slot5NumericUpDown.TabIndex = 20;
			this.slot5NumericUpDown.TestMode = ((LORREVEX.Framework.Options.TestMode)((((LORREVEX.Framework.Options.TestMode.TestMode1 | LORREVEX.Framework.Options.TestMode.TestMode2) 
			| LORREVEX.Framework.Options.TestMode.TestMode3) 
			| LORREVEX.Framework.Options.TestMode.TestMode4)));
			this.slot5NumericUpDown.UserLevel = ((LORREVEX.Framework.Options.UserLevel)((((LORREVEX.Framework.Options.UserLevel.Administrator | LORREVEX.Framework.Options.UserLevel.Service) 
			| LORREVEX.Framework.Options.UserLevel.Engineer) 
			| LORREVEX.Framework.Options.UserLevel.Tester)));
			this.slot5NumericUpDown.ValueChanged += new System.EventHandler(this.Slot5NumericUpDownValueChanged);
			// 
			// label7
			// 
			this.label7.AutoSize = true;
			this.label7.Location = new System.Drawing.Point(189, 129);
			this.label7.Name = "label7";
			this.label7.Size = new System.Drawing.Size(43, 13);
			this.label7.TabIndex = 19;
			this.label7.Text = "last row";
			// 
			// slot4ComboBox
			// 
			this.slot4ComboBox.AllowedTestMode = ((LORREVEX.Framework.Options.TestMode)(((((LORREVEX.Framework.Options.TestMode.TestMode1 | LORREVEX.Framework.Options.TestMode.TestMode2) 
			| LORREVEX.Framework.Options.TestMode.TestMode3) 
			| LORREVEX.Framework.Options.TestMode.TestMode4) 
			| LORREVEX.Framework.Options.TestMode.None)));
			this.slot4ComboBox.AllowedUserLevel = ((LORREVEX.Framework.Options.UserLevel)(((((LORREVEX.Framework.Options.UserLevel.Administrator | LORREVEX.Framework.Options.UserLevel.Service) 
			| LORREVEX.Framework.Options.UserLevel.Engineer) 
			| LORREVEX.Framework.Options.UserLevel.Tester) 
			| LORREVEX.Framework.Options.UserLevel.Operator)));
			this.slot4ComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.slot4ComboBox.FormattingEnabled = true;
			this.slot4ComboBox.Items.AddRange(new object[] {
			"Color bars",
			"Gray scale bars",
			"Black and white bars",
			"Custom",
			"Not used"});
			this.slot4ComboBox.Location = new System.Drawing.Point(46, 126);
			this.slot4ComboBox.Name = "slot4ComboBox";
			this.slot4ComboBox.Size = new System.Drawing.Size(137, 21);
			this.slot4ComboBox.TabIndex = 18;
			this.slot4ComboBox.TestMode = ((LORREVEX.Framework.Options.TestMode)((((LORREVEX.Framework.Options.TestMode.TestMode1 | LORREVEX.Framework.Options.TestMode.TestMode2) 
			| LORREVEX.Framework.Options.TestMode.TestMode3) 
			| LORREVEX.Framework.Options.TestMode.TestMode4)));
			this.slot4ComboBox.UserLevel = ((LORREVEX.Framework.Options.UserLevel)((((LORREVEX.Framework.Options.UserLevel.Administrator | LORREVEX.Framework.Options.UserLevel.Service) 
			| LORREVEX.Framework.Options.UserLevel.Engineer) 
			| LORREVEX.Framework.Options.UserLevel.Tester)));
			this.slot4ComboBox.SelectedIndexChanged += new System.EventHandler(this.Slot4ComboBoxSelectedIndexChanged);
			// 
			// label8
			// 
			this.label8.AutoSize = true;
			this.label8.Location = new System.Drawing.Point(6, 129);
			this.label8.Name = "label8";
			this.label8.Size = new System.Drawing.Size(34, 13);
			this.label8.TabIndex = 17;
			this.label8.Text = "Slot 4";
			// 
			// slot4NumericUpDown
			// 
			this.slot4NumericUpDown.AllowedTestMode = ((LORREVEX.Framework.Options.TestMode)(((((LORREVEX.Framework.Options.TestMode.TestMode1 | LORREVEX.Framework.Options.TestMode.TestMode2) 
			| LORREVEX.Framework.Options.TestMode.TestMode3) 
			| LORREVEX.Framework.Options.TestMode.TestMode4) 
			| LORREVEX.Framework.Options.TestMode.None)));
			this.slot4NumericUpDown.AllowedUserLevel = ((LORREVEX.Framework.Options.UserLevel)(((((LORREVEX.Framework.Options.UserLevel.Administrator | LORREVEX.Framework.Options.UserLevel.Service) 
			| LORREVEX.Framework.Options.UserLevel.Engineer) 
			| LORREVEX.Framework.Options.UserLevel.Tester) 
			| LORREVEX.Framework.Options.UserLevel.Operator)));
			this.slot4NumericUpDown.Location = new System.Drawing.Point(238, 127);
			this.slot4NumericUpDown.Maximum = new decimal(new int[] {
			1023,
			0,
			0,
			0});
			this.slot4NumericUpDown.Name = "slot4NumericUpDown";
			this.slot4NumericUpDown.Size = new System.Drawing.Size(54, 20);
			this.slot4NumericUpDown.TabIndex = 16;
			this.slot4NumericUpDown.TestMode = ((LORREVEX.Framework.Options.TestMode)((((LORREVEX.Framework.Options.TestMode.TestMode1 | LORREVEX.Framework.Options.TestMode.TestMode2) 
			| LORREVEX.Framework.Options.TestMode.TestMode3) 
			| LORREVEX.Framework.Options.TestMode.TestMode4)));
			this.slot4NumericUpDown.UserLevel = ((LORREVEX.Framework.Options.UserLevel)((((LORREVEX.Framework.Options.UserLevel.Administrator | LORREVEX.Framework.Options.UserLevel.Service) 
			| LORREVEX.Framework.Options.UserLevel.Engineer) 
			| LORREVEX.Framework.Options.UserLevel.Tester)));
			this.slot4NumericUpDown.ValueChanged += new System.EventHandler(this.Slot4NumericUpDownValueChanged);
			// 
			// label5
			// 
			this.label5.AutoSize = true;
			this.label5.Location = new System.Drawing.Point(189, 102);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(43, 13);
			this.label5.TabIndex = 15;
			this.label5.Text = "last row";
			// 
			// slot3ComboBox
			// 
			this.slot3ComboBox.AllowedTestMode = ((LORREVEX.Framework.Options.TestMode)(((((LORREVEX.Framework.Options.TestMode.TestMode1 | LORREVEX.Framework.Options.TestMode.TestMode2) 
			| LORREVEX.Framework.Options.TestMode.TestMode3) 
			| LORREVEX.Framework.Options.TestMode.TestMode4) 
			| LORREVEX.Framework.Options.TestMode.None)));
			this.slot3ComboBox.AllowedUserLevel = ((LORREVEX.Framework.Options.UserLevel)(((((LORREVEX.Framework.Options.UserLevel.Administrator | LORREVEX.Framework.Options.UserLevel.Service) 
			| LORREVEX.Framework.Options.UserLevel.Engineer) 
			| LORREVEX.Framework.Options.UserLevel.Tester) 
			| LORREVEX.Framework.Options.UserLevel.Operator)));
			this.slot3ComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.slot3ComboBox.FormattingEnabled = true;
			this.slot3ComboBox.Items.AddRange(new object[] {
			"Color bars",
			"Gray scale bars",
			"Black and white bars",
			"Custom",
			"Not used"});
			this.slot3ComboBox.Location = new System.Drawing.Point(46, 99);
			this.slot3ComboBox.Name = "slot3ComboBox";
			this.slot3ComboBox.Size = new System.Drawing.Size(137, 21);
			this.slot3ComboBox.TabIndex = 14;
			this.slot3ComboBox.TestMode = ((LORREVEX.Framework.Options.TestMode)((((LORREVEX.Framework.Options.TestMode.TestMode1 | LORREVEX.Framework.Options.TestMode.TestMode2) 
			| LORREVEX.Framework.Options.TestMode.TestMode3) 
			| LORREVEX.Framework.Options.TestMode.TestMode4)));
			this.slot3ComboBox.UserLevel = ((LORREVEX.Framework.Options.UserLevel)((((LORREVEX.Framework.Options.UserLevel.Administrator | LORREVEX.Framework.Options.UserLevel.Service) 
			| LORREVEX.Framework.Options.UserLevel.Engineer) 
			| LORREVEX.Framework.Options.UserLevel.Tester)));
			this.slot3ComboBox.SelectedIndexChanged += new System.EventHandler(this.Slot3ComboBoxSelectedIndexChanged);
			// 
			// label6
			// 
			this.label6.AutoSize = true;
			this.label6.Location = new System.Drawing.Point(6, 102);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(34, 13);
			this.label6.TabIndex = 13;
			this.label6.Text = "Slot 3";
			// 
			// slot3NumericUpDown
			// 
			this.slot3NumericUpDown.AllowedTestMode = ((LORREVEX.Framework.Options.TestMode)(((((LORREVEX.Framework.Options.TestMode.TestMode1 | LORREVEX.Framework.Options.TestMode.TestMode2) 
			| LORREVEX.Framework.Options.TestMode.TestMode3) 
			| LORREVEX.Framework.Options.TestMode.TestMode4) 
			| LORREVEX.Framework.Options.TestMode.None)));
			this.slot3NumericUpDown.AllowedUserLevel = ((LORREVEX.Framework.Options.UserLevel)(((((LORREVEX.Framework.Options.UserLevel.Administrator | LORREVEX.Framework.Options.UserLevel.Service) 
			| LORREVEX.Framework.Options.UserLevel.Engineer) 
			| LORREVEX.Framework.Options.UserLevel.Tester) 
			| LORREVEX.Framework.Options.UserLevel.Operator)));
			this.slot3NumericUpDown.Location = new System.Drawing.Point(238, 100);
			this.slot3NumericUpDown.Maximum = new decimal(new int[] {
			1023,
			0,
			0,
			0});
			this.slot3NumericUpDown.Name = "slot3NumericUpDown";
			this.slot3NumericUpDown.Size = new System.Drawing.Size(54, 20);
			this.slot3NumericUpDown.TabIndex = 12;
			this.slot3NumericUpDown.TestMode = ((LORREVEX.Framework.Options.TestMode)((((LORREVEX.Framework.Options.TestMode.TestMode1 | LORREVEX.Framework.Options.TestMode.TestMode2) 
			| LORREVEX.Framework.Options.TestMode.TestMode3) 
			| LORREVEX.Framework.Options.TestMode.TestMode4)));
			this.slot3NumericUpDown.UserLevel = ((LORREVEX.Framework.Options.UserLevel)((((LORREVEX.Framework.Options.UserLevel.Administrator | LORREVEX.Framework.Options.UserLevel.Service) 
			| LORREVEX.Framework.Options.UserLevel.Engineer) 
			| LORREVEX.Framework.Options.UserLevel.Tester)));
			this.slot3NumericUpDown.ValueChanged += new System.EventHandler(this.Slot3NumericUpDownValueChanged);
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.Location = new System.Drawing.Point(189, 75);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(43, 13);
			this.label3.TabIndex = 11;
			this.label3.Text = "last row";
			// 
			// slot2ComboBox
			// 
			this.slot2ComboBox.AllowedTestMode = ((LORREVEX.Framework.Options.TestMode)(((((LORREVEX.Framework.Options.TestMode.TestMode1 | LORREVEX.Framework.Options.TestMode.TestMode2) 
			| LORREVEX.Framework.Options.TestMode.TestMode3) 
			| LORREVEX.Framework.Options.TestMode.TestMode4) 
			| LORREVEX.Framework.Options.TestMode.None)));
			this.slot2ComboBox.AllowedUserLevel = ((LORREVEX.Framework.Options.UserLevel)(((((LORREVEX.Framework.Options.UserLevel.Administrator | LORREVEX.Framework.Options.UserLevel.Service) 
			| LORREVEX.Framework.Options.UserLevel.Engineer) 
			| LORREVEX.Framework.Options.UserLevel.Tester) 
			| LORREVEX.Framework.Options.UserLevel.Operator)));
			this.slot2ComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.slot2ComboBox.FormattingEnabled = true;
			this.slot2ComboBox.Items.AddRange(new object[] {
			"Color bars",
			"Gray scale bars",
			"Black and white bars",
			"Custom",
			"Not used"});
			this.slot2ComboBox.Location = new System.Drawing.Point(46, 72);
			this.slot2ComboBox.Name = "slot2ComboBox";
			this.slot2ComboBox.Size = new System.Drawing.Size(137, 21);
			this.slot2ComboBox.TabIndex = 10;
			this.slot2ComboBox.TestMode = ((LORREVEX.Framework.Options.TestMode)((((LORREVEX.Framework.Options.TestMode.TestMode1 | LORREVEX.Framework.Options.TestMode.TestMode2) 
			| LORREVEX.Framework.Options.TestMode.TestMode3) 
			| LORREVEX.Framework.Options.TestMode.TestMode4)));
			this.slot2ComboBox.UserLevel = ((LORREVEX.Framework.Options.UserLevel)((((LORREVEX.Framework.Options.UserLevel.Administrator | LORREVEX.Framework.Options.UserLevel.Service) 
			| LORREVEX.Framework.Options.UserLevel.Engineer) 
			| LORREVEX.Framework.Options.UserLevel.Tester)));
			this.slot2ComboBox.SelectedIndexChanged += new System.EventHandler(this.Slot2ComboBoxSelectedIndexChanged);
			// 
			// label4
			// 
			this.label4.AutoSize = true;
			this.label4.Location = new System.Drawing.Point(6, 75);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(34, 13);
			this.label4.TabIndex = 9;
			this.label4.Text = "Slot 2";
			// 
			// slot2NumericUpDown
			// 
			this.slot2NumericUpDown.AllowedTestMode = ((LORREVEX.Framework.Options.TestMode)(((((LORREVEX.Framework.Options.TestMode.TestMode1 | LORREVEX.Framework.Options.TestMode.TestMode2) 
			| LORREVEX.Framework.Options.TestMode.TestMode3) 
			| LORREVEX.Framework.Options.TestMode.TestMode4) 
			| LORREVEX.Framework.Options.TestMode.None)));
			this.slot2NumericUpDown.AllowedUserLevel = ((LORREVEX.Framework.Options.UserLevel)(((((LORREVEX.Framework.Options.UserLevel.Administrator | LORREVEX.Framework.Options.UserLevel.Service) 
			| LORREVEX.Framework.Options.UserLevel.Engineer) 
			| LORREVEX.Framework.Options.UserLevel.Tester) 
			| LORREVEX.Framework.Options.UserLevel.Operator)));
			this.slot2NumericUpDown.Location = new System.Drawing.Point(238, 73);
			this.slot2NumericUpDown.Maximum = new decimal(new int[] {
			1023,
			0,
			0,
			0});
			this.slot2NumericUpDown.Name = "slot2NumericUpDown";
			this.slot2NumericUpDown.Size = new System.Drawing.Size(54, 20);
			this.slot2NumericUpDown.TabIndex = 8;
			this.slot2NumericUpDown.TestMode = ((LORREVEX.Framework.Options.TestMode)((((LORREVEX.Framework.Options.TestMode.TestMode1 | LORREVEX.Framework.Options.TestMode.TestMode2) 
			| LORREVEX.Framework.Options.TestMode.TestMode3) 
			| LORREVEX.Framework.Options.TestMode.TestMode4)));
			this.slot2NumericUpDown.UserLevel = ((LORREVEX.Framework.Options.UserLevel)((((LORREVEX.Framework.Options.UserLevel.Administrator | LORREVEX.Framework.Options.UserLevel.Service) 
			| LORREVEX.Framework.Options.UserLevel.Engineer) 
			| LORREVEX.Framework.Options.UserLevel.Tester)));
			this.slot2NumericUpDown.ValueChanged += new System.EventHandler(this.Slot2NumericUpDownValueChanged);
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(189, 48);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(43, 13);
			this.label1.TabIndex = 7;
			this.label1.Text = "last row";
			// 
			// slot1ComboBox
			// 
			this.slot1ComboBox.AllowedTestMode = ((LORREVEX.Framework.Options.TestMode)(((((LORREVEX.Framework.Options.TestMode.TestMode1 | LORREVEX.Framework.Options.TestMode.TestMode2) 
			| LORREVEX.Framework.Options.TestMode.TestMode3) 
			| LORREVEX.Framework.Options.TestMode.TestMode4) 
			| LORREVEX.Framework.Options.TestMode.None)));
			this.slot1ComboBox.AllowedUserLevel = ((LORREVEX.Framework.Options.UserLevel)(((((LORREVEX.Framework.Options.UserLevel.Administrator | LORREVEX.Framework.Options.UserLevel.Service) 
			| LORREVEX.Framework.Options.UserLevel.Engineer) 
			| LORREVEX.Framework.Options.UserLevel.Tester) 
			| LORREVEX.Framework.Options.UserLevel.Operator)));
			this.slot1ComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.slot1ComboBox.FormattingEnabled = true;
			this.slot1ComboBox.Items.AddRange(new object[] {
			"Color bars",
			"Gray scale bars",
			"Black and white bars",
			"Custom",
			"Not used"});
			this.slot1ComboBox.Location = new System.Drawing.Point(46, 45);
			this.slot1ComboBox.Name = "slot1ComboBox";
			this.slot1ComboBox.Size = new System.Drawing.Size(137, 21);
			this.slot1ComboBox.TabIndex = 6;
			this.slot1ComboBox.TestMode = ((LORREVEX.Framework.Options.TestMode)((((LORREVEX.Framework.Options.TestMode.TestMode1 | LORREVEX.Framework.Options.TestMode.TestMode2) 
			| LORREVEX.Framework.Options.TestMode.TestMode3) 
			| LORREVEX.Framework.Options.TestMode.TestMode4)));
			this.slot1ComboBox.UserLevel = ((LORREVEX.Framework.Options.UserLevel)((((LORREVEX.Framework.Options.UserLevel.Administrator | LORREVEX.Framework.Options.UserLevel.Service) 
			| LORREVEX.Framework.Options.UserLevel.Engineer) 
			| LORREVEX.Framework.Options.UserLevel.Tester)));
			this.slot1ComboBox.SelectedIndexChanged += new System.EventHandler(this.Slot1ComboBoxSelectedIndexChanged);
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(6, 48);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(34, 13);
			this.label2.TabIndex = 5;
			this.label2.Text = "Slot 1";
			// 
			// slot1NumericUpDown
			// 
			this.slot1NumericUpDown.AllowedTestMode = ((LORREVEX.Framework.Options.TestMode)(((((LORREVEX.Framework.Options.TestMode.TestMode1 | LORREVEX.Framework.Options.TestMode.TestMode2) 
			| LORREVEX.Framework.Options.TestMode.TestMode3) 
			| LORREVEX.Framework.Options.TestMode.TestMode4) 
			| LORREVEX.Framework.Options.TestMode.None)));
			this.slot1NumericUpDown.AllowedUserLevel = ((LORREVEX.Framework.Options.UserLevel)(((((LORREVEX.Framework.Options.UserLevel.Administrator | LORREVEX.Framework.Options.UserLevel.Service) 
			| LORREVEX.Framework.Options.UserLevel.Engineer) 
			| LORREVEX.Framework.Options.UserLevel.Tester) 
			| LORREVEX.Framework.Options.UserLevel.Operator)));
			this.slot1NumericUpDown.Location = new System.Drawing.Point(238, 46);
			this.slot1NumericUpDown.Maximum = new decimal(new int[] {
			1023,
			0,
			0,
			0});
			this.slot1NumericUpDown.Name = "slot1NumericUpDown";
			this.slot1NumericUpDown.Size = new System.Drawing.Size(54, 20);
			this.slot1NumericUpDown.TabIndex = 4;
			this.slot1NumericUpDown.TestMode = ((LORREVEX.Framework.Options.TestMode)((((LORREVEX.Framework.Options.TestMode.TestMode1 | LORREVEX.Framework.Options.TestMode.TestMode2) 
			| LORREVEX.Framework.Options.TestMode.TestMode3) 
			| LORREVEX.Framework.Options.TestMode.TestMode4)));
			this.slot1NumericUpDown.UserLevel = ((LORREVEX.Framework.Options.UserLevel)((((LORREVEX.Framework.Options.UserLevel.Administrator | LORREVEX.Framework.Options.UserLevel.Service) 
			| LORREVEX.Framework.Options.UserLevel.Engineer) 
			| LORREVEX.Framework.Options.UserLevel.Tester)));
			this.slot1NumericUpDown.ValueChanged += new System.EventHandler(this.Slot1NumericUpDownValueChanged);
			// 
			// slot0StopRowLabel
			// 
			this.slot0StopRowLabel.AutoSize = true;
			this.slot0StopRowLabel.Location = new System.Drawing.Point(189, 21);
			this.slot0StopRowLabel.Name = "slot0StopRowLabel";
			this.slot0StopRowLabel.Size = new System.Drawing.Size(43, 13);
			this.slot0StopRowLabel.TabIndex = 3;
			this.slot0StopRowLabel.Text = "last row";
			// 
			// slot0ComboBox
			// 
			this.slot0ComboBox.AllowedTestMode = ((LORREVEX.Framework.Options.TestMode)(((((LORREVEX.Framework.Options.TestMode.TestMode1 | LORREVEX.Framework.Options.TestMode.TestMode2) 
			| LORREVEX.Framework.Options.TestMode.TestMode3) 
			| LORREVEX.Framework.Options.TestMode.TestMode4) 
			| LORREVEX.Framework.Options.TestMode.None)));
			this.slot0ComboBox.AllowedUserLevel = ((LORREVEX.Framework.Options.UserLevel)(((((LORREVEX.Framework.Options.UserLevel.Administrator | LORREVEX.Framework.Options.UserLevel.Service) 
			| LORREVEX.Framework.Options.UserLevel.Engineer) 
			| LORREVEX.Framework.Options.UserLevel.Tester) 
			| LORREVEX.Framework.Options.UserLevel.Operator)));
			this.slot0ComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.slot0ComboBox.FormattingEnabled = true;
			this.slot0ComboBox.Items.AddRange(new object[] {
			"Color bars",
			"Gray scale bars",
			"Black and white bars",
			"Custom",
			"Not used"});
			this.slot0ComboBox.Location = new System.Drawing.Point(46, 18);
			this.slot0ComboBox.Name = "slot0ComboBox";
			this.slot0ComboBox.Size = new System.Drawing.Size(137, 21);
			this.slot0ComboBox.TabIndex = 2;
			this.slot0ComboBox.TestMode = ((LORREVEX.Framework.Options.TestMode)((((LORREVEX.Framework.Options.TestMode.TestMode1 | LORREVEX.Framework.Options.TestMode.TestMode2) 
			| LORREVEX.Framework.Options.TestMode.TestMode3) 
			| LORREVEX.Framework.Options.TestMode.TestMode4)));
			this.slot0ComboBox.UserLevel = ((LORREVEX.Framework.Options.UserLevel)((((LORREVEX.Framework.Options.UserLevel.Administrator | LORREVEX.Framework.Options.UserLevel.Service) 
			| LORREVEX.Framework.Options.UserLevel.Engineer) 
			| LORREVEX.Framework.Options.UserLevel.Tester)));
			this.slot0ComboBox.SelectedIndexChanged += new System.EventHandler(this.Slot0ComboBoxSelectedIndexChanged);
			// 
			// slot0Label
			// 
			this.slot0Label.AutoSize = true;
			this.slot0Label.Location = new System.Drawing.Point(6, 21);
			this.slot0Label.Name = "slot0Label";
			this.slot0Label.Size = new System.Drawing.Size(34, 13);
			this.slot0Label.TabIndex = 1;
			this.slot0Label.Text = "Slot 0";
			// 
			// slot0NumericUpDown
			// 
			this.slot0NumericUpDown.AllowedTestMode = ((LORREVEX.Framework.Options.TestMode)(((((LORREVEX.Framework.Options.TestMode.TestMode1 | LORREVEX.Framework.Options.TestMode.TestMode2) 
			| LORREVEX.Framework.Options.TestMode.TestMode3) 
			| LORREVEX.Framework.Options.TestMode.TestMode4) 
			| LORREVEX.Framework.Options.TestMode.None)));
			this.slot0NumericUpDown.AllowedUserLevel = ((LORREVEX.Framework.Options.UserLevel)(((((LORREVEX.Framework.Options.UserLevel.Administrator | LORREVEX.Framework.Options.UserLevel.Service) 
			| LORREVEX.Framework.Options.UserLevel.Engineer) 
			| LORREVEX.Framework.Options.UserLevel.Tester) 
			| LORREVEX.Framework.Options.UserLevel.Operator)));
			this.slot0NumericUpDown.Location = new System.Drawing.Point(238, 19);
			this.slot0NumericUpDown.Maximum = new decimal(new int[] {
			1023,
			0,
			0,
			0});
			this.slot0NumericUpDown.Name = "slot0NumericUpDown";
			this.slot0NumericUpDown.Size = new System.Drawing.Size(54, 20);
			this.slot0NumericUpDown.TabIndex = 0;
			this.slot0NumericUpDown.TestMode = ((LORREVEX.Framework.Options.TestMode)((((LORREVEX.Framework.Options.TestMode.TestMode1 | LORREVEX.Framework.Options.TestMode.TestMode2) 
			| LORREVEX.Framework.Options.TestMode.TestMode3) 
			| LORREVEX.Framework.Options.TestMode.TestMode4)));
			this.slot0NumericUpDown.UserLevel = ((LORREVEX.Framework.Options.UserLevel)((((LORREVEX.Framework.Options.UserLevel.Administrator | LORREVEX.Framework.Options.UserLevel.Service) 
			| LORREVEX.Framework.Options.UserLevel.Engineer) 
			| LORREVEX.Framework.Options.UserLevel.Tester)));
			this.slot0NumericUpDown.ValueChanged += new System.EventHandler(this.Slot0NumericUpDownValueChanged);
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.stopButton);
			this.groupBox1.Controls.Add(this.activateButton);
			this.groupBox1.Location = new System.Drawing.Point(12, 3);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(147, 80);
			this.groupBox1.TabIndex = 18;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "Start / Stop";
			// 
			// stopButton
			// 
			this.stopButton.AllowedTestMode = ((LORREVEX.Framework.Options.TestMode)(((((LORREVEX.Framework.Options.TestMode.TestMode1 | LORREVEX.Framework.Options.TestMode.TestMode2) 
			| LORREVEX.Framework.Options.TestMode.TestMode3) 
			| LORREVEX.Framework.Options.TestMode.TestMode4) 
			| LORREVEX.Framework.Options.TestMode.None)));
			this.stopButton.AllowedUserLevel = ((LORREVEX.Framework.Options.UserLevel)(((((LORREVEX.Framework.Options.UserLevel.Administrator | LORREVEX.Framework.Options.UserLevel.Service) 
			| LORREVEX.Framework.Options.UserLevel.Engineer) 
			| LORREVEX.Framework.Options.UserLevel.Tester) 
			| LORREVEX.Framework.Options.UserLevel.Operator)));
			this.stopButton.Location = new System.Drawing.Point(6, 45);
			this.stopButton.Name = "stopButton";
			this.stopButton.Size = new System.Drawing.Size(135, 23);
			this.stopButton.TabIndex = 11;
			this.stopButton.TestMode = ((LORREVEX.Framework.Options.TestMode)((((LORREVEX.Framework.Options.TestMode.TestMode1 | LORREVEX.Framework.Options.TestMode.TestMode2) 
			| LORREVEX.Framework.Options.TestMode.TestMode3) 
			| LORREVEX.Framework.Options.TestMode.TestMode4)));
			this.stopButton.Text = "Stop";
			this.stopButton.UserLevel = ((LORREVEX.Framework.Options.UserLevel)((((LORREVEX.Framework.Options.UserLevel.Administrator | LORREVEX.Framework.Options.UserLevel.Service) 
			| LORREVEX.Framework.Options.UserLevel.Engineer) 
			| LORREVEX.Framework.Options.UserLevel.Tester)));
			this.stopButton.UseVisualStyleBackColor = true;
			this.stopButton.Click += new System.EventHandler(this.StopButtonClick);
			// 
			// activateButton
			// 
			this.activateButton.AllowedTestMode = ((LORREVEX.Framework.Options.TestMode)(((((LORREVEX.Framework.Options.TestMode.TestMode1 | LORREVEX.Framework.Options.TestMode.TestMode2) 
			| LORREVEX.Framework.Options.TestMode.TestMode3) 
			| LORREVEX.Framework.Options.TestMode.TestMode4) 
			| LORREVEX.Framework.Options.TestMode.None)));
			this.activateButton.AllowedUserLevel = ((LORREVEX.Framework.Options.UserLevel)(((((LORREVEX.Framework.Options.UserLevel.Administrator | LORREVEX.Framework.Options.UserLevel.Service) 
			| LORREVEX.Framework.Options.UserLevel.Engineer) 
			| LORREVEX.Framework.Options.UserLevel.Tester) 
			| LORREVEX.Framework.Options.UserLevel.Operator)));
			this.activateButton.Location = new System.Drawing.Point(6, 16);
			this.activateButton.Name = "activateButton";
			this.activateButton.Size = new System.Drawing.Size(135, 23);
			this.activateButton.TabIndex = 10;
			this.activateButton.TestMode = ((LORREVEX.Framework.Options.TestMode)((((LORREVEX.Framework.Options.TestMode.TestMode1 | LORREVEX.Framework.Options.TestMode.TestMode2) 
			| LORREVEX.Framework.Options.TestMode.TestMode3) 
			| LORREVEX.Framework.Options.TestMode.TestMode4)));
			this.activateButton.Text = "Activate";
			this.activateButton.UserLevel = ((LORREVEX.Framework.Options.UserLevel)((((LORREVEX.Framework.Options.UserLevel.Administrator | LORREVEX.Framework.Options.UserLevel.Service) 
			| LORREVEX.Framework.Options.UserLevel.Engineer) 
			| LORREVEX.Framework.Options.UserLevel.Tester)));
			this.activateButton.UseVisualStyleBackColor = true;
			this.activateButton.Click += new System.EventHandler(this.ActivateButtonClick);
			// 
			// outputGroupBox
			// 
			this.outputGroupBox.Controls.Add(this.loadButton);
			this.outputGroupBox.Controls.Add(this.outputComboBox);
			this.outputGroupBox.Location = new System.Drawing.Point(12, 89);
			this.outputGroupBox.Name = "outputGroupBox";
			this.outputGroupBox.Size = new System.Drawing.Size(147, 80);
			this.outputGroupBox.TabIndex = 16;
			this.outputGroupBox.TabStop = false;
			this.outputGroupBox.Text = "Pattern / Mode";
			// 
			// loadButton
			// 
			this.loadButton.AllowedTestMode = ((LORREVEX.Framework.Options.TestMode)(((((LORREVEX.Framework.Options.TestMode.TestMode1 | LORREVEX.Framework.Options.TestMode.TestMode2) 
			| LORREVEX.Framework.Options.TestMode.TestMode3) 
			| LORREVEX.Framework.Options.TestMode.TestMode4) 
			| LORREVEX.Framework.Options.TestMode.None)));
			this.loadButton.AllowedUserLevel = ((LORREVEX.Framework.Options.UserLevel)(((((LORREVEX.Framework.Options.UserLevel.Administrator | LORREVEX.Framework.Options.UserLevel.Service) 
			| LORREVEX.Framework.Options.UserLevel.Engineer) 
			| LORREVEX.Framework.Options.UserLevel.Tester) 
			| LORREVEX.Framework.Options.UserLevel.Operator)));
			this.loadButton.Location = new System.Drawing.Point(6, 45);
			this.loadButton.Name = "loadButton";
			this.loadButton.Size = new System.Drawing.Size(135, 23);
			this.loadButton.TabIndex = 9;
			this.loadButton.TestMode = ((LORREVEX.Framework.Options.TestMode)((((LORREVEX.Framework.Options.TestMode.TestMode1 | LORREVEX.Framework.Options.TestMode.TestMode2) 
			| LORREVEX.Framework.Options.TestMode.TestMode3) 
			| LORREVEX.Framework.Options.TestMode.TestMode4)));
			this.loadButton.Text = "Load";
			this.loadButton.UserLevel = ((LORREVEX.Framework.Options.UserLevel)((((LORREVEX.Framework.Options.UserLevel.Administrator | LORREVEX.Framework.Options.UserLevel.Service) 
			| LORREVEX.Framework.Options.UserLevel.Engineer) 
			| LORREVEX.Framework.Options.UserLevel.Tester)));
			this.loadButton.UseVisualStyleBackColor = true;
			this.loadButton.Click += new System.EventHandler(this.LoadButtonClick);
			// 
			// outputComboBox
			// 
			this.outputComboBox.AllowedTestMode = ((LORREVEX.Framework.Options.TestMode)(((((LORREVEX.Framework.Options.TestMode.TestMode1 | LORREVEX.Framework.Options.TestMode.TestMode2) 
			| LORREVEX.Framework.Options.TestMode.TestMode3) 
			| LORREVEX.Framework.Options.TestMode.TestMode4) 
			| LORREVEX.Framework.Options.TestMode.None)));
			this.outputComboBox.AllowedUserLevel = ((LORREVEX.Framework.Options.UserLevel)(((((LORREVEX.Framework.Options.UserLevel.Administrator | LORREVEX.Framework.Options.UserLevel.Service) 
			| LORREVEX.Framework.Options.UserLevel.Engineer) 
			| LORREVEX.Framework.Options.UserLevel.Tester) 
			| LORREVEX.Framework.Options.UserLevel.Operator)));
			this.outputComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.outputComboBox.FormattingEnabled = true;
			this.outputComboBox.Items.AddRange(new object[] {
			"PAL FBAS / S-Video",
			"PAL YPrPb",
			"PAL RGB",
			"NTSC FBAS / S-Video",
			"NTSC YPrPb",
			"NTSC RGB"});
			this.outputComboBox.Location = new System.Drawing.Point(6, 18);
			this.outputComboBox.Name = "outputComboBox";
			this.outputComboBox.Size = new System.Drawing.Size(135, 21);
			this.outputComboBox.TabIndex = 1;
			this.outputComboBox.TestMode = ((LORREVEX.Framework.Options.TestMode)((((LORREVEX.Framework.Options.TestMode.TestMode1 | LORREVEX.Framework.Options.TestMode.TestMode2) 
			| LORREVEX.Framework.Options.TestMode.TestMode3) 
			| LORREVEX.Framework.Options.TestMode.TestMode4)));
			this.outputComboBox.UserLevel = ((LORREVEX.Framework.Options.UserLevel)((((LORREVEX.Framework.Options.UserLevel.Administrator | LORREVEX.Framework.Options.UserLevel.Service) 
			| LORREVEX.Framework.Options.UserLevel.Engineer) 
			| LORREVEX.Framework.Options.UserLevel.Tester)));
			this.outputComboBox.SelectedIndexChanged += new System.EventHandler(this.OutputComboBoxSelectedIndexChanged);
			// 
			// infoTextBox
			// 
			this.infoTextBox.AllowedTestMode = ((LORREVEX.Framework.Options.TestMode)(((((LORREVEX.Framework.Options.TestMode.TestMode1 | LORREVEX.Framework.Options.TestMode.TestMode2) 
			| LORREVEX.Framework.Options.TestMode.TestMode3) 
			| LORREVEX.Framework.Options.TestMode.TestMode4) 
			| LORREVEX.Framework.Options.TestMode.None)));
			this.infoTextBox.AllowedUserLevel = ((LORREVEX.Framework.Options.UserLevel)(((((LORREVEX.Framework.Options.UserLevel.Administrator | LORREVEX.Framework.Options.UserLevel.Service) 
			| LORREVEX.Framework.Options.UserLevel.Engineer) 
			| LORREVEX.Framework.Options.UserLevel.Tester) 
			| LORREVEX.Framework.Options.UserLevel.Operator)));
			this.infoTextBox.BackColor = System.Drawing.SystemColors.Info;
			this.infoTextBox.Location = new System.Drawing.Point(5, 246);
			this.infoTextBox.Name = "infoTextBox";
			this.infoTextBox.ReadOnly = true;
			this.infoTextBox.Size = new System.Drawing.Size(465, 20);
			this.infoTextBox.TabIndex = 2;
			this.infoTextBox.TestMode = ((LORREVEX.Framework.Options.TestMode)((((LORREVEX.Framework.Options.TestMode.TestMode1 | LORREVEX.Framework.Options.TestMode.TestMode2) 
			| LORREVEX.Framework.Options.TestMode.TestMode3) 
			| LORREVEX.Framework.Options.TestMode.TestMode4)));
			this.infoTextBox.UserLevel = ((LORREVEX.Framework.Options.UserLevel)((((LORREVEX.Framework.Options.UserLevel.Administrator | LORREVEX.Framework.Options.UserLevel.Service) 
			| LORREVEX.Framework.Options.UserLevel.Engineer) 
			| LORREVEX.Framework.Options.UserLevel.Tester)));
			// 
			// openFileDialog
			// 
			this.openFileDialog.DefaultExt = "*.bmp";
			this.openFileDialog.Filter = "Bitmap files|*.bmp|All files|*.*";
			this.openFileDialog.Title = "Load generator pattern";
			// 
			// saveFileDialog
			// 
			this.saveFileDialog.DefaultExt = "bmp";
			this.saveFileDialog.Filter = "bmp-files|*.bmp|all-files|*.*";
			this.saveFileDialog.Title = "Export";
			// 
			// saveDataFileDialog
			// 
			this.saveDataFileDialog.DefaultExt = "csv";
			this.saveDataFileDialog.Filter = "csv-files|*.csv|all-files|*.*";
			this.saveDataFileDialog.Title = "Export";
			// 
			// openCSVImportFileDialog
			// 
			this.openCSVImportFileDialog.DefaultExt = "csv";
			this.openCSVImportFileDialog.Filter = "CSV files|*.csv|All files|*.*";
			this.openCSVImportFileDialog.FilterIndex = 2;
			this.openCSVImportFileDialog.Title = "CSV import";
			// 
			// rgbModePanel
			// 
			this.rgbModePanel.Controls.Add(this.rgbModeCheckBox);
			this.rgbModePanel.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.rgbModePanel.Location = new System.Drawing.Point(5, 180);
			this.rgbModePanel.Name = "rgbModePanel";
			this.rgbModePanel.Size = new System.Drawing.Size(465, 25);
			this.rgbModePanel.TabIndex = 5;
			// 
			// rgbModeCheckBox
			// 
			this.rgbModeCheckBox.AutoSize = true;
			this.rgbModeCheckBox.Checked = true;
			this.rgbModeCheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
			this.rgbModeCheckBox.Location = new System.Drawing.Point(4, 5);
			this.rgbModeCheckBox.Name = "rgbModeCheckBox";
			this.rgbModeCheckBox.Size = new System.Drawing.Size(84, 17);
			this.rgbModeCheckBox.TabIndex = 0;
			this.rgbModeCheckBox.Text = "RGB/YCbCr";
			this.rgbModeCheckBox.UseVisualStyleBackColor = true;
			this.rgbModeCheckBox.CheckedChanged += new System.EventHandler(this.RgbModeCheckBoxCheckedChanged);
			// 
			// Generator
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.ClientSize = new System.Drawing.Size(475, 483);
			this.Controls.Add(this.screenPanel);
			this.Controls.Add(this.setupPanel);
			this.Name = "Generator";
			this.screenPanel.ResumeLayout(false);
			this.tabControl.ResumeLayout(false);
			this.pictureTabPage.ResumeLayout(false);
			this.pictureTabPage.PerformLayout();
			this.contextMenuStrip.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.screenPictureBox)).EndInit();
			this.dataTabPage.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.dataGridView)).EndInit();
			this.lineTabPage.ResumeLayout(false);
			this.setupPanel.ResumeLayout(false);
			this.setupPanel.PerformLayout();
			this.patternGroupBox.ResumeLayout(false);
			this.patternGroupBox.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.slot7NumericUpDown)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.slot6NumericUpDown)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.slot5NumericUpDown)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.slot4NumericUpDown)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.slot3NumericUpDown)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.slot2NumericUpDown)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.slot1NumericUpDown)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.slot0NumericUpDown)).EndInit();
			this.groupBox1.ResumeLayout(false);
			this.outputGroupBox.ResumeLayout(false);
			this.rgbModePanel.ResumeLayout(false);
			this.rgbModePanel.PerformLayout();
			this.ResumeLayout(false);

		}

		#endregion

		/// <summary>
		/// Lets the user pick an image file and loads it as the pattern; load failures are logged
		/// rather than shown.
		/// </summary>
		private void LoadButtonClick(object sender, EventArgs e)
		{
			try
			{
				if (openFileDialog.ShowDialog() == DialogResult.OK)
				{
					string fileName = openFileDialog.FileName;
					LoadPattern(fileName);
				}
			}
			catch (Exception exception)
			{
				Logger.Log(this.GetType().ToString(), LogLevel.Error, exception);
				Logger.Log(this.GetType().ToString(), LogLevel.ErrorTrace, exception.StackTrace);
			}
		}

		/// <summary>
		/// Replaces the whole pattern from an image file, refreshes all three views and saves the
		/// result. The wait cursor is reset in finally even if the file cannot be opened.
		/// </summary>
		private void LoadPattern(string fileName)
		{
			Cursor.Current = Cursors.WaitCursor;
			try
			{
				Bitmap loadedBitmap = new Bitmap(fileName);
				// Resets every buffer to gray first, so nothing from the previous pattern
				// survives.
				InitBitmap();
				ExpandFirstLineFromLoadedBitmap(loadedBitmap);
				// The loaded image is needed only for its first row, so it is released right after
				// being read.
				loadedBitmap.Dispose();
				UpdateBitmap();
				InitDataGridView();
				UpdateDataDisplay();
				// Saving last stores the new row only after the buffers and views are consistent.
				CopyBitmapToOptions();
			}
			finally
			{
				Cursor.Current = Cursors.Default;
			}
		}

		/// <summary>
		/// Stores exactly one row: 720 BGRA pixels and 720 values each of Y, Cb and Cr.
		/// CopyOptionsToBitmap repeats this row down the whole picture.
		/// </summary>
		private void CopyBitmapToOptions()
		{
			generatorParameter.BitmapData = new byte[ScreenWidth*4];
			generatorParameter.YData = new short[ScreenWidth];
			generatorParameter.CbData = new short[ScreenWidth];
			generatorParameter.CrData = new short[ScreenWidth];
			for (int i = 0; i < generatorParameter.BitmapData.Length; i++)
			{
				generatorParameter.BitmapData[i] = rgbValues[i];
			}
			for (int i = 0; i < generatorParameter.YData.Length; i++)
			{
				generatorParameter.YData[i] = yValues[i];
				generatorParameter.CbData[i] = cbValues[i];
				generatorParameter.CrData[i] = crValues[i];
			}
		}

		/// <summary>
		/// Builds the frame from the first row of the loaded image alone: each column's color is
		/// read once and copied into all 572 rows of both the BGRA and the YCbCr buffers.
		/// </summary>
		private void ExpandFirstLineFromLoadedBitmap(Bitmap loadedBitmap)
		{
			if (loadedBitmap != null)
			{
				for (int x = 0; x < ScreenWidth; x++)
				{
					// The modulo repeats narrower images across the width. Example: a
					// 100-pixel-wide image gives column 250 the color of its pixel 50.
					Color color = loadedBitmap.GetPixel(x % loadedBitmap.Width, 0);
					for (int y = 0; y < ScreenHeight; y++)
					{
						// Byte offset of pixel (x, y): 4 bytes per pixel and 2880 bytes per row.
						int index = y * ScreenWidth * 4 + x * 4;
						rgbValues[index++] = color.B;
						rgbValues[index++] = color.G;
						rgbValues[index++] = color.R;
						// Alpha is always fully opaque.
						rgbValues[index++] = 255;

						int Y, Cb, Cr;
						// The YCbCr values are derived from the same color, keeping both buffers
						// describing one pattern.
						ColorHelper.RGB2YCbCr(color, out Y, out Cb, out Cr);
						index = y * ScreenWidth + x;
						yValues[index] = (short)Y;
						cbValues[index] = (short)Cb;
						crValues[index] = (short)Cr;
					}
				}
			}
		}

		/// <summary>
		/// Allocates full-frame buffers of 572 x 720 pixels: 4 bytes per pixel for RGB and one
		/// short per pixel for each of Y, Cb and Cr. Every pixel starts as opaque gray 128 and
		/// Y=512, Cb=Cr=0. The old bitmap is disposed and replaced, not reused.
		/// </summary>
		private void InitBitmap()
		{
			rgbValues = new byte[ScreenHeight*ScreenWidth*4];
			yValues = new short[ScreenHeight*ScreenWidth];
			cbValues = new short[ScreenHeight*ScreenWidth];
			crValues = new short[ScreenHeight*ScreenWidth];
			for (int i = 0; i < rgbValues.Length; i += 4)
			{
				rgbValues[i] = 128;
				rgbValues[i + 1] = 128;
				rgbValues[i + 2] = 128;
				rgbValues[i + 3] = 255;
			}
			for (int i = 0; i < yValues.Length; i++)
			{
				yValues[i] = 512;
				cbValues[i] = 0;
				crValues[i] = 0;
			}
			if (bitmap != null)
			{
				bitmap.Dispose();
			}
			// The 32bpp ARGB format stores pixels as B, G, R, A bytes, which is the order used in
			// rgbValues.
			bitmap = new Bitmap(ScreenWidth, ScreenHeight, PixelFormat.Format32bppArgb);
			// The picture box shows this bitmap object directly, so later UpdateBitmap calls
			// change what it displays.
			screenPictureBox.Image = bitmap;
		}

		/// <summary>
		/// Copies the whole BGRA buffer into the bitmap in one block. This works because a
		/// 720-pixel row at 4 bytes per pixel gives a 2880-byte stride with no padding.
		/// </summary>
		private void UpdateBitmap()
		{
			BitmapData bitmapData = bitmap.LockBits(new Rectangle(0, 0, bitmap.Width, bitmap.Height), ImageLockMode.ReadWrite, bitmap.PixelFormat);
			Marshal.Copy(rgbValues, 0, bitmapData.Scan0, rgbValues.Length);
			bitmap.UnlockBits(bitmapData);
			// The bitmap was changed through locked memory, so the box is invalidated to repaint
			// it.
			screenPictureBox.Invalidate();
		}

		private void ActivateButtonClick(object sender, EventArgs e)
		{
			TryActivatePattern();
		}

		/// <summary>
		/// Entry point for the button: any failure while sending is logged, not thrown. SetValue
		/// and SetEvent call ActivatePattern directly, so their callers see exceptions.
		/// </summary>
		private void TryActivatePattern()
		{
			try
			{
				ActivatePattern();
			}
			catch (Exception exception)
			{
				Logger.Log(this.GetType().ToString(), LogLevel.Error, exception);
				Logger.Log(this.GetType().ToString(), LogLevel.ErrorTrace, exception.StackTrace);
			}
		}
		
		/// <summary>
		/// Sends the full activation sequence: slot definitions, then the start command with the
		/// output mode, then the pattern row as run-length coded pixel pairs.
		/// </summary>
		private void ActivatePattern()
		{
			Cursor.Current = Cursors.WaitCursor;
			try
			{
				// Slots go first; if any send throws, the start command and pattern are not sent.
				ActivateSlots();

				// Example: output index 4 maps to 65, hex 41, giving the command "600141".
				string command = "6001" + ModeIndex2Mode().ToString("X2");

				communication.Send(TraceLevel.Normal, new[] {command}, "Generator ein und Ausgang wählen", true, 2, 10, 100, true, true);

				int runLength = 0;
				short lastY0 = 0;
				short lastY1 = 0;
				short lastCb0 = 0;
				short lastCr0 = 0;
				int runLengthStartColumn = 0;

				// Only row 0 is sent. Columns are taken in pairs, and a pair extends the current
				// run when both lumas, the even column's Cb and the even column's Cr all match the
				// previous pair.
				for (int i = 0; i < ScreenWidth; i += 2)
				{
					short Y0 = yValues[i];
					short Y1 = yValues[i + 1];
					short Cb0 = cbValues[i];
					short Cr0 = crValues[i];

					// The first pair opens the first run.
					if (runLength == 0)
					{
						runLength = 2;
						runLengthStartColumn = i;
						lastY0 = Y0;
						lastY1 = Y1;
						lastCb0 = Cb0;
						lastCr0 = Cr0;
					}
					else
					{
						// A differing pair closes the current run and sends it, then opens a new
						// run at column i.
						if ((lastY0 != Y0) || (lastY1 != Y1) || (lastCb0 != Cb0) || (lastCr0 != Cr0))
						{
							SendPatternPart(runLength, runLengthStartColumn, lastY0, lastY1, lastCb0, lastCr0);
							runLength = 2;
							runLengthStartColumn = i;
							lastY0 = Y0;
							lastY1 = Y1;
							lastCb0 = Cb0;
							lastCr0 = Cr0;
						}
						else
						{
							// Run length counts pixels, so each matching pair adds 2.
							runLength += 2;
						}
					}
				}
				// The last run is still open when the loop ends and is flushed here. Example: a
				// row of one solid color produces a single call with length 720 and start column
				// 0.
				SendPatternPart(runLength, runLengthStartColumn, lastY0, lastY1, lastCb0, lastCr0);
			}
			finally
			{
				Cursor.Current = Cursors.Default;
			}
		}

		private void ActivateSlots()
		{
			ActivateSlot(0, slot0ComboBox.SelectedIndex, (int)slot0NumericUpDown.Value);
			ActivateSlot(1, slot1ComboBox.SelectedIndex, (int)slot1NumericUpDown.Value);
			ActivateSlot(2, slot2ComboBox.SelectedIndex, (int)slot2NumericUpDown.Value);
			ActivateSlot(3, slot3ComboBox.SelectedIndex, (int)slot3NumericUpDown.Value);
			ActivateSlot(4, slot4ComboBox.SelectedIndex, (int)slot4NumericUpDown.Value);
			ActivateSlot(5, slot5ComboBox.SelectedIndex, (int)slot5NumericUpDown.Value);
			ActivateSlot(6, slot6ComboBox.SelectedIndex, (int)slot6NumericUpDown.Value);
			ActivateSlot(7, slot7ComboBox.SelectedIndex, (int)slot7NumericUpDown.Value);
		}

		/// <summary>
		/// Defines one slot with a mode code and last row. Example: slot 2, mode 1, last row 300
		/// gives "620201012C".
		/// </summary>
		private void ActivateSlot(int slot, int mode, int stopRow)
		{
			string command;
			// Combo indexes 0 to 2 (color, gray scale, black and white bars) are sent unchanged as
			// the mode code.
			if ((mode >= 0) && (mode <= 2))
			{
				command = "62" + slot.ToString("X2") + mode.ToString("X2") + stopRow.ToString("X4");
				communication.Send(TraceLevel.Normal, new[] {command}, "Slot " + slot + " definieren", true, 2, 10, 100, true, true);
			}
			else if (mode == 3)
			{
				// The custom entry at index 3 is sent as mode code 07, not 03.
				command = "62" + slot.ToString("X2") + "07" + stopRow.ToString("X4");
				communication.Send(TraceLevel.Normal, new[] {command}, "Slot " + slot + " definieren", true, 2, 10, 100, true, true);
			}
			else
			{
				// "Not used" at index 4, or no selection (-1), sends zeros for mode and last row
				// to switch the slot off.
				command = "62" + slot.ToString("X2") + "000000";
				communication.Send(TraceLevel.Normal, new[] {command}, "Slot " + slot + " deaktivieren", true, 2, 10, 100, true, true);
			}
		}

		/// <summary>
		/// Maps the output combo index to the mode byte: the three PAL entries give 0, 64 and 128,
		/// and the matching NTSC entries add 1, giving 1, 65 and 129.
		/// </summary>
		private byte ModeIndex2Mode()
		{
			byte result;
			switch (outputComboBox.SelectedIndex)
			{
				case 0:
					result = 0;
					break;
				case 1:
					result = 64;
					break;
				case 2:
					result = 128;
					break;
				case 3:
					result = 1;
					break;
				case 4:
					result = 65;
					break;
				case 5:
					result = 129;
					break;
				// With no valid selection the start and stop commands cannot be built, so this
				// throws instead of sending a guessed mode.
				default:
					throw new Exception("Invalid output");
			}
			return result;
		}

		private void SendPatternPart(int length, int startColumn, int y0, int y1, int cb0, int cr0)
		{
			// Cb and Cr are signed around 0; adding 512 moves -512 to 511 into the unsigned 0 to
			// 1023 range of a 10-bit field.
			cb0 += 512;
			cr0 += 512;
			// Packs four 10-bit fields into 40 bits: y0 at bits 39 to 30, y1 at 29 to 20, Cb at 19
			// to 10, Cr at 9 to 0. Example: Y 512 for both pixels with Cb = Cr = 0 gives
			// 0x8020080200. The masks keep any value outside the range from spilling into a
			// neighboring field.
			ulong rowContent = (ulong)(y0 & 1023) << 30 | (ulong)(y1 & 1023) << 20 | (ulong)(cb0 & 1023) << 10 | (ulong)(cr0 & 1023);
			// The hardware column is offset by 128 from picture column 0. Example: startColumn 10
			// is sent as 0x008A.
			// Command layout: "61", then a 4-digit hex start column, a 4-digit hex run length in
			// pixels, and the 10-digit hex packed pixel pair.
			string command = "61" + (128 + startColumn).ToString("X4") + length.ToString("X4") + rowContent.ToString("X10");
			communication.Send(TraceLevel.Streaming, new[] {command}, "Bildzeileninhalt definieren", true, 2, 10, 100, false, false);
		}

		/// <summary>
		/// Rebuilds the grid from scratch as one row of 720 editable cells after a frozen label
		/// column. The flag stays set until the new grid is filled and attached, so setup writes
		/// are not treated as user edits.
		/// </summary>
		private void InitDataGridView()
		{
			initDataGridViewActive = true;
			// The old grid is removed from the page and disposed before a replacement is created.
			// The designer grid is used only until the first rebuild.
			this.dataTabPage.Controls.Remove(this.dataGridView);
			if (this.dataGridView != null)
			{
				this.dataGridView.Dispose();
			}
			this.dataGridView = new LORREVEXDataGridView
			{
				AllowedTestMode = ((TestMode.TestMode1 | TestMode.TestMode2 | TestMode.TestMode3 | TestMode.TestMode4 | TestMode.None)),
				AllowedUserLevel = ((UserLevel.Administrator | UserLevel.Service | UserLevel.Engineer | UserLevel.Tester | UserLevel.Operator)),
				AllowUserToAddRows = false,
				AllowUserToDeleteRows = false,
				ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize,
				Dock = DockStyle.Fill,
				Location = new System.Drawing.Point(3, 3),
				Name = "dataGridView",
				ReadOnly = true,
				Size = new System.Drawing.Size(689, 304),
				TabIndex = 0,
				TestMode = ((TestMode.TestMode1 | TestMode.TestMode2 | TestMode.TestMode3 | TestMode.TestMode4)),
				UserLevel = ((UserLevel.Administrator | UserLevel.Service | UserLevel.Engineer | UserLevel.Tester))
			};
			this.dataGridView.CellValueChanged += new DataGridViewCellEventHandler(this.DataGridViewCellValueChanged);
			dataGridView.Columns.Clear();
			dataGridView.Columns.Add(new DataGridViewTextBoxColumn
			{
				FillWeight = 30f,
				Width = 60,
				HeaderText = "Line/Column",
				Frozen = true,
				SortMode = DataGridViewColumnSortMode.NotSortable
			});
			bool rgbMode = rgbModeCheckBox.Checked;
			for (int i = 0; i < ScreenWidth; i++)
			{
				dataGridView.Columns.Add(new DataGridViewTextBoxColumn
				{
					FillWeight = 30f,
					Width = rgbMode ? 60 : 100,
					HeaderText = i.ToString(),
					SortMode = DataGridViewColumnSortMode.NotSortable
				});
			}
			// A single row: the pattern is one line, and column 0 holds its row label 0.
			dataGridView.Rows.Add(1);
			dataGridView.Rows[0].Cells[0].Value = 0;
			UpdateDataGrid();
			// The grid becomes editable only after filling, while the label cell stays read-only;
			// edited cells then reach DataGridViewCellValueChanged.
			dataGridView.ReadOnly = false;
			dataGridView.Rows[0].Cells[0].ReadOnly = true;
			this.dataTabPage.Controls.Add(this.dataGridView);
			initDataGridViewActive = false;
		}

		/// <summary>
		/// Writes row 0 of the buffers into the grid cells. It does nothing unless the data tab is
		/// showing, since the grid exists only while that tab is selected.
		/// </summary>
		private void UpdateDataGrid()
		{
			if (tabControl.SelectedTab == dataTabPage)
			{
				if (dataGridView != null)
				{
					if (dataGridView.Rows.Count > 0)
					{
						bool rgbMode = rgbModeCheckBox.Checked;
						for (int x = 0; x < ScreenWidth; x++)
						{
							int index, rgb;
							string content;
							if (rgbMode)
							{
								index = x * 4;
								// Builds 0xRRGGBB from the BGRA bytes. Example: B 0x10, G 0x20, R
								// 0x30 gives "302010".
								rgb = (rgbValues[index + 0] << 0) + (rgbValues[index + 1] << 8) + (rgbValues[index + 2] << 16);
								content = rgb.ToString("X6");
							}
							else
							{
								index = x;
								// The comma-separated form is what DataGridViewCellValueChanged
								// and CSVImport use to tell YCbCr input from hex RGB.
								content = yValues[index] + ", " + cbValues[index] + ", " + crValues[index];
							}
							object cellValue = dataGridView.Rows[0].Cells[x + 1].Value;
							if (cellValue != null)
							{
								// Only differing cells are written. A write can raise
								// CellValueChanged, which outside a rebuild runs the edit handler
								// and rewrites that whole column.
								if (cellValue.ToString() != content)
								{
									dataGridView.Rows[0].Cells[x + 1].Value = content;
								}
							}
							else
							{
								dataGridView.Rows[0].Cells[x + 1].Value = content;
							}
						}
					}
				}
			}
		}

		/// <summary>
		/// Feeds row 0 into the three-channel graph, as R, G, B or as Y, Cb, Cr depending on the
		/// mode, and fixes the time axis at 720 columns.
		/// </summary>
		private void UpdateDataDisplay()
		{
			bool rgbMode = rgbModeCheckBox.Checked;
			if (rgbValues != null)
			{
				double[,] data = new double[3, ScreenWidth];
				for (int x = 0; x < ScreenWidth; x++)
				{
					int index;
					if (!rgbMode)
					{
						index = x;
						data[0, x] = yValues[index];
						data[1, x] = cbValues[index];
						data[2, x] = crValues[index];
					}
					else
					{
						// Bytes are stored B, G, R, so channel 0 (named R) reads offset 2 and
						// channel 2 (named B) reads offset 0.
						index = x * 4;
						data[2, x] = rgbValues[index + 0];
						data[1, x] = rgbValues[index + 1];
						data[0, x] = rgbValues[index + 2];
					}
				}
				dataDisplay.Data = new BigDouble(data);
				dataDisplay.TimeViewMaximum = ScreenWidth;
				dataDisplay.TimeScaleMaximum = ScreenWidth;
			}
			else
			{
				// Without buffers the graph gets a zero placeholder with the same three channels.
				dataDisplay.Data = new BigDouble(new double[3, 2]);
				dataDisplay.TimeViewMaximum = ScreenWidth;
				dataDisplay.TimeScaleMaximum = ScreenWidth;
			}
		}

		/// <summary>
		/// Shows the color and YCbCr values of the pixel under the mouse in the info box.
		/// </summary>
		private void ScreenPictureBoxMouseMove(object sender, MouseEventArgs e)
		{
			try
			{
				int x = e.X;
				int y = e.Y;
				// The bound check skips positions outside the frame, such as the picture box
				// border; the info box then turns to the control color to show the value is stale.
				if ((x < ScreenWidth) && (y < ScreenHeight))
				{
					Color color = bitmap.GetPixel(x, y);
					// Same y * 720 + x index the YCbCr buffers use.
					int index = y * ScreenWidth + x;
					string infoText = string.Format("{0}: {1} YCBCR [{2} {3} {4}]", x, color, yValues[index], cbValues[index], crValues[index]);
					// The text is set only when it changes, avoiding a text update on every mouse
					// move within one pixel.
					if (colorInfoText != infoText)
					{
						colorInfoText = infoText;
						infoTextBox.Text = colorInfoText;
					}
					infoTextBox.BackColor = SystemColors.Info;
				}
				else
				{
					infoTextBox.BackColor = SystemColors.Control;
				}
			}
			catch (Exception exception)
			{
				Logger.Log(this.GetType().ToString(), LogLevel.Error, exception);
				Logger.Log(this.GetType().ToString(), LogLevel.Debug, exception.StackTrace);
			}
		}

		private void ScreenPictureBoxMouseLeave(object sender, EventArgs e)
		{
			try
			{
				infoTextBox.BackColor = SystemColors.Control;
			}
			catch (Exception exception)
			{
				Logger.Log(this.GetType().ToString(), LogLevel.Error, exception);
				Logger.Log(this.GetType().ToString(), LogLevel.Debug, exception.StackTrace);
			}
		}

		/// <summary>
		/// Applies one edited cell to its whole column in all buffers, then refreshes the views and
		/// saves the row. Text without a comma is read as hex RGB; text with a comma is read as
		/// decimal Y, Cb, Cr.
		/// </summary>
		private void DataGridViewCellValueChanged(object sender, DataGridViewCellEventArgs e)
		{
			try
			{
				// Writes made while InitDataGridView runs are ignored; a null cell value makes the
				// ToString call throw, which the outer catch logs.
				if (!initDataGridViewActive)
				{
					string content = dataGridView.Rows[0].Cells[e.ColumnIndex].Value.ToString();

					if (!content.Contains(","))
					{
						int rgb;
						try
						{
							// Example: "FF8000" parses to 0xFF8000, giving R 255, G 128, B 0.
							rgb = Convert.ToInt32(content, 16);
						}
						catch (Exception)
						{
							// Text that is not valid hex falls back to 0, so the column becomes
							// black.
							rgb = 0;
						}
						byte r = (byte)((rgb >> 16) & 0xff);
						byte g = (byte)((rgb >> 8) & 0xff);
						byte b = (byte)((rgb >> 0) & 0xff);
						// Grid column 0 is the row label, so grid column n edits picture column n
						// - 1.
						int x = e.ColumnIndex - 1;
						int Y, Cb, Cr;
						ColorHelper.RGB2YCbCr(Color.FromArgb(r, g, b), out Y, out Cb, out Cr);
						// The column is written in all 572 rows, since the pattern is defined by a
						// single line.
						for (int y = 0; y < ScreenHeight; y++)
						{
							int index = y * ScreenWidth * 4 + x * 4;
							rgbValues[index++] = b;
							rgbValues[index++] = g;
							rgbValues[index++] = r;
							rgbValues[index] = 255;
							index = y * ScreenWidth + x;
							yValues[index] = (short)Y;
							cbValues[index] = (short)Cb;
							crValues[index] = (short)Cr;
						}
					}
					else
					{
						// Decimal values are taken as given, with no range check; SendPatternPart
						// later masks them to 10 bits.
						short Y, Cb, Cr;
						try
						{
							string[] split = content.Split(',');
							Y = Convert.ToInt16(split[0]);
							Cb = Convert.ToInt16(split[1]);
							Cr = Convert.ToInt16(split[2]);
						}
						catch (Exception)
						{
							// A parse failure or fewer than three parts (an index error) sets all
							// three to 0.
							Y = 0;
							Cb = 0;
							Cr = 0;
						}
						int x = e.ColumnIndex - 1;
						Color color = ColorHelper.YCbCr2RGB(Y, Cb, Cr);
						for (int y = 0; y < ScreenHeight; y++)
						{
							int index = y * ScreenWidth * 4 + x * 4;
							rgbValues[index++] = color.B;
							rgbValues[index++] = color.G;
							rgbValues[index++] = color.R;
							rgbValues[index] = 255;
							index = y * ScreenWidth + x;
							yValues[index] = Y;
							cbValues[index] = Cb;
							crValues[index] = Cr;
						}
					}
					// The bitmap, grid, graph and stored options are updated after each single
					// cell change.
					UpdateBitmap();
					UpdateDataGrid();
					UpdateDataDisplay();
					// Saves to the options right after every edit, as CSV import does.
					CopyBitmapToOptions();
				}
			}
			catch (Exception exception)
			{
				Logger.Log(this.GetType().ToString(), LogLevel.Error, exception);
				Logger.Log(this.GetType().ToString(), LogLevel.Debug, exception.StackTrace);
			}
		}

		/// <summary>
		/// Keeps the grid alive only while its tab is shown: entering the data tab rebuilds it, and
		/// leaving disposes it.
		/// </summary>
		private void TabControlSelectedIndexChanged(object sender, EventArgs e)
		{
			try
			{
				// Pixel info applies only to the picture tab, so the box is hidden elsewhere.
				infoTextBox.Visible = tabControl.SelectedTab == pictureTabPage;
				generatorParameter.TabControlSelectedIndex = tabControl.SelectedIndex;
				if (tabControl.SelectedTab == dataTabPage)
				{
					InitDataGridView();
				}
				else
				{
					if (dataGridView != null)
					{
						dataTabPage.Controls.Remove(dataGridView);
						dataGridView.Dispose();
						dataGridView = null;
						// Forces a collection right after the 721-column grid is released.
						GC.Collect();
					}
				}
			}
			catch (Exception exception)
			{
				Logger.Log(this.GetType().ToString(), LogLevel.Error, exception);
				Logger.Log(this.GetType().ToString(), LogLevel.Debug, exception.StackTrace);
			}
		}

		/// <summary>
		/// Snaps the zoomed view to whole units: the time span rounds down to a multiple of 10, at
		/// least 10, and each amplitude span rounds down to a multiple of 8, at least 8, keeping
		/// the lower bounds. Example: time view 3.4 to 127.6 becomes 3 to 123 (span 125 cut to
		/// 120).
		/// </summary>
		private void DataDisplayOnZoom(object sender, EventArgs e)
		{
			try
			{
				int minX = (int)Math.Round(dataDisplay.TimeViewMinimum);
				int maxX = (int)Math.Round(dataDisplay.TimeViewMaximum);
				int delta = maxX - minX;
				// Integer division truncates toward zero, so a reversed span such as -15 becomes
				// -10 and is then raised to 10.
				delta = delta/10*10;
				delta = Math.Max(10, delta);
				maxX = minX + delta;
				dataDisplay.TimeViewMinimum = minX;
				dataDisplay.TimeViewMaximum = maxX;
				int minY1 = (int)Math.Round(dataDisplay.AmplitudeViewMinimum[0]);
				int maxY1 = (int)Math.Round(dataDisplay.AmplitudeViewMaximum[0]);
				int minY2 = (int)Math.Round(dataDisplay.AmplitudeViewMinimum[1]);
				int maxY2 = (int)Math.Round(dataDisplay.AmplitudeViewMaximum[1]);
				int minY3 = (int)Math.Round(dataDisplay.AmplitudeViewMinimum[2]);
				int maxY3 = (int)Math.Round(dataDisplay.AmplitudeViewMaximum[2]);
				// Each channel is handled on its own. Example: amplitude 0 to 250 becomes 0 to
				// 248.
				delta = maxY1 - minY1;
				delta = delta/8*8;
				delta = Math.Max(8, delta);
				maxY1 = minY1 + delta;
				delta = maxY2 - minY2;
				delta = delta/8*8;
				delta = Math.Max(8, delta);
				maxY2 = minY2 + delta;
				delta = maxY3 - minY3;
				delta = delta/8*8;
				delta = Math.Max(8, delta);
				maxY3 = minY3 + delta;
				dataDisplay.AmplitudeViewMinimum = new double[] {minY1, minY2, minY3};
				dataDisplay.AmplitudeViewMaximum = new double[] {maxY1, maxY2, maxY3};
			}
			catch (Exception exception)
			{
				Logger.Log(this.GetType().ToString(), LogLevel.Error, exception);
				Logger.Log(this.GetType().ToString(), LogLevel.Debug, exception.StackTrace);
			}
		}

		/// <summary>
		/// Resets the view to the full value ranges of the current mode and the full 720-column
		/// width.
		/// </summary>
		private void DataDisplayAutoScale()
		{
			bool rgbMode = rgbModeCheckBox.Checked;
			if (rgbMode)
			{
				dataDisplay.AmplitudeViewMinimum = new[] { 0.0, 0.0, 0.0 };
				dataDisplay.AmplitudeViewMaximum = new[] { 256.0, 256.0, 256.0 };
			}
			else
			{
				// Y spans 0 to 1024, and the signed chroma channels span -512 to 512 around their
				// neutral 0.
				dataDisplay.AmplitudeViewMinimum = new[] { 0.0, -512.0, -512.0 };
				dataDisplay.AmplitudeViewMaximum = new[] { 1024.0, 512.0, 512.0 };
			}
			dataDisplay.TimeViewMinimum = 0;
			dataDisplay.TimeViewMaximum = ScreenWidth;
		}

		private void DataDisplayOnAutoScale(object sender, EventArgs e)
		{
			try
			{
				DataDisplayAutoScale();
			}
			catch (Exception exception)
			{
				Logger.Log(this.GetType().ToString(), LogLevel.Error, exception);
				Logger.Log(this.GetType().ToString(), LogLevel.Debug, exception.StackTrace);
			}
		}

		/// <summary>
		/// Setting a value
		/// </summary>
		public override int SetValue(string name, string value, bool query, bool store)
		{
			// GetAttribute is given name by reference and returns the attribute part; the switches
			// below match on both.
			string attribute = GetAttribute(ref name);
			// Returns 1 for a recognized name and attribute and 0 otherwise. With query set,
			// recognition is only reported, and nothing is changed.
			int rValue = 0;

			switch (name)
			{
				case "Export":
					switch (attribute)
					{
						case "Bitmap":
							rValue++;
							if (!query)
							{
								bitmap.Save(value);
							}
							break;
						case "Data":
							rValue++;
							if (!query)
							{
								CSVExport(value);
							}
							break;
					}
					break;
				case "Import":
					rValue++;
					if (!query)
					{
						CSVImport(value);
					}
					break;
				case "Load":
					rValue++;
					if (!query)
					{
						LoadPattern(value);
					}
					break;
				case "Output":
					rValue++;
					if (!query)
					{
						outputComboBox.SelectedIndex = Convert.ToInt32(value);
					}
					break;
				case "Activate":
					rValue++;
					if (!query)
					{
						// Activate with 0 stops the generator; any other number runs the full
						// activation. Exceptions from either reach the caller.
						if (Convert.ToDouble(value) == 0.0)
						{
							Stop();
						}
						else
						{
							ActivatePattern();
						}
					}
					break;
				case "Stop":
					rValue++;
					if (!query)
					{
						// Stop acts only on a nonzero value; 0 is accepted and ignored.
						if (Convert.ToDouble(value) != 0.0)
						{
							Stop();
						}
					}
					break;
				case "TabControl":
					switch (attribute)
					{
						case "SelectedIndex":
							rValue++;
							if (!query)
							{
								tabControl.SelectedIndex = Convert.ToInt32(value);
							}
							break;
					}
					break;
				case "Slot0":
					switch (attribute)
					{
						case "Mode":
							rValue++;
							if (!query)
							{
								// Assigning a control raises its change handler, which saves the
								// value into generatorParameter just as a user edit would.
								slot0ComboBox.SelectedIndex = Convert.ToInt32(value);
							}
							break;
						case "LastRow":
							rValue++;
							if (!query)
							{
								slot0NumericUpDown.Value = Convert.ToInt32(value);
							}
							break;
					}
					break;
				case "Slot1":
					switch (attribute)
					{
						case "Mode":
							rValue++;
							if (!query)
							{
								slot1ComboBox.SelectedIndex = Convert.ToInt32(value);
							}
							break;
						case "LastRow":
							rValue++;
							if (!query)
							{
								slot1NumericUpDown.Value = Convert.ToInt32(value);
							}
							break;
					}
					break;
				case "Slot2":
					switch (attribute)
					{
						case "Mode":
							rValue++;
							if (!query)
							{
								slot2ComboBox.SelectedIndex = Convert.ToInt32(value);
							}
							break;
						case "LastRow":
							rValue++;
							if (!query)
							{
								slot2NumericUpDown.Value = Convert.ToInt32(value);
							}
							break;
					}
					break;
				case "Slot3":
					switch (attribute)
					{
						case "Mode":
							rValue++;
							if (!query)
							{
								slot3ComboBox.SelectedIndex = Convert.ToInt32(value);
							}
							break;
						case "LastRow":
							rValue++;
							if (!query)
							{
								slot3NumericUpDown.Value = Convert.ToInt32(value);
							}
							break;
					}
					break;
				case "Slot4":
					switch (attribute)
					{
						case "Mode":
							rValue++;
							if (!query)
							{
								slot4ComboBox.SelectedIndex = Convert.ToInt32(value);
							}
							break;
						case "LastRow":
							rValue++;
							if (!query)
							{
								slot4NumericUpDown.Value = Convert.ToInt32(value);
							}
							break;
					}
					break;
				case "Slot5":
					switch (attribute)
					{
						case "Mode":
							rValue++;
							if (!query)
							{
								slot5ComboBox.SelectedIndex = Convert.ToInt32(value);
							}
							break;
						case "LastRow":
							rValue++;
							if (!query)
							{
								slot5NumericUpDown.Value = Convert.ToInt32(value);
							}
							break;
					}
					break;
				case "Slot6":
					switch (attribute)
					{
						case "Mode":
							rValue++;
							if (!query)
							{
								slot6ComboBox.SelectedIndex = Convert.ToInt32(value);
							}
							break;
						case "LastRow":
							rValue++;
							if (!query)
							{
								slot6NumericUpDown.Value = Convert.ToInt32(value);
							}
							break;
					}
					break;
				case "Slot7":
					switch (attribute)
					{
						case "Mode":
							rValue++;
							if (!query)
							{
								slot7ComboBox.SelectedIndex = Convert.ToInt32(value);
							}
							break;
						case "LastRow":
							rValue++;
							if (!query)
							{
								slot7NumericUpDown.Value = Convert.ToInt32(value);
							}
							break;
					}
					break;
				case "Data":
					if (attribute != string.Empty)
					{
						// The attribute is the picture column; it is shifted by one below to skip
						// the label column.
						int x = Convert.ToInt32(attribute);
						rValue++;
						if (!query)
						{
							DataGridViewCell cell = dataGridView.Rows[0].Cells[x + 1];
							// The value can be "0x"-prefixed hex or plain decimal. Example:
							// "0x00FF00" and "65280" both store "00FF00".
							uint uValue = (value.Trim().StartsWith("0x", StringComparison.InvariantCultureIgnoreCase))
								              ? Convert.ToUInt32(value, 16)
								              : Convert.ToUInt32(value);
							// Writing the cell raises CellValueChanged, so the edit handler
							// updates the buffers, views and options for that column.
							cell.Value = uValue.ToString("X6");
						}
					}
					break;
			}

			return rValue;
		}

		/// <summary>
		/// Event setting
		/// </summary>
		public override int SetEvent(string name, bool query, bool store)
		{
			// Trigger-style counterpart of SetValue: Activate and Stop act without a value and
			// return 1 when recognized.
			int rValue = 0;
			switch (name)
			{
				case "Activate":
					rValue++;
					if (!query)
					{
						ActivatePattern();
					}
					break;
				case "Stop":
					rValue++;
					if (!query)
					{
						Stop();
					}
					break;
			}
			return rValue;
		}

		/// <summary>
		/// Getting a value
		/// </summary>
		public override int GetValue(string name, out double value, bool query, bool stored)
		{
			int rValue = 0;
			// This sentinel is returned for unknown names and for queries.
			value = -999999999.0;
			string attribute = GetAttribute(ref name);
			if (name == "Data")
			{
				int x = Convert.ToInt32(attribute);
				rValue++;
				if (!query)
				{
					// The cell text is parsed as hex, the RGB-mode format UpdateDataGrid writes.
					value = Convert.ToUInt32(dataGridView.Rows[0].Cells[x + 1].Value.ToString(), 16);
				}
			}
			return rValue;
		}

		/// <summary>
		/// Getting a data stream
		/// </summary>
		public override int GetStream(string name, out double[] value, bool query, bool stored)
		{
			value = new double[0];
			int rValue = 0;
			if (name == "Data")
			{
				rValue++;
				if (!query)
				{
					// One value per picture column, each read from the grid's hex cell text.
					value = new double[ScreenWidth];
					for (int x = 0; x < ScreenWidth; x++)
					{
						value[x] = Convert.ToUInt32(dataGridView.Rows[0].Cells[x + 1].Value.ToString(), 16);
					}
				}
			}
			return rValue;
		}

		/// <summary>
		/// Setting a data stream
		/// </summary>
		public override int SetStream(string name, double[] value, bool query, bool store)
		{
			int rValue = 0;
			if (name == "Data")
			{
				rValue++;
				if (!query)
				{
					// Each value is written as six hex digits and goes through
					// DataGridViewCellValueChanged, so the picture and stored options are
					// refreshed once per value.
					for (int x = 0; x < value.Length; x++)
					{
						// Convert.ToUInt32 rounds the double to the nearest integer, so 255.6 is
						// stored as "000100".
						dataGridView.Rows[0].Cells[x + 1].Value = Convert.ToUInt32(value[x]).ToString("X6");
					}
				}
			}
			return rValue;
		}

		/// <summary>
		/// Saves the graph's display toggles whenever its options are shown, so the constructor can
		/// restore them.
		/// </summary>
		private void DataDisplayOnShowOptions(object sender, EventArgs e)
		{
			try
			{
				generatorParameter.ShowBoxes = dataDisplay.ShowBoxes;
				generatorParameter.ShowGrid = dataDisplay.ShowGrid;
				generatorParameter.ShowScales = dataDisplay.ShowScales;
				generatorParameter.ShowLegend = dataDisplay.ShowLegend;
				generatorParameter.ShowStairs = dataDisplay.ShowStairs;
				generatorParameter.AllChannelsInOneGraph = dataDisplay.AllChannelsInOneGraph;
			}
			catch (Exception exception)
			{
				Logger.Log(this.GetType().ToString(), LogLevel.Error, exception);
				Logger.Log(this.GetType().ToString(), LogLevel.Debug, exception.StackTrace);
			}
		}

		private void OutputComboBoxSelectedIndexChanged(object sender, EventArgs e)
		{
			try
			{
				// The stored index is read back in the constructor; the mode byte itself is
				// derived only when a command is built.
				generatorParameter.Output = outputComboBox.SelectedIndex;
			}
			catch (Exception exception)
			{
				Logger.Log(this.GetType().ToString(), LogLevel.Error, exception);
				Logger.Log(this.GetType().ToString(), LogLevel.ErrorTrace, exception.StackTrace);
			}
		}

		private void StopButtonClick(object sender, EventArgs e)
		{
			try
			{
				Stop();
			}
			catch (Exception exception)
			{
				Logger.Log(this.GetType().ToString(), LogLevel.Error, exception);
				Logger.Log(this.GetType().ToString(), LogLevel.ErrorTrace, exception.StackTrace);
			}
		}

		/// <summary>
		/// Switches the generator off. The command carries the current output mode byte, so a valid
		/// output selection is needed here as well.
		/// </summary>
		private void Stop()
		{
			// Example: output index 5 (NTSC RGB) maps to 129, hex 81, giving "600081".
			string command = "6000" + ModeIndex2Mode().ToString("X2");

			communication.Send(TraceLevel.Normal, new[] {command}, "Generator aus", true, 2, 10, 100, true, true);
		}

		/// <summary>
		/// Each slot handler below saves the combo index or last-row value into the matching
		/// generatorParameter array entry.
		/// </summary>
		private void Slot0ComboBoxSelectedIndexChanged(object sender, EventArgs e)
		{
			try
			{
				generatorParameter.SlotMode[0] = slot0ComboBox.SelectedIndex;
			}
			catch (Exception exception)
			{
				Logger.Log(this.GetType().ToString(), LogLevel.Error, exception);
				Logger.Log(this.GetType().ToString(), LogLevel.Debug, exception.StackTrace);
			}
		}

		private void Slot0NumericUpDownValueChanged(object sender, EventArgs e)
		{
			try
			{
				generatorParameter.SlotMaxLine[0] = (int)slot0NumericUpDown.Value;
			}
			catch (Exception exception)
			{
				Logger.Log(this.GetType().ToString(), LogLevel.Error, exception);
				Logger.Log(this.GetType().ToString(), LogLevel.Debug, exception.StackTrace);
			}
		}

		private void Slot1ComboBoxSelectedIndexChanged(object sender, EventArgs e)
		{
			try
			{
				generatorParameter.SlotMode[1] = slot1ComboBox.SelectedIndex;
			}
			catch (Exception exception)
			{
				Logger.Log(this.GetType().ToString(), LogLevel.Error, exception);
				Logger.Log(this.GetType().ToString(), LogLevel.Debug, exception.StackTrace);
			}
		}

		private void Slot1NumericUpDownValueChanged(object sender, EventArgs e)
		{
			try
			{
				generatorParameter.SlotMaxLine[1] = (int)slot1NumericUpDown.Value;
			}
			catch (Exception exception)
			{
				Logger.Log(this.GetType().ToString(), LogLevel.Error, exception);
				Logger.Log(this.GetType().ToString(), LogLevel.Debug, exception.StackTrace);
			}
		}

		private void Slot2ComboBoxSelectedIndexChanged(object sender, EventArgs e)
		{
			try
			{
				generatorParameter.SlotMode[2] = slot2ComboBox.SelectedIndex;
			}
			catch (Exception exception)
			{
				Logger.Log(this.GetType().ToString(), LogLevel.Error, exception);
				Logger.Log(this.GetType().ToString(), LogLevel.Debug, exception.StackTrace);
			}
		}

		private void Slot3ComboBoxSelectedIndexChanged(object sender, EventArgs e)
		{
			try
			{
				generatorParameter.SlotMode[3] = slot3ComboBox.SelectedIndex;
			}
			catch (Exception exception)
			{
				Logger.Log(this.GetType().ToString(), LogLevel.Error, exception);
				Logger.Log(this.GetType().ToString(), LogLevel.Debug, exception.StackTrace);
			}
		}

		private void Slot4ComboBoxSelectedIndexChanged(object sender, EventArgs e)
		{
			try
			{
				generatorParameter.SlotMode[4] = slot4ComboBox.SelectedIndex;
			}
			catch (Exception exception)
			{
				Logger.Log(this.GetType().ToString(), LogLevel.Error, exception);
				Logger.Log(this.GetType().ToString(), LogLevel.Debug, exception.StackTrace);
			}
		}

		private void Slot2NumericUpDownValueChanged(object sender, EventArgs e)
		{
			try
			{
				generatorParameter.SlotMaxLine[2] = (int)slot2NumericUpDown.Value;
			}
			catch (Exception exception)
			{
				Logger.Log(this.GetType().ToString(), LogLevel.Error, exception);
				Logger.Log(this.GetType().ToString(), LogLevel.Debug, exception.StackTrace);
			}
		}

		private void Slot3NumericUpDownValueChanged(object sender, EventArgs e)
		{
			try
			{
				generatorParameter.SlotMaxLine[3] = (int)slot3NumericUpDown.Value;
			}
			catch (Exception exception)
			{
				Logger.Log(this.GetType().ToString(), LogLevel.Error, exception);
				Logger.Log(this.GetType().ToString(), LogLevel.Debug, exception.StackTrace);
			}
		}

		private void Slot4NumericUpDownValueChanged(object sender, EventArgs e)
		{
			try
			{
				generatorParameter.SlotMaxLine[4] = (int)slot4NumericUpDown.Value;
			}
			catch (Exception exception)
			{
				Logger.Log(this.GetType().ToString(), LogLevel.Error, exception);
				Logger.Log(this.GetType().ToString(), LogLevel.Debug, exception.StackTrace);
			}
		}

		private void Slot5ComboBoxSelectedIndexChanged(object sender, EventArgs e)
		{
			try
			{
				generatorParameter.SlotMode[5] = slot5ComboBox.SelectedIndex;
			}
			catch (Exception exception)
			{
				Logger.Log(this.GetType().ToString(), LogLevel.Error, exception);
				Logger.Log(this.GetType().ToString(), LogLevel.Debug, exception.StackTrace);
			}
		}

		private void Slot6ComboBoxSelectedIndexChanged(object sender, EventArgs e)
		{
			try
			{
				generatorParameter.SlotMode[6] = slot6ComboBox.SelectedIndex;
			}
			catch (Exception exception)
			{
				Logger.Log(this.GetType().ToString(), LogLevel.Error, exception);
				Logger.Log(this.GetType().ToString(), LogLevel.Debug, exception.StackTrace);
			}
		}

		private void Slot7ComboBoxSelectedIndexChanged(object sender, EventArgs e)
		{
			try
			{
				generatorParameter.SlotMode[7] = slot7ComboBox.SelectedIndex;
			}
			catch (Exception exception)
			{
				Logger.Log(this.GetType().ToString(), LogLevel.Error, exception);
				Logger.Log(this.GetType().ToString(), LogLevel.Debug, exception.StackTrace);
			}
		}

		private void Slot5NumericUpDownValueChanged(object sender, EventArgs e)
		{
			try
			{
				generatorParameter.SlotMaxLine[5] = (int)slot5NumericUpDown.Value;
			}
			catch (Exception exception)
			{
				Logger.Log(this.GetType().ToString(), LogLevel.Error, exception);
				Logger.Log(this.GetType().ToString(), LogLevel.Debug, exception.StackTrace);
			}
		}

		private void Slot6NumericUpDownValueChanged(object sender, EventArgs e)
		{
			try
			{
				generatorParameter.SlotMaxLine[6] = (int)slot6NumericUpDown.Value;
			}
			catch (Exception exception)
			{
				Logger.Log(this.GetType().ToString(), LogLevel.Error, exception);
				Logger.Log(this.GetType().ToString(), LogLevel.Debug, exception.StackTrace);
			}
		}

		private void Slot7NumericUpDownValueChanged(object sender, EventArgs e)
		{
			try
			{
				generatorParameter.SlotMaxLine[7] = (int)slot7NumericUpDown.Value;
			}
			catch (Exception exception)
			{
				Logger.Log(this.GetType().ToString(), LogLevel.Error, exception);
				Logger.Log(this.GetType().ToString(), LogLevel.Debug, exception.StackTrace);
			}
		}

		/// <summary>
		/// Saves the preview bitmap to the chosen file.
		/// </summary>
		private void ExportToolStripMenuItemClick(object sender, EventArgs e)
		{
			try
			{
				if (saveFileDialog.ShowDialog() == DialogResult.OK)
				{
					bitmap.Save(saveFileDialog.FileName);
				}
			}
			catch (Exception exception)
			{
				Logger.Log(this.GetType().ToString(), LogLevel.Error, exception);
				Logger.Log(this.GetType().ToString(), LogLevel.Debug, exception.StackTrace);
			}
		}

		/// <summary>
		/// Writes row 0 as one CSV line: hex RGB or "Y, Cb, Cr" per column, each followed by "; ",
		/// including the last.
		/// </summary>
		private void CSVExport(string fileName)
		{
			using (StreamWriter streamWriter = new StreamWriter(fileName))
			{
				bool rgbMode = rgbModeCheckBox.Checked;
				for (int x = 0; x < ScreenWidth; x++)
				{
					int index, rgb;
					string content;
					if (rgbMode)
					{
						index = x * 4;
						rgb = (rgbValues[index + 0] << 0) + (rgbValues[index + 1] << 8) + (rgbValues[index + 2] << 16);
						content = rgb.ToString("X6");
					}
					else
					{
						index = x;
						content = yValues[index] + ", " + cbValues[index] + ", " + crValues[index];
					}
					streamWriter.Write(content);
					// The field separator is ';', so the commas inside YCbCr triples stay within
					// one field when CSVImport reads the file back.
					streamWriter.Write("; ");
				}
				streamWriter.WriteLine();
				streamWriter.Flush();
				streamWriter.Close();
			}
		}

		private void ExportDataToolStripMenuItemClick(object sender, EventArgs e)
		{
			try
			{
				if (saveDataFileDialog.ShowDialog() == DialogResult.OK)
				{
					CSVExport(saveDataFileDialog.FileName);
				}
			}
			catch (Exception exception)
			{
				Logger.Log(this.GetType().ToString(), LogLevel.Error, exception);
				Logger.Log(this.GetType().ToString(), LogLevel.Debug, exception.StackTrace);
			}
		}

		private void ImportDataToolStripMenuItemClick(object sender, EventArgs e)
		{
			try
			{
				if (openCSVImportFileDialog.ShowDialog() == DialogResult.OK)
				{
					CSVImport(openCSVImportFileDialog.FileName);
				}
			}
			catch (Exception exception)
			{
				Logger.Log(this.GetType().ToString(), LogLevel.Error, exception);
				Logger.Log(this.GetType().ToString(), LogLevel.Debug, exception.StackTrace);
			}
		}

		/// <summary>
		/// Reads the first record of a CSV file and applies each field to its column the same way a
		/// grid edit does. Columns past the last field keep their current values, since the buffers
		/// are not reset first.
		/// </summary>
		private void CSVImport(string fileName)
		{
			StreamReader streamReader = new StreamReader(fileName);
			// The reader uses ';' as the delimiter, no header row, and '#' comment lines, and
			// trims unquoted fields, which removes the space CSVExport writes after each
			// separator.
			CsvReader csvReader = new CsvReader(streamReader, false, ';', '"', '\\', "#", ValueTrimmingOptions.UnquotedOnly);
			// The CSV reader has read the whole file, so the file is closed at once.
			streamReader.Close();
			// With zero fields nothing is changed, and the stored options are left as they were.
			int length = csvReader.FieldCount;
			if (length > 0)
			{
				// Extra fields are dropped; an empty field after the trailing separator of an
				// exported file is one of them if it is counted.
				length = Math.Min(length, ScreenWidth);
				for (int i = 0; i < length; i++)
				{
					// Field i of record 0 sets picture column i. No label column exists in the
					// file, unlike the grid.
					string content = csvReader[0, i];

					if (!content.Contains(","))
					{
						int rgb;
						try
						{
							rgb = Convert.ToInt32(content, 16);
						}
						catch (Exception)
						{
							rgb = 0;
						}
						byte r = (byte)((rgb >> 16) & 0xff);
						byte g = (byte)((rgb >> 8) & 0xff);
						byte b = (byte)((rgb >> 0) & 0xff);
						int x = i;
						int Y, Cb, Cr;
						ColorHelper.RGB2YCbCr(Color.FromArgb(r, g, b), out Y, out Cb, out Cr);
						for (int y = 0; y < ScreenHeight; y++)
						{
							int index = y * ScreenWidth * 4 + x * 4;
							rgbValues[index++] = b;
							rgbValues[index++] = g;
							rgbValues[index++] = r;
							rgbValues[index] = 255;
							index = y * ScreenWidth + x;
							yValues[index] = (short)Y;
							cbValues[index] = (short)Cb;
							crValues[index] = (short)Cr;
						}
					}
					else
					{
						short Y, Cb, Cr;
						try
						{
							string[] split = content.Split(',');
							Y = Convert.ToInt16(split[0]);
							Cb = Convert.ToInt16(split[1]);
							Cr = Convert.ToInt16(split[2]);
						}
						catch (Exception)
						{
							Y = 0;
							Cb = 0;
							Cr = 0;
						}
						int x = i;
						Color color = ColorHelper.YCbCr2RGB(Y, Cb, Cr);
						for (int y = 0; y < ScreenHeight; y++)
						{
							int index = y * ScreenWidth * 4 + x * 4;
							rgbValues[index++] = color.B;
							rgbValues[index++] = color.G;
							rgbValues[index++] = color.R;
							rgbValues[index] = 255;
							index = y * ScreenWidth + x;
							yValues[index] = Y;
							cbValues[index] = Cb;
							crValues[index] = Cr;
						}
					}
				}
				// Views are refreshed and the row saved once, after every field is applied.
				UpdateBitmap();
				UpdateDataGrid();
				UpdateDataDisplay();
				CopyBitmapToOptions();
			}
		}

		/// <summary>
		/// Switching between RGB and YCbCr changes the grid format, graph channels and zoom ranges,
		/// so each is rebuilt for the new mode.
		/// </summary>
		private void RgbModeCheckBoxCheckedChanged(object sender, EventArgs e)
		{
			try
			{
				generatorParameter.RGBMode = rgbModeCheckBox.Checked;
				// The grid is rebuilt because column widths and cell text depend on the mode.
				InitDataGridView();
				SetZoomRanges();
				UpdateDataDisplay();
				// The view resets last, after the new channels are in place, so the old mode's
				// ranges do not stay on screen.
				DataDisplayAutoScale();
			}
			catch (Exception exception)
			{
				Logger.Log(this.GetType().ToString(), LogLevel.Error, exception);
				Logger.Log(this.GetType().ToString(), LogLevel.Debug, exception.StackTrace);
			}
		}

		/// <summary>
		/// Gives the graph one zoom-reset preset per mode, with matching channel names and colors,
		/// and selects that preset.
		/// </summary>
		private void SetZoomRanges()
		{
			bool rgbMode = rgbModeCheckBox.Checked;
			if (rgbMode)
			{
				dataDisplay.ZoomRanges = new[]
				{
					new ZoomRanges
					{
						AmplitudeMaximum = 256,
						AmplitudeMinimum = 0,
						AmplitudeScaleMaximum = 256,
						AmplitudeScaleMinimum = 0,
						Maximum = 256,
						Minimum = 0,
						Name = "Zoom reset (amplitude)",
						LogAmplitude = false,
						Unit = "",
					}
				};
				dataDisplay.SetZoomInputDecimalPlaces(0, 0, 10, 8);
				dataDisplay.DataNames = new[] { "R", "G", "B" };
				dataDisplay.DataColor = new[] { Color.Red, Color.LimeGreen, Color.DeepSkyBlue };
			}
			else
			{
				dataDisplay.ZoomRanges = new[]
				{
					new ZoomRanges
					{
						// The YCbCr preset spans -1024 to 1024, which covers both the Y range and
						// the signed chroma range.
						AmplitudeMaximum = 1024,
						AmplitudeMinimum = -1024,
						AmplitudeScaleMaximum = 1024,
						AmplitudeScaleMinimum = -1024,
						Maximum = 1024,
						Minimum = -1024,
						Name = "Zoom reset (amplitude)",
						LogAmplitude = false,
						Unit = "",
					}
				};
				dataDisplay.SetZoomInputDecimalPlaces(0, 0, 10, 8);
				dataDisplay.DataNames = new[] { "Y", "Cb", "Cr" };
				dataDisplay.DataColor = new[] { Color.Yellow, Color.DeepSkyBlue, Color.Red };
			}
			// Index 0 is the only preset set above.
			dataDisplay.SetZoomPreset(0);
		}
	}
}
