namespace fennero {
    using System.Xml.Serialization;
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.cydalio.com/ws/km-wsdl/setting/device_setting")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class EMAIL_DOMAIN_RESTRICTION_TYPE_CAPABILITY_ENTRY {
        
        private EMAIL_DOMAIN_RESTRICTION_TYPE[] email_domain_restrictionField;
        
        private READ_WRITE_TYPE read_writeField;
        
        [System.Xml.Serialization.XmlElementAttribute("email_domain_restriction")]
        public EMAIL_DOMAIN_RESTRICTION_TYPE[] email_domain_restriction {
            get {
                return this.email_domain_restrictionField;
            }
            set {
                this.email_domain_restrictionField = value;
            }
        }
        
        public READ_WRITE_TYPE read_write {
            get {
                return this.read_writeField;
            }
            set {
                this.read_writeField = value;
            }
        }
    }
}
