/*
 * Shows and edits device accounting error handling settings: two ON/OFF radio pairs for error and
 * limit reports, two combo boxes for job cancel on error and on limit, and combos for print
 * permission and counter. InitSectionEntity tags each row panel with its property id and adds a
 * generation flag property that has no control. RenderPropertyValue stores that flag and passes
 * every other property to the base class, with the pairing handlers detached meanwhile.
 * GetPropertyValue merges each radio pair or combo pair into a single enum value, and the two
 * change handlers keep each pair either fully selected or fully empty.
 */
using System;
using System.CodeDom.Compiler;
using System.Collections.Generic;
using System.Reflection;
using System.CodeDom;
using System.Windows.Forms;
using Fenvevo.Account.Applications.DeviceAccountingSettings.Gui;
using Fenvevo.Device.Applications.CommonDeviceProperties;
using Fenvevo.Device.Services.DeviceSettings;
using Fenvevo.Account.Controllers.AccountController.ValueObjects;
using Fenvevo.Core.Common;
using log4net;

namespace Fenvevo.Account.Applications.DeviceAccountingSettings.Gui
{
    /// <summary>
    /// [S285-318] Device Accouting Settings Error Handling
    /// </summary>
    public class ErrorHandlingSection : PropSectionControl
    {
        /// <summary>
        /// In the shown code the log is used only by the combo handler, to record swallowed
        /// exceptions at debug level.
        /// </summary>
        internal static readonly ILog log = LogManager.GetLogger("fenvevo.log");

        // [Variables]
        private String sectionId;
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Set only when the LOCAL_DEVICE_GENERATION property is rendered, and holds the enum
        /// default until then. GetPropertyValue reads it to decide whether the limit report radios
        /// count at all.
        /// </summary>
        private DeviceAccountingSettingsPropertyController.LocalDeviceGeneration localDeviceGeneration;
        /// <summary>
        /// ILLEGAL and EXCEED are joined with "ON"/"OFF" strings to build an errorReports field
        /// name, such as "Illegal_ON_Exceed_OFF".
        /// </summary>
        private const String ILLEGAL = "Illegal_";
        private const String EXCEED = "_Exceed_";

        /// <summary>
        /// [S285-318] Device Accouting Settings Error Handling
        /// </summary>
        public ErrorHandlingSection()
        {
            // Default Section Id.
            this.sectionId = "ErrorHandling";
            // Must run before the handler below is attached, because cpnlSection is created inside
            // InitializeComponent.
            InitializeComponent();

            /* Add Handler for selection changed. */
            this.cpnlSection.PanelExpanding += new EventHandler(this.cpnlSection_OnPanelExpanding);
        }

        public override string SectionId
        {
            get { return this.sectionId; }
            // Replaces the default "ErrorHandling" id set in the constructor.
            set { this.sectionId = value; }
        }
        
        public override Panel SectionPanel
        {
            get { return this.cpnlSection; }
        }

        protected override Panel FlowPanel
        {
            get { return this.flowPanel; }
        }

        #region Initialize
        /// <summary>
        /// Initialize Different Section Entity.
        /// </summary>
        protected override SectionEntity InitSectionEntity()
        {
            SectionEntity section = new SectionEntity();

            // Each list property and its row panel share one id, stored in the panel's Tag.
            ListPropertyEntity errRepOnOff = new ListPropertyEntity((int) DeviceAccountingSettingsPropertyController.PropId.ERROR_REP_ON_OFF);
            this.pnlRepErr.Tag = (int) DeviceAccountingSettingsPropertyController.PropId.ERROR_REP_ON_OFF;

            ListPropertyEntity errRepLimOnOff = new ListPropertyEntity((int) DeviceAccountingSettingsPropertyController.PropId.ERROR_REP_LIMIT_ON_OFF);
            this.pnlRepLimit.Tag = (int) DeviceAccountingSettingsPropertyController.PropId.ERROR_REP_LIMIT_ON_OFF;

            ListPropertyEntity errCan = new ListPropertyEntity((int) DeviceAccountingSettingsPropertyController.PropId.ERROR_JOB_CANCEL);
            this.pnlJobErr.Tag = (int) DeviceAccountingSettingsPropertyController.PropId.ERROR_JOB_CANCEL;

            ListPropertyEntity errCanLim = new ListPropertyEntity((int) DeviceAccountingSettingsPropertyController.PropId.ERROR_REP_JOB_LIMIT_CANCEL);
            this.pnlJobLim.Tag = (int) DeviceAccountingSettingsPropertyController.PropId.ERROR_REP_JOB_LIMIT_CANCEL;

            // The permission and counter rows use controller constants rather than PropId casts.
            ListPropertyEntity permProc = new ListPropertyEntity(DeviceAccountingSettingsPropertyController.PRINT_PERMITTION);
            this.pnlPermProc.Tag = DeviceAccountingSettingsPropertyController.PRINT_PERMITTION;

            ListPropertyEntity counterSet = new ListPropertyEntity(DeviceAccountingSettingsPropertyController.COPY_COUNTER);
            this.pnlCounterSet.Tag = DeviceAccountingSettingsPropertyController.COPY_COUNTER;

            /* Flag Property */
            PropertyEntity flagEntity = new PropertyEntity((int) DeviceAccountingSettingsPropertyController.PropId.LOCAL_DEVICE_GENERATION);
            flagEntity.ReadOnlyAvailableInMultiSet = true;

            section.AddProperties(flagEntity, errRepOnOff, errRepLimOnOff, errCan, errCanLim, permProc, counterSet);
            return section;
        }
        #endregion

        #region Update
        /// <summary>
        /// Gets the Properies Value for update.
        /// </summary>
        /// <param name="property">Property Entity</param>
        /// <returns>aValue of the Property.</returns>
        protected override object GetPropertyValue(PropertyEntity property)
        {
            /* Error, Limit Report Mail. */
            if ((int) DeviceAccountingSettingsPropertyController.PropId.ERROR_REP_ON_OFF == property.PropertyID || 
                (int) DeviceAccountingSettingsPropertyController.PropId.ERROR_REP_LIMIT_ON_OFF == property.PropertyID)
            {
                // On SF_MFP devices the limit report follows the error report, so only the error
                // radios matter.
                bool isSfMfp = this.localDeviceGeneration ==
                            DeviceAccountingSettingsPropertyController.LocalDeviceGeneration.SF_MFP;
                // In multi-set mode on SF_MFP, only an empty error pair gives Unknown, and the
                // limit pair may stay empty.
                if (this.MultiSetStyle && isSfMfp)
                {
                    if (!this.rbtRepErrOn.Checked && !rbtRepErrOff.Checked)
                    {
                        return errorReports.Unknown;
                    }
                }
                else if (!this.rbtRepErrOn.Checked && !rbtRepErrOff.Checked || !this.rbnRepLimOn.Checked && !this.rbnRepLimOff.Checked)
                {
                    // Elsewhere, && binds tighter than ||, so this is reached when either the
                    // error pair or the limit pair has no selection.
                    return errorReports.Unknown;
                }
                String aRepErrString = this.rbtRepErrOn.Checked ? "ON" : "OFF";
                String aLimRepErrString = this.rbnRepLimOn.Checked ? "ON" : "OFF";
                if (isSfMfp)
                {
                    // For example, with error ON the name becomes "Illegal_ON_Exceed_ON" whatever
                    // the limit radios show.
                    aLimRepErrString = aRepErrString;
                }

                // For example, error ON and limit OFF give "Illegal_ON_Exceed_OFF".
                String repName = ILLEGAL + aRepErrString + EXCEED + aLimRepErrString;
                // The enum value is found by field name through reflection over the public static
                // fields of errorReports. Field names are unique within a type, so at most one
                // field matches.
                FieldInfo[] fieldInfos = typeof(errorReports).GetFields(BindingFlags.Public | BindingFlags.Static);
                foreach (FieldInfo fieldInfo in fieldInfos)
                {
                    if (fieldInfo.Name.Equals(repName))
                    {
                        return fieldInfo.GetRawConstantValue();
                    }
                }
                // A built name with no matching field gives Unknown.
                return errorReports.Unknown;
            }
            
            /* Error Job, Limit Cancel. */
            if ((int) DeviceAccountingSettingsPropertyController.PropId.ERROR_REP_JOB_LIMIT_CANCEL == property.PropertyID ||
                (int) DeviceAccountingSettingsPropertyController.PropId.ERROR_JOB_CANCEL == property.PropertyID)
            {
                String errCan;
                // When the job error property is not available, the error part is fixed to
                // "Subsequently". That value is not "Warning only", so it lands in the
                // Illegal_ON_* branch below.
                if (!this.GetPropertyById((int) DeviceAccountingSettingsPropertyController.PropId.ERROR_JOB_CANCEL).Available)
                {
                    errCan = "Subsequently";
                }
                else
                {
                    errCan = (String) this.cmbJobErr.SelectedValue;
                }
                 
                String errLimCan = (String)this.cmbJobLim.SelectedValue;
                // If either combo has no selected value, the pair is reported as Unknown rather
                // than guessed.
                if (errCan == null || errLimCan == null)
                {
                    return errorCancels.Unknown;
                }
                // Any error value other than "Warning only" is mapped to an Illegal_ON_*
                // result. A limit value that matches none of the three strings falls out of this
                // block and goes to the base class.
                if (errCan == "Warning only")
                {
                    if (errLimCan == "Warning only")
                    {
                        // Both "Warning only" turns job cancelling off for errors and for limits.
                        return errorCancels.Illegal_OFF_Exceeded_OFF;
                    }
                    if (errLimCan == "Cancel immediately")
                    {
                        return errorCancels.Illegal_OFF_Exceeded_Immediately;
                    }
                    if (errLimCan == "Subsequently")
                    {
                        return errorCancels.Illegal_OFF_Exceeded_Subsequently;
                    }
                }
                else
                {
                    if (errLimCan == "Warning only")
                    {
                        // Cancelling on error with only a warning at the limit maps to the
                        // MFPAlert variant.
                        return errorCancels.Illegal_ON_Exceeded_OFF_MFPAlert;
                    }
                    if (errLimCan == "Cancel immediately")
                    {
                        return errorCancels.Illegal_ON_Exceeded_Immediately;
                    }
                    if (errLimCan == "Subsequently")
                    {
                        return errorCancels.Illegal_ON_Exceeded_Subsequently;
                    }
                }
            }
            // Properties not handled above go to the base class. So does a job pair whose limit
            // string matches none of the three values.
            return base.GetPropertyValue(property);
        }

        /// <summary>
        /// Render the changed property to the Form
        /// </summary>
        /// <param name="property">The entity that comes
        /// from the polling.</param>
        protected override void RenderPropertyValue(PropertyEntity property)
        {
            /* Remove Handlers */
            this.cmbJobErr.SelectedIndexChanged -= cmbJobErr_SelectedIndexChanged;
            // Both combos share one handler and all four radios share another. Detaching them
            // stops rendering from firing the pairing logic, which would fill the other control of
            // a pair with a default the device never reported.
            this.cmbJobLim.SelectedIndexChanged -= cmbJobErr_SelectedIndexChanged;
            this.rbnRepLimOff.CheckedChanged -= rbtRepErrOnOoff_CheckedChanged;
            this.rbnRepLimOn.CheckedChanged -= rbtRepErrOnOoff_CheckedChanged;
            this.rbtRepErrOff.CheckedChanged -= rbtRepErrOnOoff_CheckedChanged;
            this.rbtRepErrOn.CheckedChanged -= rbtRepErrOnOoff_CheckedChanged;

            // The generation flag has no control. It is kept only as state for GetPropertyValue.
            if ((int)DeviceAccountingSettingsPropertyController.PropId.LOCAL_DEVICE_GENERATION == property.PropertyID)
            {
                // A value of any other type leaves the previously stored generation unchanged.
                if (property.Value is DeviceAccountingSettingsPropertyController.LocalDeviceGeneration)
                {
                    this.localDeviceGeneration = (DeviceAccountingSettingsPropertyController.LocalDeviceGeneration) property.Value;
                }
            }
            else
            {
                base.RenderPropertyValue(property);
            }

            /* Set Handler */
            this.rbnRepLimOff.CheckedChanged += rbtRepErrOnOoff_CheckedChanged;
            // InitializeComponent already subscribes each handler once, so removing and re-adding
            // here keeps exactly one subscription per control.
            this.rbnRepLimOn.CheckedChanged += rbtRepErrOnOoff_CheckedChanged;
            this.rbtRepErrOff.CheckedChanged += rbtRepErrOnOoff_CheckedChanged;
            this.rbtRepErrOn.CheckedChanged += rbtRepErrOnOoff_CheckedChanged;
            this.cmbJobErr.SelectedIndexChanged += cmbJobErr_SelectedIndexChanged;
            this.cmbJobLim.SelectedIndexChanged += cmbJobErr_SelectedIndexChanged;
        }

        /// <summary>
        /// While switching the radiobuttons: if one group is
        /// checked, set always one of the other group to checked.
        /// </summary>
        private void rbtRepErrOnOoff_CheckedChanged(object sender, EventArgs e)
        {
            // Example: the user picks limit OFF while the error pair is empty, so error ON is
            // checked. That raises CheckedChanged again, and the nested call finds both pairs
            // selected and does nothing. The return skips the second block for the outer call.
            if (this.rbnRepLimOff.Checked || this.rbnRepLimOn.Checked)
            {
                // A disabled pair is never filled, so it can stay empty while the other pair is
                // selected.
                if (!this.rbtRepErrOff.Checked && !this.rbtRepErrOn.Checked && this.rbtRepErrOn.Enabled)
                {
                    this.rbtRepErrOn.Checked = true;
                    return;
                }
            }
            if (this.rbtRepErrOff.Checked || this.rbtRepErrOn.Checked)
            {
                // This is the mirror case: an error selection with an empty, enabled limit pair
                // defaults the limit pair to ON.
                if (!this.rbnRepLimOff.Checked && !this.rbnRepLimOn.Checked && this.rbnRepLimOn.Enabled)
                {
                    this.rbnRepLimOn.Checked = true;
                }
            }
        }

        /// <summary>
        /// While switching the Combo boxes: if one has a
        /// selection, set always the other to a selection.
        /// </summary>
        private void cmbJobErr_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // Only an enabled combo is filled, and it gets its first item. Setting
                // SelectedIndex raises this handler again, and that nested call sees both combos
                // selected and stops.
                if (this.cmbJobErr.SelectedIndex < 0 && this.cmbJobLim.SelectedIndex >= 0 && this.cmbJobErr.Enabled)
                {
                    this.cmbJobErr.SelectedIndex = 0;
                }
                else if (this.cmbJobLim.SelectedIndex < 0 && this.cmbJobErr.SelectedIndex >= 0 && this.cmbJobLim.Enabled)
                {
                    this.cmbJobLim.SelectedIndex = 0;
                }
            }
            catch (Exception exception)
            {
                // A failure such as setting index 0 on a combo with no items is logged and
                // swallowed, which leaves the pair partly selected.
                log.Debug("ErrorHandlingSection->cmbJobErr_SelectedIndexChanged() Exception catch: ", exception);
            }
        }
        #endregion

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // The container owns the collapsible section, which is created with this.components in
            // InitializeComponent.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        
        /// <summary>
        /// Builds the layout from the resource file. Each combo starts with one resource string
        /// item, and the pairing handlers are first subscribed here.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ErrorHandlingSection));
            this.cpnlSection = new Fenvevo.Device.Applications.CommonDeviceProperties.AutoSizeCollapsible(this.components);
            this.flowPanel = new System.Windows.Forms.FlowLayoutPanel();
            this.pnlRepErr = new System.Windows.Forms.Panel();
            this.rbtRepErrOff = new System.Windows.Forms.RadioButton();
            this.rbtRepErrOn = new System.Windows.Forms.RadioButton();
            this.lblRepErr = new System.Windows.Forms.Label();
            this.pnlRepLimit = new System.Windows.Forms.Panel();
            this.rbnRepLimOff = new System.Windows.Forms.RadioButton();
            this.rbnRepLimOn = new System.Windows.Forms.RadioButton();
            this.lblRepLimit = new System.Windows.Forms.Label();
            this.pnlJobErr = new System.Windows.Forms.Panel();
            this.cmbJobErr = new System.Windows.Forms.ComboBox();
            this.lblJobErr = new System.Windows.Forms.Label();
            this.pnlJobLim = new System.Windows.Forms.Panel();
            this.cmbJobLim = new System.Windows.Forms.ComboBox();
            this.lblJobLim = new System.Windows.Forms.Label();
            this.pnlPermProc = new System.Windows.Forms.Panel();
            this.cmbPermProc = new System.Windows.Forms.ComboBox();
            this.lblPermProc = new System.Windows.Forms.Label();
            this.pnlCounterSet = new System.Windows.Forms.Panel();
            this.cmbCounterSet = new System.Windows.Forms.ComboBox();
            this.lblCounterSet = new System.Windows.Forms.Label();
            this.cpnlSection.SuspendLayout();
            this.flowPanel.SuspendLayout();
            this.pnlRepErr.SuspendLayout();
            this.pnlRepLimit.SuspendLayout();
            this.pnlJobErr.SuspendLayout();
            this.pnlJobLim.SuspendLayout();
            this.pnlPermProc.SuspendLayout();
            this.pnlCounterSet.SuspendLayout();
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
            this.cpnlSection.TabStop = true;
            this.cpnlSection.TitleBackColor = System.Drawing.Color.AliceBlue;
            this.cpnlSection.TitleForeColor = System.Drawing.SystemColors.ControlText;
            // 
            // flowPanel
            // 
            resources.ApplyResources(this.flowPanel, "flowPanel");
            this.flowPanel.Controls.Add(this.pnlRepErr);
            this.flowPanel.Controls.Add(this.pnlRepLimit);
            this.flowPanel.Controls.Add(this.pnlJobErr);
            this.flowPanel.Controls.Add(this.pnlJobLim);
            this.flowPanel.Controls.Add(this.pnlPermProc);
            this.flowPanel.Controls.Add(this.pnlCounterSet);
            this.flowPanel.Name = "flowPanel";
            // 
            // pnlRepErr
            // 
            this.pnlRepErr.Controls.Add(this.rbtRepErrOff);
            this.pnlRepErr.Controls.Add(this.rbtRepErrOn);
            this.pnlRepErr.Controls.Add(this.lblRepErr);
            resources.ApplyResources(this.pnlRepErr, "pnlRepErr");
            this.pnlRepErr.Name = "pnlRepErr";
            // 
            // rbtRepErrOff
            // 
            resources.ApplyResources(this.rbtRepErrOff, "rbtRepErrOff");
            this.rbtRepErrOff.Name = "rbtRepErrOff";
            this.rbtRepErrOff.Tag = "OFF";
            this.rbtRepErrOff.UseVisualStyleBackColor = true;
            this.rbtRepErrOff.CheckedChanged += new System.EventHandler(this.rbtRepErrOnOoff_CheckedChanged);
            // 
            // rbtRepErrOn
            // 
            resources.ApplyResources(this.rbtRepErrOn, "rbtRepErrOn");
            this.rbtRepErrOn.Name = "rbtRepErrOn";
            this.rbtRepErrOn.Tag = "ON";
            this.rbtRepErrOn.UseVisualStyleBackColor = true;
            this.rbtRepErrOn.CheckedChanged += new System.EventHandler(this.rbtRepErrOnOoff_CheckedChanged);
            // 
            // lblRepErr
            // 
            resources.ApplyResources(this.lblRepErr, "lblRepErr");
            this.lblRepErr.Name = "lblRepErr";
            // 
            // pnlRepLimit
            // 
            this.pnlRepLimit.Controls.Add(this.rbnRepLimOff);
            this.pnlRepLimit.Controls.Add(this.rbnRepLimOn);
            this.pnlRepLimit.Controls.Add(this.lblRepLimit);
            resources.ApplyResources(this.pnlRepLimit, "pnlRepLimit");
            this.pnlRepLimit.Name = "pnlRepLimit";
            // 
            // rbnRepLimOff
            // 
            resources.ApplyResources(this.rbnRepLimOff, "rbnRepLimOff");
            this.rbnRepLimOff.Name = "rbnRepLimOff";
            this.rbnRepLimOff.TabStop = true;
            this.rbnRepLimOff.Tag = "OFF";
            this.rbnRepLimOff.UseVisualStyleBackColor = true;
            this.rbnRepLimOff.CheckedChanged += new System.EventHandler(this.rbtRepErrOnOoff_CheckedChanged);
            // 
            // rbnRepLimOn
            // 
            resources.ApplyResources(this.rbnRepLimOn, "rbnRepLimOn");
            this.rbnRepLimOn.Name = "rbnRepLimOn";
            this.rbnRepLimOn.Tag = "ON";
            this.rbnRepLimOn.UseVisualStyleBackColor = true;
            this.rbnRepLimOn.CheckedChanged += new System.EventHandler(this.rbtRepErrOnOoff_CheckedChanged);
            // 
            // lblRepLimit
            // 
            resources.ApplyResources(this.lblRepLimit, "lblRepLimit");
            this.lblRepLimit.Name = "lblRepLimit";
            // 
            // pnlJobErr
            // 
            this.pnlJobErr.Controls.Add(this.cmbJobErr);
            this.pnlJobErr.Controls.Add(this.lblJobErr);
            resources.ApplyResources(this.pnlJobErr, "pnlJobErr");
            this.pnlJobErr.Name = "pnlJobErr";
            // 
            // cmbJobErr
            // 
            this.cmbJobErr.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbJobErr.ForeColor = System.Drawing.SystemColors.WindowText;
            this.cmbJobErr.FormattingEnabled = true;
            this.cmbJobErr.Items.AddRange(new object[] {
            resources.GetString("cmbJobErr.Items")});
            resources.ApplyResources(this.cmbJobErr, "cmbJobErr");
            this.cmbJobErr.Name = "cmbJobErr";
            this.cmbJobErr.SelectedIndexChanged += new System.EventHandler(this.cmbJobErr_SelectedIndexChanged);
            // 
            // lblJobErr
            // 
            resources.ApplyResources(this.lblJobErr, "lblJobErr");
            this.lblJobErr.Name = "lblJobErr";
            // 
            // pnlJobLim
            // 
            this.pnlJobLim.Controls.Add(this.cmbJobLim);
            this.pnlJobLim.Controls.Add(this.lblJobLim);
            resources.ApplyResources(this.pnlJobLim, "pnlJobLim");
            this.pnlJobLim.Name = "pnlJobLim";
            // 
            // cmbJobLim
            // 
            this.cmbJobLim.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbJobLim.ForeColor = System.Drawing.SystemColors.WindowText;
            this.cmbJobLim.FormattingEnabled = true;
            this.cmbJobLim.Items.AddRange(new object[] {
            resources.GetString("cmbJobLim.Items")});
            resources.ApplyResources(this.cmbJobLim, "cmbJobLim");
            this.cmbJobLim.Name = "cmbJobLim";
            this.cmbJobLim.SelectedIndexChanged += new System.EventHandler(this.cmbJobErr_SelectedIndexChanged);
            // 
            // lblJobLim
            // 
            resources.ApplyResources(this.lblJobLim, "lblJobLim");
            this.lblJobLim.Name = "lblJobLim";
            // 
            // pnlPermProc
            // 
            this.pnlPermProc.Controls.Add(this.cmbPermProc);
            this.pnlPermProc.Controls.Add(this.lblPermProc);
            resources.ApplyResources(this.pnlPermProc, "pnlPermProc");
            this.pnlPermProc.Name = "pnlPermProc";
            // 
            // cmbPermProc
            // 
            this.cmbPermProc.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbPermProc.ForeColor = System.Drawing.SystemColors.WindowText;
            this.cmbPermProc.FormattingEnabled = true;
            this.cmbPermProc.Items.AddRange(new object[] {
            resources.GetString("cmbPermProc.Items")});
            resources.ApplyResources(this.cmbPermProc, "cmbPermProc");
            this.cmbPermProc.Name = "cmbPermProc";
            // 
            // lblPermProc
            // 
            resources.ApplyResources(this.lblPermProc, "lblPermProc");
            this.lblPermProc.Name = "lblPermProc";
            // 
            // pnlCounterSet
            // 
            this.pnlCounterSet.Controls.Add(this.cmbCounterSet);
            this.pnlCounterSet.Controls.Add(this.lblCounterSet);
            resources.ApplyResources(this.pnlCounterSet, "pnlCounterSet");
            this.pnlCounterSet.Name = "pnlCounterSet";
            // 
            // cmbCounterSet
            // 
            this.cmbCounterSet.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbCounterSet.ForeColor = System.Drawing.SystemColors.WindowText;
            this.cmbCounterSet.FormattingEnabled = true;
            this.cmbCounterSet.Items.AddRange(new object[] {
            resources.GetString("cmbCounterSet.Items")});
            resources.ApplyResources(this.cmbCounterSet, "cmbCounterSet");
            this.cmbCounterSet.Name = "cmbCounterSet";
            // 
            // lblCounterSet
            // 
            resources.ApplyResources(this.lblCounterSet, "lblCounterSet");
            this.lblCounterSet.Name = "lblCounterSet";
            // 
            // ErrorHandlingSection
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.Controls.Add(this.cpnlSection);
            this.Name = "ErrorHandlingSection";
            resources.ApplyResources(this, "$this");
            this.cpnlSection.ResumeLayout(false);
            this.cpnlSection.PerformLayout();
            this.flowPanel.ResumeLayout(false);
            this.pnlRepErr.ResumeLayout(false);
            this.pnlRepErr.PerformLayout();
            this.pnlRepLimit.ResumeLayout(false);
            this.pnlRepLimit.PerformLayout();
            this.pnlJobErr.ResumeLayout(false);
            this.pnlJobErr.PerformLayout();
            this.pnlJobLim.ResumeLayout(false);
            this.pnlJobLim.PerformLayout();
            this.pnlPermProc.ResumeLayout(false);
            this.pnlPermProc.PerformLayout();
            this.pnlCounterSet.ResumeLayout(false);
            this.pnlCounterSet.PerformLayout();
            this.ResumeLayout(false);

        }

        /// <summary>
        /// cpnlSection is exposed as SectionPanel and flowPanel as FlowPanel. The six row panels
        /// sit inside flowPanel in display order.
        /// </summary>
        private Fenvevo.Device.Applications.CommonDeviceProperties.AutoSizeCollapsible cpnlSection;
        private System.Windows.Forms.FlowLayoutPanel flowPanel;
        private System.Windows.Forms.Panel pnlRepErr;
        private System.Windows.Forms.RadioButton rbtRepErrOff;
        private System.Windows.Forms.RadioButton rbtRepErrOn;
        private System.Windows.Forms.Label lblRepErr;
        private System.Windows.Forms.Panel pnlRepLimit;
        private System.Windows.Forms.RadioButton rbnRepLimOff;
        private System.Windows.Forms.RadioButton rbnRepLimOn;
        private System.Windows.Forms.Label lblRepLimit;
        private System.Windows.Forms.Panel pnlJobErr;
        /// <summary>
        /// The selected values of cmbJobErr and cmbJobLim are compared against fixed English
        /// strings in GetPropertyValue.
        /// </summary>
        private System.Windows.Forms.ComboBox cmbJobErr;
        private System.Windows.Forms.Label lblJobErr;
        private System.Windows.Forms.Panel pnlJobLim;
        private System.Windows.Forms.ComboBox cmbJobLim;
        private System.Windows.Forms.Label lblJobLim;
        private System.Windows.Forms.Panel pnlPermProc;
        /// <summary>
        /// cmbPermProc and cmbCounterSet get no pairing handler, so they change independently of
        /// each other.
        /// </summary>
        private System.Windows.Forms.ComboBox cmbPermProc;
        private System.Windows.Forms.Label lblPermProc;
        private System.Windows.Forms.Panel pnlCounterSet;
        private System.Windows.Forms.ComboBox cmbCounterSet;
        private System.Windows.Forms.Label lblCounterSet;
    }
}
