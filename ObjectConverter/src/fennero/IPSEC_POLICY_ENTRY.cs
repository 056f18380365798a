namespace fennero {
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.cydalio.com/ws/km-wsdl/setting/device_setting")]
    public partial class IPSEC_POLICY_ENTRY {
        
        private string nameField;
        
        private ON_OFF_TYPE enable_modeField;
        
        private bool enable_modeFieldSpecified;
        
        private IP_TYPE ip_modeField;
        
        private bool ip_modeFieldSpecified;
        
        private IPV4_ADDRESS_TYPE ipv4_addressField;
        
        private IPV4_ADDRESS_TYPE subnet_maskField;
        
        private IPV6_ADDRESS_TYPE ipv6_addressField;
        
        private int prefix_lengthField;
        
        private bool prefix_lengthFieldSpecified;
        
        private string remote_peer_addressField;
        
        private IPSEC_KEY_MANAGEMENT_TYPE key_management_typeField;
        
        private bool key_management_typeFieldSpecified;
        
        private IPSEC_CAPSULATION_MODE_TYPE capsulation_modeField;
        
        private bool capsulation_modeFieldSpecified;
        
        /// <remarks/>
        public string name {
            get {
                return this.nameField;
            }
            set {
                this.nameField = value;
            }
        }
        
        /// <remarks/>
        public ON_OFF_TYPE enable_mode {
            get {
                return this.enable_modeField;
            }
            set {
                this.enable_modeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool enable_modeSpecified {
            get {
                return this.enable_modeFieldSpecified;
            }
            set {
                this.enable_modeFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public IP_TYPE ip_mode {
            get {
                return this.ip_modeField;
            }
            set {
                this.ip_modeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ip_modeSpecified {
            get {
                return this.ip_modeFieldSpecified;
            }
            set {
                this.ip_modeFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public IPV4_ADDRESS_TYPE ipv4_address {
            get {
                return this.ipv4_addressField;
            }
            set {
                this.ipv4_addressField = value;
            }
        }
        
        /// <remarks/>
        public IPV4_ADDRESS_TYPE subnet_mask {
            get {
                return this.subnet_maskField;
            }
            set {
                this.subnet_maskField = value;
            }
        }
        
        /// <remarks/>
        public IPV6_ADDRESS_TYPE ipv6_address {
            get {
                return this.ipv6_addressField;
            }
            set {
                this.ipv6_addressField = value;
            }
        }
        
        /// <remarks/>
        public int prefix_length {
            get {
                return this.prefix_lengthField;
            }
            set {
                this.prefix_lengthField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool prefix_lengthSpecified {
            get {
                return this.prefix_lengthFieldSpecified;
            }
            set {
                this.prefix_lengthFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public string remote_peer_address {
            get {
                return this.remote_peer_addressField;
            }
            set {
                this.remote_peer_addressField = value;
            }
        }
        
        /// <remarks/>
        public IPSEC_KEY_MANAGEMENT_TYPE key_management_type {
            get {
                return this.key_management_typeField;
            }
            set {
                this.key_management_typeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool key_management_typeSpecified {
            get {
                return this.key_management_typeFieldSpecified;
            }
            set {
                this.key_management_typeFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public IPSEC_CAPSULATION_MODE_TYPE capsulation_mode {
            get {
                return this.capsulation_modeField;
            }
            set {
                this.capsulation_modeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool capsulation_modeSpecified {
            get {
                return this.capsulation_modeFieldSpecified;
            }
            set {
                this.capsulation_modeFieldSpecified = value;
            }
        }
    }
}
