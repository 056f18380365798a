namespace fennero {
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.cydalio.com/ws/km-wsdl/setting/device_setting")]
    public partial class UNIVERSAL_PRINT_PREFERENCE_SETTING_CAPABILITY_ENTRY {
        
        private VARIABLE_TYPE_STRING_CAPABILITY_ENTRY authorization_endpointField;
        
        private VARIABLE_TYPE_STRING_CAPABILITY_ENTRY registration_endpointField;
        
        private VARIABLE_TYPE_STRING_CAPABILITY_ENTRY unregistration_urlField;
        
        private ON_OFF_TYPE_CAPABILITY_ENTRY http_certificate_validation_modeField;
        
        private SERVER_CERTIFICATE_VALIDATION_SETTING_CAPABILITY_ENTRY certificate_validation_settingField;
        
        public VARIABLE_TYPE_STRING_CAPABILITY_ENTRY authorization_endpoint {
            get {
                return this.authorization_endpointField;
            }
            set {
                this.authorization_endpointField = value;
            }
        }
        
        public VARIABLE_TYPE_STRING_CAPABILITY_ENTRY registration_endpoint {
            get {
                return this.registration_endpointField;
            }
            set {
                this.registration_endpointField = value;
            }
        }
        
        public VARIABLE_TYPE_STRING_CAPABILITY_ENTRY unregistration_url {
            get {
                return this.unregistration_urlField;
            }
            set {
                this.unregistration_urlField = value;
            }
        }
        
        public ON_OFF_TYPE_CAPABILITY_ENTRY http_certificate_validation_mode {
            get {
                return this.http_certificate_validation_modeField;
            }
            set {
                this.http_certificate_validation_modeField = value;
            }
        }
        
        public SERVER_CERTIFICATE_VALIDATION_SETTING_CAPABILITY_ENTRY certificate_validation_setting {
            get {
                return this.certificate_validation_settingField;
            }
            set {
                this.certificate_validation_settingField = value;
            }
        }
    }
}
