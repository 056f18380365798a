namespace lorrevik {
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.cydalio.com/ws/km-wsdl/setting/panel_setting")]
    public partial class ORIGINAL_SIZE_SETTING_ENTRY {
        
        private ORIGINAL_SIZE_MODE_TYPE original_size_modeField;
        
        private bool original_size_modeFieldSpecified;
        
        private ORIGINAL_SIZE_TYPE original_sizeField;
        
        private bool original_sizeFieldSpecified;
        
        private CUSTOM_SIZE_ENTRY original_custom_sizeField;
        
        private ON_OFF_TYPE long_originalField;
        
        private bool long_originalFieldSpecified;
        
        private ORIGINAL_ORIENTATION_TYPE original_orientationField;
        
        private bool original_orientationFieldSpecified;
        
        private ORIGINAL_SIZE_MIXED_ENTRY original_size_mixedField;
        
        public ORIGINAL_SIZE_MODE_TYPE original_size_mode {
            get {
                return this.original_size_modeField;
            }
            set {
                this.original_size_modeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool original_size_modeSpecified {
            get {
                return this.original_size_modeFieldSpecified;
            }
            set {
                this.original_size_modeFieldSpecified = value;
            }
        }
        
        public ORIGINAL_SIZE_TYPE original_size {
            get {
                return this.original_sizeField;
            }
            set {
                this.original_sizeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool original_sizeSpecified {
            get {
                return this.original_sizeFieldSpecified;
            }
            set {
                this.original_sizeFieldSpecified = value;
            }
        }
        
        public CUSTOM_SIZE_ENTRY original_custom_size {
            get {
                return this.original_custom_sizeField;
            }
            set {
                this.original_custom_sizeField = value;
            }
        }
        
        public ON_OFF_TYPE long_original {
            get {
                return this.long_originalField;
            }
            set {
                this.long_originalField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool long_originalSpecified {
            get {
                return this.long_originalFieldSpecified;
            }
            set {
                this.long_originalFieldSpecified = value;
            }
        }
        
        public ORIGINAL_ORIENTATION_TYPE original_orientation {
            get {
                return this.original_orientationField;
            }
            set {
                this.original_orientationField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool original_orientationSpecified {
            get {
                return this.original_orientationFieldSpecified;
            }
            set {
                this.original_orientationFieldSpecified = value;
            }
        }
        
        public ORIGINAL_SIZE_MIXED_ENTRY original_size_mixed {
            get {
                return this.original_size_mixedField;
            }
            set {
                this.original_size_mixedField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.cydalio.com/ws/km-wsdl/setting/panel_setting")]
    public partial class CUSTOM_SIZE_ENTRY {
        
        private int lengthField;
        
        private int widthField;
        
        private int length_1_over_10_mmField;
        
        private bool length_1_over_10_mmFieldSpecified;
        
        private int width_1_over_10_mmField;
        
        private bool width_1_over_10_mmFieldSpecified;
        
        public int length {
            get {
                return this.lengthField;
            }
            set {
                this.lengthField = value;
            }
        }
        
        public int width {
            get {
                return this.widthField;
            }
            set {
                this.widthField = value;
            }
        }
        
        public int length_1_over_10_mm {
            get {
                return this.length_1_over_10_mmField;
            }
            set {
                this.length_1_over_10_mmField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool length_1_over_10_mmSpecified {
            get {
                return this.length_1_over_10_mmFieldSpecified;
            }
            set {
                this.length_1_over_10_mmFieldSpecified = value;
            }
        }
        
        public int width_1_over_10_mm {
            get {
                return this.width_1_over_10_mmField;
            }
            set {
                this.width_1_over_10_mmField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool width_1_over_10_mmSpecified {
            get {
                return this.width_1_over_10_mmFieldSpecified;
            }
            set {
                this.width_1_over_10_mmFieldSpecified = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.cydalio.com/ws/km-wsdl/setting/panel_setting")]
    public partial class ORIGINAL_SIZE_MIXED_ENTRY {
        
        private ORIGINAL_SIZE_MIXED_MODE_TYPE modeField;
        
        private bool modeFieldSpecified;
        
        private ORIGINAL_SIZE_MIXED_WIDTH_TYPE widthField;
        
        private bool widthFieldSpecified;
        
        private PAPER_DIRECTION_TYPE top_page_directionField;
        
        private bool top_page_directionFieldSpecified;
        
        public ORIGINAL_SIZE_MIXED_MODE_TYPE mode {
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
        
        public ORIGINAL_SIZE_MIXED_WIDTH_TYPE width {
            get {
                return this.widthField;
            }
            set {
                this.widthField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool widthSpecified {
            get {
                return this.widthFieldSpecified;
            }
            set {
                this.widthFieldSpecified = value;
            }
        }
        
        public PAPER_DIRECTION_TYPE top_page_direction {
            get {
                return this.top_page_directionField;
            }
            set {
                this.top_page_directionField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool top_page_directionSpecified {
            get {
                return this.top_page_directionFieldSpecified;
            }
            set {
                this.top_page_directionFieldSpecified = value;
            }
        }
    }
}
