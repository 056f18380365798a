namespace lorrevik {

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.kyoceramita.com/ws/km-wsdl/setting/panel_setting")]
    public class BOOKLET_SETTING_ENTRY {
        
        private ON_OFF_TYPE modeField;
        
        private bool modeFieldSpecified;
        
        private BINDING_TYPE binding_orientationField;
        
        private bool binding_orientationFieldSpecified;
        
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
        
        public BINDING_TYPE binding_orientation {
            get {
                return this.binding_orientationField;
            }
            set {
                this.binding_orientationField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool binding_orientationSpecified {
            get {
                return this.binding_orientationFieldSpecified;
            }
            set {
                this.binding_orientationFieldSpecified = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.kyoceramita.com/ws/km-wsdl/setting/panel_setting")]
    public class MARGIN_SETTING_ENTRY {
        
        private ON_OFF_TYPE modeField;
        
        private bool modeFieldSpecified;
        
        private int width_left_rightField;
        
        private bool width_left_rightFieldSpecified;
        
        private int width_top_bottomField;
        
        private bool width_top_bottomFieldSpecified;
        
        private ON_OFF_TYPE back_face_modeField;
        
        private bool back_face_modeFieldSpecified;
        
        private int back_face_width_left_rightField;
        
        private bool back_face_width_left_rightFieldSpecified;
        
        private int back_face_width_top_bottomField;
        
        private bool back_face_width_top_bottomFieldSpecified;
        
        private int width_left_right_1_over_100_mmField;
        
        private bool width_left_right_1_over_100_mmFieldSpecified;
        
        private int width_top_bottom_1_over_100_mmField;
        
        private bool width_top_bottom_1_over_100_mmFieldSpecified;
        
        private int back_face_width_left_right_1_over_100_mmField;
        
        private bool back_face_width_left_right_1_over_100_mmFieldSpecified;
        
        private int back_face_width_top_bottom_1_over_100_mmField;
        
        private bool back_face_width_top_bottom_1_over_100_mmFieldSpecified;
        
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
        
        public int width_left_right {
            get {
                return this.width_left_rightField;
            }
            set {
                this.width_left_rightField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool width_left_rightSpecified {
            get {
                return this.width_left_rightFieldSpecified;
            }
            set {
                this.width_left_rightFieldSpecified = value;
            }
        }
        
        public int width_top_bottom {
            get {
                return this.width_top_bottomField;
            }
            set {
                this.width_top_bottomField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool width_top_bottomSpecified {
            get {
                return this.width_top_bottomFieldSpecified;
            }
            set {
                this.width_top_bottomFieldSpecified = value;
            }
        }
        
        public ON_OFF_TYPE back_face_mode {
            get {
                return this.back_face_modeField;
            }
            set {
                this.back_face_modeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool back_face_modeSpecified {
            get {
                return this.back_face_modeFieldSpecified;
            }
            set {
                this.back_face_modeFieldSpecified = value;
            }
        }
        
        public int back_face_width_left_right {
            get {
                return this.back_face_width_left_rightField;
            }
            set {
                this.back_face_width_left_rightField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool back_face_width_left_rightSpecified {
            get {
                return this.back_face_width_left_rightFieldSpecified;
            }
            set {
                this.back_face_width_left_rightFieldSpecified = value;
            }
        }
        
        public int back_face_width_top_bottom {
            get {
                return this.back_face_width_top_bottomField;
            }
            set {
                this.back_face_width_top_bottomField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool back_face_width_top_bottomSpecified {
            get {
                return this.back_face_width_top_bottomFieldSpecified;
            }
            set {
                this.back_face_width_top_bottomFieldSpecified = value;
            }
        }
        
        public int width_left_right_1_over_100_mm {
            get {
                return this.width_left_right_1_over_100_mmField;
            }
            set {
                this.width_left_right_1_over_100_mmField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool width_left_right_1_over_100_mmSpecified {
            get {
                return this.width_left_right_1_over_100_mmFieldSpecified;
            }
            set {
                this.width_left_right_1_over_100_mmFieldSpecified = value;
            }
        }
        
        public int width_top_bottom_1_over_100_mm {
            get {
                return this.width_top_bottom_1_over_100_mmField;
            }
            set {
                this.width_top_bottom_1_over_100_mmField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool width_top_bottom_1_over_100_mmSpecified {
            get {
                return this.width_top_bottom_1_over_100_mmFieldSpecified;
            }
            set {
                this.width_top_bottom_1_over_100_mmFieldSpecified = value;
            }
        }
        
        public int back_face_width_left_right_1_over_100_mm {
            get {
                return this.back_face_width_left_right_1_over_100_mmField;
            }
            set {
                this.back_face_width_left_right_1_over_100_mmField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool back_face_width_left_right_1_over_100_mmSpecified {
            get {
                return this.back_face_width_left_right_1_over_100_mmFieldSpecified;
            }
            set {
                this.back_face_width_left_right_1_over_100_mmFieldSpecified = value;
            }
        }
        
        public int back_face_width_top_bottom_1_over_100_mm {
            get {
                return this.back_face_width_top_bottom_1_over_100_mmField;
            }
            set {
                this.back_face_width_top_bottom_1_over_100_mmField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool back_face_width_top_bottom_1_over_100_mmSpecified {
            get {
                return this.back_face_width_top_bottom_1_over_100_mmFieldSpecified;
            }
            set {
                this.back_face_width_top_bottom_1_over_100_mmFieldSpecified = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.kyoceramita.com/ws/km-wsdl/setting/panel_setting")]
    public class FORM_OVERLAY_SETTING_ENTRY {
        
        private FORM_OVERLAY_MODE_TYPE modeField;
        
        private bool modeFieldSpecified;
        
        private int exposureField;
        
        private bool exposureFieldSpecified;
        
        private FORM_OVERLAY_METHOD_TYPE overlay_methodField;
        
        private bool overlay_methodFieldSpecified;
        
        public FORM_OVERLAY_MODE_TYPE mode {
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
        
        public int exposure {
            get {
                return this.exposureField;
            }
            set {
                this.exposureField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool exposureSpecified {
            get {
                return this.exposureFieldSpecified;
            }
            set {
                this.exposureFieldSpecified = value;
            }
        }
        
        public FORM_OVERLAY_METHOD_TYPE overlay_method {
            get {
                return this.overlay_methodField;
            }
            set {
                this.overlay_methodField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool overlay_methodSpecified {
            get {
                return this.overlay_methodFieldSpecified;
            }
            set {
                this.overlay_methodFieldSpecified = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.kyoceramita.com/ws/km-wsdl/setting/panel_setting")]
    public class PAGE_SETTING_ENTRY {
        
        private PAGE_NUMBER_STYLE_TYPE typeField;
        
        private bool typeFieldSpecified;
        
        private int first_pageField;
        
        private bool first_pageFieldSpecified;
        
        private int start_page_numberField;
        
        private bool start_page_numberFieldSpecified;
        
        private LAST_PAGE_MANUAL_MODE_TYPE last_pageField;
        
        private bool last_pageFieldSpecified;
        
        private int last_page_manual_settingField;
        
        private bool last_page_manual_settingFieldSpecified;
        
        private AUTO_MANUAL_TYPE denominatorField;
        
        private bool denominatorFieldSpecified;
        
        private int denominator_manual_settingField;
        
        private bool denominator_manual_settingFieldSpecified;
        
        private PAGE_NUMBER_POSITION_TYPE print_positionField;
        
        private bool print_positionFieldSpecified;
        
        private FONT_SETTING_ENTRY font_settingField;
        
        private ON_OFF_TYPE blank_page_count_modeField;
        
        private bool blank_page_count_modeFieldSpecified;
        
        public PAGE_NUMBER_STYLE_TYPE type {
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
        
        public int first_page {
            get {
                return this.first_pageField;
            }
            set {
                this.first_pageField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool first_pageSpecified {
            get {
                return this.first_pageFieldSpecified;
            }
            set {
                this.first_pageFieldSpecified = value;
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
        
        public LAST_PAGE_MANUAL_MODE_TYPE last_page {
            get {
                return this.last_pageField;
            }
            set {
                this.last_pageField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool last_pageSpecified {
            get {
                return this.last_pageFieldSpecified;
            }
            set {
                this.last_pageFieldSpecified = value;
            }
        }
        
        public int last_page_manual_setting {
            get {
                return this.last_page_manual_settingField;
            }
            set {
                this.last_page_manual_settingField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool last_page_manual_settingSpecified {
            get {
                return this.last_page_manual_settingFieldSpecified;
            }
            set {
                this.last_page_manual_settingFieldSpecified = value;
            }
        }
        
        public AUTO_MANUAL_TYPE denominator {
            get {
                return this.denominatorField;
            }
            set {
                this.denominatorField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool denominatorSpecified {
            get {
                return this.denominatorFieldSpecified;
            }
            set {
                this.denominatorFieldSpecified = value;
            }
        }
        
        public int denominator_manual_setting {
            get {
                return this.denominator_manual_settingField;
            }
            set {
                this.denominator_manual_settingField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool denominator_manual_settingSpecified {
            get {
                return this.denominator_manual_settingFieldSpecified;
            }
            set {
                this.denominator_manual_settingFieldSpecified = value;
            }
        }
        
        public PAGE_NUMBER_POSITION_TYPE print_position {
            get {
                return this.print_positionField;
            }
            set {
                this.print_positionField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool print_positionSpecified {
            get {
                return this.print_positionFieldSpecified;
            }
            set {
                this.print_positionFieldSpecified = value;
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
        
        public ON_OFF_TYPE blank_page_count_mode {
            get {
                return this.blank_page_count_modeField;
            }
            set {
                this.blank_page_count_modeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool blank_page_count_modeSpecified {
            get {
                return this.blank_page_count_modeFieldSpecified;
            }
            set {
                this.blank_page_count_modeFieldSpecified = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.kyoceramita.com/ws/km-wsdl/setting/panel_setting")]
    public class FONT_SETTING_ENTRY {
        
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
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.kyoceramita.com/ws/km-wsdl/setting/panel_setting")]
    public class BATES_STAMP_ENTRY {
        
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
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.kyoceramita.com/ws/km-wsdl/setting/panel_setting")]
    public class STAMP_SETTING_ENTRY {
        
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
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.kyoceramita.com/ws/km-wsdl/setting/panel_setting")]
    public class STAMP_ADDITIONAL_INFORMATION_SETTING_ENTRY {
        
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
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.kyoceramita.com/ws/km-wsdl/setting/panel_setting")]
    public class IMAGE_EDIT_SETTING_ENTRY {
        
        private ON_OFF_TYPE centeringField;
        
        private bool centeringFieldSpecified;
        
        public ON_OFF_TYPE centering {
            get {
                return this.centeringField;
            }
            set {
                this.centeringField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool centeringSpecified {
            get {
                return this.centeringFieldSpecified;
            }
            set {
                this.centeringFieldSpecified = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.kyoceramita.com/ws/km-wsdl/setting/panel_setting")]
    public class FILE_SETTING_ENTRY {
        
        private FILE_FORMAT_TYPE file_formatField;
        
        private bool file_formatFieldSpecified;
        
        private ADJUST_LEVEL_TYPE jpeg_image_compression_qualityField;
        
        private bool jpeg_image_compression_qualityFieldSpecified;
        
        private PDF_TYPE pdf_typeField;
        
        private bool pdf_typeFieldSpecified;
        
        private HIGH_COMPRESS_PDF_QUALITY_TYPE high_compression_pdf_qualityField;
        
        private bool high_compression_pdf_qualityFieldSpecified;
        
        private ENCRYPTION_PDF_ENTRY encryption_pdfField;
        
        private DIGITAL_SIGNATURE_SETTING_ENTRY digital_signature_settingField;
        
        public FILE_FORMAT_TYPE file_format {
            get {
                return this.file_formatField;
            }
            set {
                this.file_formatField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool file_formatSpecified {
            get {
                return this.file_formatFieldSpecified;
            }
            set {
                this.file_formatFieldSpecified = value;
            }
        }
        
        public ADJUST_LEVEL_TYPE jpeg_image_compression_quality {
            get {
                return this.jpeg_image_compression_qualityField;
            }
            set {
                this.jpeg_image_compression_qualityField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool jpeg_image_compression_qualitySpecified {
            get {
                return this.jpeg_image_compression_qualityFieldSpecified;
            }
            set {
                this.jpeg_image_compression_qualityFieldSpecified = value;
            }
        }
        
        public PDF_TYPE pdf_type {
            get {
                return this.pdf_typeField;
            }
            set {
                this.pdf_typeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool pdf_typeSpecified {
            get {
                return this.pdf_typeFieldSpecified;
            }
            set {
                this.pdf_typeFieldSpecified = value;
            }
        }
        
        public HIGH_COMPRESS_PDF_QUALITY_TYPE high_compression_pdf_quality {
            get {
                return this.high_compression_pdf_qualityField;
            }
            set {
                this.high_compression_pdf_qualityField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool high_compression_pdf_qualitySpecified {
            get {
                return this.high_compression_pdf_qualityFieldSpecified;
            }
            set {
                this.high_compression_pdf_qualityFieldSpecified = value;
            }
        }
        
        public ENCRYPTION_PDF_ENTRY encryption_pdf {
            get {
                return this.encryption_pdfField;
            }
            set {
                this.encryption_pdfField = value;
            }
        }
        
        public DIGITAL_SIGNATURE_SETTING_ENTRY digital_signature_setting {
            get {
                return this.digital_signature_settingField;
            }
            set {
                this.digital_signature_settingField = value;
            }
        }
    }
}
