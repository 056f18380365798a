namespace fennero {
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.cydalio.com/ws/km-wsdl/setting/device_setting")]
    public class ORIGINAL_IMAGE_COPY_TYPE_CAPABILITY_ENTRY {
        
        private ORIGINAL_IMAGE_COPY_TYPE[] original_image_copyField;
        
        private READ_WRITE_TYPE read_writeField;
        
        [System.Xml.Serialization.XmlElementAttribute("original_image_copy")]
        public ORIGINAL_IMAGE_COPY_TYPE[] original_image_copy {
            get {
                return this.original_image_copyField;
            }
            set {
                this.original_image_copyField = value;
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
