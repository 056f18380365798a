namespace fennero {
    using System.Xml.Serialization;
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.cydalio.com/ws/km-wsdl/setting/device_setting")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class FAX_SERVER_POP3_USER_CAPABILITY_ENTRY {
        
        private VARIABLE_TYPE_STRING_CAPABILITY_ENTRY server_nameField;
        
        private VARIABLE_TYPE_NUMERICAL_CAPABILITY_ENTRY port_numberField;
        
        private VARIABLE_TYPE_NUMERICAL_CAPABILITY_ENTRY timeoutField;
        
        private VARIABLE_TYPE_STRING_CAPABILITY_ENTRY user_nameField;
        
        private VARIABLE_TYPE_STRING_CAPABILITY_ENTRY passwordField;
        
        private ON_OFF_TYPE_CAPABILITY_ENTRY apop_modeField;
        
        public VARIABLE_TYPE_STRING_CAPABILITY_ENTRY server_name {
            get {
                return this.server_nameField;
            }
            set {
                this.server_nameField = value;
            }
        }
        
        public VARIABLE_TYPE_NUMERICAL_CAPABILITY_ENTRY port_number {
            get {
                return this.port_numberField;
            }
            set {
                this.port_numberField = value;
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
        
        public VARIABLE_TYPE_STRING_CAPABILITY_ENTRY user_name {
            get {
                return this.user_nameField;
            }
            set {
                this.user_nameField = value;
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
        
        public ON_OFF_TYPE_CAPABILITY_ENTRY apop_mode {
            get {
                return this.apop_modeField;
            }
            set {
                this.apop_modeField = value;
            }
        }
    }
}
