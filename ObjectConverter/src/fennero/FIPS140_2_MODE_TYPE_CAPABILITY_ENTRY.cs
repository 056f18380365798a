namespace fennero {
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.device-vendor.example/ws/dev-wsdl/setting/device_setting")]
    public partial class FIPS140_2_MODE_TYPE_CAPABILITY_ENTRY {
        
        private FIPS140_2_MODE_TYPE[] fips140_2_modeField;
        
        private READ_WRITE_TYPE read_writeField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("fips140_2_mode")]
        public FIPS140_2_MODE_TYPE[] fips140_2_mode {
            get {
                return this.fips140_2_modeField;
            }
            set {
                this.fips140_2_modeField = value;
            }
        }
        
        /// <remarks/>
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
