namespace fennero {
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.cydalio.com/ws/km-wsdl/setting/device_setting")]
    public partial class S_MIME_CAPABILITY_ENTRY {
        
        private ON_OFF_TYPE_CAPABILITY_ENTRY s_mime_modeField;
        
        private ENCRYPTION_ALGORITHM_TYPE_CAPABILITY_ENTRY encrypt_algorithm_modeField;
        
        private DIGITAL_SIGNATURE_TYPE_CAPABILITY_ENTRY digital_signatureField;
        
        private DIGITAL_SIGNATURE_HASH_TYPE_CAPABILITY_ENTRY digital_signature_modeField;
        
        private SIGN_CERTIFICATION_TYPE_CAPABILITY_ENTRY signed_certificate_verificationField;
        
        private REVOCATION_TYPE_CAPABILITY_ENTRY signed_revocation_modeField;
        
        private CERTIFICATE_SIGNATURE_HASH_TYPE_CAPABILITY_ENTRY certificate_signature_modeField;
        
        private USER_CERTIFICATION_TYPE_CAPABILITY_ENTRY user_certificate_verificationField;
        
        private REVOCATION_TYPE_CAPABILITY_ENTRY user_revocation_modeField;
        
        public ON_OFF_TYPE_CAPABILITY_ENTRY s_mime_mode {
            get {
                return this.s_mime_modeField;
            }
            set {
                this.s_mime_modeField = value;
            }
        }
        
        public ENCRYPTION_ALGORITHM_TYPE_CAPABILITY_ENTRY encrypt_algorithm_mode {
            get {
                return this.encrypt_algorithm_modeField;
            }
            set {
                this.encrypt_algorithm_modeField = value;
            }
        }
        
        public DIGITAL_SIGNATURE_TYPE_CAPABILITY_ENTRY digital_signature {
            get {
                return this.digital_signatureField;
            }
            set {
                this.digital_signatureField = value;
            }
        }
        
        public DIGITAL_SIGNATURE_HASH_TYPE_CAPABILITY_ENTRY digital_signature_mode {
            get {
                return this.digital_signature_modeField;
            }
            set {
                this.digital_signature_modeField = value;
            }
        }
        
        public SIGN_CERTIFICATION_TYPE_CAPABILITY_ENTRY signed_certificate_verification {
            get {
                return this.signed_certificate_verificationField;
            }
            set {
                this.signed_certificate_verificationField = value;
            }
        }
        
        public REVOCATION_TYPE_CAPABILITY_ENTRY signed_revocation_mode {
            get {
                return this.signed_revocation_modeField;
            }
            set {
                this.signed_revocation_modeField = value;
            }
        }
        
        public CERTIFICATE_SIGNATURE_HASH_TYPE_CAPABILITY_ENTRY certificate_signature_mode {
            get {
                return this.certificate_signature_modeField;
            }
            set {
                this.certificate_signature_modeField = value;
            }
        }
        
        public USER_CERTIFICATION_TYPE_CAPABILITY_ENTRY user_certificate_verification {
            get {
                return this.user_certificate_verificationField;
            }
            set {
                this.user_certificate_verificationField = value;
            }
        }
        
        public REVOCATION_TYPE_CAPABILITY_ENTRY user_revocation_mode {
            get {
                return this.user_revocation_modeField;
            }
            set {
                this.user_revocation_modeField = value;
            }
        }
    }
}
