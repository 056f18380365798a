namespace fennero {
    using System.Xml.Serialization;
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.cydalio.com/ws/km-wsdl/setting/device_setting")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class PERMIT_PROHIBIT_TYPE_CAPABILITY_ENTRY {
        
        private PERMIT_PROHIBIT_TYPE[] permit_prohibitField;
        
        private READ_WRITE_TYPE read_writeField;
        
        [System.Xml.Serialization.XmlElementAttribute("permit_prohibit")]
        public PERMIT_PROHIBIT_TYPE[] permit_prohibit {
            get {
                return this.permit_prohibitField;
            }
            set {
                this.permit_prohibitField = value;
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
