namespace fennero {
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.device-vendor.example/ws/dev-wsdl/setting/device_setting")]
    public partial class IPSEC_POLICY_CAPABILITY_ENTRY {
        
        private VARIABLE_TYPE_STRING_CAPABILITY_ENTRY nameField;
        
        private ON_OFF_TYPE_CAPABILITY_ENTRY enable_modeField;
        
        private IP_TYPE_CAPABILITY_ENTRY ip_modeField;
        
        private VARIABLE_TYPE_STRING_CAPABILITY_ENTRY ipv4_addressField;
        
        private VARIABLE_TYPE_STRING_CAPABILITY_ENTRY subnet_maskField;
        
        private VARIABLE_TYPE_STRING_CAPABILITY_ENTRY ipv6_addressField;
        
        private VARIABLE_TYPE_NUMERICAL_CAPABILITY_ENTRY prefix_lengthField;
        
        private VARIABLE_TYPE_STRING_CAPABILITY_ENTRY remote_peer_addressField;
        
        private IPSEC_KEY_MANAGEMENT_TYPE_CAPABILITY_ENTRY key_management_typeField;
        
        private IPSEC_CAPSULATION_MODE_TYPE_CAPABILITY_ENTRY capsulation_modeField;
        
        /// <remarks/>
        public VARIABLE_TYPE_STRING_CAPABILITY_ENTRY name {
            get {
                return this.nameField;
            }
            set {
                this.nameField = value;
            }
        }
        
        /// <remarks/>
        public ON_OFF_TYPE_CAPABILITY_ENTRY enable_mode {
            get {
                return this.enable_modeField;
            }
            set {
                this.enable_modeField = value;
            }
        }
        
        /// <remarks/>
        public IP_TYPE_CAPABILITY_ENTRY ip_mode {
            get {
                return this.ip_modeField;
            }
            set {
                this.ip_modeField = value;
            }
        }
        
        /// <remarks/>
        public VARIABLE_TYPE_STRING_CAPABILITY_ENTRY ipv4_address {
            get {
                return this.ipv4_addressField;
            }
            set {
                this.ipv4_addressField = value;
            }
        }
        
        /// <remarks/>
        public VARIABLE_TYPE_STRING_CAPABILITY_ENTRY subnet_mask {
            get {
                return this.subnet_maskField;
            }
            set {
                this.subnet_maskField = value;
            }
        }
        
        /// <remarks/>
        public VARIABLE_TYPE_STRING_CAPABILITY_ENTRY ipv6_address {
            get {
                return this.ipv6_addressField;
            }
            set {
                this.ipv6_addressField = value;
            }
        }
        
        /// <remarks/>
        public VARIABLE_TYPE_NUMERICAL_CAPABILITY_ENTRY prefix_length {
            get {
                return this.prefix_lengthField;
            }
            set {
                this.prefix_lengthField = value;
            }
        }
        
        /// <remarks/>
        public VARIABLE_TYPE_STRING_CAPABILITY_ENTRY remote_peer_address {
            get {
                return this.remote_peer_addressField;
            }
            set {
                this.remote_peer_addressField = value;
            }
        }
        
        /// <remarks/>
        public IPSEC_KEY_MANAGEMENT_TYPE_CAPABILITY_ENTRY key_management_type {
            get {
                return this.key_management_typeField;
            }
            set {
                this.key_management_typeField = value;
            }
        }
        
        /// <remarks/>
        public IPSEC_CAPSULATION_MODE_TYPE_CAPABILITY_ENTRY capsulation_mode {
            get {
                return this.capsulation_modeField;
            }
            set {
                this.capsulation_modeField = value;
            }
        }
    }
}
