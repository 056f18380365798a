namespace fennero {
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.cydalio.com/ws/km-wsdl/setting/device_setting")]
    public class SECURE_PROTOCOLS_SERVER_ENTRY {
        
        private SECURE_PROTOCOLS_SERVER_ENCRYPTION_ENTRY effective_encryption_modeField;
        
        private SECURITY_POLICY_TYPE http_securityField;
        
        private bool http_securityFieldSpecified;
        
        private SECURITY_POLICY_TYPE ipp_securityField;
        
        private bool ipp_securityFieldSpecified;
        
        private SECURE_PROTOCOLS_TLS_VERSION_TYPE[] tls_versionField;
        
        private SECURE_PROTOCOLS_HASH_TYPE[] hash_modeField;
        
        private SECURITY_POLICY_TYPE enhanced_wsd_securityField;
        
        private bool enhanced_wsd_securityFieldSpecified;
        
        private SECURITY_POLICY_TYPE escl_securityField;
        
        private bool escl_securityFieldSpecified;
        
        private SECURITY_POLICY_TYPE rest_securityField;
        
        private bool rest_securityFieldSpecified;
        
        public SECURE_PROTOCOLS_SERVER_ENCRYPTION_ENTRY effective_encryption_mode {
            get {
                return this.effective_encryption_modeField;
            }
            set {
                this.effective_encryption_modeField = value;
            }
        }
        
        public SECURITY_POLICY_TYPE http_security {
            get {
                return this.http_securityField;
            }
            set {
                this.http_securityField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool http_securitySpecified {
            get {
                return this.http_securityFieldSpecified;
            }
            set {
                this.http_securityFieldSpecified = value;
            }
        }
        
        public SECURITY_POLICY_TYPE ipp_security {
            get {
                return this.ipp_securityField;
            }
            set {
                this.ipp_securityField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ipp_securitySpecified {
            get {
                return this.ipp_securityFieldSpecified;
            }
            set {
                this.ipp_securityFieldSpecified = value;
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
        
        public SECURITY_POLICY_TYPE enhanced_wsd_security {
            get {
                return this.enhanced_wsd_securityField;
            }
            set {
                this.enhanced_wsd_securityField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool enhanced_wsd_securitySpecified {
            get {
                return this.enhanced_wsd_securityFieldSpecified;
            }
            set {
                this.enhanced_wsd_securityFieldSpecified = value;
            }
        }
        
        public SECURITY_POLICY_TYPE escl_security {
            get {
                return this.escl_securityField;
            }
            set {
                this.escl_securityField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool escl_securitySpecified {
            get {
                return this.escl_securityFieldSpecified;
            }
            set {
                this.escl_securityFieldSpecified = value;
            }
        }
        
        public SECURITY_POLICY_TYPE rest_security {
            get {
                return this.rest_securityField;
            }
            set {
                this.rest_securityField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool rest_securitySpecified {
            get {
                return this.rest_securityFieldSpecified;
            }
            set {
                this.rest_securityFieldSpecified = value;
            }
        }
    }
}
