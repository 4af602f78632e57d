using LORREVEX.Framework.Forms;
using LORREVEX.Framework.Options;

namespace LORREVEX.Options
{
    /// <summary>
    /// The options dialog of the program: the framework's pages and the Communication page.
    /// </summary>
    public class VideoAnalyzerOptionsDialog : OptionsDialog
    {
        public VideoAnalyzerOptionsDialog(MainForm mainForm, string setup)
            : base(mainForm, setup)
        {
        }

        public override void InitializeDialog()
        {
            AddOptionsControl(new CommunicationOptionsControl());
        }
    }
}
