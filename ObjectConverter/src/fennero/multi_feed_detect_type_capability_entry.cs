namespace fennero {
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.cydalio.com/ws/km-wsdl/setting/device_setting")]
    public class MULTI_FEED_DETECT_TYPE_CAPABILITY_ENTRY {
        
        private MULTI_FEED_DETECT_TYPE[] multi_feed_detectField;
        
        private READ_WRITE_TYPE read_writeField;
        
        [System.Xml.Serialization.XmlElementAttribute("multi_feed_detect")]
        public MULTI_FEED_DETECT_TYPE[] multi_feed_detect {
            get {
                return this.multi_feed_detectField;
            }
            set {
                this.multi_feed_detectField = value;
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
