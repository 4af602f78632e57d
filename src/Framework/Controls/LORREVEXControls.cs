using System.Windows.Forms;
using LORREVEX.Framework.Options;

namespace LORREVEX.Framework.Controls
{
    /// <summary>
    /// The WinForms controls with the test mode and user level they are meant for. The program has
    /// no login or test mode, so the values are stored only.
    /// </summary>
    public class LORREVEXButton : Button
    {
        public TestMode AllowedTestMode { get; set; }
        public UserLevel AllowedUserLevel { get; set; }
        public TestMode TestMode { get; set; }
        public UserLevel UserLevel { get; set; }
    }

    public class LORREVEXCheckBox : CheckBox
    {
        public TestMode AllowedTestMode { get; set; }
        public UserLevel AllowedUserLevel { get; set; }
        public TestMode TestMode { get; set; }
        public UserLevel UserLevel { get; set; }
    }

    public class LORREVEXComboBox : ComboBox
    {
        public TestMode AllowedTestMode { get; set; }
        public UserLevel AllowedUserLevel { get; set; }
        public TestMode TestMode { get; set; }
        public UserLevel UserLevel { get; set; }
    }

    public class LORREVEXDataGridView : DataGridView
    {
        public TestMode AllowedTestMode { get; set; }
        public UserLevel AllowedUserLevel { get; set; }
        public TestMode TestMode { get; set; }
        public UserLevel UserLevel { get; set; }
    }

    public class LORREVEXListView : ListView
    {
        public TestMode AllowedTestMode { get; set; }
        public UserLevel AllowedUserLevel { get; set; }
        public TestMode TestMode { get; set; }
        public UserLevel UserLevel { get; set; }

        /// <summary>
        /// As on Windows, column widths set before the list exists on screen raise no event, so
        /// the designer's widths don't overwrite the stored ones.
        /// </summary>
        protected override void OnColumnWidthChanged(ColumnWidthChangedEventArgs e)
        {
            if (IsHandleCreated)
            {
                base.OnColumnWidthChanged(e);
            }
        }
    }

    public class LORREVEXNumericUpDown : NumericUpDown
    {
        public TestMode AllowedTestMode { get; set; }
        public UserLevel AllowedUserLevel { get; set; }
        public TestMode TestMode { get; set; }
        public UserLevel UserLevel { get; set; }
    }

    public class LORREVEXTextBox : TextBox
    {
        public TestMode AllowedTestMode { get; set; }
        public UserLevel AllowedUserLevel { get; set; }
        public TestMode TestMode { get; set; }
        public UserLevel UserLevel { get; set; }
    }
}
