namespace fennero {
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.cydalio.com/ws/km-wsdl/setting/device_setting")]
    public partial class NETBEUI_ENTRY {
        
        private ON_OFF_TYPE protocol_modeField;
        
        private bool protocol_modeFieldSpecified;
        
        private string workgroupField;
        
        private string commentField;
        
        private ON_OFF_TYPE browse_masterField;
        
        private bool browse_masterFieldSpecified;
        
        private string workgroup_for_wirelessField;
        
        private AVAILABLE_NETWORK_TYPE[] available_networkField;
        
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
        
        public string workgroup {
            get {
                return this.workgroupField;
            }
            set {
                this.workgroupField = value;
            }
        }
        
        public string comment {
            get {
                return this.commentField;
            }
            set {
                this.commentField = value;
            }
        }
        
        public ON_OFF_TYPE browse_master {
            get {
                return this.browse_masterField;
            }
            set {
                this.browse_masterField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool browse_masterSpecified {
            get {
                return this.browse_masterFieldSpecified;
            }
            set {
                this.browse_masterFieldSpecified = value;
            }
        }
        
        public string workgroup_for_wireless {
            get {
                return this.workgroup_for_wirelessField;
            }
            set {
                this.workgroup_for_wirelessField = value;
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
    }
}
