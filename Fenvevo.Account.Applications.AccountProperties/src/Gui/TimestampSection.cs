/*
 * A collapsible property section with a single row for property 1033, shown in a panel whose Tag
 * carries that ID. It uses the base class's rendering and wires the expand event to the base
 * handler.
 */
using System;
using System.Windows.Forms;

using Fenvevo.Device.Services.DeviceSettings;
using Fenvevo.Device.Applications.CommonDeviceProperties;
using Fenvevo.Core.Common;

namespace Fenvevo.Account.Applications.AccountProperties.Gui
{
    public partial class TimestampSection : PropSectionControl
    {
        private string sectionId;

        public TimestampSection()
        {
            // Unlike the media section, this default ID has no public constant.
            this.sectionId = "Timestamp";

            InitializeComponent();

            // Attached after InitializeComponent, because cpnlSection is only created there.
            cpnlSection.PanelExpanding += new EventHandler(cpnlSection_OnPanelExpanding);
        }

        public override string SectionId
        {
            get
            {
                return this.sectionId;
            }
            set
            {
                this.sectionId = value;
            }
        }

        public override Panel SectionPanel
        {
            get
            {
                return this.cpnlSection;
            }
        }

        protected override Panel FlowPanel
        {
            get
            {
                return this.flowPanel;
            }
        }

        protected override SectionEntity InitSectionEntity()
        {
            SectionEntity se = new SectionEntity();

            PropertyEntity pe_timestamp = new PropertyEntity(1033);
            this.pnlTimestamp.Tag = 1033;

            se.AddProperties(new PropertyEntity[] { pe_timestamp });

            return se;
        }

        protected override void RenderPropertyValue(PropertyEntity property)
        {
            // There are no lookups or labels to fill here, so this only calls the base rendering.
            base.RenderPropertyValue(property);
        }
    }
}
