namespace fennero {
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.cydalio.com/ws/km-wsdl/setting/device_setting")]
    public partial class OCSP_SETTING_CAPABILITY_ENTRY {
        
        private ON_OFF_TYPE_CAPABILITY_ENTRY policy_use_aiaField;
        
        private VARIABLE_TYPE_NUMERICAL_CAPABILITY_ENTRY available_url_numberField;
        
        private VARIABLE_TYPE_STRING_CAPABILITY_ENTRY server_addressField;
        
        private VARIABLE_TYPE_NUMERICAL_CAPABILITY_ENTRY timeoutField;
        
        private VARIABLE_TYPE_NUMERICAL_CAPABILITY_ENTRY retry_maxField;
        
        private VARIABLE_TYPE_NUMERICAL_CAPABILITY_ENTRY retry_periodField;
        
        private ON_OFF_TYPE_CAPABILITY_ENTRY nonce_extensionField;
        
        private ON_OFF_TYPE_CAPABILITY_ENTRY signing_checkField;
        
        private ON_OFF_TYPE_CAPABILITY_ENTRY validity_checkField;
        
        private ON_OFF_TYPE_CAPABILITY_ENTRY connection_continuation_modeField;
        
        public ON_OFF_TYPE_CAPABILITY_ENTRY policy_use_aia {
            get {
                return this.policy_use_aiaField;
            }
            set {
                this.policy_use_aiaField = value;
            }
        }
        
        public VARIABLE_TYPE_NUMERICAL_CAPABILITY_ENTRY available_url_number {
            get {
                return this.available_url_numberField;
            }
            set {
                this.available_url_numberField = value;
            }
        }
        
        public VARIABLE_TYPE_STRING_CAPABILITY_ENTRY server_address {
            get {
                return this.server_addressField;
            }
            set {
                this.server_addressField = value;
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
        
        public VARIABLE_TYPE_NUMERICAL_CAPABILITY_ENTRY retry_max {
            get {
                return this.retry_maxField;
            }
            set {
                this.retry_maxField = value;
            }
        }
        
        public VARIABLE_TYPE_NUMERICAL_CAPABILITY_ENTRY retry_period {
            get {
                return this.retry_periodField;
            }
            set {
                this.retry_periodField = value;
            }
        }
        
        public ON_OFF_TYPE_CAPABILITY_ENTRY nonce_extension {
            get {
                return this.nonce_extensionField;
            }
            set {
                this.nonce_extensionField = value;
            }
        }
        
        public ON_OFF_TYPE_CAPABILITY_ENTRY signing_check {
            get {
                return this.signing_checkField;
            }
            set {
                this.signing_checkField = value;
            }
        }
        
        public ON_OFF_TYPE_CAPABILITY_ENTRY validity_check {
            get {
                return this.validity_checkField;
            }
            set {
                this.validity_checkField = value;
            }
        }
        
        public ON_OFF_TYPE_CAPABILITY_ENTRY connection_continuation_mode {
            get {
                return this.connection_continuation_modeField;
            }
            set {
                this.connection_continuation_modeField = value;
            }
        }
    }
}
