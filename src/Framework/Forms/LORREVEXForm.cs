using System.Windows.Forms;

namespace LORREVEX.Framework.Forms
{
    /// <summary>
    /// The framework's form base: the main window, the cards and the options dialog derive from it.
    /// </summary>
    public class LORREVEXForm : Form
    {
    }
}
