/*
 * Builds a collapsible settings section for job accounting. It has an on/off choice for
 * accounting, a management type list, on/off choices for copying, printing, scanning and fax, and
 * a counter reset button. InitSectionEntity creates list properties with IDs 0x201 to 0x205 and
 * 0x207, and tags each row panel with its ID. After each property is rendered, rbn_CheckedChanged
 * runs so the panel enabled states follow the loaded data. GetPropertyValue turns the chosen names
 * back into enum constants, and all four service properties share one value built from every
 * Enable button. The reset button asks for confirmation and then resets the counters of the
 * current device.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Fenvevo.Account.Applications.DeviceAccountingSettings.Gui
{
	/// <summary>
	/// Section control for the shared property-section base. It supplies the section panel, the
	/// flow panel and the property entities through its overrides.
	/// </summary>
	public class JobAccountingSection : Fenvevo.Device.Applications.CommonDeviceProperties.PropSectionControl
	{
		/// <summary> 
		/// ”пал€ем необходимый ресурс.
		/// </summary>
		protected override void Dispose(bool disposing )
		{
			// The designer container is released only on explicit disposal; the base is then
			// always given the chance to release its own resources.
			if( disposing &&(components != null))
			{
				components.Dispose();
			}
			base.Dispose( disposing );
		}

		#region  онструктор

		/// <summary> 
		/// –езервируетс€ дл€ поддержки конструктора.
		/// </summary>
		void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(JobAccountingSection));
			this.cpnlSection = new Fenvevo.Device.Applications.CommonDeviceProperties.AutoSizeCollapsible(this.components);
			this.flowPanel = new System.Windows.Forms.FlowLayoutPanel();
			this.pnlJobAcc = new System.Windows.Forms.Panel();
			this.label1 = new System.Windows.Forms.Label();
			this.rbnAccountDisable = new System.Windows.Forms.RadioButton();
			this.rbnAccountEnable = new System.Windows.Forms.RadioButton();
			this.pnlAccManagementType = new System.Windows.Forms.Panel();
			this.cmbAccManagementType = new System.Windows.Forms.ComboBox();
			this.lblManagementType = new System.Windows.Forms.Label();
			this.pnlAccCopying = new System.Windows.Forms.Panel();
			this.rbnAccCopyingDisable = new System.Windows.Forms.RadioButton();
			this.rbnAccCopyingEnable = new System.Windows.Forms.RadioButton();
			this.lblAccCopying = new System.Windows.Forms.Label();
			this.pnlAccPrinting = new System.Windows.Forms.Panel();
			this.rbnAccPrintingDisable = new System.Windows.Forms.RadioButton();
			this.rbnAccPrintingEnable = new System.Windows.Forms.RadioButton();
			this.lblAccPrinting = new System.Windows.Forms.Label();
			this.pnlAccScanning = new System.Windows.Forms.Panel();
			this.rbnAccScanningDisable = new System.Windows.Forms.RadioButton();
			this.rbnAccScanningEnable = new System.Windows.Forms.RadioButton();
			this.lblAccScanning = new System.Windows.Forms.Label();
			this.pnlAccFAX = new System.Windows.Forms.Panel();
			this.rbnAccFAXDisable = new System.Windows.Forms.RadioButton();
			this.rbnAccFAXEnable = new System.Windows.Forms.RadioButton();
			this.lblAccFAX = new System.Windows.Forms.Label();
			this.pnReset = new System.Windows.Forms.Panel();
			this.btReset = new System.Windows.Forms.Button();
			this.cpnlSection.SuspendLayout();
			this.flowPanel.SuspendLayout();
			this.pnlJobAcc.SuspendLayout();
			this.pnlAccManagementType.SuspendLayout();
			this.pnlAccCopying.SuspendLayout();
			this.pnlAccPrinting.SuspendLayout();
			this.pnlAccScanning.SuspendLayout();
			this.pnlAccFAX.SuspendLayout();
			this.pnReset.SuspendLayout();
			this.SuspendLayout();			
			// 
			// cpnlSection
			// 
			this.cpnlSection.BackColor = System.Drawing.Color.White;
			this.cpnlSection.Collapsed = false;
			this.cpnlSection.Controls.Add(this.flowPanel);
			this.cpnlSection.FocusedTitleColor = System.Drawing.Color.DeepSkyBlue;
			resources.ApplyResources(this.cpnlSection, "cpnlSection");
			this.cpnlSection.Name = "cpnlSection";
			this.cpnlSection.TitleBackColor = System.Drawing.Color.AliceBlue;
			this.cpnlSection.TitleForeColor = System.Drawing.SystemColors.ControlText;
			// 
			// flowPanel
			// 
			resources.ApplyResources(this.flowPanel, "flowPanel");
			this.flowPanel.Controls.Add(this.pnlJobAcc);
			this.flowPanel.Controls.Add(this.pnlAccManagementType);
			this.flowPanel.Controls.Add(this.pnlAccCopying);
			this.flowPanel.Controls.Add(this.pnlAccPrinting);
			this.flowPanel.Controls.Add(this.pnlAccScanning);
			this.flowPanel.Controls.Add(this.pnlAccFAX);
			this.flowPanel.Controls.Add(this.pnReset);
			this.flowPanel.Name = "flowPanel";
			// 
			// pnlJobAcc
			// 
			this.pnlJobAcc.Controls.Add(this.label1);
			this.pnlJobAcc.Controls.Add(this.rbnAccountDisable);
			this.pnlJobAcc.Controls.Add(this.rbnAccountEnable);
			resources.ApplyResources(this.pnlJobAcc, "pnlJobAcc");
			this.pnlJobAcc.Name = "pnlJobAcc";
			// 
			// label1
			// 
			resources.ApplyResources(this.label1, "label1");
			this.label1.Name = "label1";
			// 
			// rbnAccountDisable
			// 
			resources.ApplyResources(this.rbnAccountDisable, "rbnAccountDisable");
			this.rbnAccountDisable.Name = "rbnAccountDisable";
			this.rbnAccountDisable.TabStop = true;
			this.rbnAccountDisable.Tag = "OFF";
			this.rbnAccountDisable.UseVisualStyleBackColor = true;
			this.rbnAccountDisable.CheckedChanged += new System.EventHandler(this.rbn_CheckedChanged);
			// 
			// rbnAccountEnable
			// 
			resources.ApplyResources(this.rbnAccountEnable, "rbnAccountEnable");
			this.rbnAccountEnable.Name = "rbnAccountEnable";
			this.rbnAccountEnable.Tag = "ON";
			this.rbnAccountEnable.UseVisualStyleBackColor = true;
			this.rbnAccountEnable.CheckedChanged += new System.EventHandler(this.rbn_CheckedChanged);
			// 
			// pnlAccManagementType
			// 
			this.pnlAccManagementType.Controls.Add(this.cmbAccManagementType);
			this.pnlAccManagementType.Controls.Add(this.lblManagementType);
			resources.ApplyResources(this.pnlAccManagementType, "pnlAccManagementType");
			this.pnlAccManagementType.Name = "pnlAccManagementType";
			// 
			// cmbAccManagementType
			// 
			this.cmbAccManagementType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbAccManagementType.ForeColor = System.Drawing.SystemColors.WindowText;
			this.cmbAccManagementType.FormattingEnabled = true;
			resources.ApplyResources(this.cmbAccManagementType, "cmbAccManagementType");
			this.cmbAccManagementType.Name = "cmbAccManagementType";
			// 
			// lblManagementType
			// 
			resources.ApplyResources(this.lblManagementType, "lblManagementType");
			this.lblManagementType.Name = "lblManagementType";
			// 
			// pnlAccCopying
			// 
			resources.ApplyResources(this.pnlAccCopying, "pnlAccCopying");
			this.pnlAccCopying.Controls.Add(this.rbnAccCopyingDisable);
			this.pnlAccCopying.Controls.Add(this.rbnAccCopyingEnable);
			this.pnlAccCopying.Controls.Add(this.lblAccCopying);
			this.pnlAccCopying.Name = "pnlAccCopying";
			// 
			// rbnAccCopyingDisable
			// 
			resources.ApplyResources(this.rbnAccCopyingDisable, "rbnAccCopyingDisable");
			this.rbnAccCopyingDisable.Name = "rbnAccCopyingDisable";
			this.rbnAccCopyingDisable.TabStop = true;
			this.rbnAccCopyingDisable.Tag = "OFF";
			this.rbnAccCopyingDisable.UseVisualStyleBackColor = true;
			this.rbnAccCopyingDisable.CheckedChanged += new System.EventHandler(this.rbn_CheckedChanged);
			// 
			// rbnAccCopyingEnable
			// 
			resources.ApplyResources(this.rbnAccCopyingEnable, "rbnAccCopyingEnable");
			this.rbnAccCopyingEnable.Name = "rbnAccCopyingEnable";
			this.rbnAccCopyingEnable.Tag = "ON";
			this.rbnAccCopyingEnable.UseVisualStyleBackColor = true;
			this.rbnAccCopyingEnable.CheckedChanged += new System.EventHandler(this.rbn_CheckedChanged);
			// 
			// lblAccCopying
			// 
			resources.ApplyResources(this.lblAccCopying, "lblAccCopying");
			this.lblAccCopying.Name = "lblAccCopying";
			// 
			// pnlAccPrinting
			// 
			resources.ApplyResources(this.pnlAccPrinting, "pnlAccPrinting");
			this.pnlAccPrinting.Controls.Add(this.rbnAccPrintingDisable);
			this.pnlAccPrinting.Controls.Add(this.rbnAccPrintingEnable);
			this.pnlAccPrinting.Controls.Add(this.lblAccPrinting);
			this.pnlAccPrinting.Name = "pnlAccPrinting";
			// 
			// rbnAccPrintingDisable
			// 
			resources.ApplyResources(this.rbnAccPrintingDisable, "rbnAccPrintingDisable");
			this.rbnAccPrintingDisable.Name = "rbnAccPrintingDisable";
			this.rbnAccPrintingDisable.Tag = "OFF";
			this.rbnAccPrintingDisable.UseVisualStyleBackColor = true;
			this.rbnAccPrintingDisable.CheckedChanged += new System.EventHandler(this.rbn_CheckedChanged);
			// 
			// rbnAccPrintingEnable
			// 
			resources.ApplyResources(this.rbnAccPrintingEnable, "rbnAccPrintingEnable");
			this.rbnAccPrintingEnable.Name = "rbnAccPrintingEnable";
			this.rbnAccPrintingEnable.Tag = "ON";
			this.rbnAccPrintingEnable.UseVisualStyleBackColor = true;
			this.rbnAccPrintingEnable.CheckedChanged += new System.EventHandler(this.rbn_CheckedChanged);
			// 
			// lblAccPrinting
			// 
			resources.ApplyResources(this.lblAccPrinting, "lblAccPrinting");
			this.lblAccPrinting.Name = "lblAccPrinting";
			// 
			// pnlAccScanning
			// 
			resources.ApplyResources(this.pnlAccScanning, "pnlAccScanning");
			this.pnlAccScanning.Controls.Add(this.rbnAccScanningDisable);
			this.pnlAccScanning.Controls.Add(this.rbnAccScanningEnable);
			this.pnlAccScanning.Controls.Add(this.lblAccScanning);
			this.pnlAccScanning.Name = "pnlAccScanning";
			// 
			// rbnAccScanningDisable
			// 
			resources.ApplyResources(this.rbnAccScanningDisable, "rbnAccScanningDisable");
			this.rbnAccScanningDisable.Name = "rbnAccScanningDisable";
			this.rbnAccScanningDisable.TabStop = true;
			this.rbnAccScanningDisable.Tag = "OFF";
			this.rbnAccScanningDisable.UseVisualStyleBackColor = true;
			this.rbnAccScanningDisable.CheckedChanged += new System.EventHandler(this.rbn_CheckedChanged);
			// 
			// rbnAccScanningEnable
			// 
			resources.ApplyResources(this.rbnAccScanningEnable, "rbnAccScanningEnable");
			this.rbnAccScanningEnable.Name = "rbnAccScanningEnable";
			this.rbnAccScanningEnable.Tag = "ON";
			this.rbnAccScanningEnable.UseVisualStyleBackColor = true;
			this.rbnAccScanningEnable.CheckedChanged += new System.EventHandler(this.rbn_CheckedChanged);
			// 
			// lblAccScanning
			// 
			resources.ApplyResources(this.lblAccScanning, "lblAccScanning");
			this.lblAccScanning.Name = "lblAccScanning";
			// 
			// pnlAccFAX
			// 
			resources.ApplyResources(this.pnlAccFAX, "pnlAccFAX");
			this.pnlAccFAX.Controls.Add(this.rbnAccFAXDisable);
			this.pnlAccFAX.Controls.Add(this.rbnAccFAXEnable);
			this.pnlAccFAX.Controls.Add(this.lblAccFAX);
			this.pnlAccFAX.Name = "pnlAccFAX";
			// 
			// rbnAccFAXDisable
			// 
			resources.ApplyResources(this.rbnAccFAXDisable, "rbnAccFAXDisable");
			this.rbnAccFAXDisable.Name = "rbnAccFAXDisable";
			this.rbnAccFAXDisable.TabStop = true;
			this.rbnAccFAXDisable.Tag = "OFF";
			this.rbnAccFAXDisable.UseVisualStyleBackColor = true;
			this.rbnAccFAXDisable.CheckedChanged += new System.EventHandler(this.rbn_CheckedChanged);
			// 
			// rbnAccFAXEnable
			// 
			resources.ApplyResources(this.rbnAccFAXEnable, "rbnAccFAXEnable");
			this.rbnAccFAXEnable.Name = "rbnAccFAXEnable";
			this.rbnAccFAXEnable.Tag = "ON";
			this.rbnAccFAXEnable.UseVisualStyleBackColor = true;
			this.rbnAccFAXEnable.CheckedChanged += new System.EventHandler(this.rbn_CheckedChanged);
			// 
			// lblAccFAX
			// 
			resources.ApplyResources(this.lblAccFAX, "lblAccFAX");
			this.lblAccFAX.Name = "lblAccFAX";
			// 
			// pnReset
			// 
			this.pnReset.Controls.Add(this.btReset);
			resources.ApplyResources(this.pnReset, "pnReset");
			this.pnReset.Name = "pnReset";
			// 
			// btReset
			// 
			resources.ApplyResources(this.btReset, "btReset");
			this.btReset.Name = "btReset";
			this.btReset.UseVisualStyleBackColor = true;
			this.btReset.Click += new System.EventHandler(this.btReset_Click);
			// 
			// JobAccountingSection
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
			this.Controls.Add(this.cpnlSection);
			this.Name = "JobAccountingSection";
			resources.ApplyResources(this, "$this");
			this.cpnlSection.ResumeLayout(false);
			this.cpnlSection.PerformLayout();
			this.flowPanel.ResumeLayout(false);
			this.pnlJobAcc.ResumeLayout(false);
			this.pnlJobAcc.PerformLayout();
			this.pnlAccManagementType.ResumeLayout(false);
			this.pnlAccManagementType.PerformLayout();
			this.pnlAccCopying.ResumeLayout(false);
			this.pnlAccCopying.PerformLayout();
			this.pnlAccPrinting.ResumeLayout(false);
			this.pnlAccPrinting.PerformLayout();
			this.pnlAccScanning.ResumeLayout(false);
			this.pnlAccScanning.PerformLayout();
			this.pnlAccFAX.ResumeLayout(false);
			this.pnlAccFAX.PerformLayout();
			this.pnReset.ResumeLayout(false);
			this.ResumeLayout(false);
			


		}

		/// <summary>
		/// Created in InitializeComponent and handed to cpnlSection. Dispose releases it with
		/// everything registered in it.
		/// </summary>
		private System.ComponentModel.IContainer components;
		/// <summary>
		/// Outer collapsible panel returned by SectionPanel. The constructor subscribes to its
		/// PanelExpanding event.
		/// </summary>
		private Fenvevo.Device.Applications.CommonDeviceProperties.AutoSizeCollapsible cpnlSection;
		private System.Windows.Forms.FlowLayoutPanel flowPanel;
		/// <summary>
		/// Each row panel's Tag is set to its property ID in InitSectionEntity, replacing any
		/// designer value.
		/// </summary>
		private System.Windows.Forms.Panel pnlJobAcc;
		private System.Windows.Forms.Panel pnlAccCopying;
		private System.Windows.Forms.RadioButton rbnAccCopyingDisable;
		private System.Windows.Forms.RadioButton rbnAccCopyingEnable;
		private System.Windows.Forms.Label lblAccCopying;
		private System.Windows.Forms.Panel pnlAccPrinting;
		private System.Windows.Forms.RadioButton rbnAccPrintingDisable;
		private System.Windows.Forms.RadioButton rbnAccPrintingEnable;
		private System.Windows.Forms.Label lblAccPrinting;
		private System.Windows.Forms.Panel pnlAccScanning;
		private System.Windows.Forms.RadioButton rbnAccScanningDisable;
		private System.Windows.Forms.RadioButton rbnAccScanningEnable;
		private System.Windows.Forms.Label lblAccScanning;
		private System.Windows.Forms.Panel pnlAccFAX;
		private System.Windows.Forms.RadioButton rbnAccFAXDisable;
		private System.Windows.Forms.RadioButton rbnAccFAXEnable;
		private System.Windows.Forms.Label lblAccFAX;
		private System.Windows.Forms.Panel pnReset;
		private System.Windows.Forms.Button btReset;
		private System.Windows.Forms.Label label1;
		/// <summary>
		/// Its checked state alone decides whether the four service panels are enabled.
		/// </summary>
		private System.Windows.Forms.RadioButton rbnAccountDisable;
		private System.Windows.Forms.RadioButton rbnAccountEnable;
		private System.Windows.Forms.Panel pnlAccManagementType;
		/// <summary>
		/// GetPropertyValue reads SelectedValue as a name string, not as an index.
		/// </summary>
		private System.Windows.Forms.ComboBox cmbAccManagementType;
		private System.Windows.Forms.Label lblManagementType;
		#endregion

		#region Members
		/// <summary>
		/// Set to "JobAccounting" by the constructor. The SectionId setter can replace it later.
		/// </summary>
		private string sectionId;
		private const string IS_PRINT = "Print";
		private const string IS_COPY = "Copy";
		private const string IS_FAX = "Fax";
		private const string IS_SCAN = "Scan";
		#endregion Members

		/// <summary>
		/// The ID is set before InitializeComponent, and the expanding handler is attached after
		/// it.
		/// </summary>
		public JobAccountingSection()
		{
			this.sectionId = "JobAccounting";
			InitializeComponent();
			// cpnlSection exists only once InitializeComponent has run, so this subscription must
			// follow that call.
			this.cpnlSection.PanelExpanding += new EventHandler(cpnlSection_OnPanelExpanding);
		}

		#region Properties
		/// <summary>
		/// Получить идентификатор секции
		/// </summary>
		public override string SectionId
		{
			get { return sectionId; }
			set { sectionId = value; }
		}

		/// <summary>
		/// Получить панель секции для данного контроллера 
		/// </summary>
		public override System.Windows.Forms.Panel SectionPanel
		{
			// The outer collapsible panel is handed out, not the inner flow panel.
			get { return this.cpnlSection; }
		}

		protected override System.Windows.Forms.Panel FlowPanel
		{
			get
			{
				// Stacks the seven row panels in the order InitializeComponent added them, with
				// the reset row last.
				return this.flowPanel;
			}
		}
		#endregion Properties

		#region Overrides

		/// <summary>
		/// The IDs created here must match the IDs tested in GetPropertyValue; otherwise a value
		/// falls through to the base read.
		/// </summary>
		protected override Device.Services.DeviceSettings.SectionEntity InitSectionEntity()
		{
			// Counter reset works on one device, so the reset panel is hidden when the section
			// edits several devices at once.
			this.pnReset.Visible = !MultiSetStyle;

			Device.Services.DeviceSettings.SectionEntity section = new Device.Services.DeviceSettings.SectionEntity();
			Device.Services.DeviceSettings.ListPropertyEntity managementProp = new Device.Services.DeviceSettings.ListPropertyEntity(0x201);
			// Each panel Tag holds the property ID it shows, matching the entity created just
			// above.
			pnlJobAcc.Tag = 0x201;
			Device.Services.DeviceSettings.ListPropertyEntity managementTypeProp = new Device.Services.DeviceSettings.ListPropertyEntity(0x207);
			pnlAccManagementType.Tag = 0x207;
			Device.Services.DeviceSettings.ListPropertyEntity printProp = new Device.Services.DeviceSettings.ListPropertyEntity(0x203);
			pnlAccPrinting.Tag = 0x203;
			Device.Services.DeviceSettings.ListPropertyEntity copyProp = new Device.Services.DeviceSettings.ListPropertyEntity(0x202);
			pnlAccCopying.Tag = 0x202;
			Device.Services.DeviceSettings.ListPropertyEntity scanProp = new Device.Services.DeviceSettings.ListPropertyEntity(0x204);
			pnlAccScanning.Tag = 0x204;
			Device.Services.DeviceSettings.ListPropertyEntity faxProp = new Device.Services.DeviceSettings.ListPropertyEntity(0x205);
			pnlAccFAX.Tag = 0x205;
			

			// Six properties are registered. The reset row has no property and is only shown or
			// hidden.
			section.AddProperties(new Device.Services.DeviceSettings.PropertyEntity[] { managementProp, managementTypeProp, printProp, copyProp, scanProp, faxProp });

			return section;
		}

		protected override void RenderPropertyValue(Device.Services.DeviceSettings.PropertyEntity property)
		{			
			base.RenderPropertyValue(property);
			// After values are rendered, the checked buttons are re-read so the panel enabled
			// states and the multi-set fill-in match the loaded data.
			rbn_CheckedChanged(this, new EventArgs());
		}

		/// <summary>
		/// Handles 0x201, 0x207 and the four service IDs, returning boxed enum or raw constant
		/// values. Any other ID uses the base value unchanged.
		/// </summary>
		protected override object GetPropertyValue(Device.Services.DeviceSettings.PropertyEntity property)
		{
			// Stays empty for the job accounting and management type properties, and for the four
			// service properties it gathers suffixes of the checked Enable buttons.
			string value = string.Empty;
			// The base value is a name, mapped to the constant of the field with the same name; an
			// unknown name gives -1.
			if (property.PropertyID == 0x201)
			{
				// For example, if the base returns a name equal to a member of accountModesMain,
				// that member's constant is returned. GetRawConstantValue gives the underlying
				// integer, not an enum-typed object. A null name equals no field name, so it also
				// ends at -1.
				value = (string)base.GetPropertyValue(property);
				// Only public static fields are taken, and for an enum these are exactly its named
				// members.
				System.Reflection.FieldInfo[] fields = typeof(Account.Controllers.AccountController.ValueObjects.accountModesMain).GetFields(System.Reflection.BindingFlags.Static |System.Reflection.BindingFlags.Public);
				for (int i = 0; i < fields.Length; i++)
				{
					if (fields[i].Name.Equals(value))
					{
						return fields[i].GetRawConstantValue();
					}
				}
				return (Account.Controllers.AccountController.ValueObjects.accountModesMain)(-1);
			}

			if (property.PropertyID == 0x207)
			{
				Device.Services.DeviceSettings.PropertyEntity p = this.GetPropertyById(0x207);
				// The selected value is a name string; null, "On_Device" and any unknown name all
				// map to 0, and only "Job_Accounting_Server" maps to 1.
				string val = (string)this.cmbAccManagementType.SelectedValue;

				if (val == null)
				{
					return (Account.Controllers.AccountController.ValueObjects.ManagementTypes)0;
				}
				else if (val == "On_Device")
				{
					return (Account.Controllers.AccountController.ValueObjects.ManagementTypes)0;
				}
				else if (val == "Job_Accounting_Server")
				{
					return (Account.Controllers.AccountController.ValueObjects.ManagementTypes)1;
				}
				else
				{
					return (Account.Controllers.AccountController.ValueObjects.ManagementTypes)0;
				}
			}	

			// All four service properties return the same combined value, built from every Enable
			// button, not just the one for the asked property.
			if (property.PropertyID == 0x202 || property.PropertyID == 0x203 || property.PropertyID == 0x204 || property.PropertyID == 0x205)
			{
				// The order Fax, Scan, Print, Copy must match the field names, e.g. Fax and Copy
				// checked gives "Fax_Copy_", then "Fax_Copy" after the trailing underscore is cut.
				if (this.rbnAccFAXEnable.Checked)
					value = value + "Fax_";
				if (this.rbnAccScanningEnable.Checked)
					value = value + "Scan_";
				if (this.rbnAccPrintingEnable.Checked)
					value = value + "Print_";
				if (this.rbnAccCopyingEnable.Checked)
					value = value + "Copy_";
				// With nothing enabled the value is 0; this check also keeps Remove from being
				// called on an empty string.
				if (value == string.Empty)
					return (Account.Controllers.AccountController.ValueObjects.accountModes)0;
				value = value.Remove(value.Length - 1);
				// Name matching is exact and case-sensitive. So a field spelled in another order,
				// such as Copy_Fax, would not be found for the string built above.
				System.Reflection.FieldInfo[] fields = typeof(Account.Controllers.AccountController.ValueObjects.accountModes).GetFields(System.Reflection.BindingFlags.Static |	System.Reflection.BindingFlags.Public);

				for (int i = 0; i < fields.Length; i++)
				{
					if (fields[i].Name.Equals(value))
					{
						return fields[i].GetRawConstantValue();
					}
				}
				// A combination with no matching field name gives -1.
				return (Account.Controllers.AccountController.ValueObjects.accountModes)(-1);
			}
			return base.GetPropertyValue(property);
		}

		#endregion

 		/// <summary>
 		/// Shared handler for every radio button. RenderPropertyValue also calls it with this as
 		/// the sender. It ignores the sender and recomputes everything from the current state of
 		/// all buttons.
 		/// </summary>
 		private void rbn_CheckedChanged(object sender, EventArgs e)
		{
			// With job accounting turned off, the four per-service panels are disabled; their
			// buttons keep their checked state.
			pnlAccCopying.Enabled = !rbnAccountDisable.Checked;
			pnlAccPrinting.Enabled = !rbnAccountDisable.Checked;
			pnlAccScanning.Enabled = !rbnAccountDisable.Checked;
			pnlAccFAX.Enabled = !rbnAccountDisable.Checked;
			if (MultiSetStyle)
			{
				// The count goes up for each service that has either button checked; a service
				// with neither checked is still undecided.
				int indeterminates = 0;
				if (rbnAccCopyingDisable.Checked || rbnAccCopyingEnable.Checked)
					indeterminates++;
				if (rbnAccPrintingDisable.Checked || rbnAccPrintingEnable.Checked)
					indeterminates++;
				if (rbnAccScanningDisable.Checked || rbnAccScanningEnable.Checked)
					indeterminates++;
				if (rbnAccFAXDisable.Checked || rbnAccFAXEnable.Checked)
					indeterminates++;

				// When exactly one service has a choice, it is copied to every service whose
				// button is enabled. Setting Checked raises this handler again, and by then the
				// count is past 1.
				if (indeterminates == 1)
				{
					// Only one service has a choice here, and its two buttons share one panel. So
					// exactly one of disabled and enabled is true.
					bool disabled = rbnAccCopyingDisable.Checked || rbnAccPrintingDisable.Checked || rbnAccScanningDisable.Checked || rbnAccFAXDisable.Checked;
					bool enabled = rbnAccCopyingEnable.Checked || rbnAccPrintingEnable.Checked || rbnAccScanningEnable.Checked || rbnAccFAXEnable.Checked;
					if (disabled)
					{
						// A button inside a disabled panel reports Enabled as false. So when
						// accounting is off, the panels were just disabled above and nothing is
						// copied.
						if (this.rbnAccCopyingDisable.Enabled)
							this.rbnAccCopyingDisable.Checked = true;
						if (this.rbnAccPrintingDisable.Enabled)
							this.rbnAccPrintingDisable.Checked = true;
						if (this.rbnAccScanningDisable.Enabled)
							this.rbnAccScanningDisable.Checked = true;
						if (this.rbnAccFAXDisable.Enabled)
							this.rbnAccFAXDisable.Checked = true;
					}
					if (enabled)
					{						
						if (this.rbnAccCopyingEnable.Enabled)
							this.rbnAccCopyingEnable.Checked = true;
						if (this.rbnAccPrintingEnable.Enabled)
							this.rbnAccPrintingEnable.Checked = true;
						if (this.rbnAccScanningEnable.Enabled)
							this.rbnAccScanningEnable.Checked = true;
						if (this.rbnAccFAXEnable.Enabled)
							this.rbnAccFAXEnable.Checked = true;
					}
				}
			}
		}

		/// <summary>
		/// Runs only in single-device mode, because InitSectionEntity hides the reset panel in
		/// multi-set style.
		/// </summary>
		private void btReset_Click(object sender, EventArgs e)
		{
			// The owner is taken to be the settings form, which gives only the dialog caption.
			DeviceAccountingSettingsForm mainForm = (DeviceAccountingSettingsForm)this.Owner;
			// Right-to-left cultures need the RTL reading and right alignment options on the
			// confirmation box.
			if (System.Globalization.CultureInfo.CurrentUICulture.TextInfo.IsRightToLeft)
			{
				if (MessageBox.Show(Resources.StringResource.reset_counter,
					mainForm.Text,
					MessageBoxButtons.YesNo,
					MessageBoxIcon.Question,
					MessageBoxDefaultButton.Button1,
					MessageBoxOptions.RtlReading | MessageBoxOptions.RightAlign) != DialogResult.Yes)
				{
					return;
				}
			}
			else if (MessageBox.Show(Resources.StringResource.reset_counter,
						   mainForm.Text,
						   MessageBoxButtons.YesNo,
						   MessageBoxIcon.Question
						   ) != DialogResult.Yes)
			{
				return;
			}
			// An exception from reading the device properties or from the reset itself is caught
			// by the empty handler below. The user then sees no further message.
			try
			{
				// The device's name, host and address are read for the one device being reset, and
				// the reset then runs for that single device.
				string displayName = AccountInfo.AccountInfo.Instance.GetPropertyById(DeviceId, "DISPLAY_NAME");
				string hostName = AccountInfo.AccountInfo.Instance.GetPropertyById(DeviceId, "HOST_NAME");
				string ipAddress = AccountInfo.AccountInfo.Instance.GetPropertyById(DeviceId, "IP_ADDRESS");
				AccountInfo.AddRemove.DeviceContent dContent = new AccountInfo.AddRemove.DeviceContent(true, DeviceId, displayName, ipAddress, hostName);
				List<AccountInfo.AddRemove.DeviceContent> dContents = new List<AccountInfo.AddRemove.DeviceContent>();
				// UIController takes a collection, so the single device is wrapped in a
				// one-element list.
				dContents.Add(dContent);
				AccountInfo.AddRemove.UIController UIController = new AccountInfo.AddRemove.UIController(null, dContents);
				// The operation resets the counters of all accounts, but only on the one device in
				// dContents.
				UIController.DoOperation(AccountInfo.AddRemove.UIController.AccountOperations.ResetDeviceCountersForAllAccounts);
			}
			catch (Exception)
			{

			}
		}
 }
}
