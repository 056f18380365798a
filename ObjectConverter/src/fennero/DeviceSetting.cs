namespace fennero {
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.cydalio.com/ws/km-wsdl/setting/device_setting")]
    public partial class STAMP_ADDITIONAL_INFORMATION_SETTING_ENTRY {
        
        private ON_OFF_TYPE additional_information_modeField;
        
        private bool additional_information_modeFieldSpecified;
        
        private STAMP_ADDITIONAL_INFORMATION_TYPE[] additional_information_kindField;
        
        private string[] additional_information_charactersField;
        
        private STAMP_DATE_FORMAT_TYPE date_formatField;
        
        private bool date_formatFieldSpecified;
        
        private int start_page_numberField;
        
        private bool start_page_numberFieldSpecified;
        
        private STAMP_POSITION_TYPE stamp_positionField;
        
        private bool stamp_positionFieldSpecified;
        
        private FONT_SETTING_ENTRY font_settingField;
        
        private STAMP_ADDITIONAL_MODE_TYPE stamp_additional_modeField;
        
        private bool stamp_additional_modeFieldSpecified;
        
        private int start_page_number_of_digitsField;
        
        private bool start_page_number_of_digitsFieldSpecified;
        
        public ON_OFF_TYPE additional_information_mode {
            get {
                return this.additional_information_modeField;
            }
            set {
                this.additional_information_modeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool additional_information_modeSpecified {
            get {
                return this.additional_information_modeFieldSpecified;
            }
            set {
                this.additional_information_modeFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("additional_information_kind")]
        public STAMP_ADDITIONAL_INFORMATION_TYPE[] additional_information_kind {
            get {
                return this.additional_information_kindField;
            }
            set {
                this.additional_information_kindField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("additional_information_characters")]
        public string[] additional_information_characters {
            get {
                return this.additional_information_charactersField;
            }
            set {
                this.additional_information_charactersField = value;
            }
        }
        
        public STAMP_DATE_FORMAT_TYPE date_format {
            get {
                return this.date_formatField;
            }
            set {
                this.date_formatField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool date_formatSpecified {
            get {
                return this.date_formatFieldSpecified;
            }
            set {
                this.date_formatFieldSpecified = value;
            }
        }
        
        public int start_page_number {
            get {
                return this.start_page_numberField;
            }
            set {
                this.start_page_numberField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool start_page_numberSpecified {
            get {
                return this.start_page_numberFieldSpecified;
            }
            set {
                this.start_page_numberFieldSpecified = value;
            }
        }
        
        public STAMP_POSITION_TYPE stamp_position {
            get {
                return this.stamp_positionField;
            }
            set {
                this.stamp_positionField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool stamp_positionSpecified {
            get {
                return this.stamp_positionFieldSpecified;
            }
            set {
                this.stamp_positionFieldSpecified = value;
            }
        }
        
        public FONT_SETTING_ENTRY font_setting {
            get {
                return this.font_settingField;
            }
            set {
                this.font_settingField = value;
            }
        }
        
        public STAMP_ADDITIONAL_MODE_TYPE stamp_additional_mode {
            get {
                return this.stamp_additional_modeField;
            }
            set {
                this.stamp_additional_modeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool stamp_additional_modeSpecified {
            get {
                return this.stamp_additional_modeFieldSpecified;
            }
            set {
                this.stamp_additional_modeFieldSpecified = value;
            }
        }
        
        public int start_page_number_of_digits {
            get {
                return this.start_page_number_of_digitsField;
            }
            set {
                this.start_page_number_of_digitsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool start_page_number_of_digitsSpecified {
            get {
                return this.start_page_number_of_digitsFieldSpecified;
            }
            set {
                this.start_page_number_of_digitsFieldSpecified = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.cydalio.com/ws/km-wsdl/setting/device_setting")]
    public partial class FONT_SETTING_ENTRY {
        
        private FONT_SIZE_TYPE sizeField;
        
        private bool sizeFieldSpecified;
        
        private FONT_STYLE_TYPE[] styleField;
        
        private FONT_TYPE typeField;
        
        private bool typeFieldSpecified;
        
        private FONT_COLOR_TYPE colorField;
        
        private bool colorFieldSpecified;
        
        private int densityField;
        
        private bool densityFieldSpecified;
        
        private FONT_BACKGROUND_TYPE backgroundField;
        
        private bool backgroundFieldSpecified;
        
        private int position_adjustment_left_rightField;
        
        private bool position_adjustment_left_rightFieldSpecified;
        
        private int position_adjustment_top_bottomField;
        
        private bool position_adjustment_top_bottomFieldSpecified;
        
        private ON_OFF_TYPE duplex_position_alignmentField;
        
        private bool duplex_position_alignmentFieldSpecified;
        
        private int position_adjustment_left_right_1_over_100_mmField;
        
        private bool position_adjustment_left_right_1_over_100_mmFieldSpecified;
        
        private int position_adjustment_top_bottom_1_over_100_mmField;
        
        private bool position_adjustment_top_bottom_1_over_100_mmFieldSpecified;
        
        public FONT_SIZE_TYPE size {
            get {
                return this.sizeField;
            }
            set {
                this.sizeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool sizeSpecified {
            get {
                return this.sizeFieldSpecified;
            }
            set {
                this.sizeFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("style")]
        public FONT_STYLE_TYPE[] style {
            get {
                return this.styleField;
            }
            set {
                this.styleField = value;
            }
        }
        
        public FONT_TYPE type {
            get {
                return this.typeField;
            }
            set {
                this.typeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool typeSpecified {
            get {
                return this.typeFieldSpecified;
            }
            set {
                this.typeFieldSpecified = value;
            }
        }
        
        public FONT_COLOR_TYPE color {
            get {
                return this.colorField;
            }
            set {
                this.colorField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool colorSpecified {
            get {
                return this.colorFieldSpecified;
            }
            set {
                this.colorFieldSpecified = value;
            }
        }
        
        public int density {
            get {
                return this.densityField;
            }
            set {
                this.densityField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool densitySpecified {
            get {
                return this.densityFieldSpecified;
            }
            set {
                this.densityFieldSpecified = value;
            }
        }
        
        public FONT_BACKGROUND_TYPE background {
            get {
                return this.backgroundField;
            }
            set {
                this.backgroundField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool backgroundSpecified {
            get {
                return this.backgroundFieldSpecified;
            }
            set {
                this.backgroundFieldSpecified = value;
            }
        }
        
        public int position_adjustment_left_right {
            get {
                return this.position_adjustment_left_rightField;
            }
            set {
                this.position_adjustment_left_rightField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool position_adjustment_left_rightSpecified {
            get {
                return this.position_adjustment_left_rightFieldSpecified;
            }
            set {
                this.position_adjustment_left_rightFieldSpecified = value;
            }
        }
        
        public int position_adjustment_top_bottom {
            get {
                return this.position_adjustment_top_bottomField;
            }
            set {
                this.position_adjustment_top_bottomField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool position_adjustment_top_bottomSpecified {
            get {
                return this.position_adjustment_top_bottomFieldSpecified;
            }
            set {
                this.position_adjustment_top_bottomFieldSpecified = value;
            }
        }
        
        public ON_OFF_TYPE duplex_position_alignment {
            get {
                return this.duplex_position_alignmentField;
            }
            set {
                this.duplex_position_alignmentField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool duplex_position_alignmentSpecified {
            get {
                return this.duplex_position_alignmentFieldSpecified;
            }
            set {
                this.duplex_position_alignmentFieldSpecified = value;
            }
        }
        
        public int position_adjustment_left_right_1_over_100_mm {
            get {
                return this.position_adjustment_left_right_1_over_100_mmField;
            }
            set {
                this.position_adjustment_left_right_1_over_100_mmField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool position_adjustment_left_right_1_over_100_mmSpecified {
            get {
                return this.position_adjustment_left_right_1_over_100_mmFieldSpecified;
            }
            set {
                this.position_adjustment_left_right_1_over_100_mmFieldSpecified = value;
            }
        }
        
        public int position_adjustment_top_bottom_1_over_100_mm {
            get {
                return this.position_adjustment_top_bottom_1_over_100_mmField;
            }
            set {
                this.position_adjustment_top_bottom_1_over_100_mmField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool position_adjustment_top_bottom_1_over_100_mmSpecified {
            get {
                return this.position_adjustment_top_bottom_1_over_100_mmFieldSpecified;
            }
            set {
                this.position_adjustment_top_bottom_1_over_100_mmFieldSpecified = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.cydalio.com/ws/km-wsdl/setting/device_setting")]
    public partial class STAMP_SETTING_ENTRY {
        
        private ON_OFF_TYPE modeField;
        
        private bool modeFieldSpecified;
        
        private string stamp_charactersField;
        
        private STAMP_POSITION_TYPE stamp_positionField;
        
        private bool stamp_positionFieldSpecified;
        
        private FONT_SETTING_ENTRY font_settingField;
        
        private STAMP_ADDITIONAL_MODE_TYPE stamp_additional_modeField;
        
        private bool stamp_additional_modeFieldSpecified;
        
        private STAMP_ORNAMENTAL_STRING_TYPE ornamental_stringField;
        
        private bool ornamental_stringFieldSpecified;
        
        private int rotation_angleField;
        
        private bool rotation_angleFieldSpecified;
        
        public ON_OFF_TYPE mode {
            get {
                return this.modeField;
            }
            set {
                this.modeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool modeSpecified {
            get {
                return this.modeFieldSpecified;
            }
            set {
                this.modeFieldSpecified = value;
            }
        }
        
        public string stamp_characters {
            get {
                return this.stamp_charactersField;
            }
            set {
                this.stamp_charactersField = value;
            }
        }
        
        public STAMP_POSITION_TYPE stamp_position {
            get {
                return this.stamp_positionField;
            }
            set {
                this.stamp_positionField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool stamp_positionSpecified {
            get {
                return this.stamp_positionFieldSpecified;
            }
            set {
                this.stamp_positionFieldSpecified = value;
            }
        }
        
        public FONT_SETTING_ENTRY font_setting {
            get {
                return this.font_settingField;
            }
            set {
                this.font_settingField = value;
            }
        }
        
        public STAMP_ADDITIONAL_MODE_TYPE stamp_additional_mode {
            get {
                return this.stamp_additional_modeField;
            }
            set {
                this.stamp_additional_modeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool stamp_additional_modeSpecified {
            get {
                return this.stamp_additional_modeFieldSpecified;
            }
            set {
                this.stamp_additional_modeFieldSpecified = value;
            }
        }
        
        public STAMP_ORNAMENTAL_STRING_TYPE ornamental_string {
            get {
                return this.ornamental_stringField;
            }
            set {
                this.ornamental_stringField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ornamental_stringSpecified {
            get {
                return this.ornamental_stringFieldSpecified;
            }
            set {
                this.ornamental_stringFieldSpecified = value;
            }
        }
        
        public int rotation_angle {
            get {
                return this.rotation_angleField;
            }
            set {
                this.rotation_angleField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool rotation_angleSpecified {
            get {
                return this.rotation_angleFieldSpecified;
            }
            set {
                this.rotation_angleFieldSpecified = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.cydalio.com/ws/km-wsdl/setting/device_setting")]
    public partial class BATES_STAMP_ENTRY {
        
        private STAMP_SETTING_ENTRY stamp_settingField;
        
        private STAMP_ADDITIONAL_INFORMATION_SETTING_ENTRY stamp_additional_information_settingField;
        
        public STAMP_SETTING_ENTRY stamp_setting {
            get {
                return this.stamp_settingField;
            }
            set {
                this.stamp_settingField = value;
            }
        }
        
        public STAMP_ADDITIONAL_INFORMATION_SETTING_ENTRY stamp_additional_information_setting {
            get {
                return this.stamp_additional_information_settingField;
            }
            set {
                this.stamp_additional_information_settingField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.cydalio.com/ws/km-wsdl/setting/device_setting")]
    public partial class STAMP_BASIC_FONT_SETTING_ENTRY {
        
        private FONT_TYPE typeField;
        
        private bool typeFieldSpecified;
        
        private int size1Field;
        
        private bool size1FieldSpecified;
        
        private int size2Field;
        
        private bool size2FieldSpecified;
        
        private int size3Field;
        
        private bool size3FieldSpecified;
        
        public FONT_TYPE type {
            get {
                return this.typeField;
            }
            set {
                this.typeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool typeSpecified {
            get {
                return this.typeFieldSpecified;
            }
            set {
                this.typeFieldSpecified = value;
            }
        }
        
        public int size1 {
            get {
                return this.size1Field;
            }
            set {
                this.size1Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool size1Specified {
            get {
                return this.size1FieldSpecified;
            }
            set {
                this.size1FieldSpecified = value;
            }
        }
        
        public int size2 {
            get {
                return this.size2Field;
            }
            set {
                this.size2Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool size2Specified {
            get {
                return this.size2FieldSpecified;
            }
            set {
                this.size2FieldSpecified = value;
            }
        }
        
        public int size3 {
            get {
                return this.size3Field;
            }
            set {
                this.size3Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool size3Specified {
            get {
                return this.size3FieldSpecified;
            }
            set {
                this.size3FieldSpecified = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.cydalio.com/ws/km-wsdl/setting/device_setting")]
    public partial class STAMP_BASIC_SETTING_ENTRY {
        
        private string[] stamp_charactersField;
        
        private STAMP_BASIC_FONT_SETTING_ENTRY page_font_settingField;
        
        private STAMP_BASIC_FONT_SETTING_ENTRY additional_information_font_settingField;
        
        private STAMP_BASIC_FONT_SETTING_ENTRY stamp_font_settingField;
        
        [System.Xml.Serialization.XmlElementAttribute("stamp_characters")]
        public string[] stamp_characters {
            get {
                return this.stamp_charactersField;
            }
            set {
                this.stamp_charactersField = value;
            }
        }
        
        public STAMP_BASIC_FONT_SETTING_ENTRY page_font_setting {
            get {
                return this.page_font_settingField;
            }
            set {
                this.page_font_settingField = value;
            }
        }
        
        public STAMP_BASIC_FONT_SETTING_ENTRY additional_information_font_setting {
            get {
                return this.additional_information_font_settingField;
            }
            set {
                this.additional_information_font_settingField = value;
            }
        }
        
        public STAMP_BASIC_FONT_SETTING_ENTRY stamp_font_setting {
            get {
                return this.stamp_font_settingField;
            }
            set {
                this.stamp_font_settingField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.cydalio.com/ws/km-wsdl/setting/device_setting")]
    public partial class BATES_STAMP_SETTING_ENTRY {
        
        private STAMP_BASIC_SETTING_ENTRY basic_settingField;
        
        private BATES_STAMP_ENTRY print_job_stamp_settingField;
        
        private BATES_STAMP_ENTRY send_job_stamp_settingField;
        
        private BATES_STAMP_ENTRY store_job_stamp_settingField;
        
        public STAMP_BASIC_SETTING_ENTRY basic_setting {
            get {
                return this.basic_settingField;
            }
            set {
                this.basic_settingField = value;
            }
        }
        
        public BATES_STAMP_ENTRY print_job_stamp_setting {
            get {
                return this.print_job_stamp_settingField;
            }
            set {
                this.print_job_stamp_settingField = value;
            }
        }
        
        public BATES_STAMP_ENTRY send_job_stamp_setting {
            get {
                return this.send_job_stamp_settingField;
            }
            set {
                this.send_job_stamp_settingField = value;
            }
        }
        
        public BATES_STAMP_ENTRY store_job_stamp_setting {
            get {
                return this.store_job_stamp_settingField;
            }
            set {
                this.store_job_stamp_settingField = value;
            }
        }
    }
}
