namespace fennero {
    using System.Xml.Serialization;
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.cydalio.com/ws/km-wsdl/setting/device_setting")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class SMTP_AUTHENTICATE_AS_TYPE_CAPABILITY_ENTRY {
        
        private SMTP_AUTHENTICATE_AS_TYPE[] smtp_authenticate_asField;
        
        private READ_WRITE_TYPE read_writeField;
        
        [System.Xml.Serialization.XmlElementAttribute("smtp_authenticate_as")]
        public SMTP_AUTHENTICATE_AS_TYPE[] smtp_authenticate_as {
            get {
                return this.smtp_authenticate_asField;
            }
            set {
                this.smtp_authenticate_asField = value;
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
