namespace fennero {
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.device-vendor.example/ws/dev-wsdl/setting/device_setting")]
    public partial class IPSEC_RESTRICTION_TYPE_CAPABILITY_ENTRY {
        
        private IPSEC_RESTRICTION_TYPE[] ipsec_restrictionField;
        
        private READ_WRITE_TYPE read_writeField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("ipsec_restriction")]
        public IPSEC_RESTRICTION_TYPE[] ipsec_restriction {
            get {
                return this.ipsec_restrictionField;
            }
            set {
                this.ipsec_restrictionField = value;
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
