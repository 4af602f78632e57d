/*
 * Reads a range of picture rows from the device, one command per row, decodes each reply into Y,
 * Cb and Cr per column, and shows the rows as a bitmap and as column averages. The three row lists
 * are shared state: Read clears and fills them, while UpdateBitmap and UpdateDataDisplay only read
 * them. Between reads the lists keep the last rows, so toggling a channel or the RGB mode
 * recomputes the curves without asking the device again. Each control writes its setting back to
 * the parameter object when it changes.
 */
#region Using Directives

using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.Globalization;
using System.Runtime.InteropServices;
using System.Windows.Forms;

using LORREVEX.Framework.Forms;
using LORREVEX.Framework.Logger;
using LORREVEX.Framework.Options;
using LORREVEX.Framework.Visualization;
using LORREVEX.Options;

#endregion

namespace LORREVEX.Forms
{
	/// <summary>
	/// Video signal analyzer: reads rows of the incoming picture from the device and shows them
	/// as a picture and as the column values averaged over the rows read.
	/// </summary>
	public partial class Analyzer : Card
	{
		#region Constants

		/// <summary>
		/// Columns per row. DecodeRow reads 360 pixel pairs, so a reply must hold at least 2 + 360
		/// * 10 = 3602 characters.
		/// </summary>
		private const int ScreenWidth = 720;

		#endregion

		#region Private members

		private readonly Communication communication;
		private readonly AnalyzerParameter analyzerParameter;
		/// <summary>
		/// One array per row read, at the same index in all three lists, each ScreenWidth long.
		/// </summary>
		private readonly List<short[]> yRows = new List<short[]>();
		private readonly List<short[]> cbRows = new List<short[]>();
		private readonly List<short[]> crRows = new List<short[]>();

		#endregion

		#region Interface

		/// <summary>
		/// InitializeComponent must run before the settings are loaded into the controls. Loading a
		/// value fires that control's handler, which writes the same value back and may redraw the
		/// still-empty display.
		/// </summary>
		public Analyzer(Logger logger, Trace trace, AnalyzerParameter analyzerParameter, Communication communication)
			: base(logger, trace, "Analyzer", analyzerParameter)
		{
			this.communication = communication;
			this.analyzerParameter = analyzerParameter;

			this.InitializeComponent();

			this.inputComboBox.SelectedIndex = analyzerParameter.Input;
			this.modeComboBox.SelectedIndex = analyzerParameter.Mode;
			this.startRowNumericUpDown.Value = analyzerParameter.StartRow;
			this.stopRowNumericUpDown.Value = analyzerParameter.StopRow;
			this.rCheckBox.Checked = analyzerParameter.ShowR;
			this.gCheckBox.Checked = analyzerParameter.ShowG;
			this.bCheckBox.Checked = analyzerParameter.ShowB;
			this.rgbModeCheckBox.Checked = analyzerParameter.RGBMode;
			this.tabControl.SelectedIndex = analyzerParameter.TabControlSelectedIndex;

			this.dataDisplay.ShowBoxes = analyzerParameter.ShowBoxes;
			this.dataDisplay.ShowGrid = analyzerParameter.ShowGrid;
			this.dataDisplay.ShowScales = analyzerParameter.ShowScales;
			this.dataDisplay.ShowLegend = analyzerParameter.ShowLegend;
			this.dataDisplay.ShowStairs = analyzerParameter.ShowStairs;
			this.dataDisplay.AllChannelsInOneGraph = analyzerParameter.AllChannelsInOneGraph;

			// Setting Checked fires no event when the value is unchanged, so these calls set the
			// box texts and the display even then.
			this.UpdateChannelNames();
			this.UpdateDataDisplay();
		}

		#endregion

		#region Read

		/// <summary>
		/// A failed send or a malformed reply is logged here rather than passed on to the form.
		/// </summary>
		private void ReadButtonClick(object sender, EventArgs e)
		{
			try
			{
				Read();
			}
			catch (Exception exception)
			{
				Logger.Log(this.GetType().ToString(), LogLevel.Error, exception);
				Logger.Log(this.GetType().ToString(), LogLevel.ErrorTrace, exception.StackTrace);
			}
		}

		/// <summary>
		/// Reads every row from the first to the last row; a first row after the last reads
		/// nothing and keeps what was shown.
		/// </summary>
		private void Read()
		{
			int startRow = (int)startRowNumericUpDown.Value;
			int stopRow = (int)stopRowNumericUpDown.Value;
			// Rows are checked before the lists are cleared, so an inverted range leaves the
			// picture and the curves as they were.
			if (startRow > stopRow)
			{
				return;
			}
			Cursor.Current = Cursors.WaitCursor;
			try
			{
				yRows.Clear();
				cbRows.Clear();
				crRows.Clear();
				// Example: input 1, mode 0 and row 300 give the command "50" + "01" + "00" +
				// "012C" = "500100012C".
				for (int row = startRow; row <= stopRow; row++)
				{
					// Zeile lesen: "50", Eingang, Norm und Zeilennummer
					string command = "50" + inputComboBox.SelectedIndex.ToString("X2") + modeComboBox.SelectedIndex.ToString("X2") + row.ToString("X4");
					// The 3602 passed here equals the reply length DecodeRow needs.
					string response = communication.Send(TraceLevel.Streaming, new[] { command }, "Zeile lesen", true, 3602, 10, 100, true, true)[0];
					short[] y = new short[ScreenWidth];
					short[] cb = new short[ScreenWidth];
					short[] cr = new short[ScreenWidth];
					DecodeRow(response, y, cb, cr);
					yRows.Add(y);
					cbRows.Add(cb);
					crRows.Add(cr);
				}
			}
			finally
			{
				// This runs in finally, so if a row fails partway, the rows read so far are still
				// shown before the exception reaches ReadButtonClick.
				UpdateBitmap();
				UpdateDataDisplay();
				Cursor.Current = Cursors.Default;
			}
		}

		/// <summary>
		/// A reply is "50" and 360 pixel pairs of 10 hex digits, packed as the Generator packs
		/// them: Y0, Y1, Cb + 512 and Cr + 512 with 10 bits each; both pixels share the chroma.
		/// </summary>
		private static void DecodeRow(string response, short[] y, short[] cb, short[] cr)
		{
			for (int x = 0; x < ScreenWidth; x += 2)
			{
				// Pair x / 2 starts at 2 + x * 5. For x = 4 that is character 22. A reply that is
				// too short or not hex throws here.
				ulong pair = ulong.Parse(response.Substring(2 + x * 5, 10), NumberStyles.HexNumber);
				// The 40 bits hold Y0 in bits 39–30, Y1 in 29–20, Cb in 19–10 and Cr in 9–0.
				y[x] = (short)((pair >> 30) & 1023);
				y[x + 1] = (short)((pair >> 20) & 1023);
				// Removing the offset puts chroma in -512..511. A field of 512 gives 0, and 0
				// gives -512.
				cb[x] = cb[x + 1] = (short)(((pair >> 10) & 1023) - 512);
				cr[x] = cr[x + 1] = (short)((pair & 1023) - 512);
			}
		}

		#endregion

		#region Display

		private void UpdateBitmap()
		{
			// With no rows the previous image stays. This happens, for example, when the first row
			// of a read fails.
			if (yRows.Count == 0)
			{
				return;
			}
			Bitmap bitmap = new Bitmap(ScreenWidth, yRows.Count, PixelFormat.Format32bppArgb);
			// The bytes go in B, G, R, A order, the in-memory layout of Format32bppArgb. At 4
			// bytes per pixel a row is 2880 bytes, matching the stride, so one copy fills the
			// bitmap.
			byte[] values = new byte[ScreenWidth * yRows.Count * 4];
			for (int row = 0; row < yRows.Count; row++)
			{
				for (int x = 0; x < ScreenWidth; x++)
				{
					Color color = ColorHelper.YCbCr2RGB(yRows[row][x], cbRows[row][x], crRows[row][x]);
					int index = (row * ScreenWidth + x) * 4;
					values[index] = color.B;
					values[index + 1] = color.G;
					values[index + 2] = color.R;
					values[index + 3] = 255;
				}
			}
			BitmapData bitmapData = bitmap.LockBits(new Rectangle(0, 0, bitmap.Width, bitmap.Height), ImageLockMode.WriteOnly, bitmap.PixelFormat);
			Marshal.Copy(values, 0, bitmapData.Scan0, values.Length);
			bitmap.UnlockBits(bitmapData);
			// The old image is disposed only after the new one is set, so the picture box never
			// holds a disposed image.
			Image old = screenPictureBox.Image;
			screenPictureBox.Image = bitmap;
			if (old != null)
			{
				old.Dispose();
			}
		}

		/// <summary>
		/// The column values averaged over the rows read, as R, G, B or as Y, Cb, Cr, with only
		/// the channels whose box is checked.
		/// </summary>
		private void UpdateDataDisplay()
		{
			bool rgbMode = rgbModeCheckBox.Checked;
			// Sums per channel and column, divided by the row count at the end. For example, Y
			// values of 100 and 300 in one column average to 200.
			double[,] average = new double[3, ScreenWidth];
			for (int row = 0; row < yRows.Count; row++)
			{
				for (int x = 0; x < ScreenWidth; x++)
				{
					if (rgbMode)
					{
						Color color = ColorHelper.YCbCr2RGB(yRows[row][x], cbRows[row][x], crRows[row][x]);
						average[0, x] += color.R;
						average[1, x] += color.G;
						average[2, x] += color.B;
					}
					else
					{
						average[0, x] += yRows[row][x];
						average[1, x] += cbRows[row][x];
						average[2, x] += crRows[row][x];
					}
				}
			}
			// Channel c follows box c, so in YCbCr mode the R, G and B boxes stand for Y, Cb and
			// Cr.
			bool[] shown = { rCheckBox.Checked, gCheckBox.Checked, bCheckBox.Checked };
			string[] names = rgbMode ? new[] { "R", "G", "B" } : new[] { "Y", "Cb", "Cr" };
			Color[] colors = rgbMode ? new[] { Color.Red, Color.LimeGreen, Color.DeepSkyBlue } : new[] { Color.Yellow, Color.DeepSkyBlue, Color.Red };
			// The view limits cover the decoded ranges: Y 0..1023, chroma -512..511, and RGB
			// 0..255.
			double[] minimum = rgbMode ? new[] { 0.0, 0.0, 0.0 } : new[] { 0.0, -512.0, -512.0 };
			double[] maximum = rgbMode ? new[] { 256.0, 256.0, 256.0 } : new[] { 1024.0, 512.0, 512.0 };
			List<int> channels = new List<int>();
			for (int c = 0; c < 3; c++)
			{
				if (shown[c])
				{
					channels.Add(c);
				}
			}
			// With every box unchecked this is a 0 × 720 array with no curves.
			double[,] data = new double[channels.Count, ScreenWidth];
			for (int i = 0; i < channels.Count; i++)
			{
				for (int x = 0; x < ScreenWidth; x++)
				{
					// With no rows read, every column shows 0 instead of dividing by zero.
					data[i, x] = yRows.Count > 0 ? average[channels[i], x] / yRows.Count : 0;
				}
			}
			dataDisplay.Title = rgbMode ? "RGB data" : "YCbCr data";
			// Built from the same channel list as data, so names, colors and limits stay in line
			// with its rows.
			dataDisplay.DataNames = channels.ConvertAll(c => names[c]).ToArray();
			dataDisplay.DataColor = channels.ConvertAll(c => colors[c]).ToArray();
			dataDisplay.AmplitudeViewMinimum = channels.ConvertAll(c => minimum[c]).ToArray();
			dataDisplay.AmplitudeViewMaximum = channels.ConvertAll(c => maximum[c]).ToArray();
			dataDisplay.TimeViewMinimum = 0;
			dataDisplay.TimeViewMaximum = ScreenWidth;
			dataDisplay.TimeScaleMaximum = ScreenWidth;
			dataDisplay.Data = new BigDouble(data);
		}

		/// <summary>
		/// In YCbCr mode the channel boxes select Y, Cb and Cr.
		/// </summary>
		private void UpdateChannelNames()
		{
			// Only the texts change; ShowR, ShowG and ShowB keep their meaning as the first,
			// second and third channel.
			bool rgbMode = rgbModeCheckBox.Checked;
			rCheckBox.Text = rgbMode ? "R" : "Y";
			gCheckBox.Text = rgbMode ? "G" : "Cb";
			bCheckBox.Text = rgbMode ? "B" : "Cr";
		}

		#endregion

		#region Event handlers

		private void InputComboBoxSelectedIndexChanged(object sender, EventArgs e)
		{
			analyzerParameter.Input = inputComboBox.SelectedIndex;
		}

		private void ModeComboBoxSelectedIndexChanged(object sender, EventArgs e)
		{
			analyzerParameter.Mode = modeComboBox.SelectedIndex;
		}

		/// <summary>
		/// The row range is only stored here; it takes effect at the next Read.
		/// </summary>
		private void StartRowNumericUpDownValueChanged(object sender, EventArgs e)
		{
			analyzerParameter.StartRow = startRowNumericUpDown.Value;
		}

		private void StopRowNumericUpDownValueChanged(object sender, EventArgs e)
		{
			analyzerParameter.StopRow = stopRowNumericUpDown.Value;
		}

		/// <summary>
		/// Redraws from the stored rows without reading the device.
		/// </summary>
		private void RCheckBoxCheckedChanged(object sender, EventArgs e)
		{
			analyzerParameter.ShowR = rCheckBox.Checked;
			UpdateDataDisplay();
		}

		private void GCheckBoxCheckedChanged(object sender, EventArgs e)
		{
			analyzerParameter.ShowG = gCheckBox.Checked;
			UpdateDataDisplay();
		}

		private void BCheckBoxCheckedChanged(object sender, EventArgs e)
		{
			analyzerParameter.ShowB = bCheckBox.Checked;
			UpdateDataDisplay();
		}

		private void RgbModeCheckBoxCheckedChanged(object sender, EventArgs e)
		{
			analyzerParameter.RGBMode = rgbModeCheckBox.Checked;
			UpdateChannelNames();
			UpdateDataDisplay();
		}

		private void TabControlSelectedIndexChanged(object sender, EventArgs e)
		{
			analyzerParameter.TabControlSelectedIndex = tabControl.SelectedIndex;
		}

		/// <summary>
		/// Copies the display's switches back so they are loaded again by the constructor.
		/// </summary>
		private void DataDisplayOnShowOptions(object sender, EventArgs e)
		{
			analyzerParameter.ShowBoxes = dataDisplay.ShowBoxes;
			analyzerParameter.ShowGrid = dataDisplay.ShowGrid;
			analyzerParameter.ShowScales = dataDisplay.ShowScales;
			analyzerParameter.ShowLegend = dataDisplay.ShowLegend;
			analyzerParameter.ShowStairs = dataDisplay.ShowStairs;
			analyzerParameter.AllChannelsInOneGraph = dataDisplay.AllChannelsInOneGraph;
		}

		/// <summary>
		/// Rebuilding resets the amplitude and column view limits to the fixed ranges above.
		/// </summary>
		private void DataDisplayOnAutoScale(object sender, EventArgs e)
		{
			UpdateDataDisplay();
		}

		#endregion
	}
}
