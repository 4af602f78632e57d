namespace LORREVEX.Framework.Options
{
    partial class OptionsDialog
    {
        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
#pragma warning disable 707
        private void InitializeComponent()
        {
            optionsBaseControl = new OptionsBaseControl();
            SuspendLayout();
            // 
            // optionsBaseControl
            // 
            optionsBaseControl.Dock = System.Windows.Forms.DockStyle.Fill;
            optionsBaseControl.Location = new System.Drawing.Point(0, 0);
            optionsBaseControl.Name = "optionsBaseControl";
            optionsBaseControl.Size = new System.Drawing.Size(624, 442);
            optionsBaseControl.TabIndex = 0;
            optionsBaseControl.CancelClick += OptionsBaseControlCancelClick;
            optionsBaseControl.OkClick += OptionsBaseControlOkClick;
            // 
            // OptionsDialog
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(624, 442);
            Controls.Add(optionsBaseControl);
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "OptionsDialog";
            ShowIcon = false;
            StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            Text = "Options";
            ResumeLayout(false);
        }
#pragma warning restore 707
        #endregion

        private OptionsBaseControl optionsBaseControl;
    }
}
