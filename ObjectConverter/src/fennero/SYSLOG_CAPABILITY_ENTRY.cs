namespace fennero {
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.cydalio.com/ws/km-wsdl/setting/device_setting")]
    public partial class SYSLOG_CAPABILITY_ENTRY {
        
        private ON_OFF_TYPE_CAPABILITY_ENTRY syslog_modeField;
        
        private VARIABLE_TYPE_STRING_CAPABILITY_ENTRY server_nameField;
        
        private VARIABLE_TYPE_NUMERICAL_CAPABILITY_ENTRY port_numberField;
        
        private SYSLOG_PROTOCOL_TYPE_CAPABILITY_ENTRY protocol_modeField;
        
        private ON_OFF_TYPE_CAPABILITY_ENTRY tls_modeField;
        
        private VARIABLE_TYPE_NUMERICAL_CAPABILITY_ENTRY facility_numberField;
        
        private VARIABLE_TYPE_NUMERICAL_CAPABILITY_ENTRY severity_modeField;
        
        public ON_OFF_TYPE_CAPABILITY_ENTRY syslog_mode {
            get {
                return this.syslog_modeField;
            }
            set {
                this.syslog_modeField = value;
            }
        }
        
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
        
        public SYSLOG_PROTOCOL_TYPE_CAPABILITY_ENTRY protocol_mode {
            get {
                return this.protocol_modeField;
            }
            set {
                this.protocol_modeField = value;
            }
        }
        
        public ON_OFF_TYPE_CAPABILITY_ENTRY tls_mode {
            get {
                return this.tls_modeField;
            }
            set {
                this.tls_modeField = value;
            }
        }
        
        public VARIABLE_TYPE_NUMERICAL_CAPABILITY_ENTRY facility_number {
            get {
                return this.facility_numberField;
            }
            set {
                this.facility_numberField = value;
            }
        }
        
        public VARIABLE_TYPE_NUMERICAL_CAPABILITY_ENTRY severity_mode {
            get {
                return this.severity_modeField;
            }
            set {
                this.severity_modeField = value;
            }
        }
    }
}
