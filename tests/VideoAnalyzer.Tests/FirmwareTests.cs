using System;
using System.Globalization;
using LORREVEX.Forms;
using Xunit;
using TraceLevel = LORREVEX.Framework.Options.TraceLevel;

namespace VideoAnalyzer.Tests
{
    public class FirmwareTests
    {
        /// <summary>
        /// Reads the flash from its start through Communication, 100 bytes per continuous read
        /// (page << 9 | byte address, 4 dummy bytes).
        /// </summary>
        private static byte[] ReadFlash(Communication communication, int length)
        {
            byte[] result = new byte[length];
            for (int pos = 0; pos < length; pos += 100)
            {
                int address = pos / 264 << 9 | pos % 264;
                string reply = communication.Send(TraceLevel.Streaming, new[] { "20E8" + address.ToString("X6") + new string('0', 208) }, "", true, 218, true, true)[0];
                for (int i = 0; i < 100 && pos + i < length; i++)
                    result[pos + i] = byte.Parse(reply.Substring(18 + i * 2, 2), NumberStyles.HexNumber);
            }
            return result;
        }

        [Fact]
        public void UpdateWritesAPartialLastPageAndVerifies()
        {
            // 3 full pages and 108 bytes: the last chunk lies at byte 66 of page 3.
            byte[] firmware = new byte[900];
            new Random(7).NextBytes(firmware);
            using (ProgramFixture program = CommunicationTests.Start())
            {
                program.Run(form =>
                {
                    // Communication inactive: the update stops at its first command.
                    form.Communication.CommunicationOptions.Active = false;
                    Assert.Equal("Unlock error", CommunicationTests.Call(form, "UpdateFirmware", firmware).Message);
                    form.Communication.CommunicationOptions.Active = true;
                    Assert.NotEqual(firmware, ReadFlash(form.Communication, firmware.Length));

                    Assert.Null(CommunicationTests.Call(form, "UpdateFirmware", firmware));
                    Assert.Equal(firmware, ReadFlash(form.Communication, firmware.Length));
                });
            }
        }
    }
}
