/*
 * An options page for communication settings. Its serial-number drop-down is rebuilt from the
 * device list returned by GetDeviceListAsStrings each time it opens.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using LORREVEX.Framework.Controls;
using LORREVEX.Framework.Options;
using LORREVEX.Framework.Hardware;

namespace LORREVEX.Options
{
  public partial class CommunicationOptionsControl : LORREVEX.Framework.Options.OptionsControl
  {
    public CommunicationOptionsControl()
    {
      InitializeComponent();
    }

    /// <summary>
    /// Clearing first stops entries from piling up across openings. If the query throws, the
    /// exception is swallowed and the list stays empty.
    /// </summary>
    private void serialNumberComboBox_DropDown(object sender, EventArgs e)
    {
      try
      {
        serialNumberComboBox.Items.Clear();
        serialNumberComboBox.Items.AddRange(
          LORREVEX.Framework.Hardware.FtdiHardware.GetDeviceListAsStrings("B\\.160\\.010\\..*Video.*"));
      }
      catch (Exception ex)
      {
        ex.ToString(); // Force compiler warning to go away
      }
    }
}
}
