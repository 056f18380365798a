namespace fennero {
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.cydalio.com/ws/km-wsdl/setting/device_setting")]
    public partial class KC_GL_ENTRY {
        
        private PEN_ENTRY pen1_settingField;
        
        private PEN_ENTRY pen2_settingField;
        
        private PEN_ENTRY pen3_settingField;
        
        private PEN_ENTRY pen4_settingField;
        
        private PEN_ENTRY pen5_settingField;
        
        private PEN_ENTRY pen6_settingField;
        
        private PEN_ENTRY pen7_settingField;
        
        private PEN_ENTRY pen8_settingField;
        
        private PAPER_SIZE_TYPE paper_sizeField;
        
        private bool paper_sizeFieldSpecified;
        
        public PEN_ENTRY pen1_setting {
            get {
                return this.pen1_settingField;
            }
            set {
                this.pen1_settingField = value;
            }
        }
        
        public PEN_ENTRY pen2_setting {
            get {
                return this.pen2_settingField;
            }
            set {
                this.pen2_settingField = value;
            }
        }
        
        public PEN_ENTRY pen3_setting {
            get {
                return this.pen3_settingField;
            }
            set {
                this.pen3_settingField = value;
            }
        }
        
        public PEN_ENTRY pen4_setting {
            get {
                return this.pen4_settingField;
            }
            set {
                this.pen4_settingField = value;
            }
        }
        
        public PEN_ENTRY pen5_setting {
            get {
                return this.pen5_settingField;
            }
            set {
                this.pen5_settingField = value;
            }
        }
        
        public PEN_ENTRY pen6_setting {
            get {
                return this.pen6_settingField;
            }
            set {
                this.pen6_settingField = value;
            }
        }
        
        public PEN_ENTRY pen7_setting {
            get {
                return this.pen7_settingField;
            }
            set {
                this.pen7_settingField = value;
            }
        }
        
        public PEN_ENTRY pen8_setting {
            get {
                return this.pen8_settingField;
            }
            set {
                this.pen8_settingField = value;
            }
        }
        
        public PAPER_SIZE_TYPE paper_size {
            get {
                return this.paper_sizeField;
            }
            set {
                this.paper_sizeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool paper_sizeSpecified {
            get {
                return this.paper_sizeFieldSpecified;
            }
            set {
                this.paper_sizeFieldSpecified = value;
            }
        }
    }
}
