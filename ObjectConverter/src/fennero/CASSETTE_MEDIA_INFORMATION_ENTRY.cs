namespace fennero {
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.cydalio.com/ws/km-wsdl/setting/device_setting")]
    public partial class CASSETTE_MEDIA_INFORMATION_ENTRY {
        
        private CASSETTE_TYPE cassette_typeField;
        
        private bool cassette_typeFieldSpecified;
        
        private MEDIA_SIZE_TYPE media_sizeField;
        
        private bool media_sizeFieldSpecified;
        
        private MEDIA_TYPE media_typeField;
        
        private bool media_typeFieldSpecified;
        
        private CUSTOM_MEDIA_SIZE_ENTRY custom_inputField;
        
        private PAPER_WEIGHT_TYPE paper_weightField;
        
        private bool paper_weightFieldSpecified;
        
        private PAPER_CATALOG_SETTING_ENTRY paper_catalog_settingField;
        
        private PAPER_COLOR_TYPE paper_colorField;
        
        private bool paper_colorFieldSpecified;
        
        private int paper_weight_gsmField;
        
        private bool paper_weight_gsmFieldSpecified;
        
        /// <remarks/>
        public CASSETTE_TYPE cassette_type {
            get {
                return this.cassette_typeField;
            }
            set {
                this.cassette_typeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool cassette_typeSpecified {
            get {
                return this.cassette_typeFieldSpecified;
            }
            set {
                this.cassette_typeFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public MEDIA_SIZE_TYPE media_size {
            get {
                return this.media_sizeField;
            }
            set {
                this.media_sizeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool media_sizeSpecified {
            get {
                return this.media_sizeFieldSpecified;
            }
            set {
                this.media_sizeFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public MEDIA_TYPE media_type {
            get {
                return this.media_typeField;
            }
            set {
                this.media_typeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool media_typeSpecified {
            get {
                return this.media_typeFieldSpecified;
            }
            set {
                this.media_typeFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public CUSTOM_MEDIA_SIZE_ENTRY custom_input {
            get {
                return this.custom_inputField;
            }
            set {
                this.custom_inputField = value;
            }
        }
        
        /// <remarks/>
        public PAPER_WEIGHT_TYPE paper_weight {
            get {
                return this.paper_weightField;
            }
            set {
                this.paper_weightField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool paper_weightSpecified {
            get {
                return this.paper_weightFieldSpecified;
            }
            set {
                this.paper_weightFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public PAPER_CATALOG_SETTING_ENTRY paper_catalog_setting {
            get {
                return this.paper_catalog_settingField;
            }
            set {
                this.paper_catalog_settingField = value;
            }
        }
        
        /// <remarks/>
        public PAPER_COLOR_TYPE paper_color {
            get {
                return this.paper_colorField;
            }
            set {
                this.paper_colorField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool paper_colorSpecified {
            get {
                return this.paper_colorFieldSpecified;
            }
            set {
                this.paper_colorFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public int paper_weight_gsm {
            get {
                return this.paper_weight_gsmField;
            }
            set {
                this.paper_weight_gsmField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool paper_weight_gsmSpecified {
            get {
                return this.paper_weight_gsmFieldSpecified;
            }
            set {
                this.paper_weight_gsmFieldSpecified = value;
            }
        }
    }
}
