namespace fennero {
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.cydalio.com/ws/km-wsdl/setting/device_setting")]
    public partial class IPSEC_IKE_AUTHENTICATION_REMOTE_ENTRY {
        
        private IPSEC_IKE_AUTHENTICATION_TYPE authentication_modeField;
        
        private bool authentication_modeFieldSpecified;
        
        private string shared_keyField;
        
        private IPSEC_IKE_AUTHENTICATION_ID_TYPE remote_id_typeField;
        
        private bool remote_id_typeFieldSpecified;
        
        private string remote_idField;
        
        /// <remarks/>
        public IPSEC_IKE_AUTHENTICATION_TYPE authentication_mode {
            get {
                return this.authentication_modeField;
            }
            set {
                this.authentication_modeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool authentication_modeSpecified {
            get {
                return this.authentication_modeFieldSpecified;
            }
            set {
                this.authentication_modeFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public string shared_key {
            get {
                return this.shared_keyField;
            }
            set {
                this.shared_keyField = value;
            }
        }
        
        /// <remarks/>
        public IPSEC_IKE_AUTHENTICATION_ID_TYPE remote_id_type {
            get {
                return this.remote_id_typeField;
            }
            set {
                this.remote_id_typeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool remote_id_typeSpecified {
            get {
                return this.remote_id_typeFieldSpecified;
            }
            set {
                this.remote_id_typeFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public string remote_id {
            get {
                return this.remote_idField;
            }
            set {
                this.remote_idField = value;
            }
        }
    }
}
