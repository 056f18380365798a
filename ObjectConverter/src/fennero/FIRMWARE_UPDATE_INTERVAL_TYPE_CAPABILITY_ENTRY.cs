namespace fennero {
    using System.Xml.Serialization;
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.cydalio.com/ws/km-wsdl/setting/device_setting")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class FIRMWARE_UPDATE_INTERVAL_TYPE_CAPABILITY_ENTRY {
        
        private FIRMWARE_UPDATE_INTERVAL_TYPE[] firmware_update_intervalField;
        
        private READ_WRITE_TYPE read_writeField;
        
        [System.Xml.Serialization.XmlElementAttribute("firmware_update_interval")]
        public FIRMWARE_UPDATE_INTERVAL_TYPE[] firmware_update_interval {
            get {
                return this.firmware_update_intervalField;
            }
            set {
                this.firmware_update_intervalField = value;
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
