/*
 * Shows one numbered row with a paper size dropdown and a media type dropdown. A change in either
 * dropdown raises a matching event that carries the row number given to the constructor, so one
 * handler can serve many rows. After the paper size event is raised, UpdateControls turns the
 * media type dropdown off when the chosen paper size is NONE or OTHER.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;


namespace Fenvevo.Account.Applications.DeviceAccountingSettings.Gui
{
  public class MediaTypePanel : UserControl
  {
    public delegate void MediaTypeChangedEventHandler(Int32 id, Object sender, EventArgs e);
    public delegate void PaperSizeChangedEventHandler(Int32 id, Object sender, EventArgs e);
	public event MediaTypeChangedEventHandler MediaTypeChanged;
	public event PaperSizeChangedEventHandler PaperSizeChanged;

    #region Members
    /// <summary>
    /// The constructor overwrites the -1 default, and both events pass this value as their id.
    /// </summary>
    Int32 counterIndex = -1;
    const string none = "NONE";
    const string other = "OTHER";
    #endregion Members

	public MediaTypePanel(Int32 count)
    {
      InitializeComponent();
      this.label1.Text = count.ToString();
      this.counterIndex = count;
    }

    #region Properties
    public Int32 ConterIndex
    {
	  get { return this.counterIndex; }
    }

    /// <summary>
    /// This matches the Name set on the paper size combo in InitializeComponent, so outside code
    /// can find the control by name, and the two must stay equal.
    /// </summary>
    public static string PaperSizeControlName
    {
	  get { return "cbPaperSize"; }
    }

    public static string MediaTypeControlName
    {
	  get { return "cbMediaType"; }
    }
    #endregion Properties

	/// <summary>
	/// Subscribers run before UpdateControls, so they still see the media type combo's old Enabled
	/// state.
	/// </summary>
	private void cbPaperSize_SelectedIndexChanged(object sender, EventArgs e)
    {
	  if (this.PaperSizeChanged != null)
      {
		this.PaperSizeChanged(counterIndex, sender, e);
      }
      UpdateControls();
    }

    private void cbMediaType_SelectedIndexChanged(object sender, EventArgs e)
    {
	  if (this.MediaTypeChanged != null)
      {        
		this.MediaTypeChanged(counterIndex, sender, e);
      }
    }

    private void UpdateControls()
    {
      string paperSizeUID = MediaTypeSection.GetSelectedItemAsString(this.cbPaperSize);
      if (paperSizeUID != null)
      {
        paperSizeUID = paperSizeUID.ToUpper();
      }

      // ToUpper makes the match case-insensitive, so "other" turns into "OTHER" and disables the
      // combo, while a null selection leaves it enabled.
      this.cbMediaType.Enabled = !((paperSizeUID == none) || (paperSizeUID == other));
    }

    protected override void Dispose(bool disposing)
    {
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    private void InitializeComponent()
    {
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MediaTypePanel));
      this.pnlInputLevel = new System.Windows.Forms.Panel();
      this.label1 = new System.Windows.Forms.Label();
      this.cbPaperSize = new System.Windows.Forms.ComboBox();
      this.cbMediaType = new System.Windows.Forms.ComboBox();
      this.pnlInputLevel.SuspendLayout();
      this.SuspendLayout();
      // 
      // pnlInputLevel
      // 
      this.pnlInputLevel.Controls.Add(this.label1);
      this.pnlInputLevel.Controls.Add(this.cbPaperSize);
      this.pnlInputLevel.Controls.Add(this.cbMediaType);
      resources.ApplyResources(this.pnlInputLevel, "pnlInputLevel");
      this.pnlInputLevel.Name = "pnlInputLevel";
      // 
      // label1
      // 
      resources.ApplyResources(this.label1, "label1");
      this.label1.Name = "label1";
      // 
      // cbPaperSize
      // 
      this.cbPaperSize.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.cbPaperSize.ForeColor = System.Drawing.SystemColors.WindowText;
      this.cbPaperSize.FormattingEnabled = true;
      this.cbPaperSize.Items.AddRange(new object[] {
            resources.GetString("cbPaperSize.Items"),
            resources.GetString("cbPaperSize.Items1"),
            resources.GetString("cbPaperSize.Items2"),
            resources.GetString("cbPaperSize.Items3"),
            resources.GetString("cbPaperSize.Items4")});
      resources.ApplyResources(this.cbPaperSize, "cbPaperSize");
      this.cbPaperSize.Name = "cbPaperSize";
      this.cbPaperSize.SelectedIndexChanged += new System.EventHandler(this.cbPaperSize_SelectedIndexChanged);
      // 
      // cbMediaType
      // 
      this.cbMediaType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.cbMediaType.ForeColor = System.Drawing.SystemColors.WindowText;
      this.cbMediaType.FormattingEnabled = true;
      this.cbMediaType.Items.AddRange(new object[] {
            resources.GetString("cbMediaType.Items")});
      resources.ApplyResources(this.cbMediaType, "cbMediaType");
      this.cbMediaType.Name = "cbMediaType";
      this.cbMediaType.SelectedIndexChanged += new System.EventHandler(this.cbMediaType_SelectedIndexChanged);
      // 
      // MediaTypePanel
      // 
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
      this.Controls.Add(this.pnlInputLevel);
      this.MinimumSize = new System.Drawing.Size(362, 0);
      this.Name = "MediaTypePanel";
      resources.ApplyResources(this, "$this");
      this.pnlInputLevel.ResumeLayout(false);
      this.pnlInputLevel.PerformLayout();
      this.ResumeLayout(false);
    }

    private System.ComponentModel.IContainer components;
    private System.Windows.Forms.Panel pnlInputLevel;
    private System.Windows.Forms.ComboBox cbMediaType;
    private System.Windows.Forms.ComboBox cbPaperSize;
    private System.Windows.Forms.Label label1;
  }
}
