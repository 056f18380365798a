namespace fennero {
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.cydalio.com/ws/km-wsdl/setting/device_setting")]
    public partial class CUSTOM_IMAGE_QUALITY_ENTRY {
        
        private string custom_1_nameField;
        
        private string custom_2_nameField;
        
        public string custom_1_name {
            get {
                return this.custom_1_nameField;
            }
            set {
                this.custom_1_nameField = value;
            }
        }
        
        public string custom_2_name {
            get {
                return this.custom_2_nameField;
            }
            set {
                this.custom_2_nameField = value;
            }
        }
    }
}
