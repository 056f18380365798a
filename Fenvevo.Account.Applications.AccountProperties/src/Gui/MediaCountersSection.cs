/*
 * A collapsible property section that shows one media counter row per media slot and labels each
 * row with its paper size and media type. InitSectionEntity registers the counter properties
 * together with two list properties (1031 and 1040) and loads which counters the device supports.
 * As each property is rendered, the two lists are read back, turned into lookup tables and used to
 * append size and type to the matching label. Counters the device does not support have their rows
 * hidden, which relies on InitSectionEntity having run with the same DeviceId.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Collections;

using Fenvevo.Device.Services.DeviceSettings;
using Fenvevo.Device.Applications.CommonDeviceProperties;
using Fenvevo.Device.Data.DeviceInfoData;
using Fenvevo.Account.Data.AccountInfoData;

namespace Fenvevo.Account.Applications.AccountProperties.Gui
{
    public partial class MediaCountersSection : PropSectionControl
    {
        /// <summary>
        /// Public so that callers can refer to this section's default identifier.
        /// </summary>
        public const string SECTION_ID = "Media";

        private string sectionId;
        private List<int> supportedMediaCounters;
        /// <summary>
        /// Maps each Label to its text from before the first fill, so that later fills build on
        /// that text and do not keep appending to it.
        /// </summary>
        private Hashtable htLabelStartText;

        public MediaCountersSection()
        {
            this.sectionId = SECTION_ID;
            this.htLabelStartText = new Hashtable();

            InitializeComponent();

            // Attached after InitializeComponent, because cpnlMediaSection is only created there.
            cpnlMediaSection.PanelExpanding += new EventHandler(cpnlSection_OnPanelExpanding);
        }

        /// <summary>
        /// Starts as SECTION_ID; the setter can replace it.
        /// </summary>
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
                return this.cpnlMediaSection;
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

            PropertyEntity pe_deviceMedia = new PropertyEntity(1031);
            PropertyEntity pe_deviceCustomMedia = new PropertyEntity(1040);
            PropertyEntity pe_1 = new PropertyEntity(1025);
            // The row panel's Tag holds the same ID as its property, pairing the two.
            this.pnlMedia1.Tag = 1025;
            PropertyEntity pe_2 = new PropertyEntity(1026);
            this.pnlMedia2.Tag = 1026;
            PropertyEntity pe_3 = new PropertyEntity(1027);
            this.pnlMedia3.Tag = 1027;
            PropertyEntity pe_4 = new PropertyEntity(1028);
            this.pnlMedia4.Tag = 1028;
            PropertyEntity pe_5 = new PropertyEntity(1029);
            this.pnlMedia5.Tag = 1029;
            PropertyEntity pe_other = new PropertyEntity(1030);
            this.pnlMediaOther.Tag = 1030;

            // With an empty DeviceId the supported list stays null; the hiding check in
            // RenderPropertyValue tests the same condition before using it.
            if (!string.IsNullOrEmpty(this.DeviceId)) 
            {
                supportedMediaCounters = AccountPropertyController.GetSupportedMediaCounters(this.DeviceId) ;
            }

            // The two list properties get no row panel and serve only as data sources for the
            // counter labels.
            se.AddProperties(new PropertyEntity[] { pe_deviceCustomMedia, pe_deviceMedia, pe_1, pe_2, pe_3, pe_4, pe_5, pe_other });

            return se;
        }

        protected override void RenderPropertyValue(PropertyEntity property)
        {
            base.RenderPropertyValue(property);

            PropertyEntity pe_deviceMedia = GetPropertyById(1031);
            PropertyEntity pe_deviceCustomMedia = GetPropertyById(1040);

            // The `as` casts give null when a value is missing or of another type, and each lookup
            // table is then left empty.
            List<Fenvevo.Account.Data.AccountInfoData.DeviceMedia> deviceMedia = pe_deviceMedia.Value as List<Fenvevo.Account.Data.AccountInfoData.DeviceMedia>;
            List<string> deviceCustomMedia = pe_deviceCustomMedia.Value as List<string>;

            Hashtable htMedia = new Hashtable();
            if (deviceMedia != null)
            {
                foreach (Fenvevo.Account.Data.AccountInfoData.DeviceMedia dm in deviceMedia)
                {
                    // This overwrites MediaType and PaperSize on the list's own objects with their
                    // localized text.
                    if (dm.MediaType != null) { dm.MediaType = LocalizeManager.Instance.getLocalized(dm.MediaType); }
                    if (dm.PaperSize != null) { dm.PaperSize = LocalizeManager.Instance.getLocalized(dm.PaperSize); }
                    // Hashtable.Add throws on a duplicate MediaID. The switch below looks up the
                    // string keys "1" to "5", so an entry is found only if its MediaID equals one
                    // of them.
                    htMedia.Add(dm.MediaID, dm);
                }
            }

            Hashtable htCustomMedia = new Hashtable();
            if (deviceCustomMedia != null)
            {
                // This reads the last eight entries of the custom list, so the list needs at least
                // eight entries or the indexer throws. For a list of 10, i = 1 reads index 2 and i
                // = 8 reads index 9. Each entry is keyed by the localized name of CUSTOM1 to
                // CUSTOM8.
                for (int i = 1; i < 9; i++)
                {
                    LocalizedString customMediaType = new LocalizedString("CUSTOM" + i.ToString());
                    htCustomMedia.Add(customMediaType.Localized, deviceCustomMedia[deviceCustomMedia.Count - 9 + i]);
                }
            }

            // Only 1025 to 1029 get a label update. 1030 and the list properties fall through
            // unchanged.
            switch (property.PropertyID)
            {
                case 1025:
                    {
                        Fenvevo.Account.Data.AccountInfoData.DeviceMedia dm = htMedia["1"] as Fenvevo.Account.Data.AccountInfoData.DeviceMedia;
                        FillLabel(lblMedia1, dm, htCustomMedia);
                        break;
                    }
                case 1026:
                    {
                        Fenvevo.Account.Data.AccountInfoData.DeviceMedia dm = htMedia["2"] as Fenvevo.Account.Data.AccountInfoData.DeviceMedia;
                        FillLabel(lblMedia2, dm, htCustomMedia);
                        break;
                    }
                case 1027:
                    {
                        Fenvevo.Account.Data.AccountInfoData.DeviceMedia dm = htMedia["3"] as Fenvevo.Account.Data.AccountInfoData.DeviceMedia;
                        FillLabel(lblMedia3, dm, htCustomMedia);
                        break;
                    }
                case 1028:
                    {
                        Fenvevo.Account.Data.AccountInfoData.DeviceMedia dm = htMedia["4"] as Fenvevo.Account.Data.AccountInfoData.DeviceMedia;
                        FillLabel(lblMedia4, dm, htCustomMedia);
                        break;
                    }
                case 1029:
                    {
                        Fenvevo.Account.Data.AccountInfoData.DeviceMedia dm = htMedia["5"] as Fenvevo.Account.Data.AccountInfoData.DeviceMedia;
                        FillLabel(lblMedia5, dm, htCustomMedia);
                        break;
                    }
            }

            // A listed media counter that the device does not report is hidden through its panel.
            if (!string.IsNullOrEmpty(this.DeviceId) && AccountPropertyController.MEDIA_COUNTERS.Contains(property.PropertyID)) 
            {
                if (!this.supportedMediaCounters.Contains(property.PropertyID)) 
                {
                    GetPropertyPanelDescription(property.PropertyID).Visible = false;
                }
            }

            // Runs after every render, so the property is reported as unchanged whatever the base
            // render did.
            property.IsChanged = false;
        }

        private void FillLabel(Label lbl, Fenvevo.Account.Data.AccountInfoData.DeviceMedia dm, Hashtable customTypes)
        {
            // If the media entry, its size or its type is missing, the label keeps its current
            // text.
            if (dm != null && !string.IsNullOrEmpty(dm.PaperSize) && !string.IsNullOrEmpty(dm.MediaType)) 
            {
                if (!htLabelStartText.ContainsKey(lbl)) 
                {
                    htLabelStartText.Add(lbl, lbl.Text);
                }

                // When the media type matches a localized CUSTOMn name, the device's custom name
                // replaces it. For example, "Tray 1" with A4 and a plain type becomes "Tray 1 (A4,
                // Plain)".
                if (customTypes.ContainsKey(dm.MediaType)) { lbl.Text = String.Format("{0} ({1}, {2})", htLabelStartText[lbl], dm.PaperSize, customTypes[dm.MediaType]); }
                else { lbl.Text = String.Format("{0} ({1}, {2})", htLabelStartText[lbl], dm.PaperSize, dm.MediaType); }
            }
        }
    }
}
