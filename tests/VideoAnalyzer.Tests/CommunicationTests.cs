/*
 * Tests the Communication window against the FTDI hardware layer, running the program through
 * ProgramFixture. The helpers are shared with the other test classes: Call and Field reach private
 * members by reflection, Start opens the program with communication active and waits for the
 * status line, and WithDevices sets FTDI_DEVICES for the duration of an action. The tests cover
 * several areas: replies shown in the trace log, acknowledge checks with their retries, sends
 * racing the status timer on another thread, rejected commands, the message list kept in the
 * options, and how the device list decides which windows are shown.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using LORREVEX.Forms;
using LORREVEX.Framework.Controls;
using LORREVEX.Framework.Hardware;
using Xunit;
using TraceLevel = LORREVEX.Framework.Options.TraceLevel;

namespace VideoAnalyzer.Tests
{
    public class CommunicationTests
    {
        #region Helpers

        /// <summary>
        /// Calls a private method; returns the exception it threw, or null.
        /// </summary>
        internal static Exception Call(object target, string name, params object[] args)
        {
            try
            {
                // The method is chosen by the runtime types of the arguments, so every argument
                // must be non-null. Invoke wraps whatever the method throws in a
                // TargetInvocationException, and the catch below unwraps it.
                target.GetType().GetMethod(name, BindingFlags.NonPublic | BindingFlags.Instance, null, args.Select(a => a.GetType()).ToArray(), null).Invoke(target, args);
                return null;
            }
            catch (TargetInvocationException ex)
            {
                return ex.InnerException;
            }
        }

        internal static T Field<T>(object target, string name)
        {
            return (T)target.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(target);
        }

        private static List<string> Log(Communication communication)
        {
            // These are the lines of the window's trace box, oldest first, turned into strings.
            return Field<ListBox>(Field<TraceBox>(communication, "traceBox"), "listBox").Items.Cast<object>().Select(i => i.ToString()).ToList();
        }

        private static Exception Try(Action action)
        {
            try
            {
                action();
                return null;
            }
            catch (Exception ex)
            {
                return ex;
            }
        }

        /// <summary>
        /// The status line once the status timer shows the expected text (or after 5 s).
        /// </summary>
        private static string Status(ProgramFixture program, string expected)
        {
            string text = null;
            // At most 50 polls, 100 ms apart, which gives the 5 seconds; the loop stops as soon as
            // the text matches, and each read runs on the form's thread through Run.
            for (int i = 0; i < 50 && text != expected; i++)
            {
                Thread.Sleep(100);
                text = program.Run(form => Field<TextBox>(form.Communication, "infoTextBox").Text);
            }
            // When the status never matched, this is the last text seen, so the assertion shows
            // what was actually displayed.
            return text;
        }

        /// <summary>
        /// Starts with communication active and waits for the status line.
        /// </summary>
        internal static ProgramFixture Start(string status = "Port open (VA-1.00)")
        {
            ProgramFixture program = new ProgramFixture(options => options.CommunicationOptions.Active = true);
            string text = Status(program, status);
            if (text != status)
            {
                // The fixture is disposed before the failing Assert.Equal throws, because the
                // caller would never receive it to dispose.
                program.Dispose();
            }
            Assert.Equal(status, text);
            return program;
        }

        /// <summary>
        /// Runs the action with FTDI_DEVICES set to the device list, then restores it.
        /// </summary>
        private static void WithDevices(string devices, Action action)
        {
            // The saved value may be null; setting null back in finally removes the variable
            // again.
            string saved = Environment.GetEnvironmentVariable("FTDI_DEVICES");
            Environment.SetEnvironmentVariable("FTDI_DEVICES", devices);
            try
            {
                action();
            }
            finally
            {
                Environment.SetEnvironmentVariable("FTDI_DEVICES", saved);
            }
        }

        #endregion

        [Fact]
        public void SendShowsTheFirmwareReplyAndTheStatusLine()
        {
            using (ProgramFixture program = Start())
            {
                // The log is returned from the form's thread so that the assertions below run
                // outside it.
                List<string> log = program.Run(form =>
                {
                    Field<TextBox>(form.Communication, "MessageTextBox").Text = "3F";
                    Assert.Null(Call(form.Communication, "Send"));
                    // Parts next to "; " are sent as commands of their own, each with its reply.
                    Field<TextBox>(form.Communication, "MessageTextBox").Text = "3F; 3F";
                    Assert.Null(Call(form.Communication, "Send"));
                    return Log(form.Communication);
                });
                // The first Send's reply line is fifth from the end, and the replies to the two
                // parts are the last two lines, each tagged with its part index.
                Assert.EndsWith("Read 3F VA-1.00", log[log.Count - 5]);
                Assert.EndsWith("Read 3F VA-1.00 [Part0]", log[log.Count - 2]);
                Assert.EndsWith("Read 3F VA-1.00 [Part1]", log[log.Count - 1]);
            }
        }

        [Fact]
        public void AcknowledgeChecksRetryAndThrow()
        {
            using (ProgramFixture program = Start())
            {
                program.Run(form =>
                {
                    Communication c = form.Communication;
                    // Every attempt writes one " Write 3F" log line, so this count grows by one
                    // per attempt.
                    Func<int> writes = () => Log(c).Count(l => l.Contains(" Write 3F"));

                    // A reply to another command
                    c.Send(TraceLevel.Normal, new[] { "3F" }, "", false, 0, true, true);
                    Exception ex = Try(() => c.Send(TraceLevel.Normal, new[] { "60" }, "", true, 0, false, true));
                    Assert.IsType<Communication.SendAchnowledgeException>(ex);
                    Assert.StartsWith("Invalid response command: 3F", ex.Message);

                    // Wrong length: every attempt sent, then the exception
                    Assert.Equal("3FVA-1.00", c.Send(TraceLevel.Normal, new[] { "3F" }, "", true, 9, 3, 10, true, true)[0]);
                    int before = writes();
                    ex = Try(() => c.Send(TraceLevel.Normal, new[] { "3F" }, "", true, 5, 3, 10, true, true));
                    Assert.IsType<Communication.SendAchnowledgeException>(ex);
                    Assert.StartsWith("Invalid response length", ex.Message);
                    Assert.Equal(before + 3, writes());

                    // No device at address 2: ten attempts, the error logged, the program goes on
                    c.CommunicationOptions.Address = 2;
                    Field<TextBox>(c, "MessageTextBox").Text = "3F";
                    before = writes();
                    // TrySend reports the failure in the log instead of throwing, so Call returns
                    // null.
                    Assert.Null(Call(c, "TrySend"));
                    // Ten attempts, each logged as its own write, are made before the error line.
                    Assert.Equal(before + 10, writes());
                    Assert.Contains(Log(c), l => l.EndsWith(">>> End of line not received"));
                    c.CommunicationOptions.Address = 3;
                    // Back at address 3, the same command gets its normal reply again.
                    Assert.Equal("3FVA-1.00", c.Send(TraceLevel.Normal, new[] { "3F" }, "", true, 0, 10, 100, true, true)[0]);
                });
            }
        }

        [Fact]
        public void StatusTimerLeavesTheReplyToASendOnAnotherThread()
        {
            using (ProgramFixture program = Start())
            {
                Communication c = program.MainForm.Communication;
                ManualResetEvent sent = new ManualResetEvent(false);
                // The status timer fires again and again on the main window's thread.
                IAsyncResult polls = program.MainForm.BeginInvoke(new Action(() =>
                {
                    while (!sent.WaitOne(0))
                    {
                        Call(c, "SatusTimerTick", c, EventArgs.Empty);
                    }
                }));
                try
                {
                    // Forty parts are written at once and their replies read one by one.
                    string[] parts = Enumerable.Repeat("3F", 40).ToArray();
                    for (int i = 0; i < 10; i++)
                    {
                        // Every reply must be the 3F answer, meaning that no tick of the status
                        // timer took a reply meant for this Send.
                        Assert.All(c.Send(TraceLevel.Normal, parts, "", true, 0, false, false), reply => Assert.Equal("3FVA-1.00", reply));
                    }
                }
                finally
                {
                    // Setting the event ends the loop on the form's thread, and EndInvoke waits
                    // for it to finish before the fixture is disposed.
                    sent.Set();
                    program.MainForm.EndInvoke(polls);
                }
            }
        }

        [Theory]
        [InlineData("3")]
        [InlineData("3F;3")]
        public void InvalidCommandThrowsAndSendsNothing(string message)
        {
            using (ProgramFixture program = Start())
            {
                program.Run(form =>
                {
                    // Split gives ["3"] or ["3F", "3"]; in both cases the part "3" is rejected.
                    Exception ex = Try(() => form.Communication.Send(TraceLevel.Normal, message.Split(';'), "", false, 0, true, true));
                    Assert.Equal("Invalid command 3", ex.Message);
                    // No bytes are waiting at the port, so no reply came back, not even for the
                    // valid 3F that comes before the rejected part.
                    Assert.Equal(0, Field<FtdiHardware>(form.Communication, "port").GetInBytesAvailable());
                });
            }
        }

        [Fact]
        public void MessageListIsKeptInTheOptions()
        {
            using (ProgramFixture program = Start())
            {
                program.Run(form =>
                {
                    Communication c = form.Communication;
                    // Each message is written as Name=Message/Comment, joined with commas in list
                    // order.
                    Func<string> names = () => string.Join(",", c.CommunicationOptions.Messages.Select(m => m.Name + "=" + m.Message + "/" + m.Comment));
                    foreach (string name in new[] { "A", "B", "C" })
                    {
                        Field<TextBox>(c, "nameTextBox").Text = name;
                        // The spaces around 3F are dropped, as the expected "3F" in the check
                        // below shows.
                        Field<TextBox>(c, "MessageTextBox").Text = " 3F ";
                        Field<TextBox>(c, "CommentTextBox").Text = name.ToLower();
                        Call(c, "Add");
                    }
                    Assert.Equal("A=3F/a,B=3F/b,C=3F/c", names());
                    // C moves from index 2 to index 1, so after Add the newly added message is the
                    // one selected.
                    Call(c, "MoveUp");
                    Assert.Equal("A=3F/a,C=3F/c,B=3F/b", names());
                    Field<ListView>(c, "listView").SelectedIndices.Clear();
                    Field<ListView>(c, "listView").SelectedIndices.Add(0);
                    // A moves from index 0 to index 1, giving C, A, B.
                    Call(c, "MoveDown");
                    Assert.Equal("C=3F/c,A=3F/a,B=3F/b", names());
                    // The selection stays on A after its move, so A is the message deleted.
                    Call(c, "DeleteSelectedMessage");
                    Assert.Equal("C=3F/c,B=3F/b", names());
                });
            }
        }

        /// <summary>
        /// One generator device opens the port in generator-only mode, with no Analyzer and its
        /// menu item disabled. ";" lists no devices, which leaves the port closed, the mode not
        /// generator-only, and the menu item enabled.
        /// </summary>
        [Theory]
        [InlineData("B.160.010.0002 Video Generator", "Port open (VA-1.00)", true)]
        [InlineData(";", "Port closed", false)]
        public void DevicesPresentDecideTheWindows(string devices, string status, bool onlyGenerator)
        {
            WithDevices(devices, () =>
            {
                using (ProgramFixture program = Start(status))
                {
                    program.Run(form =>
                    {
                        Assert.True(form.Communication.Visible && form.Generator.Visible);
                        // OnlyGenerator, the missing Analyzer and the disabled menu item all
                        // follow from the same device list.
                        Assert.Equal(onlyGenerator, form.Communication.OnlyGenerator);
                        Assert.Equal(onlyGenerator, form.Analyzer == null);
                        Assert.Equal(!onlyGenerator, Field<ToolStripMenuItem>(form, "analyzerToolStripMenuItem").Enabled);
                    });
                }
            });
        }

        [Fact]
        public void AnalyzerItemServesTheAnalyzerOfALaterSetup()
        {
            WithDevices("B.160.010.0001 Video Generator;B.160.010.0002 Video Analyzer", () =>
            {
                // Of the two devices, the setup names the generator, so the program starts without
                // the analyzer item enabled.
                using (ProgramFixture program = new ProgramFixture(options => { options.CommunicationOptions.Active = true; options.CommunicationOptions.Ident = "B.160.010.0001"; }))
                {
                    program.Run(form =>
                    {
                        ToolStripMenuItem analyzerItem = Field<ToolStripMenuItem>(form, "analyzerToolStripMenuItem");
                        Assert.False(analyzerItem.Enabled);
                        LORREVEX.Options.VideoAnalyzerOptionsData options = (LORREVEX.Options.VideoAnalyzerOptionsData)form.Options;
                        options.CommunicationOptions.Ident = "B.160.010.0002";
                        // Applying a setup that names the analyzer device enables the item and
                        // creates the Analyzer window.
                        form.ApplySetup(options.SaveToString());
                        Assert.True(analyzerItem.Enabled);
                        form.Analyzer.Hide();
                        // Clicking the item shows the Analyzer window again after it was hidden.
                        analyzerItem.PerformClick();
                        Assert.True(form.Analyzer.Visible);
                    });
                }
            });
        }
    }
}
