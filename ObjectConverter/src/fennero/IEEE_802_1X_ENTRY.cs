namespace fennero {
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.cydalio.com/ws/km-wsdl/setting/device_setting")]
    public partial class IEEE_802_1X_ENTRY {
        
        private ON_OFF_TYPE protocol_modeField;
        
        private bool protocol_modeFieldSpecified;
        
        private IEEE_802_1X_AUTHENTICATION_TYPE authentication_modeField;
        
        private bool authentication_modeFieldSpecified;
        
        private string user_nameField;
        
        private string passwordField;
        
        private string common_nameField;
        
        private IEEE_802_1X_COMMON_NAME_CHECK_TYPE check_modeField;
        
        private bool check_modeFieldSpecified;
        
        private ON_OFF_TYPE expiration_verificationField;
        
        private bool expiration_verificationFieldSpecified;
        
        private IEEE_802_1X_INNER_PROTOCOL_TYPE inner_protocolField;
        
        private bool inner_protocolFieldSpecified;

        /// <remarks/>
        public ON_OFF_TYPE protocol_mode {
            get {
                return this.protocol_modeField;
            }
            set {
                this.protocol_modeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool protocol_modeSpecified {
            get {
                return this.protocol_modeFieldSpecified;
            }
            set {
                this.protocol_modeFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public IEEE_802_1X_AUTHENTICATION_TYPE authentication_mode {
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
        public string user_name {
            get {
                return this.user_nameField;
            }
            set {
                this.user_nameField = value;
            }
        }
        
        /// <remarks/>
        public string password {
            get {
                return this.passwordField;
            }
            set {
                this.passwordField = value;
            }
        }
        
        /// <remarks/>
        public string common_name {
            get {
                return this.common_nameField;
            }
            set {
                this.common_nameField = value;
            }
        }
        
        /// <remarks/>
        public IEEE_802_1X_COMMON_NAME_CHECK_TYPE check_mode {
            get {
                return this.check_modeField;
            }
            set {
                this.check_modeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool check_modeSpecified {
            get {
                return this.check_modeFieldSpecified;
            }
            set {
                this.check_modeFieldSpecified = value;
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
        public IEEE_802_1X_INNER_PROTOCOL_TYPE inner_protocol {
            get {
                return this.inner_protocolField;
            }
            set {
                this.inner_protocolField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool inner_protocolSpecified {
            get {
                return this.inner_protocolFieldSpecified;
            }
            set {
                this.inner_protocolFieldSpecified = value;
            }
        }
    }
}
