/*
 * Starts the program on a new setup file and checks the main menu and the three visible cards. A
 * second test changes the generator output and a private list-view column width, then closes the
 * program. It checks that the written file loads as XML and holds the output, and that a restarted
 * program reads both values back.
 */
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using LORREVEX.Forms;
using LORREVEX.Options;
using Xunit;

namespace VideoAnalyzer.Tests
{
    public class StartTests
    {
        [Fact]
        public void StartShowsTheThreeCardsAndTheMergedWindowsMenu()
        {
            using (ProgramFixture program = new ProgramFixture())
            {
                string[] menus = program.Run(form => form.MainMenuStrip.Items.Cast<ToolStripItem>().Select(i => i.Text).ToArray());
                Assert.Equal(new[] { "File", "Windows", "Help" }, menus);
                Assert.True(program.Run(form => form.Communication.Visible && form.Analyzer.Visible && form.Generator.Visible));
                Assert.Equal(3, program.Run(form => form.Cards.Count));
            }
        }

        [Fact]
        public void SetupSurvivesExitAndRestartThroughItsFile()
        {
            string setupFile;
            using (ProgramFixture program = new ProgramFixture())
            {
                setupFile = program.SetupFile;
                program.Run(form =>
                {
                    form.Generator.SetValue("Output", "4", false, true);
                    // listView is private; reflection reaches it so that a column width can be
                    // changed as a user would.
                    ListView listView = (ListView)typeof(Communication).GetField("listView", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form.Communication);
                    listView.Columns[0].Width = 123;
                });
            }
            // A reader that follows the XML declaration takes the file's bytes as they are written.
            new System.Xml.XmlDocument().Load(setupFile);
            // Parsing the file directly shows that the output was saved on close, before any
            // second program reads it.
            VideoAnalyzerOptionsData saved = (VideoAnalyzerOptionsData)LORREVEX.Framework.Options.OptionsBase.LoadFromFile(setupFile, typeof(VideoAnalyzerOptionsData));
            Assert.Equal(4, saved.GeneratorParameter.Output);
            using (ProgramFixture program = new ProgramFixture(setupFile: setupFile))
            {
                Assert.Equal(4, program.Run(form => ((VideoAnalyzerOptionsData)form.Options).GeneratorParameter.Output));
                // The column width set before exit returns as the NameColumnWidth option.
                Assert.Equal(123, program.Run(form => form.Communication.CommunicationOptions.NameColumnWidth));
            }
            // The fixtures only close the program and leave the setup file behind, so the test
            // removes it.
            File.Delete(setupFile);
        }
    }
}
