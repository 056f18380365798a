namespace fennero {
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.jalrovikmita.com/ws/km-wsdl/setting/device_setting")]
    public partial class CASSETTE_PAPER_SETTING_CONFIRMATION_ENTRY {
        
        private CASSETTE_TYPE cassette_typeField;
        
        private bool cassette_typeFieldSpecified;
        
        private ON_OFF_TYPE setting_confirmationField;
        
        private bool setting_confirmationFieldSpecified;
        
        public CASSETTE_TYPE cassette_type {
            get {
                return this.cassette_typeField;
            }
            set {
                this.cassette_typeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool cassette_typeSpecified {
            get {
                return this.cassette_typeFieldSpecified;
            }
            set {
                this.cassette_typeFieldSpecified = value;
            }
        }
        
        public ON_OFF_TYPE setting_confirmation {
            get {
                return this.setting_confirmationField;
            }
            set {
                this.setting_confirmationField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool setting_confirmationSpecified {
            get {
                return this.setting_confirmationFieldSpecified;
            }
            set {
                this.setting_confirmationFieldSpecified = value;
            }
        }
    }
}
