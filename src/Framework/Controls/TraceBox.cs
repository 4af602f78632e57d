using System;
using System.Drawing;
using System.Windows.Forms;

namespace LORREVEX.Framework.Controls
{
    /// <summary>
    /// A line of the trace and its colour.
    /// </summary>
    public class TraceBoxMessage
    {
        public TraceBoxMessage(string text, Color color)
        {
            Text = text;
            Color = color;
        }

        public string Text { get; private set; }

        public Color Color { get; private set; }

        public override string ToString()
        {
            return Text;
        }
    }

    /// <summary>
    /// Coloured trace lines, newest last; the oldest go once MaxLogLines are shown.
    /// </summary>
    public class TraceBox : UserControl
    {
        private readonly ListBox listBox;

        public TraceBox()
        {
            MaxLogLines = 1000;
            listBox = new ListBox
            {
                Dock = DockStyle.Fill,
                DrawMode = DrawMode.OwnerDrawFixed,
                IntegralHeight = false,
                HorizontalScrollbar = true,
                BorderStyle = BorderStyle.None
            };
            listBox.DrawItem += ListBoxDrawItem;
            Controls.Add(listBox);
        }

        public int MaxLogLines { get; set; }

        public Color TraceBackColor
        {
            get { return listBox.BackColor; }
            set { listBox.BackColor = value; }
        }

        /// <summary>
        /// Adds a line (a string or a TraceBoxMessage); callable from any thread.
        /// </summary>
        public void AddLogLine(object message)
        {
            if (InvokeRequired)
            {
                BeginInvoke(new Action<object>(AddLogLine), message);
                return;
            }
            listBox.BeginUpdate();
            listBox.Items.Add(message);
            while (listBox.Items.Count > Math.Max(1, MaxLogLines))
            {
                listBox.Items.RemoveAt(0);
            }
            listBox.EndUpdate();
            listBox.TopIndex = Math.Max(0, listBox.Items.Count - 1);
        }

        public void ResetSelection()
        {
            listBox.ClearSelected();
        }

        private void ListBoxDrawItem(object sender, DrawItemEventArgs e)
        {
            e.DrawBackground();
            if (e.Index >= 0 && e.Index < listBox.Items.Count)
            {
                object item = listBox.Items[e.Index];
                TraceBoxMessage message = item as TraceBoxMessage;
                Color color = message != null ? message.Color : ForeColor;
                if ((e.State & DrawItemState.Selected) != 0)
                {
                    color = SystemColors.HighlightText;
                }
                // Only as many characters as the line's width can show are drawn (none is narrower than
                // 2 px): the list repaints every shown line for each line added, and drawing the whole of
                // a long line made each added line slower than the one before.
                string text = item.ToString();
                text = text.Substring(0, Math.Min(text.Length, e.Bounds.Width / 2));
                TextRenderer.DrawText(e.Graphics, text, e.Font, e.Bounds, color, TextFormatFlags.Left | TextFormatFlags.NoPrefix);
            }
        }
    }
}
