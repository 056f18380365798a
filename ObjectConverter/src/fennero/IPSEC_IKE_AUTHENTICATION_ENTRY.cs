namespace fennero {
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.cydalio.com/ws/km-wsdl/setting/device_setting")]
    public partial class IPSEC_IKE_AUTHENTICATION_ENTRY {
        
        private IPSEC_IKE_AUTHENTICATION_TYPE authentication_modeField;
        
        private bool authentication_modeFieldSpecified;
        
        private string shared_keyField;
        
        private ON_OFF_TYPE expiration_verificationField;
        
        private bool expiration_verificationFieldSpecified;
        
        private IPSEC_IKE_AUTHENTICATION_ID_TYPE local_id_typeField;
        
        private bool local_id_typeFieldSpecified;
        
        private string local_idField;
        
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
        public ON_OFF_TYPE expiration_verification {
            get {
                return this.expiration_verificationField;
            }
            set {
                this.expiration_verificationField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool expiration_verificationSpecified {
            get {
                return this.expiration_verificationFieldSpecified;
            }
            set {
                this.expiration_verificationFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public IPSEC_IKE_AUTHENTICATION_ID_TYPE local_id_type {
            get {
                return this.local_id_typeField;
            }
            set {
                this.local_id_typeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool local_id_typeSpecified {
            get {
                return this.local_id_typeFieldSpecified;
            }
            set {
                this.local_id_typeFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public string local_id {
            get {
                return this.local_idField;
            }
            set {
                this.local_idField = value;
            }
        }
    }
}
