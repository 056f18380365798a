namespace fennero {
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.cydalio.com/ws/km-wsdl/setting/device_setting")]
    public partial class DIGITAL_SIGNATURE_HASH_TYPE_CAPABILITY_ENTRY {
        
        private DIGITAL_SIGNATURE_HASH_TYPE[] digital_signature_hashField;
        
        private READ_WRITE_TYPE read_writeField;
        
        [System.Xml.Serialization.XmlElementAttribute("digital_signature_hash")]
        public DIGITAL_SIGNATURE_HASH_TYPE[] digital_signature_hash {
            get {
                return this.digital_signature_hashField;
            }
            set {
                this.digital_signature_hashField = value;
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
