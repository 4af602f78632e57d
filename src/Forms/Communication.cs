/*
 * Drives a device connected through a port and lets the user keep a reorderable list of stored
 * messages. Send frames one or more two-character commands, writes them to the port, and reads one
 * reply line per command, checking each echoed command code. Failed acknowledgements are retried.
 * Both directions are logged to the card's trace box, the shared Trace and the Logger. The stored
 * list is mirrored into CommunicationOptions.Messages after every edit, and can be saved to or
 * loaded from XML. A one-second UI timer shares communicationLock with Send; it shows the port
 * status and reads any pending line. SetValue("WriteMessage") and GetValue("ReadMessage") give
 * outside callers a send-and-read path.
 */
#region Using directives

using System;
using System.Collections.Generic;
using System.Windows.Forms;
using LORREVEX.Framework.Controls;
using LORREVEX.Framework.Forms;
using LORREVEX.Framework.Hardware;
using LORREVEX.Framework.Logger;
using LORREVEX.Framework.Options;
using LORREVEX.Options;
using TraceLevel = LORREVEX.Framework.Options.TraceLevel;

#endregion

namespace LORREVEX.Forms
{
    public partial class Communication : Card
    {
        /// <summary>
        /// Options object supplied by the caller. This card writes panel height, column widths and
        /// the message list back into it while the user edits.
        /// </summary>
        private readonly CommunicationOptions communicationOptions;
        /// <summary>
        /// Null whenever disconnected. Connect creates it, and Disconnect and IsOpen drop it again.
        /// </summary>
        private FtdiHardware port;
        /// <summary>
        /// Held by Send for the whole write-and-read cycle, and tried without waiting by the status
        /// timer. Monitor is reentrant, so a nested Send on the same thread does not block.
        /// </summary>
        private readonly object communicationLock = new object();
        /// <summary>
        /// Reply from the last successful WriteMessage, returned by GetValue("ReadMessage").
        /// </summary>
        private string writeMessageResponse = string.Empty;
        /// <summary>
        /// Empty until the first connect. It is "???" when the firmware read fails or returns only
        /// the two-character code.
        /// </summary>
        private string firmware = string.Empty;

        public Communication(Logger logger, Trace trace, CommunicationOptions communicationOptions)
            : base(logger, trace, "Communication", new CardParameter {CardName = "Communication", DefaultName = "Communication"})
        {
            // Assigned before InitializeComponent because the resize and column-width handlers it
            // wires read CommunicationOptions.
            this.communicationOptions = communicationOptions;

            InitializeComponent();
            // Needs the controls created above, since it sizes the trace box and columns and fills
            // the list view.
            UpdateFromOptions();

            EnableButtons();
            try
            {
                // A failed connect here is only logged, so the card still opens without the
                // device. The status timer then shows "Port closed" until a send connects.
                Connect(false);
            }
            catch (Exception ex)
            {
                Logger.Log(GetType().ToString(), LogLevel.Error, ex);
                Logger.Log(GetType().ToString(), LogLevel.ErrorTrace, ex.StackTrace);
            }
        }

        private void InitLVDSAnalyzer()
        {
            // Initialisierungsmessage versenden (3F)
            if (communicationOptions.Active)
            {
                try
                {
                    // Sends 3F with an acknowledgement, no length check, and up to 10 attempts 100
                    // ms apart. Its connection check returns at once because Connect has already
                    // opened the port.
                    string response = Send(TraceLevel.Normal, new[] { "3F" }, "Read firmware", true, 0, 10, 100, true, true)[0];
                    // Receive returns the echoed code plus data, so dropping the first two
                    // characters keeps only the data. For example, "3F0102" gives "0102".
                    firmware = response.Length > 2 ? response.Substring(2) : "???";
                }
                catch (Exception ex)
                {
                    Logger.Log(GetType().ToString(), LogLevel.Error, ex);
                    Logger.Log(GetType().ToString(), LogLevel.ErrorTrace, ex.StackTrace);
                    firmware = "???";
                }
            }
        }
        public CommunicationOptions CommunicationOptions { get { return communicationOptions; } }

        /// <summary>
        /// Does nothing when communication is inactive. With forceReconnect false, an already open
        /// port is reused. A port object that reports closed is discarded and a new one is created.
        /// </summary>
        private void Connect(bool forceReconnect)
        {
            if (CommunicationOptions.Active)
            {
                if (forceReconnect)
                {
                    Disconnect();
                }

                if (port != null)
                {
                    if (port.IsOpen())
                    {
                        return;
                    }

                    Disconnect();
                }

                try
                {
                    // An Ident of only spaces counts as empty, and the fixed pattern below is used
                    // instead.
                    string serialNumber = CommunicationOptions.Ident.Trim();
                    if (serialNumber == string.Empty)
                    { 
                        serialNumber = "[B\\.160\\.010\\..*Video.*]";
                    }
                    // Assigned before Open so that a throw in Open, GetDescription or later lets
                    // the catch close and clear it.
                    port = new FtdiHardware(serialNumber, 1, 16384, 500, 1000, 3000, null);
                    port.Open();
                    // Set on every successful connect from the device description text, and read
                    // by callers through OnlyGenerator.
                    OnlyGenerator = port.GetDescription().Contains("Video Generator");
                    InitLVDSAnalyzer();
                }
                catch
                {
                    // Leaves port null before rethrowing, so IsOpen reports closed and the next
                    // Connect starts fresh.
                    Disconnect();
                    throw;
                }

                if (port.IsOpen())
                {
                    Logger.Log(GetType().ToString(), LogLevel.Info, "Port open");
                }
            }
        }
        private void Disconnect()
        {
            if (port != null)
            {
                port.Close();
                port = null;
            }
        }

        /// <summary>
        /// The finally block makes sure the base card is deinitialized even if closing the port
        /// throws.
        /// </summary>
        public override void Deinitialize()
        {
            try
            {
                Disconnect();
            }
            finally
            {
                base.Deinitialize();
            }
        }

        public void UpdateFromOptions()
        {
            traceBox.Height = CommunicationOptions.LogPanelHeight;
            // Column indexes 0, 1 and 2 are the Name, Data and Comment headers in the order the
            // designer adds them.
            listView.Columns[0].Width = CommunicationOptions.NameColumnWidth;
            listView.Columns[1].Width = CommunicationOptions.ContentColumnWidth;
            listView.Columns[2].Width = CommunicationOptions.CommentColumnWidth;

            //  CommunicationOptions.Messages
            CopyMessagesToListView();

            EnableButtons();
        }

        /// <summary>
        /// Also clears a port that has closed underneath, so the next Connect builds a new one.
        /// Reconnecting happens only on a send, never here.
        /// </summary>
        public bool IsOpen()
        {
            if (port == null)
            {
                return false;
            }

            if (!port.IsOpen())
            {
                Disconnect();
                return false;
            }
            return true;
        }

        /// <summary>
        /// Retry wrapper around the seven-argument Send. Only SendAchnowledgeException and
        /// EndOfLineNotReceivedException are retried, each time resending the whole message. loops
        /// is the total number of attempts. With loops 10 and loopDelay 100 there are at most 10
        /// attempts and 9 sleeps. With loops 1 or less, the first failure is rethrown. Any other
        /// exception passes straight through.
        /// </summary>
        public string[] Send(TraceLevel traceLevel, string[] sendMessage, string comment, bool ack, int ackLen, int loops, int loopDelay, bool clearBeforeSend, bool checkConnectBeforeSend)
        {
            int retry = 0;
            string[] result;
            while (true)
            {
                try
                {
                    result = Send(traceLevel, sendMessage, comment, ack, ackLen, clearBeforeSend, checkConnectBeforeSend);
                    break;
                }
                catch (SendAchnowledgeException)
                {
                    retry++;
                    if (retry >= loops)
                    {
                        throw;
                    }
                    System.Threading.Thread.Sleep(loopDelay);
                }
                catch (FtdiHardware.EndOfLineNotReceivedException)
                {
                    retry++;
                    if (retry >= loops)
                    {
                        throw;
                    }
                    System.Threading.Thread.Sleep(loopDelay);
                }
            }
            return result;
        }
        public string[] Send(TraceLevel traceLevel, string[] sendMessage, string comment, bool ack, int ackLen, bool clearBeforeSend, bool checkConnectBeforeSend)
        {
            // Pre-filled with empty strings, so an inactive card or an ack-less send returns one
            // empty entry per command.
            string[] result = new string[sendMessage.Length];
            for (int i = 0; i < sendMessage.Length; i++) result[i] = string.Empty;

            // The port is held from the first write to the last reply, so the status timer cannot
            // take a reply meant for a send on another thread.
            lock (communicationLock)
            {
                if (communicationOptions.Active)
                {
                    string message;
                    try
                    {
                        if (sendMessage.Length == 1)
                        {
                            // A single command is logged as given, untrimmed. Its first two
                            // characters are the command code and the rest is data.
                            if (sendMessage[0].Length < 2)
                            {
                                // A plain Exception is not caught by the retry wrapper, so a
                                // malformed command fails on the first attempt.
                                throw new Exception("Invalid command " + sendMessage[0]);
                            }
                            message = sendMessage[0].Substring(0, 2);
                            Logging(traceLevel, message, sendMessage[0].Substring(2), true, comment, false);
                        }
                        else
                        {
                            for (int i = 0; i < sendMessage.Length; i++)
                            {
                                string part = sendMessage[i].Trim();
                                if (part.Length < 2)
                                {
                                    throw new Exception("Invalid command " + part);
                                }
                                message = part.Substring(0, 2);
                                // Multi-part logs get numbered comments. Comment "init" gives
                                // "init.Part0" and "init.Part1"; an empty comment gives "Part0"
                                // and "Part1".
                                string partComment = (comment == string.Empty ? "Part" : comment + ".Part") + i;
                                Logging(traceLevel, message, part.Substring(2), true, partComment, false);
                            }
                        }
                        Send(sendMessage, clearBeforeSend, checkConnectBeforeSend);
                    }
                    catch (Exception ex)
                    {
                        // The trace box is a control, so it is only written on the UI thread. The
                        // exception still reaches the caller either way.
                        if (!InvokeRequired) AddExceptionToLogTextBox(ex.Message);
                        throw;
                    }

                    // Replies are read in send order, one line per command. Each reply must start
                    // with the command's two characters, compared ignoring case, and must have
                    // exactly ackLen characters when ackLen is above zero.
                    if (ack)
                    {
                        for (int i = 0; i < sendMessage.Length; i++)
                        {
                            string sendMessageItem = sendMessage[i];
                            message = sendMessageItem.Substring(0, 2); //Erste zwei Zeichen entsprechen der gesendeten Message
                            string partComment = sendMessage.Length == 1 ? comment : (comment == string.Empty ? "Part" : comment + ".Part") + i;
                            // With ack true, Receive reads a line even when no bytes are waiting
                            // yet.
                            result[i] = Receive(traceLevel, partComment, true, false);

                            if (result[i].Length < 2)
                            {
                                throw new SendAchnowledgeException("Invalid or empty response command: " + result[i]);
                            }
                            string rMessage = result[i].Substring(0, 2);
                            if (!rMessage.Equals(message, StringComparison.InvariantCultureIgnoreCase))
                            {
                                throw new SendAchnowledgeException("Invalid response command: " + result[i]);
                            }
                            if (ackLen > 0)
                            {
                                if (result[i].Length != ackLen)
                                {
                                    throw new SendAchnowledgeException("Invalid response length: " + result[i]);
                                }
                            }
                        }
                    }
                }
            }
            return result;
        }
        /// <summary>
        /// Every command is framed and concatenated, then written with a single port.Send call.
        /// </summary>
        private void Send(IEnumerable<string> sendMessage, bool clearBeforeSend, bool checkConnectBeforeSend)
        {
            //Falls der IndexPort noch offen ist.
            if (checkConnectBeforeSend)
            {
                // Opens the port if needed. An open port returns at once, which keeps the nested
                // call from InitLVDSAnalyzer from reconnecting.
                Connect(false);
            }

            //Falls der Port offen ist.
            if (port != null)
            {
                // Discards stale input first, so the replies read afterwards belong to this send.
                if (clearBeforeSend) { port.Clear(); }

                string message = string.Empty;
                foreach (string sendItem in sendMessage)
                {
                    const char DC2 = (char)0x12;

                    // Frame is DC2, the address text, the command length as hex, the command, then
                    // CR. For example, if the address renders as "1", "3F" becomes DC2 "1" "02"
                    // "3F" CR. X2 pads to at least two digits, so a length of 10 gives "0A" and
                    // 256 gives "100".
                    message += DC2 + CommunicationOptions.Address.ToString() + sendItem.Length.ToString("X2") + sendItem + (char)0x0d;
                }
                port.Send(message, 0);
            }
        }

        /// <summary>
        /// Returns an empty string when inactive, when there is no open port, or when ack is false
        /// and no bytes are waiting. This lets the timer poll without blocking.
        /// </summary>
        public string Receive(TraceLevel traceLevel, string comment, bool ack, bool unLockCommunication)
        {
            if (communicationOptions.Active)
            {
                try
                {
                    if (port != null)
                    {
                        if (port.IsOpen())
                        {
                            if ((port.GetInBytesAvailable() > 0) || ack)
                            {
                                //Empfangenen String auswerten!
                                string message = string.Empty;
                                string data = string.Empty;

                                // Reads up to the next CR.
                                string response = port.ReceiveLine('\r', true, 0);

                                // The reply's first two characters are a header and are dropped.
                                // The next two are the command code, and the rest is data. For
                                // example, a reply "xx3F0102" returns "3F0102". A reply shorter
                                // than four characters returns "", which the ack check rejects.
                                if (response.Length >= 4)
                                {
                                    message = response.Substring(2, 2); //Erste zwei Zeichen sind Header.
                                }
                                if (response.Length >= 5)
                                {
                                    data = response.Substring(4);
                                }
                                if (message != string.Empty)
                                {
                                    Logging(traceLevel, message, data, false, comment, false);
                                }
                                return (message + data);
                            }
                        }
                    }
                    return string.Empty;
                }
                catch (Exception ex)
                {
                    if (!InvokeRequired) AddExceptionToLogTextBox(ex.Message);
                    throw;
                }
            }
            return string.Empty;
        }

        private void Logging(TraceLevel traceLevel, string message, string data, bool send, string comment, bool messageErrorOrWarning)
        {
            // Only lines at or above the logger's configured trace level are shown.
            if (Logger.TraceLevel <= traceLevel)
            {
                if (InvokeRequired)
                {
                    // BeginInvoke queues the call to the UI thread without waiting, so a
                    // worker-thread send is not held up by drawing.
                    BeginInvoke(new LoggingDelegate(Logging), traceLevel, message, data, send, comment, messageErrorOrWarning);
                }
                else
                {
                    // Data is joined to the command code with a space, so "3F" and "0102" show as
                    // "3F 0102".
                    if (data != "")
                    {
                        message = message + " " + data;
                    }
                    AddMessageToLogTextBox(message, send, comment, messageErrorOrWarning);
                    if (Logger.IsLog(LogLevel.Trace))
                    {
                        Logger.Log(GetType().ToString(), LogLevel.Trace, string.Format(send ? "Send message: {0} {1}" : "Receive message: {0} {1}", message, comment));
                    }
                }
            }
        }

        /// <summary>
        /// Rebuilds the list view from CommunicationOptions.Messages, one row per stored message,
        /// keeping its order.
        /// </summary>
        private void CopyMessagesToListView()
        {
            //CommunicationOptions.Messages
            listView.Items.Clear();
            int len = CommunicationOptions.Messages.Length;
            for (int i = 0; i < len; i++)
            {
                ListViewItem item = new ListViewItem(new[] { CommunicationOptions.Messages[i].Name, CommunicationOptions.Messages[i].Message, CommunicationOptions.Messages[i].Comment });
                listView.Items.Add(item);
            }
        }

        #region Update Options
        /// <summary>
        /// The trace box resize handler calls this, so dragging the splitter keeps the stored
        /// height current.
        /// </summary>
        private void UpdateLogPanelHeightOptions()
        {
            CommunicationOptions.LogPanelHeight = traceBox.Height;
        }
        private void ListViewColumnWidthChanged(object sender, ColumnWidthChangedEventArgs e)
        {
            UpdateColumnWidthOptions();
        }
        /// <summary>
        /// Stores all three widths on any single column change.
        /// </summary>
        private void UpdateColumnWidthOptions()
        {
            CommunicationOptions.NameColumnWidth = listView.Columns[0].Width;
            CommunicationOptions.ContentColumnWidth = listView.Columns[1].Width;
            CommunicationOptions.CommentColumnWidth = listView.Columns[2].Width;
        }
        #endregion

        private void AddExceptionToLogTextBox(string exception)
        {
            // The time has one decimal of seconds, giving lines such as "12:00:00.0 >>> text" in
            // fuchsia.
            DateTime now = DateTime.Now;
            string time = now.ToString("HH:mm:ss.f");

            string line = string.Format("{0} >>> {1}", time, exception);

            //Eigentliche Ausgabe
            AddLogLine(new TraceBoxMessage(line, System.Drawing.Color.Fuchsia));
        }
        private void AddMessageToLogTextBox(string message, bool send, string comment, bool messageErrorOrWarning)
        {
            DateTime now = DateTime.Now;
            string time = now.ToString("HH:mm:ss.f");

            string direction = send ? "Write" : "Read";
            // The comment is added in brackets only when non-empty. Writes are green and reads
            // blue; brown is used only when messageErrorOrWarning is set.
            string line = Equals(comment, string.Empty) ?
                string.Format("{0} {1} {2}", time, direction, message) :
                string.Format("{0} {1} {2} [{3}]", time, direction, message, comment);

            //Eigentliche Ausgabe
            AddLogLine(new TraceBoxMessage(line,
                messageErrorOrWarning ? System.Drawing.Color.Brown :
                send ? System.Drawing.Color.Green : System.Drawing.Color.Blue));
        }

        private void AddLogLine(object message)
        {
            // Each line goes both to this card's trace box and to the shared Trace.
            traceBox.AddLogLine(message);
            Trace.AddLogLine(message);
        }

        private void SendButtonClick(object sender, EventArgs e)
        {
            TrySend();
        }

        /// <summary>
        /// Errors from a user-started send are logged rather than thrown, so a failing device does
        /// not break the UI event.
        /// </summary>
        private void TrySend()
        {
            try
            {
                Send();
            }
            catch (Exception ex)
            {
                Logger.Log(GetType().ToString(), LogLevel.Error, ex);
                Logger.Log(GetType().ToString(), LogLevel.ErrorTrace, ex.StackTrace);
            }
        }

        private void Send()
        {
            string sendMessage = MessageTextBox.Text.Trim();
            string comment = CommentTextBox.Text.Trim();

            if (sendMessage.Length > 0)
            {
                // Spaces next to semicolons are removed (the semicolons stay), repeating until none
                // are left, so "3F; 60" gives "3F;60". The text is then split on ';' with empty
                // entries dropped, so ";;" yields no extra part.
                sendMessage = RemoveAll(sendMessage, "; ");
                sendMessage = RemoveAll(sendMessage, " ;");
                string[] sendMessageItems = sendMessage.Split(new[] { ';' }, StringSplitOptions.RemoveEmptyEntries);
                // A single command gets 10 attempts. A multi-command send gets only one attempt,
                // since a retry resends every part.
                int loops = sendMessageItems.Length == 1 ? 10 : 1;
                // ackLen 0 skips the length check, and the port is cleared and reconnected if
                // needed before writing.
                Send(TraceLevel.Normal, sendMessageItems, comment, true, 0, loops, 100, true, true);
            }
        }

        /// <summary>
        /// Loops because one Replace pass can leave a new match. For example, "3F;  60" becomes
        /// "3F; 60", then "3F;60". value must be non-empty, because String.Replace rejects an empty
        /// old value.
        /// </summary>
        private static string RemoveAll(string inputMessage, string value)
        {
            while (inputMessage.IndexOf(value) >= 0)
                inputMessage = inputMessage.Replace(value, value.Trim());
            return inputMessage;
        }

        private void MessageTextBoxTextChanged(object sender, EventArgs e)
        {
            EnableButtons();
        }

        private void EnableButtons()
        {
            // Send only needs message text. Add also needs a name. Every list action needs a
            // selected row.
            sendButton.Enabled = !(Equals(MessageTextBox.Text.Trim(), string.Empty));
            addButton.Enabled = !(Equals(MessageTextBox.Text.Trim(), string.Empty)) && !(Equals(nameTextBox.Text.Trim(), string.Empty));
            deleteButton.Enabled = listView.SelectedItems.Count > 0;
            moveUpButton.Enabled = listView.SelectedItems.Count > 0;
            moveDownButton.Enabled = listView.SelectedItems.Count > 0;

            sendToolStripMenuItem.Enabled = listView.SelectedItems.Count > 0;
            selectToolStripMenuItem.Enabled = listView.SelectedItems.Count > 0;
            deleteToolStripMenuItem.Enabled = listView.SelectedItems.Count > 0;
            moveUpToolStripMenuItem.Enabled = listView.SelectedItems.Count > 0;
            moveDownToolStripMenuItem.Enabled = listView.SelectedItems.Count > 0;
        }

        private void AddButtonClick(object sender, EventArgs e)
        {
            Add();
        }

        /// <summary>
        /// Duplicate names are accepted. The new row is appended, selected, and then copied into
        /// the options.
        /// </summary>
        private void Add()
        {
            string name = nameTextBox.Text.Trim();
            string comment = CommentTextBox.Text.Trim();
            string message = MessageTextBox.Text.Trim();

            //ListView
            ListViewItem newListItem = new ListViewItem(new[] { name, message, comment });
            listView.Items.Add(newListItem);
            listView.SelectedItems.Clear();
            listView.SelectedIndices.Add(listView.Items.Count - 1);
            EnableButtons();

            // Eintrag in CommunicationOptions.Messages
            CopyListViewMessagesToOptions();
        }
        /// <summary>
        /// Nach Änerung nötig
        /// </summary>
        private void CopyListViewMessagesToOptions()
        {
            // The whole options array is rebuilt from the list view's current order. Every list
            // edit calls this so the stored messages match what the user sees.
            int len = listView.Items.Count;
            CommunicationOptions.Messages = new CommunicationMessage[len];
            for (int i = 0; i < len; i++)
            {
                CommunicationMessage commMessage = new CommunicationMessage
                {
                    Name = listView.Items[i].SubItems[0].Text,
                    Message = listView.Items[i].SubItems[1].Text,
                    Comment = listView.Items[i].SubItems[2].Text
                };
                CommunicationOptions.Messages[i] = commMessage;
            }
        }

        private void NameTextBoxTextChanged(object sender, EventArgs e)
        {
            EnableButtons();
        }

        private void CommentTextBoxTextChanged(object sender, EventArgs e)
        {
            EnableButtons();
        }

        private void ListViewSelectedIndexChanged(object sender, EventArgs e)
        {
            EnableButtons();
        }

        private void DeleteButtonClick(object sender, EventArgs e)
        {
            DeleteSelectedMessage();
        }
        private void DeleteSelectedMessage()
        {
            if (listView.SelectedItems.Count > 0)
            {
                // The index is taken before removal so the selection can stay at the same
                // position. For example, deleting the last of 3 rows selects the new last row at
                // index 1.
                int i = listView.SelectedIndices[0];
                listView.Items.Remove(listView.SelectedItems[0]);
                if (listView.Items.Count > 0)
                {
                    if (i >= listView.Items.Count)
                    {
                        i = listView.Items.Count - 1;
                    }
                    listView.SelectedIndices.Add(i);
                }
                EnableButtons();

                // Eintrag in CommunicationOptions.Messages
                CopyListViewMessagesToOptions();
            }

        }

        private void ListViewDoubleClick(object sender, EventArgs e)
        {
            UseSelectedMessage();
        }
        /// <summary>
        /// Filling the text boxes fires their TextChanged handlers, which refresh the button
        /// states.
        /// </summary>
        private void UseSelectedMessage()
        {
            if (listView.SelectedItems.Count > 0)
            {
                string name = listView.SelectedItems[0].SubItems[0].Text;
                string message = listView.SelectedItems[0].SubItems[1].Text;
                string comment = listView.SelectedItems[0].SubItems[2].Text;
                nameTextBox.Text = name;
                MessageTextBox.Text = message;
                CommentTextBox.Text = comment;
            }
        }

        private void SelectToolStripMenuItemClick(object sender, EventArgs e)
        {
            UseSelectedMessage();
        }

        private void DeleteToolStripMenuItemClick(object sender, EventArgs e)
        {
            DeleteSelectedMessage();
        }

        private void SendToolStripMenuItemClick(object sender, EventArgs e)
        {
            // Sends whatever the text boxes now hold, which is the selected row's message and
            // comment.
            UseSelectedMessage();
            TrySend();
        }

        private void MoveUpToolStripMenuItemClick(object sender, EventArgs e)
        {
            MoveUp();
        }

        /// <summary>
        /// The row is removed and reinserted one place higher, reselected, and mirrored to the
        /// options. It does nothing at the top row.
        /// </summary>
        private void MoveUp()
        {
            if (listView.SelectedIndices.Count > 0)
            {
                int index = listView.SelectedIndices[0];
                if (index > 0)
                {
                    ListViewItem item = listView.SelectedItems[0];
                    listView.Items.Remove(item);
                    listView.Items.Insert(index - 1, item);
                    listView.SelectedItems.Clear();
                    listView.SelectedIndices.Add(index - 1);
                    EnableButtons();

                    // Eintrag in CommunicationOptions.Messages
                    CopyListViewMessagesToOptions();
                }
            }
        }
        /// <summary>
        /// Same as MoveUp but one place lower. It does nothing at the bottom row.
        /// </summary>
        private void MoveDown()
        {
            if (listView.SelectedIndices.Count > 0)
            {
                int index = listView.SelectedIndices[0];
                if (index < listView.Items.Count - 1)
                {
                    ListViewItem item = listView.SelectedItems[0];
                    listView.Items.Remove(item);
                    listView.Items.Insert(index + 1, item);
                    listView.SelectedItems.Clear();
                    listView.SelectedIndices.Add(index + 1);
                    EnableButtons();

                    // Eintrag in CommunicationOptions.Messages
                    CopyListViewMessagesToOptions();
                }
            }
        }

        private void MoveDownToolStripMenuItemClick(object sender, EventArgs e)
        {
            MoveDown();
        }

        private void MoveUpButtonClick(object sender, EventArgs e)
        {
            MoveUp();
        }

        private void MoveDownButtonClick(object sender, EventArgs e)
        {
            MoveDown();
        }

        /// <summary>
        /// Nothing is written if the dialog is cancelled. The array is wrapped in MessageHelper so
        /// OptionsBase can save it.
        /// </summary>
        private void SaveMessages(CommunicationMessage[] messages)
        {
            DialogResult res = saveFileDialog.ShowDialog();
            if (res == DialogResult.OK)
            {
                MessageHelper helper = new MessageHelper
                {
                    Messages = messages
                };
                helper.SaveToFile(saveFileDialog.FileName);
            }
        }

        private void LoadToolStripMenuItem2Click(object sender, EventArgs e)
        {

            DialogResult res = openFileDialog.ShowDialog();
            if (res == DialogResult.OK)
            {
                // The loaded array replaces the stored messages directly. The list view is then
                // rebuilt from it, so no copy back is needed.
                MessageHelper helper = (MessageHelper)OptionsBase.LoadFromFile(openFileDialog.FileName, typeof(MessageHelper));

                CommunicationOptions.Messages = helper.Messages;
                CopyMessagesToListView();
            }
        }

        /// <summary>
        /// Wrapper that lets a message array be saved and loaded through the OptionsBase file
        /// routines.
        /// </summary>
        public class MessageHelper : OptionsBase
        {
            public CommunicationMessage[] Messages { get; set; }
        }

        private void SaveToolStripMenuItem2Click(object sender, EventArgs e)
        {
            SaveMessages(CommunicationOptions.Messages);
        }

        /// <summary>
        /// Runs on the UI thread every second. It reads only a line that is already waiting, and it
        /// does not try to reconnect.
        /// </summary>
        private void SatusTimerTick(object sender, EventArgs e)
        {
            // While a send on another thread holds the port, this tick is skipped.
            if (!System.Threading.Monitor.TryEnter(communicationLock))
            {
                return;
            }
            try
            {
                infoTextBox.Text = (IsOpen()) ? "Port open (" + firmware + ")" : "Port closed";
                Receive(TraceLevel.Normal, "trace message", false, false);
            }
            catch (Exception ex)
            {
                AddExceptionToLogTextBox(ex.Message);
                Logger.Log(GetType().ToString(), LogLevel.Error, ex);
                Logger.Log(GetType().ToString(), LogLevel.ErrorTrace, ex.StackTrace);
            }
            finally
            {
                // Runs only after a successful TryEnter, matching it one to one.
                System.Threading.Monitor.Exit(communicationLock);
            }
        }

        private void LogPanelResize(object sender, EventArgs e)
        {
            UpdateLogPanelHeightOptions();
        }

        private void CommunicationLeave(object sender, EventArgs e)
        {
            // Clears any text selection in the trace box when focus leaves the card.
            traceBox.ResetSelection();
        }

        private void ListViewKeyDown(object sender, KeyEventArgs e)
        {
            // Enter copies the selected row into the text boxes, and Shift+Enter also sends it.
            if (e.KeyCode == Keys.Enter)
            {
                UseSelectedMessage();
                if (e.Shift)
                {
                    TrySend();
                }
            }
        }

        /// <summary>
        /// Must match Logging's parameters so BeginInvoke can call it back on the UI thread.
        /// </summary>
        private delegate void LoggingDelegate(TraceLevel traceLevel, string message, string data, bool send, string comment, bool messageErrorOrWarning);

        public bool OnlyGenerator { get; private set; }

        /// <summary>
        /// Returns 1 when the name is "ReadMessage" and 0 otherwise. With query true it only
        /// reports the match and value stays empty. Otherwise it returns the reply stored by the
        /// last WriteMessage.
        /// </summary>
        public override int GetValue(string name, out string value, bool query, bool stored)
        {
            int result = 0;

            value = string.Empty;
            if (name == "ReadMessage")
            {
                result++;
                if (!query)
                {
                    value = writeMessageResponse;
                }
            }
            return result;
        }

        public override int SetValue(string name, string value, bool query, bool store)
        {
            int result = 0;
            if (name == "WriteMessage")
            {
                result++;
                if (!query)
                {
                    // Splits at the first ';', '/', '|' or ',' into the command and an optional
                    // comment. For example, "3F;check" sends "3F" with comment "check". A single
                    // command is sent with 10 attempts 100 ms apart, and any final failure is
                    // thrown to the caller.
                    string[] sendMessage = value.Split(new[] { ';', '/', '|', ',' }, 2);
                    string comment = string.Empty;
                    if (sendMessage.Length > 1)
                    {
                        comment = sendMessage[1].Trim();
                    }
                    writeMessageResponse = Send(TraceLevel.Normal, new[] { sendMessage[0].Trim() }, comment, true, 0, 10, 100, true, true)[0];
                }
            }
            return result;
        }

        /// <summary>
        /// Thrown when a reply is empty, too short, has the wrong command code or has the wrong
        /// length. The retry wrapper catches it.
        /// </summary>
        [Serializable]
        public class SendAchnowledgeException : Exception
        {
            public SendAchnowledgeException(string message) : base(message)
            {
            }
            /// <summary>
            /// Deserialization constructor that goes with the Serializable attribute.
            /// </summary>
            public SendAchnowledgeException(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext streamingContext)
                : base(info, streamingContext)
            {
            }
        }
    }
}
