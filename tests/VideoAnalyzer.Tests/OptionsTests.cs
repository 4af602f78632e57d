/*
 * Exercises the options dialog and ApplySetup on a running program. Edit opens the dialog on a
 * setup string, selects the Communication page and sets four controls. Cancel must leave the
 * dialog's Setup as it was given. OK must yield a setup whose parsed options hold the edited
 * values and the selected page, which ApplySetup then passes to the logger and the Communication
 * card. Other tests apply the preset setups and check that streaming trace lines appear only once
 * the logger's level is Streaming.
 */
using System.Linq;
using System.Windows.Forms;
using LORREVEX.Forms;
using LORREVEX.Framework.Controls;
using LORREVEX.Framework.Options;
using LORREVEX.Options;
using Xunit;

namespace VideoAnalyzer.Tests
{
    public class OptionsTests
    {
        private static T Find<T>(Control parent, string name) where T : Control
        {
            // Searches all nested controls; Single fails the test unless exactly one control has
            // the name.
            return (T)parent.Controls.Find(name, true).Single();
        }

        /// <summary>
        /// Opens the dialog as Options... does and edits the Communication and Logger pages.
        /// </summary>
        private static VideoAnalyzerOptionsDialog Edit(VideoAnalyzerMainForm form, string setup)
        {
            VideoAnalyzerOptionsDialog dialog = new VideoAnalyzerOptionsDialog(form, setup);
            // Called before Show and before the tree lookup, which expects a Communication node.
            dialog.SetupOptionsDialog(typeof(VideoAnalyzerOptionsData));
            dialog.Show(form);
            TreeNode communicationNode = dialog.GetTree().Nodes.Cast<TreeNode>().Single(node => node.Text == "Communication");
            // Selecting this node is what the OK test later reads back as TreeViewLayout
            // "Options\Communication".
            communicationNode.TreeView.SelectedNode = communicationNode;
            Find<ComboBox>(dialog, "serialNumberComboBox").Text = "B.160.010.0001";
            Find<NumericUpDown>(dialog, "addressNumericUpDown").Value = 2;
            Find<CheckBox>(dialog, "activeCheckBox").Checked = true;
            // Index 0 is expected back as TraceLevel.Streaming after OK.
            Find<ComboBox>(dialog, "traceLevelComboBox").SelectedIndex = 0;
            return dialog;
        }

        [Fact]
        public void OkGivesTheBoundValuesAndCancelKeepsTheSetup()
        {
            using (ProgramFixture program = new ProgramFixture())
            {
                program.Run(form =>
                {
                    string setup = form.Options.SaveToString();
                    VideoAnalyzerOptionsDialog dialog = Edit(form, setup);
                    dialog.CancelButton.PerformClick();
                    // Cancel returns the setup string it was given, unchanged.
                    Assert.Equal(setup, dialog.Setup);

                    dialog = Edit(form, setup);
                    dialog.AcceptButton.PerformClick();
                    // OK gives the new setup only as a string, so it is parsed back to check each
                    // bound value.
                    VideoAnalyzerOptionsData options = (VideoAnalyzerOptionsData)OptionsBase.LoadFromString(dialog.Setup, typeof(VideoAnalyzerOptionsData));
                    Assert.Equal("B.160.010.0001", options.CommunicationOptions.Ident);
                    Assert.Equal(2, options.CommunicationOptions.Address);
                    Assert.True(options.CommunicationOptions.Active);
                    Assert.Equal(TraceLevel.Streaming, options.TraceLevel);
                    Assert.Equal("Options\\Communication", options.OptionsDialogLayout.TreeViewLayout);

                    // Applying the setup must carry the trace level into the Logger and the
                    // address into the live Communication card.
                    form.ApplySetup(dialog.Setup);
                    Assert.Equal(TraceLevel.Streaming, form.Logger.TraceLevel);
                    Assert.Equal(2, form.Communication.CommunicationOptions.Address);
                });
            }
        }

        [Fact]
        public void PresetsRemakeTheCardsWithTheirSetup()
        {
            using (ProgramFixture program = new ProgramFixture())
            {
                program.Run(form =>
                {
                    Communication before = form.Communication;
                    form.ApplySetup(LORREVEX.Presets.Presets.Default);
                    // Applying a preset replaces the Communication object rather than changing it;
                    // Default leaves it active with three cards, and Empty leaves it inactive.
                    Assert.NotSame(before, form.Communication);
                    Assert.True(form.Communication.CommunicationOptions.Active);
                    Assert.Equal(3, form.Cards.Count);
                    form.ApplySetup(LORREVEX.Presets.Presets.Empty);
                    Assert.False(form.Communication.CommunicationOptions.Active);
                });
            }
        }

        [Fact]
        public void StreamingLinesShowOnlyAtTraceLevelStreaming()
        {
            using (ProgramFixture program = new ProgramFixture())
            {
                program.Run(form =>
                {
                    // The trace window's list box is the first child of its only TraceBox.
                    ListBox lines = (ListBox)form.Trace.Controls.OfType<TraceBox>().Single().Controls[0];
                    int count = lines.Items.Count;
                    form.Trace.LogMessage(form.Logger, TraceLevel.Streaming, "streaming line");
                    // At the starting level the streaming line is dropped, so the count is
                    // unchanged.
                    Assert.Equal(count, lines.Items.Count);
                    form.Logger.TraceLevel = TraceLevel.Streaming;
                    form.Trace.LogMessage(form.Logger, TraceLevel.Streaming, "streaming line");
                    form.Trace.LogMessage(form.Logger, TraceLevel.Normal, "normal line");
                    // After the level is raised both lines are added, and the normal one comes
                    // last.
                    Assert.Equal(count + 2, lines.Items.Count);
                    Assert.EndsWith("normal line", lines.Items[lines.Items.Count - 1].ToString());
                });
            }
        }
    }
}
