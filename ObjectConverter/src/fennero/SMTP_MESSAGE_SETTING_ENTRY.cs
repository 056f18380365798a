namespace fennero {
    using System.Xml.Serialization;


    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.cydalio.com/ws/km-wsdl/setting/device_setting")]
    public class SMTP_MESSAGE_SETTING_ENTRY {
        
        private int mail_size_limitField;
        
        private bool mail_size_limitFieldSpecified;
        
        private string sender_addressField;
        
        private string signatureField;
        
        public int mail_size_limit {
            get {
                return this.mail_size_limitField;
            }
            set {
                this.mail_size_limitField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool mail_size_limitSpecified {
            get {
                return this.mail_size_limitFieldSpecified;
            }
            set {
                this.mail_size_limitFieldSpecified = value;
            }
        }
        
        public string sender_address {
            get {
                return this.sender_addressField;
            }
            set {
                this.sender_addressField = value;
            }
        }
        
        public string signature {
            get {
                return this.signatureField;
            }
            set {
                this.signatureField = value;
            }
        }
    }
}
