using System.Windows.Forms;
using LORREVEX;

namespace LORREVEX.Forms
{
  /// <summary>
  ///  Defines the class of the form.
  /// </summary>
  public partial class VideoAnalyzerMainForm : LORREVEX.Framework.Forms.MainForm
  {
    #region Private members

    private MenuStrip            subMenuStrip;
    private ToolStripMenuItem    windowsToolStripMenuItem;
    private ToolStripMenuItem    communicationToolStripMenuItem;
    private ToolStripSeparator   toolStripMenuItem1;
    private ToolStripMenuItem    analyzerToolStripMenuItem;
    private ToolStripMenuItem    generatorToolStripMenuItem;
    private ToolStripSeparator   toolStripMenuItem2;
    private ToolStripMenuItem    updateFirmwareToolStripMenuItem;
    private OpenFileDialog       openFileDialog;
    private System.ComponentModel.IContainer components = null;
    #endregion

    #region Dispose

    /// <summary>
    ///  Dispose any unused ressources.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
      if (disposing && (components != null))
        components.Dispose();
    
      base.Dispose(disposing);
    }
    #endregion

    #region This is method will initialize all the components on this form.
   
    /// <summary>
    ///  This is method will initialize all the components on this form.
    ///  
    ///  WARNING: Do not modify any of the code in this method.
    ///           The Visual Editor adds and maintains code in this method.
    ///           Any changes you make to this method may be lost.
    /// </summary>
    private void InitializeComponent()
    {
    	this.subMenuStrip = new System.Windows.Forms.MenuStrip();
    	this.windowsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
    	this.communicationToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
    	this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripSeparator();
    	this.analyzerToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
    	this.generatorToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
    	this.toolStripMenuItem2 = new System.Windows.Forms.ToolStripSeparator();
    	this.updateFirmwareToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
    	this.openFileDialog = new System.Windows.Forms.OpenFileDialog();
    	this.subMenuStrip.SuspendLayout();
    	this.SuspendLayout();
    	//
    	// subMenuStrip
    	//
    	this.subMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
    				this.windowsToolStripMenuItem});
    	this.subMenuStrip.Location = new System.Drawing.Point(0, 24);
    	this.subMenuStrip.Name = "subMenuStrip";
    	this.subMenuStrip.Size = new System.Drawing.Size(277, 24);
    	this.subMenuStrip.TabIndex = 5;
    	this.subMenuStrip.Text = "menuStrip1";
    	//
    	// windowsToolStripMenuItem
    	//
    	this.windowsToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
    				this.communicationToolStripMenuItem,
    				this.toolStripMenuItem1,
    				this.analyzerToolStripMenuItem,
    				this.generatorToolStripMenuItem,
    				this.toolStripMenuItem2,
    				this.updateFirmwareToolStripMenuItem});
    	this.windowsToolStripMenuItem.Name = "windowsToolStripMenuItem";
    	this.windowsToolStripMenuItem.Size = new System.Drawing.Size(68, 20);
    	this.windowsToolStripMenuItem.Text = "Windows";
    	//
    	// communicationToolStripMenuItem
    	//
    	this.communicationToolStripMenuItem.Name = "communicationToolStripMenuItem";
    	this.communicationToolStripMenuItem.Size = new System.Drawing.Size(162, 22);
    	this.communicationToolStripMenuItem.Text = "Communication";
    	//
    	// toolStripMenuItem1
    	//
    	this.toolStripMenuItem1.Name = "toolStripMenuItem1";
    	this.toolStripMenuItem1.Size = new System.Drawing.Size(159, 6);
    	//
    	// analyzerToolStripMenuItem
    	//
    	this.analyzerToolStripMenuItem.Name = "analyzerToolStripMenuItem";
    	this.analyzerToolStripMenuItem.Size = new System.Drawing.Size(162, 22);
    	this.analyzerToolStripMenuItem.Text = "Analyzer";
    	//
    	// generatorToolStripMenuItem
    	//
    	this.generatorToolStripMenuItem.Name = "generatorToolStripMenuItem";
    	this.generatorToolStripMenuItem.Size = new System.Drawing.Size(162, 22);
    	this.generatorToolStripMenuItem.Text = "Generator";
    	//
    	// toolStripMenuItem2
    	//
    	this.toolStripMenuItem2.Name = "toolStripMenuItem2";
    	this.toolStripMenuItem2.Size = new System.Drawing.Size(159, 6);
    	//
    	// updateFirmwareToolStripMenuItem
    	//
    	this.updateFirmwareToolStripMenuItem.Name = "updateFirmwareToolStripMenuItem";
    	this.updateFirmwareToolStripMenuItem.Size = new System.Drawing.Size(162, 22);
    	this.updateFirmwareToolStripMenuItem.Text = "Update firmware";
    	this.updateFirmwareToolStripMenuItem.Click += new System.EventHandler(this.UpdateFirmwareToolStripMenuItemClick);
    	//
    	// openFileDialog
    	//
    	this.openFileDialog.DefaultExt = "bit";
    	this.openFileDialog.Filter = "bit-files|*.bit|all-files|*.*";
    	this.openFileDialog.Title = "Update firmware";
    	//
    	// VideoAnalyzerMainForm
    	//
    	this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
    	this.ClientSize = new System.Drawing.Size(280, 286);
    	this.Controls.Add(this.subMenuStrip);
    	this.Name = "VideoAnalyzerMainForm";
    	this.Controls.SetChildIndex(this.subMenuStrip, 0);
    	this.subMenuStrip.ResumeLayout(false);
    	this.subMenuStrip.PerformLayout();
    	this.ResumeLayout(false);
    	this.PerformLayout();
    }
    #endregion
  }
}
