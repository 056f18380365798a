namespace fennero {
    using System.Xml.Serialization;
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.cydalio.com/ws/km-wsdl/setting/device_setting")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class SCEP_REVOCATION_CHECK_TYPE_CAPABILITY_ENTRY {
        
        private SCEP_REVOCATION_CHECK_TYPE[] scep_revocation_checkField;
        
        private READ_WRITE_TYPE read_writeField;
        
        [System.Xml.Serialization.XmlElementAttribute("scep_revocation_check")]
        public SCEP_REVOCATION_CHECK_TYPE[] scep_revocation_check {
            get {
                return this.scep_revocation_checkField;
            }
            set {
                this.scep_revocation_checkField = value;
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
