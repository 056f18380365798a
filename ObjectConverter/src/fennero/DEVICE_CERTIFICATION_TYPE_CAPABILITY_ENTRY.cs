namespace fennero {
    using System.Xml.Serialization;
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.cydalio.com/ws/km-wsdl/setting/device_setting")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class DEVICE_CERTIFICATION_TYPE_CAPABILITY_ENTRY {
        
        private DEVICE_CERTIFICATION_TYPE[] device_certificationField;
        
        private READ_WRITE_TYPE read_writeField;
        
        [System.Xml.Serialization.XmlElementAttribute("device_certification")]
        public DEVICE_CERTIFICATION_TYPE[] device_certification {
            get {
                return this.device_certificationField;
            }
            set {
                this.device_certificationField = value;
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
