using System.Windows.Forms;

namespace LORREVEX.Framework.Options
{
    /// <summary>
    /// A page of the options dialog; its title names it in the page tree.
    /// </summary>
    public class OptionsControl : UserControl
    {
        public OptionsControl()
        {
            Title = string.Empty;
        }

        public string Title { get; set; }
    }
}
