/*
 * Tests the Analyzer window by driving its private controls through reflection, using the Field,
 * Call and Start helpers from CommunicationTests. Read sets the start and stop row boxes, runs the
 * window's private Read and returns what the data display holds. The first test loads bars into
 * the generator and compares the read line and the picture pixel by pixel. The second test checks
 * three things: a stopped generator reads zeros, the channel names follow the check boxes, and an
 * empty row range leaves the data as it was.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using LORREVEX.Forms;
using LORREVEX.Framework.Visualization;
using Xunit;
using static VideoAnalyzer.Tests.CommunicationTests;

namespace VideoAnalyzer.Tests
{
    public class AnalyzerTests
    {
        /// <summary>
        /// Reads rows through the Analyzer window's Read and returns the Line data.
        /// </summary>
        private static BigDouble Read(Analyzer analyzer, int startRow, int stopRow)
        {
            // Both boxes are set before Read runs, because Read takes its range from them.
            Field<NumericUpDown>(analyzer, "startRowNumericUpDown").Value = startRow;
            Field<NumericUpDown>(analyzer, "stopRowNumericUpDown").Value = stopRow;
            // Call returns the exception Read threw, or null, so this asserts that Read raised
            // nothing.
            Assert.Null(Call(analyzer, "Read"));
            return Field<DataDisplay>(analyzer, "dataDisplay").Data;
        }

        [Fact]
        public void ReadShowsWhatTheGeneratorSends()
        {
            string bars = GeneratorTests.MakeBars();
            using (ProgramFixture program = Start())
            {
                program.Run(form =>
                {
                    // Each pair is an item name and its value, passed to the generator's SetValue
                    // in this order.
                    foreach (string[] value in new[] { new[] { "Load", bars }, new[] { "Slot0.Mode", "3" }, new[] { "Slot0.LastRow", "624" }, new[] { "Output", "0" }, new[] { "Activate", "1" } })
                    {
                        form.Generator.SetValue(value[0], value[1], false, true);
                    }
                    // Rows 0 to 2 are three rows, which matches the picture height of 3 checked
                    // below; Data is indexed as [channel, column].
                    double[,] line = Read(form.Analyzer, 0, 2).Data;
                    Bitmap picture = (Bitmap)Field<PictureBox>(form.Analyzer, "screenPictureBox").Image;
                    Assert.Equal(new Size(720, 3), picture.Size);
                    for (int x = 0; x < 720; x++)
                    {
                        // Ten columns per bar and eight bars per 80 columns; for example, x = 95
                        // gives 95 % 80 = 15 and 15 / 10 = 1, so Bars[1].
                        Color expected = GeneratorTests.Bars[x % 80 / 10];
                        Color shown = picture.GetPixel(x, 2);
                        // Each channel may differ from the expected colour by at most 1.
                        Assert.True(Math.Abs(expected.R - line[0, x]) <= 1 && Math.Abs(expected.G - line[1, x]) <= 1 && Math.Abs(expected.B - line[2, x]) <= 1, "column " + x);
                        Assert.True(Math.Abs(expected.R - shown.R) <= 1 && Math.Abs(expected.G - shown.G) <= 1 && Math.Abs(expected.B - shown.B) <= 1, "pixel " + x);
                    }
                });
            }
        }

        [Fact]
        public void StoppedGeneratorReadsBlackChannelsFollowTheBoxesAndAnEmptyRangeReadsNothing()
        {
            using (ProgramFixture program = Start())
            {
                program.Run(form =>
                {
                    form.Generator.SetValue("Output", "0", false, true);
                    form.Generator.SetValue("Stop", "1", false, true);
                    Field<CheckBox>(form.Analyzer, "rgbModeCheckBox").Checked = false;
                    Field<CheckBox>(form.Analyzer, "gCheckBox").Checked = false;
                    BigDouble data = Read(form.Analyzer, 4, 5);
                    // With RGB mode off and the G box cleared, only the Y and Cr channels are
                    // shown, so two channel rows come back.
                    Assert.Equal(new[] { "Y", "Cr" }, Field<DataDisplay>(form.Analyzer, "dataDisplay").DataNames);
                    Assert.Equal(2, data.Data.GetLength(0));
                    foreach (double value in data.Data)
                    {
                        Assert.Equal(0, value);
                    }
                    // A start row of 6 after a stop row of 5 makes Read leave the display's data
                    // object in place, so the same instance is returned.
                    Assert.Same(data, Read(form.Analyzer, 6, 5));
                    Assert.False(((LORREVEX.Options.VideoAnalyzerOptionsData)form.Options).AnalyzerParameter.ShowG);
                });
            }
        }
    }
}
