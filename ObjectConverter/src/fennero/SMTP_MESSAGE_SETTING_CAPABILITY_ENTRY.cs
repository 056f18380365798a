namespace fennero {
    using System.Xml.Serialization;
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.cydalio.com/ws/km-wsdl/setting/device_setting")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class SMTP_MESSAGE_SETTING_CAPABILITY_ENTRY {
        
        private VARIABLE_TYPE_NUMERICAL_CAPABILITY_ENTRY mail_size_limitField;
        
        private VARIABLE_TYPE_STRING_CAPABILITY_ENTRY sender_addressField;
        
        private VARIABLE_TYPE_STRING_CAPABILITY_ENTRY signatureField;
        
        public VARIABLE_TYPE_NUMERICAL_CAPABILITY_ENTRY mail_size_limit {
            get {
                return this.mail_size_limitField;
            }
            set {
                this.mail_size_limitField = value;
            }
        }
        
        public VARIABLE_TYPE_STRING_CAPABILITY_ENTRY sender_address {
            get {
                return this.sender_addressField;
            }
            set {
                this.sender_addressField = value;
            }
        }
        
        public VARIABLE_TYPE_STRING_CAPABILITY_ENTRY signature {
            get {
                return this.signatureField;
            }
            set {
                this.signatureField = value;
            }
        }
    }
}
