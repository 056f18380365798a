namespace lorrevik {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.jalrovikmita.com/ws/km-wsdl/setting/panel_setting")]
    public partial class WORKFLOW_LIST_ERROR_INFORMATION_ENTRY {
        
        private WORKFLOW_INFORMATION_ENTRY workflow_informationField;
        
        private RESULT_CODE_TYPE resultField;
        
        public WORKFLOW_INFORMATION_ENTRY workflow_information {
            get {
                return this.workflow_informationField;
            }
            set {
                this.workflow_informationField = value;
            }
        }
        
        public RESULT_CODE_TYPE result {
            get {
                return this.resultField;
            }
            set {
                this.resultField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.jalrovikmita.com/ws/km-wsdl/setting/panel_setting")]
    public partial class WORKFLOW_INFORMATION_ENTRY {
        
        private string passwordField;
        
        private WORKFLOW_COMMON_ENTRY commonField;
        
        private JOB_WORKFLOW_INFORMATION_ENTRY job_workflow_settingsField;
        
        public string password {
            get {
                return this.passwordField;
            }
            set {
                this.passwordField = value;
            }
        }
        
        public WORKFLOW_COMMON_ENTRY common {
            get {
                return this.commonField;
            }
            set {
                this.commonField = value;
            }
        }
        
        public JOB_WORKFLOW_INFORMATION_ENTRY job_workflow_settings {
            get {
                return this.job_workflow_settingsField;
            }
            set {
                this.job_workflow_settingsField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.jalrovikmita.com/ws/km-wsdl/setting/panel_setting")]
    public partial class WORKFLOW_COMMON_ENTRY {
        
        private int idField;
        
        private bool idFieldSpecified;
        
        private WORKFLOW_TYPE workflow_typeField;
        
        private bool workflow_typeFieldSpecified;
        
        private DISPLAY_TYPE display_typeField;
        
        private bool display_typeFieldSpecified;
        
        private string workflow_nameField;
        
        private string owner_nameField;
        
        private OWNER_TYPE owner_typeField;
        
        private bool owner_typeFieldSpecified;
        
        private WORKFLOW_PERMISSION_SETTING_TYPE published_settingField;
        
        private bool published_settingFieldSpecified;
        
        private DATA_RETENTION_TYPE data_retention_typeField;
        
        private bool data_retention_typeFieldSpecified;
        
        private JOB_TYPE job_typeField;
        
        private bool job_typeFieldSpecified;
        
        private ON_OFF_TYPE factory_flagField;
        
        private bool factory_flagFieldSpecified;
        
        public int id {
            get {
                return this.idField;
            }
            set {
                this.idField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool idSpecified {
            get {
                return this.idFieldSpecified;
            }
            set {
                this.idFieldSpecified = value;
            }
        }
        
        public WORKFLOW_TYPE workflow_type {
            get {
                return this.workflow_typeField;
            }
            set {
                this.workflow_typeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool workflow_typeSpecified {
            get {
                return this.workflow_typeFieldSpecified;
            }
            set {
                this.workflow_typeFieldSpecified = value;
            }
        }
        
        public DISPLAY_TYPE display_type {
            get {
                return this.display_typeField;
            }
            set {
                this.display_typeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool display_typeSpecified {
            get {
                return this.display_typeFieldSpecified;
            }
            set {
                this.display_typeFieldSpecified = value;
            }
        }
        
        public string workflow_name {
            get {
                return this.workflow_nameField;
            }
            set {
                this.workflow_nameField = value;
            }
        }
        
        public string owner_name {
            get {
                return this.owner_nameField;
            }
            set {
                this.owner_nameField = value;
            }
        }
        
        public OWNER_TYPE owner_type {
            get {
                return this.owner_typeField;
            }
            set {
                this.owner_typeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool owner_typeSpecified {
            get {
                return this.owner_typeFieldSpecified;
            }
            set {
                this.owner_typeFieldSpecified = value;
            }
        }
        
        public WORKFLOW_PERMISSION_SETTING_TYPE published_setting {
            get {
                return this.published_settingField;
            }
            set {
                this.published_settingField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool published_settingSpecified {
            get {
                return this.published_settingFieldSpecified;
            }
            set {
                this.published_settingFieldSpecified = value;
            }
        }
        
        public DATA_RETENTION_TYPE data_retention_type {
            get {
                return this.data_retention_typeField;
            }
            set {
                this.data_retention_typeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool data_retention_typeSpecified {
            get {
                return this.data_retention_typeFieldSpecified;
            }
            set {
                this.data_retention_typeFieldSpecified = value;
            }
        }
        
        public JOB_TYPE job_type {
            get {
                return this.job_typeField;
            }
            set {
                this.job_typeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool job_typeSpecified {
            get {
                return this.job_typeFieldSpecified;
            }
            set {
                this.job_typeFieldSpecified = value;
            }
        }
        
        public ON_OFF_TYPE factory_flag {
            get {
                return this.factory_flagField;
            }
            set {
                this.factory_flagField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool factory_flagSpecified {
            get {
                return this.factory_flagFieldSpecified;
            }
            set {
                this.factory_flagFieldSpecified = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.jalrovikmita.com/ws/km-wsdl/setting/panel_setting")]
    public partial class PANEL_QUICK_SETUP_ENTRY {
        
        private COPY_QUICK_SETUP_ENTRY copyField;
        
        private SEND_QUICK_SETUP_ENTRY sendField;
        
        private BOX_STORE_FILE_QUICK_SETUP_ENTRY box_storeField;
        
        private BOX_PRINT_QUICK_SETUP_ENTRY box_printField;
        
        private BOX_SEND_QUICK_SETUP_ENTRY box_sendField;
        
        private FAX_QUICK_SETUP_ENTRY faxField;
        
        public COPY_QUICK_SETUP_ENTRY copy {
            get {
                return this.copyField;
            }
            set {
                this.copyField = value;
            }
        }
        
        public SEND_QUICK_SETUP_ENTRY send {
            get {
                return this.sendField;
            }
            set {
                this.sendField = value;
            }
        }
        
        public BOX_STORE_FILE_QUICK_SETUP_ENTRY box_store {
            get {
                return this.box_storeField;
            }
            set {
                this.box_storeField = value;
            }
        }
        
        public BOX_PRINT_QUICK_SETUP_ENTRY box_print {
            get {
                return this.box_printField;
            }
            set {
                this.box_printField = value;
            }
        }
        
        public BOX_SEND_QUICK_SETUP_ENTRY box_send {
            get {
                return this.box_sendField;
            }
            set {
                this.box_sendField = value;
            }
        }
        
        public FAX_QUICK_SETUP_ENTRY fax {
            get {
                return this.faxField;
            }
            set {
                this.faxField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.jalrovikmita.com/ws/km-wsdl/setting/panel_setting")]
    public partial class COPY_QUICK_SETUP_ENTRY {
        
        private PANEL_QUICK_SETUP_KEY_TYPE[] paper_selectionField;
        
        private PANEL_QUICK_SETUP_KEY_TYPE[] zoomField;
        
        private PANEL_QUICK_SETUP_KEY_TYPE[] staple_punchField;
        
        private PANEL_QUICK_SETUP_KEY_TYPE[] densityField;
        
        private PANEL_QUICK_SETUP_KEY_TYPE[] duplexField;
        
        private PANEL_QUICK_SETUP_KEY_TYPE[] combineField;
        
        private PANEL_QUICK_SETUP_KEY_TYPE[] collate_offsetField;
        
        private PANEL_QUICK_SETUP_KEY_TYPE[] original_imageField;
        
        private PANEL_QUICK_SETUP_KEY_TYPE[] original_sizeField;
        
        private PANEL_QUICK_SETUP_KEY_TYPE[] original_orientationField;
        
        private PANEL_QUICK_SETUP_KEY_TYPE[] color_selectionField;
        
        private PANEL_QUICK_SETUP_KEY_TYPE[] continuous_scanField;
        
        private PANEL_QUICK_SETUP_KEY_TYPE[] background_density_adjustmentField;
        
        private PANEL_QUICK_SETUP_KEY_TYPE[] quiet_modeField;
        
        private PANEL_QUICK_SETUP_KEY_TYPE[] multi_feed_detectField;
        
        private PANEL_QUICK_SETUP_KEY_TYPE[] staple_detectField;
        
        private PANEL_QUICK_SETUP_KEY_TYPE[] non_separating_feed_modeField;
        
        [System.Xml.Serialization.XmlElementAttribute("paper_selection")]
        public PANEL_QUICK_SETUP_KEY_TYPE[] paper_selection {
            get {
                return this.paper_selectionField;
            }
            set {
                this.paper_selectionField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("zoom")]
        public PANEL_QUICK_SETUP_KEY_TYPE[] zoom {
            get {
                return this.zoomField;
            }
            set {
                this.zoomField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("staple_punch")]
        public PANEL_QUICK_SETUP_KEY_TYPE[] staple_punch {
            get {
                return this.staple_punchField;
            }
            set {
                this.staple_punchField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("density")]
        public PANEL_QUICK_SETUP_KEY_TYPE[] density {
            get {
                return this.densityField;
            }
            set {
                this.densityField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("duplex")]
        public PANEL_QUICK_SETUP_KEY_TYPE[] duplex {
            get {
                return this.duplexField;
            }
            set {
                this.duplexField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("combine")]
        public PANEL_QUICK_SETUP_KEY_TYPE[] combine {
            get {
                return this.combineField;
            }
            set {
                this.combineField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("collate_offset")]
        public PANEL_QUICK_SETUP_KEY_TYPE[] collate_offset {
            get {
                return this.collate_offsetField;
            }
            set {
                this.collate_offsetField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("original_image")]
        public PANEL_QUICK_SETUP_KEY_TYPE[] original_image {
            get {
                return this.original_imageField;
            }
            set {
                this.original_imageField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("original_size")]
        public PANEL_QUICK_SETUP_KEY_TYPE[] original_size {
            get {
                return this.original_sizeField;
            }
            set {
                this.original_sizeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("original_orientation")]
        public PANEL_QUICK_SETUP_KEY_TYPE[] original_orientation {
            get {
                return this.original_orientationField;
            }
            set {
                this.original_orientationField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("color_selection")]
        public PANEL_QUICK_SETUP_KEY_TYPE[] color_selection {
            get {
                return this.color_selectionField;
            }
            set {
                this.color_selectionField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("continuous_scan")]
        public PANEL_QUICK_SETUP_KEY_TYPE[] continuous_scan {
            get {
                return this.continuous_scanField;
            }
            set {
                this.continuous_scanField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("background_density_adjustment")]
        public PANEL_QUICK_SETUP_KEY_TYPE[] background_density_adjustment {
            get {
                return this.background_density_adjustmentField;
            }
            set {
                this.background_density_adjustmentField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("quiet_mode")]
        public PANEL_QUICK_SETUP_KEY_TYPE[] quiet_mode {
            get {
                return this.quiet_modeField;
            }
            set {
                this.quiet_modeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("multi_feed_detect")]
        public PANEL_QUICK_SETUP_KEY_TYPE[] multi_feed_detect {
            get {
                return this.multi_feed_detectField;
            }
            set {
                this.multi_feed_detectField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("staple_detect")]
        public PANEL_QUICK_SETUP_KEY_TYPE[] staple_detect {
            get {
                return this.staple_detectField;
            }
            set {
                this.staple_detectField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("non_separating_feed_mode")]
        public PANEL_QUICK_SETUP_KEY_TYPE[] non_separating_feed_mode {
            get {
                return this.non_separating_feed_modeField;
            }
            set {
                this.non_separating_feed_modeField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.jalrovikmita.com/ws/km-wsdl/setting/panel_setting")]
    public partial class SEND_QUICK_SETUP_ENTRY {
        
        private PANEL_QUICK_SETUP_KEY_TYPE[] original_sizeField;
        
        private PANEL_QUICK_SETUP_KEY_TYPE[] _2_side_book_originalField;
        
        private PANEL_QUICK_SETUP_KEY_TYPE[] sending_sizeField;
        
        private PANEL_QUICK_SETUP_KEY_TYPE[] original_orientationField;
        
        private PANEL_QUICK_SETUP_KEY_TYPE[] file_formatField;
        
        private PANEL_QUICK_SETUP_KEY_TYPE[] densityField;
        
        private PANEL_QUICK_SETUP_KEY_TYPE[] original_imageField;
        
        private PANEL_QUICK_SETUP_KEY_TYPE[] scan_resolutionField;
        
        private PANEL_QUICK_SETUP_KEY_TYPE[] fax_tx_resolutionField;
        
        private PANEL_QUICK_SETUP_KEY_TYPE[] color_selectionField;
        
        private PANEL_QUICK_SETUP_KEY_TYPE[] zoomField;
        
        private PANEL_QUICK_SETUP_KEY_TYPE[] continuous_scanField;
        
        private PANEL_QUICK_SETUP_KEY_TYPE[] background_density_adjustmentField;
        
        private PANEL_QUICK_SETUP_KEY_TYPE[] quiet_modeField;
        
        private PANEL_QUICK_SETUP_KEY_TYPE[] multi_feed_detectField;
        
        private PANEL_QUICK_SETUP_KEY_TYPE[] staple_detectField;
        
        private PANEL_QUICK_SETUP_KEY_TYPE[] non_separating_feed_modeField;
        
        private PANEL_QUICK_SETUP_KEY_TYPE[] ai_handwriteField;
        
        [System.Xml.Serialization.XmlElementAttribute("original_size")]
        public PANEL_QUICK_SETUP_KEY_TYPE[] original_size {
            get {
                return this.original_sizeField;
            }
            set {
                this.original_sizeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("_2_side_book_original")]
        public PANEL_QUICK_SETUP_KEY_TYPE[] _2_side_book_original {
            get {
                return this._2_side_book_originalField;
            }
            set {
                this._2_side_book_originalField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("sending_size")]
        public PANEL_QUICK_SETUP_KEY_TYPE[] sending_size {
            get {
                return this.sending_sizeField;
            }
            set {
                this.sending_sizeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("original_orientation")]
        public PANEL_QUICK_SETUP_KEY_TYPE[] original_orientation {
            get {
                return this.original_orientationField;
            }
            set {
                this.original_orientationField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("file_format")]
        public PANEL_QUICK_SETUP_KEY_TYPE[] file_format {
            get {
                return this.file_formatField;
            }
            set {
                this.file_formatField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("density")]
        public PANEL_QUICK_SETUP_KEY_TYPE[] density {
            get {
                return this.densityField;
            }
            set {
                this.densityField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("original_image")]
        public PANEL_QUICK_SETUP_KEY_TYPE[] original_image {
            get {
                return this.original_imageField;
            }
            set {
                this.original_imageField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("scan_resolution")]
        public PANEL_QUICK_SETUP_KEY_TYPE[] scan_resolution {
            get {
                return this.scan_resolutionField;
            }
            set {
                this.scan_resolutionField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("fax_tx_resolution")]
        public PANEL_QUICK_SETUP_KEY_TYPE[] fax_tx_resolution {
            get {
                return this.fax_tx_resolutionField;
            }
            set {
                this.fax_tx_resolutionField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("color_selection")]
        public PANEL_QUICK_SETUP_KEY_TYPE[] color_selection {
            get {
                return this.color_selectionField;
            }
            set {
                this.color_selectionField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("zoom")]
        public PANEL_QUICK_SETUP_KEY_TYPE[] zoom {
            get {
                return this.zoomField;
            }
            set {
                this.zoomField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("continuous_scan")]
        public PANEL_QUICK_SETUP_KEY_TYPE[] continuous_scan {
            get {
                return this.continuous_scanField;
            }
            set {
                this.continuous_scanField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("background_density_adjustment")]
        public PANEL_QUICK_SETUP_KEY_TYPE[] background_density_adjustment {
            get {
                return this.background_density_adjustmentField;
            }
            set {
                this.background_density_adjustmentField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("quiet_mode")]
        public PANEL_QUICK_SETUP_KEY_TYPE[] quiet_mode {
            get {
                return this.quiet_modeField;
            }
            set {
                this.quiet_modeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("multi_feed_detect")]
        public PANEL_QUICK_SETUP_KEY_TYPE[] multi_feed_detect {
            get {
                return this.multi_feed_detectField;
            }
            set {
                this.multi_feed_detectField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("staple_detect")]
        public PANEL_QUICK_SETUP_KEY_TYPE[] staple_detect {
            get {
                return this.staple_detectField;
            }
            set {
                this.staple_detectField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("non_separating_feed_mode")]
        public PANEL_QUICK_SETUP_KEY_TYPE[] non_separating_feed_mode {
            get {
                return this.non_separating_feed_modeField;
            }
            set {
                this.non_separating_feed_modeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("ai_handwrite")]
        public PANEL_QUICK_SETUP_KEY_TYPE[] ai_handwrite {
            get {
                return this.ai_handwriteField;
            }
            set {
                this.ai_handwriteField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.jalrovikmita.com/ws/km-wsdl/setting/panel_setting")]
    public partial class BOX_STORE_FILE_QUICK_SETUP_ENTRY {
        
        private PANEL_QUICK_SETUP_KEY_TYPE[] color_selectionField;
        
        private PANEL_QUICK_SETUP_KEY_TYPE[] storing_sizeField;
        
        private PANEL_QUICK_SETUP_KEY_TYPE[] densityField;
        
        private PANEL_QUICK_SETUP_KEY_TYPE[] _2_side_book_originalField;
        
        private PANEL_QUICK_SETUP_KEY_TYPE[] scan_resolutionField;
        
        private PANEL_QUICK_SETUP_KEY_TYPE[] zoomField;
        
        private PANEL_QUICK_SETUP_KEY_TYPE[] original_orientationField;
        
        private PANEL_QUICK_SETUP_KEY_TYPE[] original_sizeField;
        
        private PANEL_QUICK_SETUP_KEY_TYPE[] original_imageField;
        
        private PANEL_QUICK_SETUP_KEY_TYPE[] continuous_scanField;
        
        private PANEL_QUICK_SETUP_KEY_TYPE[] background_density_adjustmentField;
        
        private PANEL_QUICK_SETUP_KEY_TYPE[] quiet_modeField;
        
        private PANEL_QUICK_SETUP_KEY_TYPE[] multi_feed_detectField;
        
        private PANEL_QUICK_SETUP_KEY_TYPE[] staple_detectField;
        
        private PANEL_QUICK_SETUP_KEY_TYPE[] non_separating_feed_modeField;
        
        private PANEL_QUICK_SETUP_KEY_TYPE[] ai_handwriteField;
        
        [System.Xml.Serialization.XmlElementAttribute("color_selection")]
        public PANEL_QUICK_SETUP_KEY_TYPE[] color_selection {
            get {
                return this.color_selectionField;
            }
            set {
                this.color_selectionField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("storing_size")]
        public PANEL_QUICK_SETUP_KEY_TYPE[] storing_size {
            get {
                return this.storing_sizeField;
            }
            set {
                this.storing_sizeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("density")]
        public PANEL_QUICK_SETUP_KEY_TYPE[] density {
            get {
                return this.densityField;
            }
            set {
                this.densityField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("_2_side_book_original")]
        public PANEL_QUICK_SETUP_KEY_TYPE[] _2_side_book_original {
            get {
                return this._2_side_book_originalField;
            }
            set {
                this._2_side_book_originalField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("scan_resolution")]
        public PANEL_QUICK_SETUP_KEY_TYPE[] scan_resolution {
            get {
                return this.scan_resolutionField;
            }
            set {
                this.scan_resolutionField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("zoom")]
        public PANEL_QUICK_SETUP_KEY_TYPE[] zoom {
            get {
                return this.zoomField;
            }
            set {
                this.zoomField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("original_orientation")]
        public PANEL_QUICK_SETUP_KEY_TYPE[] original_orientation {
            get {
                return this.original_orientationField;
            }
            set {
                this.original_orientationField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("original_size")]
        public PANEL_QUICK_SETUP_KEY_TYPE[] original_size {
            get {
                return this.original_sizeField;
            }
            set {
                this.original_sizeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("original_image")]
        public PANEL_QUICK_SETUP_KEY_TYPE[] original_image {
            get {
                return this.original_imageField;
            }
            set {
                this.original_imageField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("continuous_scan")]
        public PANEL_QUICK_SETUP_KEY_TYPE[] continuous_scan {
            get {
                return this.continuous_scanField;
            }
            set {
                this.continuous_scanField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("background_density_adjustment")]
        public PANEL_QUICK_SETUP_KEY_TYPE[] background_density_adjustment {
            get {
                return this.background_density_adjustmentField;
            }
            set {
                this.background_density_adjustmentField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("quiet_mode")]
        public PANEL_QUICK_SETUP_KEY_TYPE[] quiet_mode {
            get {
                return this.quiet_modeField;
            }
            set {
                this.quiet_modeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("multi_feed_detect")]
        public PANEL_QUICK_SETUP_KEY_TYPE[] multi_feed_detect {
            get {
                return this.multi_feed_detectField;
            }
            set {
                this.multi_feed_detectField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("staple_detect")]
        public PANEL_QUICK_SETUP_KEY_TYPE[] staple_detect {
            get {
                return this.staple_detectField;
            }
            set {
                this.staple_detectField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("non_separating_feed_mode")]
        public PANEL_QUICK_SETUP_KEY_TYPE[] non_separating_feed_mode {
            get {
                return this.non_separating_feed_modeField;
            }
            set {
                this.non_separating_feed_modeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("ai_handwrite")]
        public PANEL_QUICK_SETUP_KEY_TYPE[] ai_handwrite {
            get {
                return this.ai_handwriteField;
            }
            set {
                this.ai_handwriteField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.jalrovikmita.com/ws/km-wsdl/setting/panel_setting")]
    public partial class BOX_PRINT_QUICK_SETUP_ENTRY {
        
        private PANEL_QUICK_SETUP_KEY_TYPE[] paper_selectionField;
        
        private PANEL_QUICK_SETUP_KEY_TYPE[] collate_offsetField;
        
        private PANEL_QUICK_SETUP_KEY_TYPE[] staple_punchField;
        
        private PANEL_QUICK_SETUP_KEY_TYPE[] duplexField;
        
        private PANEL_QUICK_SETUP_KEY_TYPE[] combineField;
        
        private PANEL_QUICK_SETUP_KEY_TYPE[] delete_after_printedField;
        
        private PANEL_QUICK_SETUP_KEY_TYPE[] quiet_modeField;
        
        private PANEL_QUICK_SETUP_KEY_TYPE[] color_selectionField;
        
        [System.Xml.Serialization.XmlElementAttribute("paper_selection")]
        public PANEL_QUICK_SETUP_KEY_TYPE[] paper_selection {
            get {
                return this.paper_selectionField;
            }
            set {
                this.paper_selectionField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("collate_offset")]
        public PANEL_QUICK_SETUP_KEY_TYPE[] collate_offset {
            get {
                return this.collate_offsetField;
            }
            set {
                this.collate_offsetField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("staple_punch")]
        public PANEL_QUICK_SETUP_KEY_TYPE[] staple_punch {
            get {
                return this.staple_punchField;
            }
            set {
                this.staple_punchField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("duplex")]
        public PANEL_QUICK_SETUP_KEY_TYPE[] duplex {
            get {
                return this.duplexField;
            }
            set {
                this.duplexField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("combine")]
        public PANEL_QUICK_SETUP_KEY_TYPE[] combine {
            get {
                return this.combineField;
            }
            set {
                this.combineField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("delete_after_printed")]
        public PANEL_QUICK_SETUP_KEY_TYPE[] delete_after_printed {
            get {
                return this.delete_after_printedField;
            }
            set {
                this.delete_after_printedField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("quiet_mode")]
        public PANEL_QUICK_SETUP_KEY_TYPE[] quiet_mode {
            get {
                return this.quiet_modeField;
            }
            set {
                this.quiet_modeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("color_selection")]
        public PANEL_QUICK_SETUP_KEY_TYPE[] color_selection {
            get {
                return this.color_selectionField;
            }
            set {
                this.color_selectionField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.jalrovikmita.com/ws/km-wsdl/setting/panel_setting")]
    public partial class BOX_SEND_QUICK_SETUP_ENTRY {
        
        private PANEL_QUICK_SETUP_KEY_TYPE[] sending_sizeField;
        
        private PANEL_QUICK_SETUP_KEY_TYPE[] fax_tx_resolutionField;
        
        private PANEL_QUICK_SETUP_KEY_TYPE[] file_formatField;
        
        private PANEL_QUICK_SETUP_KEY_TYPE[] delete_after_transmittedField;
        
        private PANEL_QUICK_SETUP_KEY_TYPE[] color_selectionField;
        
        [System.Xml.Serialization.XmlElementAttribute("sending_size")]
        public PANEL_QUICK_SETUP_KEY_TYPE[] sending_size {
            get {
                return this.sending_sizeField;
            }
            set {
                this.sending_sizeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("fax_tx_resolution")]
        public PANEL_QUICK_SETUP_KEY_TYPE[] fax_tx_resolution {
            get {
                return this.fax_tx_resolutionField;
            }
            set {
                this.fax_tx_resolutionField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("file_format")]
        public PANEL_QUICK_SETUP_KEY_TYPE[] file_format {
            get {
                return this.file_formatField;
            }
            set {
                this.file_formatField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("delete_after_transmitted")]
        public PANEL_QUICK_SETUP_KEY_TYPE[] delete_after_transmitted {
            get {
                return this.delete_after_transmittedField;
            }
            set {
                this.delete_after_transmittedField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("color_selection")]
        public PANEL_QUICK_SETUP_KEY_TYPE[] color_selection {
            get {
                return this.color_selectionField;
            }
            set {
                this.color_selectionField = value;
            }
        }
    }
}
