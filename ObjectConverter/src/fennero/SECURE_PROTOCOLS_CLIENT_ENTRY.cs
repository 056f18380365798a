namespace fennero {
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.cydalio.com/ws/km-wsdl/setting/device_setting")]
    public class SECURE_PROTOCOLS_CLIENT_ENTRY {
        
        private SECURE_PROTOCOLS_CLIENT_ENCRYPTION_ENTRY effective_encryption_modeField;
        
        private ON_OFF_TYPE expiration_verificationField;
        
        private bool expiration_verificationFieldSpecified;
        
        private SECURE_PROTOCOLS_TLS_VERSION_TYPE[] tls_versionField;
        
        private SECURE_PROTOCOLS_HASH_TYPE[] hash_modeField;
        
        public SECURE_PROTOCOLS_CLIENT_ENCRYPTION_ENTRY effective_encryption_mode {
            get {
                return this.effective_encryption_modeField;
            }
            set {
                this.effective_encryption_modeField = value;
            }
        }
        
        public ON_OFF_TYPE expiration_verification {
            get {
                return this.expiration_verificationField;
            }
            set {
                this.expiration_verificationField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool expiration_verificationSpecified {
            get {
                return this.expiration_verificationFieldSpecified;
            }
            set {
                this.expiration_verificationFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("tls_version")]
        public SECURE_PROTOCOLS_TLS_VERSION_TYPE[] tls_version {
            get {
                return this.tls_versionField;
            }
            set {
                this.tls_versionField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("hash_mode")]
        public SECURE_PROTOCOLS_HASH_TYPE[] hash_mode {
            get {
                return this.hash_modeField;
            }
            set {
                this.hash_modeField = value;
            }
        }
    }
}
