namespace fennero {
    using System.Xml.Serialization;
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.cydalio.com/ws/km-wsdl/setting/device_setting")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class SCEP_SERVER_SETTING_CAPABILITY_ENTRY {
        
        private VARIABLE_TYPE_STRING_CAPABILITY_ENTRY server_addressField;
        
        private VARIABLE_TYPE_STRING_CAPABILITY_ENTRY passwordField;
        
        private ON_OFF_TYPE_CAPABILITY_ENTRY server_certificate_verificationField;
        
        private ON_OFF_TYPE_CAPABILITY_ENTRY device_certificate_verificationField;
        
        private VARIABLE_TYPE_NUMERICAL_CAPABILITY_ENTRY timeoutField;
        
        private ON_OFF_TYPE_CAPABILITY_ENTRY auto_renewal_modeField;
        
        private VARIABLE_TYPE_NUMERICAL_CAPABILITY_ENTRY auto_renewal_periodField;
        
        private DEVICE_CERTIFICATION_TYPE_CAPABILITY_ENTRY certificate_verification_levelField;
        
        private SCEP_REVOCATION_CHECK_TYPE_CAPABILITY_ENTRY revocation_check_modeField;
        
        private VARIABLE_TYPE_NUMERICAL_CAPABILITY_ENTRY revocation_check_periodField;
        
        public VARIABLE_TYPE_STRING_CAPABILITY_ENTRY server_address {
            get {
                return this.server_addressField;
            }
            set {
                this.server_addressField = value;
            }
        }
        
        public VARIABLE_TYPE_STRING_CAPABILITY_ENTRY password {
            get {
                return this.passwordField;
            }
            set {
                this.passwordField = value;
            }
        }
        
        public ON_OFF_TYPE_CAPABILITY_ENTRY server_certificate_verification {
            get {
                return this.server_certificate_verificationField;
            }
            set {
                this.server_certificate_verificationField = value;
            }
        }
        
        public ON_OFF_TYPE_CAPABILITY_ENTRY device_certificate_verification {
            get {
                return this.device_certificate_verificationField;
            }
            set {
                this.device_certificate_verificationField = value;
            }
        }
        
        public VARIABLE_TYPE_NUMERICAL_CAPABILITY_ENTRY timeout {
            get {
                return this.timeoutField;
            }
            set {
                this.timeoutField = value;
            }
        }
        
        public ON_OFF_TYPE_CAPABILITY_ENTRY auto_renewal_mode {
            get {
                return this.auto_renewal_modeField;
            }
            set {
                this.auto_renewal_modeField = value;
            }
        }
        
        public VARIABLE_TYPE_NUMERICAL_CAPABILITY_ENTRY auto_renewal_period {
            get {
                return this.auto_renewal_periodField;
            }
            set {
                this.auto_renewal_periodField = value;
            }
        }
        
        public DEVICE_CERTIFICATION_TYPE_CAPABILITY_ENTRY certificate_verification_level {
            get {
                return this.certificate_verification_levelField;
            }
            set {
                this.certificate_verification_levelField = value;
            }
        }
        
        public SCEP_REVOCATION_CHECK_TYPE_CAPABILITY_ENTRY revocation_check_mode {
            get {
                return this.revocation_check_modeField;
            }
            set {
                this.revocation_check_modeField = value;
            }
        }
        
        public VARIABLE_TYPE_NUMERICAL_CAPABILITY_ENTRY revocation_check_period {
            get {
                return this.revocation_check_periodField;
            }
            set {
                this.revocation_check_periodField = value;
            }
        }
    }
}
