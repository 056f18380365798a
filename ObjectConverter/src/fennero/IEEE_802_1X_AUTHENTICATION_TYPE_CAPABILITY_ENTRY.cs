namespace fennero {
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.device-vendor.example/ws/dev-wsdl/setting/device_setting")]
    public partial class IEEE_802_1X_AUTHENTICATION_TYPE_CAPABILITY_ENTRY {
        
        private IEEE_802_1X_AUTHENTICATION_TYPE[] ieee_802_1x_authenticationField;
        
        private READ_WRITE_TYPE read_writeField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("ieee_802_1x_authentication")]
        public IEEE_802_1X_AUTHENTICATION_TYPE[] ieee_802_1x_authentication {
            get {
                return this.ieee_802_1x_authenticationField;
            }
            set {
                this.ieee_802_1x_authenticationField = value;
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
