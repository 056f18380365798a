namespace fennero {
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.jalrovikmita.com/ws/km-wsdl/setting/device_setting")]
    public partial class MEDIA_TYPE_ATTRIBUTE_ENTRY {
        
        private MEDIA_TYPE media_typeField;
        
        private bool media_typeFieldSpecified;
        
        private string name_attributeField;
        
        private MEDIA_WEIGHT_TYPE weight_attributeField;
        
        private bool weight_attributeFieldSpecified;
        
        private MEDIA_DUPLEX_TYPE duplex_attributeField;
        
        private bool duplex_attributeFieldSpecified;
        
        private int density_attributeField;
        
        private bool density_attributeFieldSpecified;
        
        public MEDIA_TYPE media_type {
            get {
                return this.media_typeField;
            }
            set {
                this.media_typeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool media_typeSpecified {
            get {
                return this.media_typeFieldSpecified;
            }
            set {
                this.media_typeFieldSpecified = value;
            }
        }
        
        public string name_attribute {
            get {
                return this.name_attributeField;
            }
            set {
                this.name_attributeField = value;
            }
        }
        
        public MEDIA_WEIGHT_TYPE weight_attribute {
            get {
                return this.weight_attributeField;
            }
            set {
                this.weight_attributeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool weight_attributeSpecified {
            get {
                return this.weight_attributeFieldSpecified;
            }
            set {
                this.weight_attributeFieldSpecified = value;
            }
        }
        
        public MEDIA_DUPLEX_TYPE duplex_attribute {
            get {
                return this.duplex_attributeField;
            }
            set {
                this.duplex_attributeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool duplex_attributeSpecified {
            get {
                return this.duplex_attributeFieldSpecified;
            }
            set {
                this.duplex_attributeFieldSpecified = value;
            }
        }
        
        public int density_attribute {
            get {
                return this.density_attributeField;
            }
            set {
                this.density_attributeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool density_attributeSpecified {
            get {
                return this.density_attributeFieldSpecified;
            }
            set {
                this.density_attributeFieldSpecified = value;
            }
        }
    }
}
