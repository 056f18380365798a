/*
 * Builds a property section with four entities: a restriction choice and a page limit for total
 * scanning, and the same pair for other scanning. Each entity's property id is also stored in the
 * Tag of the panel holding its controls. After loading, and whenever a counter-limit radio button
 * changes, each limit property is enabled only while its counter-limit option is selected.
 */
using System;
using System.Windows.Forms;
using Fenvevo.Device.Services.DeviceSettings;
using Fenvevo.Device.Applications.CommonDeviceProperties;

namespace Fenvevo.Account.Applications.AccountProperties.Gui
{
	/// <summary>
	/// Class that renders the 'Scan Restriction' section of properties.
	/// </summary>
	public partial class ScanRestrictionSection : PropSectionControl
	{
        /// <summary>
        /// Section ID property.
        /// </summary>
        private string sectionId = "ScanRestriction";

		/// <summary>
		/// Initializes a new instance of the <see cref="ScanRestrictionSection"/> class.
		/// </summary>
		public ScanRestrictionSection()
		{
			InitializeComponent();
			
			this.cpnlSection.PanelExpanding += this.cpnlSection_OnPanelExpanding;
		}
        
        public override string SectionId
        {
            get { return this.sectionId; }
            set { this.sectionId = value; }
        }

        public override Panel SectionPanel
        {
            get { return this.cpnlSection; }
        }

        protected override Panel FlowPanel
        {
            get { return this.flowPanel;  }
        }

        protected override SectionEntity InitSectionEntity()
        {
            SectionEntity resultSec = new SectionEntity();

            ListPropertyEntity totalRestriction = new ListPropertyEntity((int)Enums.PropertiesIds.TotalScanningRestriction);
            // The panel's Tag holds the same id as the entity created above, which pairs this
            // group of controls with that property.
            pnlScanTotal.Tag = (int)Enums.PropertiesIds.TotalScanningRestriction;

            TrackBarPropertyEntity totalLimit = new TrackBarPropertyEntity((int)Enums.PropertiesIds.TotalScanningPagesLimit);
            // Both limit entities name the same OvalLimitRange property as their limit.
            totalLimit.LimitPropertyId = (int)Enums.PropertiesIds.OvalLimitRange;
            pnlScanTotalLimit.Tag = (int)Enums.PropertiesIds.TotalScanningPagesLimit;

            ListPropertyEntity otherRestriction = new ListPropertyEntity((int)Enums.PropertiesIds.OtherScanningRestriction);
            pnlScanOther.Tag = (int)Enums.PropertiesIds.OtherScanningRestriction;

            TrackBarPropertyEntity otherLimit = new TrackBarPropertyEntity((int)Enums.PropertiesIds.OtherScanningPagesLimit);
            otherLimit.LimitPropertyId = (int)Enums.PropertiesIds.OvalLimitRange;
            pnlScanOtherLimit.Tag = (int)Enums.PropertiesIds.OtherScanningPagesLimit;

            // The entities are added in the same order as their panels appear in the flow panel.
            resultSec.AddProperties(new PropertyEntity[] { totalRestriction, totalLimit, otherRestriction, otherLimit });

            return resultSec;
        }

        public override void FinishLoading()
        {
            // FinishLoading may be called from a thread other than the UI thread. Invoke runs the
            // update on the control's thread and waits for it, so the controls are up to date
            // before base.FinishLoading runs.
            if (this.InvokeRequired)
            {
                DUpdateControls deleg = new DUpdateControls(UpdateControlsState);
                this.Invoke(deleg);
            }
            else
            {
                UpdateControlsState();
            }
            
            base.FinishLoading();
        }
        
        /// <summary>
        /// Update controls states with a current properties states.
        /// </summary>
        private void UpdateControlsState()
        {
            // Update limit controls states
            PropertyEntity totalLimit = GetPropertyById((int)Enums.PropertiesIds.TotalScanningPagesLimit);
            PropertyEntity otherLimit = GetPropertyById((int)Enums.PropertiesIds.OtherScanningPagesLimit);

            // The limit is enabled only if both conditions hold. For example, with the Off option
            // selected, the limit is disabled even when the property itself is enabled.
            SetPropertyEnabled(totalLimit.PropertyID, rbCounterLimitST.Checked && IsPropertyEnabled(totalLimit));
            SetPropertyEnabled(otherLimit.PropertyID, rbCounterLimitSO.Checked && IsPropertyEnabled(otherLimit));
        }

		private void rbCounterLimitST_CheckedChanged(object sender, EventArgs e)
		{
            // CheckedChanged also fires when this button is unchecked, so choosing Off or Reject
            // in the group also refreshes the limit state.
            UpdateControlsState();
		}

		private void rbCounterLimitSO_CheckedChanged(object sender, EventArgs e)
		{
            UpdateControlsState();
		}

        /// <summary>
        /// Matches UpdateControlsState so that FinishLoading can pass it to Invoke.
        /// </summary>
        private delegate void DUpdateControls();
    }
}
