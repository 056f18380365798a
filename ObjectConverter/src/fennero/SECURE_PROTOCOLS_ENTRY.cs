namespace fennero {
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.cydalio.com/ws/km-wsdl/setting/device_setting")]
    public class SECURE_PROTOCOLS_ENTRY {
        
        private ON_OFF_TYPE ssl_modeField;
        
        private bool ssl_modeFieldSpecified;
        
        private SECURE_PROTOCOLS_SERVER_ENTRY server_settingField;
        
        private SECURE_PROTOCOLS_CLIENT_ENTRY client_settingField;
        
        private SECURE_PROTOCOLS_HASH_TYPE[] certificate_settingField;
        
        public ON_OFF_TYPE ssl_mode {
            get {
                return this.ssl_modeField;
            }
            set {
                this.ssl_modeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ssl_modeSpecified {
            get {
                return this.ssl_modeFieldSpecified;
            }
            set {
                this.ssl_modeFieldSpecified = value;
            }
        }
        
        public SECURE_PROTOCOLS_SERVER_ENTRY server_setting {
            get {
                return this.server_settingField;
            }
            set {
                this.server_settingField = value;
            }
        }
        
        public SECURE_PROTOCOLS_CLIENT_ENTRY client_setting {
            get {
                return this.client_settingField;
            }
            set {
                this.client_settingField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayItemAttribute("hash_mode", IsNullable=false)]
        public SECURE_PROTOCOLS_HASH_TYPE[] certificate_setting {
            get {
                return this.certificate_settingField;
            }
            set {
                this.certificate_settingField = value;
            }
        }
    }
}
