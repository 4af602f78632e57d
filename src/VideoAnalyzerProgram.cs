/*
 * Configures the framework Program for the video analyzer. The constructor names the interface,
 * script, options, options-dialog and main-form types the base class uses, loads the help text and
 * turns status-light support off. It then registers two presets with a spacer between them.
 */
using LORREVEX.Framework;
using LORREVEX.Framework.Options;
using LORREVEX.VIDEOANALYZER;

namespace LORREVEX
{
  public class VideoAnalyzerProgram : Program
  {
    /// <summary>
    /// Passes null arguments to the other constructor; the COM entry points use this form.
    /// </summary>
    public VideoAnalyzerProgram() : this( (string[])null )
        {}
    public VideoAnalyzerProgram(string[] args)
            : base(args)
        {
      #region Screen layout phases and runlevels

      InterfaceType = typeof (VideoAnalyzerInterface);
      ScriptType = typeof (VideoAnalyzerScript);
      OptionsDialogType = typeof (LORREVEX.Options.VideoAnalyzerOptionsDialog);
      OptionsType = typeof(LORREVEX.Options.VideoAnalyzerOptionsData);
      MainFormType = typeof (LORREVEX.Forms.VideoAnalyzerMainForm);

      Help = LORREVEX.Properties.Resources.Help;

      StatusLightSupport = false; // We need to force SL off, since the default is true
      #endregion
      #region Presets
      AddPreset("Default", Presets.Presets.Default);
      AddPresetSpace();
      AddPreset("Empty", Presets.Presets.Empty);
      #endregion

        }

    }
}
