// Stand-in for the FTDI USB link of LORREVEX.Framework.Hardware and the video generator /
// analyzer device behind it (address 3). It has only the members Communication and
// CommunicationOptionsControl call. The devices present come from the environment variable
// FTDI_DEVICES: entries "serial description" separated by ';' (unset: one "B.160.010.0001 Video
// Analyzer"; empty: none). The device state (generator slots, custom row, flash) is kept per serial
// number for the life of the process.

#region Using directives

using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Text.RegularExpressions;
using System.Threading;
using LORREVEX.Forms;

#endregion

namespace LORREVEX.Framework.Hardware
{
    /// <summary>
    /// A port to one device, chosen by a device list string, a serial number or a [regex].
    /// Frames sent are answered at once; the answers wait in the port until read.
    /// </summary>
    public class FtdiHardware
    {
        #region Fields

        private const char DC2 = (char)0x12;
        private const string Address = "3";
        private const string Firmware = "VA-1.00";

        private static readonly Dictionary<string, Device> devices = new Dictionary<string, Device>();

        private readonly string serialNumber;
        private readonly int readTimeout;
        private string description = string.Empty;
        private Device device;
        private string input = string.Empty;

        #endregion

        #region Constructor

        public FtdiHardware(string serialNumber, int index, int bufferSize, int readTimeout, int writeTimeout, int timeout, object owner)
        {
            this.serialNumber = serialNumber;
            this.readTimeout = readTimeout;
        }

        #endregion

        #region Device list

        /// <summary>
        /// The devices present as "serial description", those matching the regex.
        /// </summary>
        public static string[] GetDeviceListAsStrings(string regex)
        {
            string list = Environment.GetEnvironmentVariable("FTDI_DEVICES") ?? "B.160.010.0001 Video Analyzer";
            return list.Split(';').Select(d => d.Trim()).Where(d => d != string.Empty && Regex.IsMatch(d, regex)).ToArray();
        }

        #endregion

        #region Port

        /// <summary>
        /// Opens the first device whose list string, or serial number, is serialNumber, or that a
        /// [regex] matches. None: throws.
        /// </summary>
        public void Open()
        {
            string wanted = serialNumber.Trim();
            bool isRegex = wanted.StartsWith("[") && wanted.EndsWith("]");
            string entry = GetDeviceListAsStrings(".*").FirstOrDefault(d => isRegex
                ? Regex.IsMatch(d, wanted.Substring(1, wanted.Length - 2))
                : d == wanted || d.Split(' ')[0] == wanted);
            if (entry == null)
            {
                throw new Exception("FTDI device not found: " + serialNumber);
            }
            int space = entry.IndexOf(' ');
            string serial = space < 0 ? entry : entry.Substring(0, space);
            description = space < 0 ? string.Empty : entry.Substring(space + 1);
            lock (devices)
            {
                if (!devices.TryGetValue(serial, out device))
                {
                    device = new Device();
                    devices.Add(serial, device);
                }
            }
            input = string.Empty;
        }

        public bool IsOpen()
        {
            return device != null;
        }

        public void Close()
        {
            device = null;
        }

        public string GetDescription()
        {
            return description;
        }

        /// <summary>
        /// Drops the input waiting in the port.
        /// </summary>
        public void Clear()
        {
            input = string.Empty;
        }

        public int GetInBytesAvailable()
        {
            return input.Length;
        }

        /// <summary>
        /// Writes frames "DC2 address length(2 hex) message CR"; the device answers each frame
        /// addressed to it with the right length by "DC2 address command data CR".
        /// </summary>
        public void Send(string message, int timeout)
        {
            if (device == null)
            {
                throw new InvalidOperationException("Port not open");
            }
            foreach (string frame in message.Split('\r'))
            {
                int start = frame.IndexOf(DC2);
                if (start < 0 || frame.Length < start + 4 || frame.Substring(start + 1, 1) != Address)
                {
                    continue;
                }
                string text = frame.Substring(start + 4);
                int length;
                if (int.TryParse(frame.Substring(start + 2, 2), NumberStyles.HexNumber, null, out length) && length == text.Length)
                {
                    input += DC2 + Address + device.Answer(text) + '\r';
                }
            }
        }

        /// <summary>
        /// The next line without its end; none within the read timeout: EndOfLineNotReceivedException.
        /// </summary>
        public string ReceiveLine(char eol, bool b, int timeout)
        {
            int end = input.IndexOf(eol);
            if (end < 0)
            {
                Thread.Sleep(readTimeout);
                throw new EndOfLineNotReceivedException();
            }
            string line = input.Substring(0, end);
            input = input.Substring(end + 1);
            return line;
        }

        #endregion

        public class EndOfLineNotReceivedException : Exception
        {
            public EndOfLineNotReceivedException() : base("End of line not received")
            {
            }
        }

        #region Device

        /// <summary>
        /// The device: generator slots and custom row, analyzer loopback, AT45DB021 flash.
        /// </summary>
        private class Device
        {
            private const int PageSize = 264;

            private bool generatorOn;
            private readonly int[] slotMode = new int[8];
            private readonly int[] slotLastRow = { -1, -1, -1, -1, -1, -1, -1, -1 };
            private readonly ulong[] customRow = Enumerable.Repeat(Pack(Color.Black), 360).ToArray();
            private bool unlocked;
            private readonly byte[] flash = Enumerable.Repeat((byte)0xFF, 1024 * PageSize).ToArray();
            private readonly byte[] buffer = new byte[PageSize];

            /// <summary>
            /// Command and data of the answer to one message.
            /// </summary>
            public string Answer(string message)
            {
                lock (this)
                {
                    string command = message.Length < 2 ? message : message.Substring(0, 2).ToUpperInvariant();
                    int[] f = Fields(message);
                    switch (command)
                    {
                        case "3F":
                            return command + Firmware;
                        case "60":
                            if (f.Length >= 1) generatorOn = f[0] == 1;
                            break;
                        case "61":
                            // 61 cccc llll pppppppppp: llll pixels of the pair from column cccc-128
                            if (f.Length == 9)
                            {
                                int column = (f[0] << 8 | f[1]) - 128;
                                ulong pair = ulong.Parse(message.Substring(10, 10), NumberStyles.HexNumber);
                                for (int i = Math.Max(0, column / 2); i < Math.Min(360, (column + (f[2] << 8 | f[3])) / 2); i++)
                                    customRow[i] = pair;
                            }
                            break;
                        case "62":
                            // 62 ss mm rrrr
                            if (f.Length == 4 && f[0] < 8)
                            {
                                slotMode[f[0]] = f[1];
                                slotLastRow[f[0]] = f[2] << 8 | f[3];
                            }
                            break;
                        case "50":
                            // 50 ii mm rrrr
                            if (f.Length == 4)
                                return command + string.Concat(ReadRow(f[2] << 8 | f[3]).Select(p => p.ToString("X10")));
                            break;
                        case "2F":
                            if (f.Length >= 1) unlocked = f[0] == 0x55;
                            break;
                        case "20":
                            return command + string.Concat(Spi(f.Select(v => (byte)v).ToArray()).Select(v => v.ToString("X2")));
                    }
                    return command;
                }
            }

            /// <summary>
            /// The 360 pixel pairs of a row the generator outputs: the bars or custom content of
            /// the slot covering it; generator off or no slot: black.
            /// </summary>
            private ulong[] ReadRow(int row)
            {
                int slot = Array.FindIndex(slotLastRow, last => row <= last);
                if (!generatorOn || slot < 0)
                {
                    return Enumerable.Repeat(Pack(Color.Black), 360).ToArray();
                }
                if (slotMode[slot] == 7)
                {
                    return (ulong[])customRow.Clone();
                }
                // 8 bars of 90 columns
                Color[] bars;
                switch (slotMode[slot])
                {
                    case 0:
                        bars = new[] { Color.White, Color.Yellow, Color.Cyan, Color.Lime, Color.Magenta, Color.Red, Color.Blue, Color.Black };
                        break;
                    case 1:
                        bars = Enumerable.Range(0, 8).Select(i => Color.FromArgb(255 * (7 - i) / 7, 255 * (7 - i) / 7, 255 * (7 - i) / 7)).ToArray();
                        break;
                    case 2:
                        bars = Enumerable.Range(0, 8).Select(i => i % 2 == 0 ? Color.White : Color.Black).ToArray();
                        break;
                    default:
                        bars = Enumerable.Repeat(Color.Black, 8).ToArray();
                        break;
                }
                return Enumerable.Range(0, 360).Select(p => Pack(bars[p / 45])).ToArray();
            }

            /// <summary>
            /// One pixel pair of a colour, packed as Generator.SendPatternPart packs it.
            /// </summary>
            private static ulong Pack(Color color)
            {
                int y, cb, cr;
                ColorHelper.RGB2YCbCr(color, out y, out cb, out cr);
                return (ulong)y << 30 | (ulong)y << 20 | (ulong)(cb + 512) << 10 | (ulong)(cr + 512);
            }

            /// <summary>
            /// The flash: as many bytes answered as sent.
            /// </summary>
            private byte[] Spi(byte[] data)
            {
                byte[] reply = new byte[data.Length];
                if (data.Length == 0)
                {
                    return reply;
                }
                // a a a = page << 9 | byte address
                int pageAddress = data.Length >= 4 ? data[1] << 16 | data[2] << 8 | data[3] : 0;
                int page = pageAddress >> 9 & 0x3FF;
                int address = pageAddress & 0x1FF;
                switch (data[0])
                {
                    case 0x9F:
                        // device id
                        new byte[] { 0x00, 0x1F, 0x23, 0x00, 0x00 }.Take(reply.Length).ToArray().CopyTo(reply, 0);
                        break;
                    case 0xD7:
                        // status: ready
                        if (reply.Length > 1) reply[1] = 0x94;
                        break;
                    case 0xE8:
                        // continuous read after 4 dummy bytes
                        for (int i = 8; i < data.Length; i++)
                            reply[i] = flash[(page * PageSize + address + i - 8) % flash.Length];
                        break;
                    case 0x84:
                    case 0x82:
                        if (unlocked && data.Length >= 4)
                        {
                            for (int i = 4; i < data.Length; i++)
                                buffer[(address + i - 4) % PageSize] = data[i];
                            if (data[0] == 0x82)
                                buffer.CopyTo(flash, page * PageSize);
                        }
                        break;
                }
                return reply;
            }

            /// <summary>
            /// The bytes (hex pairs) after the command, as far as they parse.
            /// </summary>
            private static int[] Fields(string message)
            {
                List<int> result = new List<int>();
                int value;
                for (int i = 2; i + 2 <= message.Length && int.TryParse(message.Substring(i, 2), NumberStyles.HexNumber, null, out value); i += 2)
                    result.Add(value);
                return result.ToArray();
            }
        }

        #endregion
    }
}
