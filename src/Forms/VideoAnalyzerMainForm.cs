using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using LORREVEX;
using LORREVEX.Framework.Forms;
using LORREVEX.Framework.Options;
using LORREVEX.Options;
using System.Runtime.Remoting;
using System.Threading;
using System.Text;
using System.Linq;

namespace LORREVEX.Forms
{
  /// <summary>
  ///  Defines the class of the form.
  /// </summary>
  public partial class VideoAnalyzerMainForm : MainForm
  {
		#region Public Properties

		public Communication Communication { get; private set; }
    	public Analyzer Analyzer { get; private set; }
    	public Generator Generator { get; private set; }

		#endregion

		#region Constructor

		/// <summary>
		///  Default constructor.
		/// </summary>
		public VideoAnalyzerMainForm() : base()
		{
      		InitializeComponent();
		  
      		MergeMainMenus(subMenuStrip);
		}
		
		/// <summary>
		///  This constructor is called after the form is initialized.
		/// </summary>
		public VideoAnalyzerMainForm(Framework.Program program) : base(program)
		{
		  InitializeComponent();
		  
      	  MergeMainMenus(subMenuStrip);
		}

		#endregion

		#region InitializeForms

		/// <summary>
		/// Create all new forms.
		/// </summary>
		protected override void InitializeForms()
		{
			// This cast assumes the options object is a VideoAnalyzerOptionsData.
			VideoAnalyzerOptionsData videoAnalyzerOptions = (VideoAnalyzerOptionsData)Options;

			// Create communication
			Communication = new Communication(Logger, Trace, videoAnalyzerOptions.CommunicationOptions);
			AddDockForm(Communication, communicationToolStripMenuItem);

			// Create analyzer
			if (Communication.OnlyGenerator)
      		    analyzerToolStripMenuItem.Enabled = false;
			else
			{
		        Analyzer = new Analyzer(Logger, Trace, videoAnalyzerOptions.AnalyzerParameter, Communication);
		        AddDockForm(Analyzer, analyzerToolStripMenuItem);
			}

      		// Create generator forms
      		Generator = new Generator(Logger, Trace, videoAnalyzerOptions.GeneratorParameter, Communication);
      		AddDockForm(Generator, generatorToolStripMenuItem);
    }

    /// <summary>
    /// Read one EEPROM page
    /// </summary>
    /// <param name="address">address</param>
    /// <param name="page">page</param>
    private byte[] ReadEEPROMPage(UInt64 address, UInt64 page)
    {
        const int length = 66;

        byte[] result = new byte[length];

        List<byte> data = new List<byte>();
        data.Add(0xE8);
        // Packs a 10-bit page and a 9-bit byte address into one value. For example, page 3 with
        // address 66 gives (3 << 9) | 66 = 1602 = 0x000642.
        UInt64 xyz =
            // XXX = Page
            (page & 0x3FF) << 9 |
            // YZ = Address
            (address & 0x1FF);
        byte[] XYZ = BitConverter.GetBytes(xyz);
        // BitConverter is little-endian here, so indexes 2, 1, 0 send the three low bytes most
        // significant first, e.g. 00 06 42.
        data.Add(XYZ[2]);
        data.Add(XYZ[1]);
        data.Add(XYZ[0]);
        // Four filler bytes, then 66 zero bytes that give the reply room for the 66 page bytes.
        data.AddRange(new byte[4]);
        data.AddRange(new byte[length]);

        EEPROMCommunication(data.ToArray(), result);

        return result;
    }


    /// <summary>
    /// Write one EEPROM page
    /// </summary>
    /// <param name="address">address</param>
    /// <param name="page">page</param>
    private void WriteEEPROMPage(UInt64 address, UInt64 page, IEnumerable<byte> data, bool flush)
    {
        List<byte> result = new List<byte>();
        result.Add(flush ? (byte)0x82 : (byte)0x84);
        UInt64 xyz =
            // XXX = Page
            (page & 0x3FF) << 9 |
            // YZ = Address
            (address & 0x1FF);
        byte[] XYZ = BitConverter.GetBytes(xyz);
        result.Add(XYZ[2]);
        result.Add(XYZ[1]);
        result.Add(XYZ[0]);
        result.AddRange(data);
        EEPROMCommunication(result.ToArray(), new byte[0]);
    }

    /// <summary>
    /// Transmit data to EEPROM and store result in read buffer
    /// </summary>
    /// <param name="data">data</param>
    /// <param name="readBuffer">buffer</param>
    private void EEPROMCommunication(IEnumerable<byte> data, byte[] readBuffer)
    {
        StringBuilder sb = new StringBuilder();

        foreach (byte b in data)
            sb.Append(b.ToString("X2"));

        // The expected reply is "20" followed by wildcards of the same length, so only the prefix
        // and the length are checked.
        string[] result = Send("20" + sb.ToString(), "Write data", "20".PadRight(sb.Length + 2, 'X'));

        for (int i = 0; i < readBuffer.Length; i++)
        {
            // The data starts at character 18. That skips "20" plus the echo of opcode, three
            // address bytes and four filler bytes: 2 + 8 × 2 = 18.
            readBuffer[i] = Byte.Parse(result[0].Substring(18 + i * 2, 2), System.Globalization.NumberStyles.HexNumber);
        }
    }

    /// <summary>
    /// Verify EEPROM with firmware
    /// </summary>
    /// <param name="firmware">firmware</param>
    private void VerifyEEPROM(IList<byte> firmware)
    {
        int pos = 0;
        UInt64 page = 0;
        UInt64 address = 0;
        bool error = false;

        // Stops at the first mismatch. The exception is thrown only after the loop ends.
        while (pos < firmware.Count && !error)
        {
            const int count = 66;

            if (address == 0)
            {
                // Logs every tenth page. The total is firmware.Count / 264, rounded down.
                if (page % 10 == 0)
                    Trace.LogMessage(
                    Logger,
                    TraceLevel.Normal,
                    "Verify EEPROM page " + page + " from " + firmware.Count / 264);
            }

            byte[] buffer = ReadEEPROMPage(address, page);

            // Compares only the bytes the firmware has left, so the padding written after the last
            // chunk is ignored.
            for (UInt64 i = 0; i < count && pos < firmware.Count; i++)
            {
                if (buffer[i] != firmware[pos++])
                {
                    error = true;
                    break;
                }
            }

            address += count;

            if (address >= 264)
            {
                address = 0;
                page += 1;
            }
        }

        if (error)
        	throw new Exception("EEPROM verify error");
    }

    /// <summary>
    /// Write EEPROM
    /// </summary>
    /// <param name="firmware">firmware</param>
    private void WriteEEPROM(IList<byte> firmware)
    {
        int pos = 0;
        UInt64 page = 0;
        UInt64 address = 0;

        while (pos < firmware.Count)
        {
            // The last chunk may be shorter. Its buffer is still 66 bytes, padded with zeros.
            int count = Math.Min(firmware.Count - pos, 66);
            byte[] buffer = new byte[66];
            int index = 0;
            for (int i = 0; i < count; i++)
                buffer[index++] = firmware[pos++];

            int timeout = 0;

            if (address == 0)
            {
                if (page % 10 == 0)
                    Trace.LogMessage(
                        Logger,
                        TraceLevel.Normal,
                        "Write EEPROM page " + page + " from " + firmware.Count / 264,
                        true);
            }

            // A page holds 264 bytes, written as four 66-byte chunks at addresses 0, 66, 132 and
            // 198. 198 is 0xC6, so the flush flag is set on a page's last chunk, and on the
            // firmware's last chunk, so a partial last page is programmed too.
            WriteEEPROMPage(address, page, buffer, address == 0xC6 || pos == firmware.Count);
            // Polls until the status reads 0x94, for at most 100 tries with a 1 ms sleep between
            // them. Reaching 100 tries counts as a failed write.
            while ((ReadEEPROMStatus() != 0x94) && (++timeout < 100))
                Thread.Sleep(1);

            if (timeout >= 100)
                throw new Exception("EEPROM write error");

            address += (ulong)count;

            if (address >= 264)
            {
                address = 0;
                page++;
            }
        }
    }

    /// <summary>
    /// Read EEPROM status
    /// </summary>
    /// <returns>read EEPROM status</returns>
    private byte ReadEEPROMStatus()
    {
        string[] result = Send("20D700", "Read status", "2000XX");

        return Byte.Parse(result[0].Substring(4, 2), System.Globalization.NumberStyles.HexNumber);
    }

    /// <summary>
    /// Firmware update requested
    /// </summary>
    private void UpdateFirmwareToolStripMenuItemClick(object sender, EventArgs e)
    {
        try
        {
            if (openFileDialog.ShowDialog() != DialogResult.OK)
                return;

            if (MessageBox.Show(
                    "Start firmware update?" + Environment.NewLine + Environment.NewLine +
                        "Please, do not disconnect the video analyzer during the update process! " +
                        "If the update fails, the video analyzer is unusable and must be repaired.",
                    "Update firmware",
                    MessageBoxButtons.OKCancel,
                    MessageBoxIcon.Question) != DialogResult.OK)
                return;

            FileStream file = new FileStream(openFileDialog.FileName, FileMode.Open);
            byte[] bits = new byte[file.Length];
            // Convert.ToInt32 throws for files too large for an int. The catch below logs it.
            file.Read(bits, 0, Convert.ToInt32(file.Length));
            file.Close();

            UpdateFirmware(bits);
        }
        catch (Exception ex)
        {
          	// Failures are only logged here and are not shown in a dialog.
          	Logger.Log(GetType().ToString(), LogLevel.Error, ex);
          	Logger.Log(GetType().ToString(), LogLevel.Debug, ex.StackTrace);
        }
    }

    /// <summary>
    /// Firmware update
    /// </summary>
    /// <param name="firmware">firmware update data</param>
    private void UpdateFirmware(byte[] firmware)
    {
        // The device is unlocked first and locked again only after the verify passes.
        Send("2F55", "Unlock", "2F");

        // Checks the device id (first byte ignored) and the status before anything is written. A
        // mismatch throws, so nothing gets written.
        Send("209F00000000", "Read device id", "20XX1F230000");
        Send("20D700", "Read status", "200094");

        // Write EEPROM
        WriteEEPROM(firmware);

        // Verfiy EEPROM
        VerifyEEPROM(firmware);

        Send("2F00", "Lock", "2F");

        Trace.LogMessage(
            Logger,
            TraceLevel.Normal,
            "Update firmware successfully",
            true);
    }

	/// <summary>
	/// Send command to the hardware and verify result
	/// </summary>
    /// <param name="command">send command</param>
    /// <param name="comment">verify comment</param>
	/// <param name="response">verify type</param>
    private string[] Send(string command, string comment, string response)
    {
        string[] result = Communication.Send(TraceLevel.Streaming, new string[] { command }, comment, true, response.Length, true, true);

        for (int i = 0; i < response.Length; i++)
        {
            // An 'X' in the expected response matches any character, but not a missing one. Only
            // the first reply string is checked.
            if (response[i] != 'X' && (i >= result[0].Length || response[i] != result[0][i]))
            {
                throw new Exception(comment + " error");
            }
        }

        return result;
    }
	#endregion
  }
}
