namespace fennero {
    using System.Xml.Serialization;


    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.cydalio.com/ws/km-wsdl/setting/device_setting")]
    public class REST_ENTRY {
        
        private ON_OFF_TYPE modeField;
        
        private bool modeFieldSpecified;
        
        private ON_OFF_TYPE secure_modeField;
        
        private bool secure_modeFieldSpecified;
        
        private int port_numberField;
        
        private bool port_numberFieldSpecified;
        
        private int secure_port_numberField;
        
        private bool secure_port_numberFieldSpecified;
        
        private AVAILABLE_NETWORK_TYPE[] available_networkField;
    
        private AVAILABLE_NETWORK_TYPE[] secure_available_networkField;
    
        private PERMIT_PROHIBIT_TYPE rest_api_for_service_manField;
        
        private bool rest_api_for_service_manFieldSpecified;
        
        private PERMIT_PROHIBIT_TYPE rest_api_for_userField;
        
        private bool rest_api_for_userFieldSpecified;
        
        public ON_OFF_TYPE mode {
            get {
                return this.modeField;
            }
            set {
                this.modeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool modeSpecified {
            get {
                return this.modeFieldSpecified;
            }
            set {
                this.modeFieldSpecified = value;
            }
        }
        
        public ON_OFF_TYPE secure_mode {
            get {
                return this.secure_modeField;
            }
            set {
                this.secure_modeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool secure_modeSpecified {
            get {
                return this.secure_modeFieldSpecified;
            }
            set {
                this.secure_modeFieldSpecified = value;
            }
        }
        
        public int port_number {
            get {
                return this.port_numberField;
            }
            set {
                this.port_numberField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool port_numberSpecified {
            get {
                return this.port_numberFieldSpecified;
            }
            set {
                this.port_numberFieldSpecified = value;
            }
        }
        
        public int secure_port_number {
            get {
                return this.secure_port_numberField;
            }
            set {
                this.secure_port_numberField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool secure_port_numberSpecified {
            get {
                return this.secure_port_numberFieldSpecified;
            }
            set {
                this.secure_port_numberFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("available_network")]
        public AVAILABLE_NETWORK_TYPE[] available_network {
            get {
                return this.available_networkField;
            }
            set {
                this.available_networkField = value;
            }
        }
    
        [System.Xml.Serialization.XmlElementAttribute("secure_available_network")]
        public AVAILABLE_NETWORK_TYPE[] secure_available_network {
            get {
                return this.secure_available_networkField;
            }
            set {
                this.secure_available_networkField = value;
            }
        }
    
        public PERMIT_PROHIBIT_TYPE rest_api_for_service_man {
            get {
                return this.rest_api_for_service_manField;
            }
            set {
                this.rest_api_for_service_manField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool rest_api_for_service_manSpecified {
            get {
                return this.rest_api_for_service_manFieldSpecified;
            }
            set {
                this.rest_api_for_service_manFieldSpecified = value;
            }
        }
        
        public PERMIT_PROHIBIT_TYPE rest_api_for_user {
            get {
                return this.rest_api_for_userField;
            }
            set {
                this.rest_api_for_userField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool rest_api_for_userSpecified {
            get {
                return this.rest_api_for_userFieldSpecified;
            }
            set {
                this.rest_api_for_userFieldSpecified = value;
            }
        }
    }
}
