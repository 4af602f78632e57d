/*
 * Drives the Generator card through its SetValue commands in a fixture-started program and
 * compares the 720-value Data stream with the colour bars. A bar bitmap is loaded and exported to
 * CSV. Loading a black bitmap then clears the data, and an import must bring the bars back, in RGB
 * and then in YCbCr mode. Imported data must also return after the setup file is written on close
 * and read by a new program. Private controls are reached by reflection, and the last test clicks
 * the display's context menu.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using LORREVEX.Forms;
using LORREVEX.Framework.Visualization;
using LORREVEX.Options;
using Xunit;

namespace VideoAnalyzer.Tests
{
    public class GeneratorTests
    {
        /// <summary>
        /// Bar colours in order, each 10 px wide in MakeBars; Expected indexes them the same way.
        /// </summary>
        internal static readonly Color[] Bars = { Color.Red, Color.Lime, Color.Blue, Color.White, Color.Black, Color.Yellow, Color.Cyan, Color.Magenta };

        /// <summary>
        /// An 80 x 2 bitmap of the eight bars, 10 px each; the Generator tiles it over 720 columns.
        /// </summary>
        internal static string MakeBars()
        {
            string path = Temp(".bmp");
            using (Bitmap bitmap = new Bitmap(80, 2))
            {
                for (int x = 0; x < 80; x++)
                {
                    bitmap.SetPixel(x, 0, Bars[x / 10]);
                    bitmap.SetPixel(x, 1, Bars[x / 10]);
                }
                bitmap.Save(path, System.Drawing.Imaging.ImageFormat.Bmp);
            }
            return path;
        }

        private static string Temp(string extension)
        {
            // A GUID name keeps each test's files apart; the tests delete them at the end.
            return Path.Combine(Path.GetTempPath(), "va-" + Guid.NewGuid().ToString("N") + extension);
        }

        private static double[] Expected()
        {
            // Value for column x: the bitmap repeats every 80 columns and each bar spans 10, so x
            // = 95 gives 95 % 80 = 15 and 15 / 10 = 1, Lime; masking the alpha byte off ToArgb
            // leaves 0x00FF00 = 65280.
            return Enumerable.Range(0, 720).Select(x => (double)(Bars[x % 80 / 10].ToArgb() & 0xFFFFFF)).ToArray();
        }

        private static double[] Data(ProgramFixture program)
        {
            // Only a GetStream result of 1 hands back the array; any other result yields null,
            // which fails the comparisons.
            return program.Run(form => form.Generator.GetStream("Data", out double[] value, false, false) == 1 ? value : null);
        }

        private static void SetRgbMode(ProgramFixture program, bool rgb)
        {
            // rgbModeCheckBox is private, so reflection reaches it, and setting Checked inside Run
            // keeps the change on the window's thread.
            program.Run(form => ((CheckBox)typeof(Generator).GetField("rgbModeCheckBox", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form.Generator)).Checked = rgb);
        }

        [Fact]
        public void LoadedBarsExportAndImportInRgbAndYCbCr()
        {
            string bars = MakeBars(), black = Temp(".bmp"), rgbCsv = Temp(".csv"), yCbCrCsv = Temp(".csv"), again = Temp(".csv");
            // A new 1 x 1 bitmap saved as it is; after loading it, the test expects every Data
            // value to be 0.0.
            using (Bitmap bitmap = new Bitmap(1, 1))
            {
                bitmap.Save(black, System.Drawing.Imaging.ImageFormat.Bmp);
            }
            using (ProgramFixture program = new ProgramFixture())
            {
                program.Run(form => form.Generator.SetValue("TabControl.SelectedIndex", "1", false, true));
                program.Run(form => form.Generator.SetValue("Load", bars, false, true));
                Assert.Equal(Expected(), Data(program));

                program.Run(form => form.Generator.SetValue("Export.Data", rgbCsv, false, true));
                program.Run(form => form.Generator.SetValue("Load", black, false, true));
                // The black image clears the data, so the import that follows is what restores the
                // bars.
                Assert.All(Data(program), value => Assert.Equal(0.0, value));
                program.Run(form => form.Generator.SetValue("Import", rgbCsv, false, true));
                Assert.Equal(Expected(), Data(program));

                // YCbCr: the exported "Y, Cb, Cr" fields come back unchanged.
                SetRgbMode(program, false);
                program.Run(form => form.Generator.SetValue("Export.Data", yCbCrCsv, false, true));
                program.Run(form => form.Generator.SetValue("Load", black, false, true));
                program.Run(form => form.Generator.SetValue("Import", yCbCrCsv, false, true));
                program.Run(form => form.Generator.SetValue("Export.Data", again, false, true));
                // In YCbCr mode each exported field is "Y, Cb, Cr" followed by "; ", so the file
                // must start with red's triple from ColorHelper's conversion.
                ColorHelper.RGB2YCbCr(Color.Red, out int y, out int cb, out int cr);
                Assert.StartsWith(y + ", " + cb + ", " + cr + "; ", File.ReadAllText(yCbCrCsv));
                // Exporting, importing and exporting again must give identical text, so the YCbCr
                // round trip loses nothing.
                Assert.Equal(File.ReadAllText(yCbCrCsv), File.ReadAllText(again));
            }
            foreach (string file in new[] { bars, black, rgbCsv, yCbCrCsv, again })
            {
                File.Delete(file);
            }
        }

        [Fact]
        public void ImportedDataSurvivesARestart()
        {
            string csv = Temp(".csv");
            // A comment line and one record of 720 fields, each a colour as six hex digits
            // followed by "; " as the export writes them; for example Red, 0xFF0000, becomes
            // "FF0000; ".
            File.WriteAllText(csv, "# bars\n" + string.Concat(Expected().Select(value => ((int)value).ToString("X6") + "; ")) + "\n");
            ProgramFixture program = new ProgramFixture();
            program.Run(form => form.Generator.SetValue("Import", csv, false, true));
            // Close writes the setup file, and the second program is never given the CSV, so the
            // bars it shows must come from the saved setup.
            program.Close();
            using (program = new ProgramFixture(setupFile: program.SetupFile))
            {
                program.Run(form => form.Generator.SetValue("TabControl.SelectedIndex", "1", false, true));
                Assert.Equal(Expected(), Data(program));
            }
            File.Delete(csv);
            File.Delete(program.SetupFile);
        }

        [Fact]
        public void LineMenuSetsPresetOnEveryChannelAndStoresShowFlags()
        {
            using (ProgramFixture program = new ProgramFixture())
            {
                program.Run(form =>
                {
                    // dataDisplay is private; reflection gets the display so that its menu items
                    // can be clicked.
                    DataDisplay display = (DataDisplay)typeof(Generator).GetField("dataDisplay", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form.Generator);
                    GeneratorParameter parameter = ((VideoAnalyzerOptionsData)form.Options).GeneratorParameter;
                    // Finds a menu item by its exact text; Single fails the test unless exactly
                    // one item matches.
                    ToolStripItem Item(string text) => display.ContextMenuStrip.Items.Cast<ToolStripItem>().Single(item => item.Text == text);

                    display.AmplitudeViewMinimum = new[] { 5.0 };
                    display.AmplitudeViewMaximum = new[] { 10.0 };
                    // Zoom reset gives one range per channel, 0 to 256, even though a
                    // single-channel range was set first.
                    Item("Zoom reset (amplitude)").PerformClick();
                    Assert.Equal(new[] { 0.0, 0.0, 0.0 }, display.AmplitudeViewMinimum);
                    Assert.Equal(new[] { 256.0, 256.0, 256.0 }, display.AmplitudeViewMaximum);

                    bool grid = parameter.ShowGrid;
                    // Show grid toggles both the display and the stored parameter, so the choice
                    // also reaches the options.
                    Item("Show grid").PerformClick();
                    Assert.Equal(!grid, display.ShowGrid);
                    Assert.Equal(!grid, parameter.ShowGrid);
                    bool oneGraph = parameter.AllChannelsInOneGraph;
                    Item("All channels in one graph").PerformClick();
                    Assert.Equal(!oneGraph, parameter.AllChannelsInOneGraph);

                    display.TimeViewMinimum = 100;
                    // Auto scale moves the time view start from 100 back to 0.
                    Item("Auto scale").PerformClick();
                    Assert.Equal(0.0, display.TimeViewMinimum);
                });
            }
        }
    }
}
