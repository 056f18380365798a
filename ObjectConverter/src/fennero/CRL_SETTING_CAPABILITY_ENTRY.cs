namespace fennero {
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.cydalio.com/ws/km-wsdl/setting/device_setting")]
    public partial class CRL_SETTING_CAPABILITY_ENTRY {
        
        private ON_OFF_TYPE_CAPABILITY_ENTRY policy_use_cdpField;
        
        private VARIABLE_TYPE_NUMERICAL_CAPABILITY_ENTRY available_url_numberField;
        
        private VARIABLE_TYPE_STRING_CAPABILITY_ENTRY server_addressField;
        
        private VARIABLE_TYPE_NUMERICAL_CAPABILITY_ENTRY timeoutField;
        
        private VARIABLE_TYPE_STRING_CAPABILITY_ENTRY user_name_for_ldapField;
        
        private VARIABLE_TYPE_STRING_CAPABILITY_ENTRY password_for_ldapField;
        
        private VARIABLE_TYPE_NUMERICAL_CAPABILITY_ENTRY retry_maxField;
        
        private VARIABLE_TYPE_NUMERICAL_CAPABILITY_ENTRY retry_periodField;
        
        public ON_OFF_TYPE_CAPABILITY_ENTRY policy_use_cdp {
            get {
                return this.policy_use_cdpField;
            }
            set {
                this.policy_use_cdpField = value;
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
        
        public VARIABLE_TYPE_STRING_CAPABILITY_ENTRY user_name_for_ldap {
            get {
                return this.user_name_for_ldapField;
            }
            set {
                this.user_name_for_ldapField = value;
            }
        }
        
        public VARIABLE_TYPE_STRING_CAPABILITY_ENTRY password_for_ldap {
            get {
                return this.password_for_ldapField;
            }
            set {
                this.password_for_ldapField = value;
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
    }
}
