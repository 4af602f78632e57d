namespace LORREVEX.Options
{
  partial class CommunicationOptionsControl
  {
    /// <summary>
    /// Required designer variable.
    /// </summary>
    private System.ComponentModel.IContainer components = null;

    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
    protected override void Dispose(bool disposing)
    {
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    #region Component Designer generated code

    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
      this.addressNumericUpDown = new LORREVEX.Framework.Controls.LORREVEXNumericUpDown();
      this.addressLabel = new System.Windows.Forms.Label();
      this.activeCheckBox = new LORREVEX.Framework.Controls.LORREVEXCheckBox();
      this.serialNumberComboBox = new System.Windows.Forms.ComboBox();
      this.label2 = new System.Windows.Forms.Label();
      ((System.ComponentModel.ISupportInitialize)(this.addressNumericUpDown)).BeginInit();
      this.SuspendLayout();
      // 
      // addressNumericUpDown
      // 
      this.addressNumericUpDown.AllowedTestMode = LORREVEX.Framework.Options.TestMode.None;
      this.addressNumericUpDown.AllowedUserLevel = LORREVEX.Framework.Options.UserLevel.Operator;
      this.addressNumericUpDown.Location = new System.Drawing.Point(96, 49);
      this.addressNumericUpDown.Maximum = new decimal(new int[] {
            3,
            0,
            0,
            0});
      this.addressNumericUpDown.Name = "addressNumericUpDown";
      this.addressNumericUpDown.Size = new System.Drawing.Size(55, 20);
      this.addressNumericUpDown.TabIndex = 164;
      this.addressNumericUpDown.Tag = "Value:CommunicationOptions.Address";
      this.addressNumericUpDown.TestMode = LORREVEX.Framework.Options.TestMode.None;
      this.addressNumericUpDown.UserLevel = LORREVEX.Framework.Options.UserLevel.Operator;
      // 
      // addressLabel
      // 
      this.addressLabel.AutoSize = true;
      this.addressLabel.Location = new System.Drawing.Point(6, 51);
      this.addressLabel.Name = "addressLabel";
      this.addressLabel.Size = new System.Drawing.Size(45, 13);
      this.addressLabel.TabIndex = 163;
      this.addressLabel.Text = "Address";
      // 
      // activeCheckBox
      // 
      this.activeCheckBox.AllowedTestMode = LORREVEX.Framework.Options.TestMode.None;
      this.activeCheckBox.AllowedUserLevel = LORREVEX.Framework.Options.UserLevel.Operator;
      this.activeCheckBox.AutoSize = true;
      this.activeCheckBox.Location = new System.Drawing.Point(95, 75);
      this.activeCheckBox.Name = "activeCheckBox";
      this.activeCheckBox.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
      this.activeCheckBox.Size = new System.Drawing.Size(56, 17);
      this.activeCheckBox.TabIndex = 162;
      this.activeCheckBox.Tag = "Checked:CommunicationOptions.Active";
      this.activeCheckBox.TestMode = LORREVEX.Framework.Options.TestMode.None;
      this.activeCheckBox.Text = "Active";
      this.activeCheckBox.UserLevel = LORREVEX.Framework.Options.UserLevel.Operator;
      this.activeCheckBox.UseVisualStyleBackColor = true;
      // 
      // serialNumberComboBox
      // 
      this.serialNumberComboBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
      this.serialNumberComboBox.FormattingEnabled = true;
      this.serialNumberComboBox.Location = new System.Drawing.Point(96, 3);
      this.serialNumberComboBox.Name = "serialNumberComboBox";
      this.serialNumberComboBox.Size = new System.Drawing.Size(141, 21);
      this.serialNumberComboBox.TabIndex = 168;
      this.serialNumberComboBox.Tag = "Text:CommunicationOptions.Ident";
      this.serialNumberComboBox.DropDown += new System.EventHandler(this.serialNumberComboBox_DropDown);
      // 
      // label2
      // 
      this.label2.Location = new System.Drawing.Point(6, 3);
      this.label2.Name = "label2";
      this.label2.Size = new System.Drawing.Size(84, 44);
      this.label2.TabIndex = 167;
      this.label2.Text = "Serial number and / or description";
      // 
      // CommunicationOptionsControl
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.Controls.Add(this.serialNumberComboBox);
      this.Controls.Add(this.label2);
      this.Controls.Add(this.addressNumericUpDown);
      this.Controls.Add(this.addressLabel);
      this.Controls.Add(this.activeCheckBox);
      this.Name = "CommunicationOptionsControl";
      this.Size = new System.Drawing.Size(240, 101);
      this.Title = "Communication";
      ((System.ComponentModel.ISupportInitialize)(this.addressNumericUpDown)).EndInit();
      this.ResumeLayout(false);
      this.PerformLayout();

    }

    #endregion

    private LORREVEX.Framework.Controls.LORREVEXNumericUpDown addressNumericUpDown;
    private System.Windows.Forms.Label addressLabel;
    private LORREVEX.Framework.Controls.LORREVEXCheckBox activeCheckBox;
    private System.Windows.Forms.ComboBox serialNumberComboBox;
    private System.Windows.Forms.Label label2;
  }
}
