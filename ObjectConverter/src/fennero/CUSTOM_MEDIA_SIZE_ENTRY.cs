namespace fennero {
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.cydalio.com/ws/km-wsdl/setting/device_setting")]
    public partial class CUSTOM_MEDIA_SIZE_ENTRY {
        private int widthField;
        private bool widthFieldSpecified;
        private int heightField;
        private bool heightFieldSpecified;
        private int width_1_over_10_mmField;
        private bool width_1_over_10_mmFieldSpecified;
        private int height_1_over_10_mmField;
        private bool height_1_over_10_mmFieldSpecified;

        /// <remarks/>
        public int width {
            get {
                return this.widthField;
            }
            set {
                this.widthField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool widthSpecified {
            get {
                return this.widthFieldSpecified;
            }
            set {
                this.widthFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public int height {
            get {
                return this.heightField;
            }
            set {
                this.heightField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool heightSpecified {
            get {
                return this.heightFieldSpecified;
            }
            set {
                this.heightFieldSpecified = value;
            }
        }

        /// <remarks/>
        public int width_1_over_10_mm {
            get {
                return this.width_1_over_10_mmField;
            }
            set {
                this.width_1_over_10_mmField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool width_1_over_10_mmSpecified {
            get {
                return this.width_1_over_10_mmFieldSpecified;
            }
            set {
                this.width_1_over_10_mmFieldSpecified = value;
            }
        }

        /// <remarks/>
        public int height_1_over_10_mm {
            get {
                return this.height_1_over_10_mmField;
            }
            set {
                this.height_1_over_10_mmField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool height_1_over_10_mmSpecified {
            get {
                return this.height_1_over_10_mmFieldSpecified;
            }
            set {
                this.height_1_over_10_mmFieldSpecified = value;
            }
        }
    }
}
