namespace lorrevik {
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.jalrovikmita.com/ws/km-wsdl/setting/panel_setting")]
    public partial class ENCRYPTION_PDF_ENTRY {
        
        private ON_OFF_TYPE open_password_modeField;
        
        private bool open_password_modeFieldSpecified;
        
        private ON_OFF_TYPE print_password_modeField;
        
        private bool print_password_modeFieldSpecified;
        
        private ENCRYPTION_PDF_LEVEL_TYPE encryption_levelField;
        
        private bool encryption_levelFieldSpecified;
        
        private string document_passwordField;
        
        private string access_passwordField;
        
        private ENCRYPT_PDF_PRINTING_ALLOWED_TYPE print_permitField;
        
        private bool print_permitFieldSpecified;
        
        private ENCRYPT_PDF_CHANGES_ALLOWED_TYPE edit_permitField;
        
        private bool edit_permitFieldSpecified;
        
        private ON_OFF_TYPE copy_accessibilityField;
        
        private bool copy_accessibilityFieldSpecified;
        
        /// <remarks/>
        public ON_OFF_TYPE open_password_mode {
            get {
                return this.open_password_modeField;
            }
            set {
                this.open_password_modeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool open_password_modeSpecified {
            get {
                return this.open_password_modeFieldSpecified;
            }
            set {
                this.open_password_modeFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public ON_OFF_TYPE print_password_mode {
            get {
                return this.print_password_modeField;
            }
            set {
                this.print_password_modeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool print_password_modeSpecified {
            get {
                return this.print_password_modeFieldSpecified;
            }
            set {
                this.print_password_modeFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public ENCRYPTION_PDF_LEVEL_TYPE encryption_level {
            get {
                return this.encryption_levelField;
            }
            set {
                this.encryption_levelField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool encryption_levelSpecified {
            get {
                return this.encryption_levelFieldSpecified;
            }
            set {
                this.encryption_levelFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public string document_password {
            get {
                return this.document_passwordField;
            }
            set {
                this.document_passwordField = value;
            }
        }
        
        /// <remarks/>
        public string access_password {
            get {
                return this.access_passwordField;
            }
            set {
                this.access_passwordField = value;
            }
        }
        
        /// <remarks/>
        public ENCRYPT_PDF_PRINTING_ALLOWED_TYPE print_permit {
            get {
                return this.print_permitField;
            }
            set {
                this.print_permitField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool print_permitSpecified {
            get {
                return this.print_permitFieldSpecified;
            }
            set {
                this.print_permitFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public ENCRYPT_PDF_CHANGES_ALLOWED_TYPE edit_permit {
            get {
                return this.edit_permitField;
            }
            set {
                this.edit_permitField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool edit_permitSpecified {
            get {
                return this.edit_permitFieldSpecified;
            }
            set {
                this.edit_permitFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public ON_OFF_TYPE copy_accessibility {
            get {
                return this.copy_accessibilityField;
            }
            set {
                this.copy_accessibilityField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool copy_accessibilitySpecified {
            get {
                return this.copy_accessibilityFieldSpecified;
            }
            set {
                this.copy_accessibilityFieldSpecified = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.jalrovikmita.com/ws/km-wsdl/setting/panel_setting")]
    public partial class DIGITAL_SIGNATURE_SETTING_ENTRY {
        
        private ON_OFF_TYPE digital_signatureField;
        
        private VISIBLE_SIGNATURE_SETTING_ENTRY visible_signature_settingField;
        
        /// <remarks/>
        public ON_OFF_TYPE digital_signature {
            get {
                return this.digital_signatureField;
            }
            set {
                this.digital_signatureField = value;
            }
        }
        
        /// <remarks/>
        public VISIBLE_SIGNATURE_SETTING_ENTRY visible_signature_setting {
            get {
                return this.visible_signature_settingField;
            }
            set {
                this.visible_signature_settingField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.jalrovikmita.com/ws/km-wsdl/setting/panel_setting")]
    public partial class VISIBLE_SIGNATURE_SETTING_ENTRY {
        
        private ON_OFF_TYPE modeField;
        
        private SIGNATURE_POSITION_TYPE signature_positionField;
        
        private bool signature_positionFieldSpecified;
        
        private int custom_size_x_1_over_10_mmField;
        
        private bool custom_size_x_1_over_10_mmFieldSpecified;
        
        private int custom_size_y_1_over_10_mmField;
        
        private bool custom_size_y_1_over_10_mmFieldSpecified;
        
        private int signature_pageField;
        
        private bool signature_pageFieldSpecified;
        
        private SIGNATURE_METHOD_TYPE signature_methodField;
        
        private bool signature_methodFieldSpecified;
        
        private ON_OFF_TYPE textField;
        
        private bool textFieldSpecified;
        
        private int densiy_settingField;
        
        private bool densiy_settingFieldSpecified;
        
        private int signature_image_size_1_over_10_mmField;
        
        private bool signature_image_size_1_over_10_mmFieldSpecified;
        
        /// <remarks/>
        public ON_OFF_TYPE mode {
            get {
                return this.modeField;
            }
            set {
                this.modeField = value;
            }
        }
        
        /// <remarks/>
        public SIGNATURE_POSITION_TYPE signature_position {
            get {
                return this.signature_positionField;
            }
            set {
                this.signature_positionField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool signature_positionSpecified {
            get {
                return this.signature_positionFieldSpecified;
            }
            set {
                this.signature_positionFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public int custom_size_x_1_over_10_mm {
            get {
                return this.custom_size_x_1_over_10_mmField;
            }
            set {
                this.custom_size_x_1_over_10_mmField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool custom_size_x_1_over_10_mmSpecified {
            get {
                return this.custom_size_x_1_over_10_mmFieldSpecified;
            }
            set {
                this.custom_size_x_1_over_10_mmFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public int custom_size_y_1_over_10_mm {
            get {
                return this.custom_size_y_1_over_10_mmField;
            }
            set {
                this.custom_size_y_1_over_10_mmField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool custom_size_y_1_over_10_mmSpecified {
            get {
                return this.custom_size_y_1_over_10_mmFieldSpecified;
            }
            set {
                this.custom_size_y_1_over_10_mmFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public int signature_page {
            get {
                return this.signature_pageField;
            }
            set {
                this.signature_pageField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool signature_pageSpecified {
            get {
                return this.signature_pageFieldSpecified;
            }
            set {
                this.signature_pageFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public SIGNATURE_METHOD_TYPE signature_method {
            get {
                return this.signature_methodField;
            }
            set {
                this.signature_methodField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool signature_methodSpecified {
            get {
                return this.signature_methodFieldSpecified;
            }
            set {
                this.signature_methodFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public ON_OFF_TYPE text {
            get {
                return this.textField;
            }
            set {
                this.textField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool textSpecified {
            get {
                return this.textFieldSpecified;
            }
            set {
                this.textFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public int densiy_setting {
            get {
                return this.densiy_settingField;
            }
            set {
                this.densiy_settingField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool densiy_settingSpecified {
            get {
                return this.densiy_settingFieldSpecified;
            }
            set {
                this.densiy_settingFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public int signature_image_size_1_over_10_mm {
            get {
                return this.signature_image_size_1_over_10_mmField;
            }
            set {
                this.signature_image_size_1_over_10_mmField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool signature_image_size_1_over_10_mmSpecified {
            get {
                return this.signature_image_size_1_over_10_mmFieldSpecified;
            }
            set {
                this.signature_image_size_1_over_10_mmFieldSpecified = value;
            }
        }
    }
}
