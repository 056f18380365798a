namespace fennero {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.vendor.example/ws/device-wsdl/setting/device_setting")]
    public partial class TCPIP_GENERAL_ENTRY {
        
        private ETHER_MODE_TYPE ether_modeField;
        
        private bool ether_modeFieldSpecified;
        
        private string host_nameField;
        
        private ON_OFF_TYPE protocol_modeField;
        
        private bool protocol_modeFieldSpecified;
        
        private ON_OFF_TYPE ddnsField;
        
        private bool ddnsFieldSpecified;
        
        private string netbios_nameField;
        
        private ON_OFF_TYPE protocol_mode_for_wirelessField;
        
        private bool protocol_mode_for_wirelessFieldSpecified;
        
        private int dns_server_timeoutField;

        private bool dns_server_timeoutFieldSpecified;
        
        public ETHER_MODE_TYPE ether_mode {
            get {
                return this.ether_modeField;
            }
            set {
                this.ether_modeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ether_modeSpecified {
            get {
                return this.ether_modeFieldSpecified;
            }
            set {
                this.ether_modeFieldSpecified = value;
            }
        }
        
        public string host_name {
            get {
                return this.host_nameField;
            }
            set {
                this.host_nameField = value;
            }
        }
        
        public ON_OFF_TYPE protocol_mode {
            get {
                return this.protocol_modeField;
            }
            set {
                this.protocol_modeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool protocol_modeSpecified {
            get {
                return this.protocol_modeFieldSpecified;
            }
            set {
                this.protocol_modeFieldSpecified = value;
            }
        }
        
        public ON_OFF_TYPE ddns {
            get {
                return this.ddnsField;
            }
            set {
                this.ddnsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ddnsSpecified {
            get {
                return this.ddnsFieldSpecified;
            }
            set {
                this.ddnsFieldSpecified = value;
            }
        }
        
        public string netbios_name {
            get {
                return this.netbios_nameField;
            }
            set {
                this.netbios_nameField = value;
            }
        }
        
        public ON_OFF_TYPE protocol_mode_for_wireless {
            get {
                return this.protocol_mode_for_wirelessField;
            }
            set {
                this.protocol_mode_for_wirelessField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool protocol_mode_for_wirelessSpecified {
            get {
                return this.protocol_mode_for_wirelessFieldSpecified;
            }
            set {
                this.protocol_mode_for_wirelessFieldSpecified = value;
            }
        }
        
        public int dns_server_timeout {
            get {
                return this.dns_server_timeoutField;
            }
            set {
                this.dns_server_timeoutField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool dns_server_timeoutSpecified {
            get {
                return this.dns_server_timeoutFieldSpecified;
            }
            set {
                this.dns_server_timeoutFieldSpecified = value;
            }
        }
    }
}
