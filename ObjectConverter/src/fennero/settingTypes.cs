using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Xml.Serialization;

namespace fennero {
    
    
    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.cydalio.com/ws/km-wsdl/setting/device_setting")]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [Serializable()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    public partial class UNIVERSAL_PRINT_PREFERENCE_SETTING_ENTRY {
        
        private string authorization_endpointField;
        
        private string registration_endpointField;
        
        private string unregistration_urlField;
        
        private ON_OFF_TYPE http_certificate_validation_modeField;
        
        private bool http_certificate_validation_modeFieldSpecified;
        
        private SERVER_CERTIFICATE_VALIDATION_SETTING_ENTRY certificate_validation_settingField;
        
        /// <remarks/>
        public string authorization_endpoint {
            get {
                return this.authorization_endpointField;
            }
            set {
                this.authorization_endpointField = value;
            }
        }
        
        /// <remarks/>
        public string registration_endpoint {
            get {
                return this.registration_endpointField;
            }
            set {
                this.registration_endpointField = value;
            }
        }
        
        /// <remarks/>
        public string unregistration_url {
            get {
                return this.unregistration_urlField;
            }
            set {
                this.unregistration_urlField = value;
            }
        }
        
        /// <remarks/>
        public ON_OFF_TYPE http_certificate_validation_mode {
            get {
                return this.http_certificate_validation_modeField;
            }
            set {
                this.http_certificate_validation_modeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool http_certificate_validation_modeSpecified {
            get {
                return this.http_certificate_validation_modeFieldSpecified;
            }
            set {
                this.http_certificate_validation_modeFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public SERVER_CERTIFICATE_VALIDATION_SETTING_ENTRY certificate_validation_setting {
            get {
                return this.certificate_validation_settingField;
            }
            set {
                this.certificate_validation_settingField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.cydalio.com/ws/km-wsdl/setting/device_setting")]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [Serializable()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    public partial class UNIVERSAL_PRINT_ENTRY {
        
        private string printer_nameField;
        
        private UNIVERSAL_PRINT_PREFERENCE_SETTING_ENTRY universal_print_preference_settingField;
        
        /// <remarks/>
        public string printer_name {
            get {
                return this.printer_nameField;
            }
            set {
                this.printer_nameField = value;
            }
        }
        
        /// <remarks/>
        public UNIVERSAL_PRINT_PREFERENCE_SETTING_ENTRY universal_print_preference_setting {
            get {
                return this.universal_print_preference_settingField;
            }
            set {
                this.universal_print_preference_settingField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.cydalio.com/ws/km-wsdl/setting/device_setting")]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [Serializable()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    public partial class S_MIME_ENTRY {
        
        private ON_OFF_TYPE s_mime_modeField;
        
        private bool s_mime_modeFieldSpecified;
        
        private ENCRYPTION_ALGORITHM_TYPE encrypt_algorithm_modeField;
        
        private bool encrypt_algorithm_modeFieldSpecified;
        
        private DIGITAL_SIGNATURE_TYPE digital_signatureField;
        
        private bool digital_signatureFieldSpecified;
        
        private DIGITAL_SIGNATURE_HASH_TYPE digital_signature_modeField;
        
        private bool digital_signature_modeFieldSpecified;
        
        private SIGN_CERTIFICATION_TYPE signed_certificate_verificationField;
        
        private bool signed_certificate_verificationFieldSpecified;
        
        private REVOCATION_TYPE signed_revocation_modeField;
        
        private bool signed_revocation_modeFieldSpecified;
        
        private CERTIFICATE_SIGNATURE_HASH_TYPE[] certificate_signature_modeField;
        
        private USER_CERTIFICATION_TYPE user_certificate_verificationField;
        
        private bool user_certificate_verificationFieldSpecified;
        
        private REVOCATION_TYPE user_revocation_modeField;
        
        private bool user_revocation_modeFieldSpecified;
        
        /// <remarks/>
        public ON_OFF_TYPE s_mime_mode {
            get {
                return this.s_mime_modeField;
            }
            set {
                this.s_mime_modeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool s_mime_modeSpecified {
            get {
                return this.s_mime_modeFieldSpecified;
            }
            set {
                this.s_mime_modeFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public ENCRYPTION_ALGORITHM_TYPE encrypt_algorithm_mode {
            get {
                return this.encrypt_algorithm_modeField;
            }
            set {
                this.encrypt_algorithm_modeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool encrypt_algorithm_modeSpecified {
            get {
                return this.encrypt_algorithm_modeFieldSpecified;
            }
            set {
                this.encrypt_algorithm_modeFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public DIGITAL_SIGNATURE_TYPE digital_signature {
            get {
                return this.digital_signatureField;
            }
            set {
                this.digital_signatureField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool digital_signatureSpecified {
            get {
                return this.digital_signatureFieldSpecified;
            }
            set {
                this.digital_signatureFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public DIGITAL_SIGNATURE_HASH_TYPE digital_signature_mode {
            get {
                return this.digital_signature_modeField;
            }
            set {
                this.digital_signature_modeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool digital_signature_modeSpecified {
            get {
                return this.digital_signature_modeFieldSpecified;
            }
            set {
                this.digital_signature_modeFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public SIGN_CERTIFICATION_TYPE signed_certificate_verification {
            get {
                return this.signed_certificate_verificationField;
            }
            set {
                this.signed_certificate_verificationField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool signed_certificate_verificationSpecified {
            get {
                return this.signed_certificate_verificationFieldSpecified;
            }
            set {
                this.signed_certificate_verificationFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public REVOCATION_TYPE signed_revocation_mode {
            get {
                return this.signed_revocation_modeField;
            }
            set {
                this.signed_revocation_modeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool signed_revocation_modeSpecified {
            get {
                return this.signed_revocation_modeFieldSpecified;
            }
            set {
                this.signed_revocation_modeFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("certificate_signature_mode")]
        public CERTIFICATE_SIGNATURE_HASH_TYPE[] certificate_signature_mode {
            get {
                return this.certificate_signature_modeField;
            }
            set {
                this.certificate_signature_modeField = value;
            }
        }
        
        /// <remarks/>
        public USER_CERTIFICATION_TYPE user_certificate_verification {
            get {
                return this.user_certificate_verificationField;
            }
            set {
                this.user_certificate_verificationField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool user_certificate_verificationSpecified {
            get {
                return this.user_certificate_verificationFieldSpecified;
            }
            set {
                this.user_certificate_verificationFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public REVOCATION_TYPE user_revocation_mode {
            get {
                return this.user_revocation_modeField;
            }
            set {
                this.user_revocation_modeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool user_revocation_modeSpecified {
            get {
                return this.user_revocation_modeFieldSpecified;
            }
            set {
                this.user_revocation_modeFieldSpecified = value;
            }
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.cydalio.com/ws/km-wsdl/setting/device_setting")]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [Serializable()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    public partial class SYSLOG_ENTRY {
        
        private ON_OFF_TYPE syslog_modeField;
        
        private bool syslog_modeFieldSpecified;
        
        private string server_nameField;
        
        private int port_numberField;
        
        private bool port_numberFieldSpecified;
        
        private SYSLOG_PROTOCOL_TYPE protocol_modeField;
        
        private bool protocol_modeFieldSpecified;
        
        private ON_OFF_TYPE tls_modeField;
        
        private bool tls_modeFieldSpecified;
        
        private int facility_numberField;
        
        private bool facility_numberFieldSpecified;
        
        private int severity_modeField;
        
        private bool severity_modeFieldSpecified;
        
        /// <remarks/>
        public ON_OFF_TYPE syslog_mode {
            get {
                return this.syslog_modeField;
            }
            set {
                this.syslog_modeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool syslog_modeSpecified {
            get {
                return this.syslog_modeFieldSpecified;
            }
            set {
                this.syslog_modeFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public string server_name {
            get {
                return this.server_nameField;
            }
            set {
                this.server_nameField = value;
            }
        }
        
        /// <remarks/>
        public int port_number {
            get {
                return this.port_numberField;
            }
            set {
                this.port_numberField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool port_numberSpecified {
            get {
                return this.port_numberFieldSpecified;
            }
            set {
                this.port_numberFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public SYSLOG_PROTOCOL_TYPE protocol_mode {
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
        public ON_OFF_TYPE tls_mode {
            get {
                return this.tls_modeField;
            }
            set {
                this.tls_modeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool tls_modeSpecified {
            get {
                return this.tls_modeFieldSpecified;
            }
            set {
                this.tls_modeFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public int facility_number {
            get {
                return this.facility_numberField;
            }
            set {
                this.facility_numberField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool facility_numberSpecified {
            get {
                return this.facility_numberFieldSpecified;
            }
            set {
                this.facility_numberFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public int severity_mode {
            get {
                return this.severity_modeField;
            }
            set {
                this.severity_modeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool severity_modeSpecified {
            get {
                return this.severity_modeFieldSpecified;
            }
            set {
                this.severity_modeFieldSpecified = value;
            }
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.cydalio.com/ws/km-wsdl/setting/device_setting")]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [Serializable()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    public partial class CRL_SETTING_ENTRY {
        
        private ON_OFF_TYPE policy_use_cdpField;
        
        private bool policy_use_cdpFieldSpecified;
        
        private int available_url_numberField;
        
        private bool available_url_numberFieldSpecified;
        
        private string server_addressField;
        
        private int timeoutField;
        
        private bool timeoutFieldSpecified;
        
        private string user_name_for_ldapField;
        
        private string password_for_ldapField;
        
        private int retry_maxField;
        
        private bool retry_maxFieldSpecified;
        
        private int retry_periodField;
        
        private bool retry_periodFieldSpecified;
        
        /// <remarks/>
        public ON_OFF_TYPE policy_use_cdp {
            get {
                return this.policy_use_cdpField;
            }
            set {
                this.policy_use_cdpField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool policy_use_cdpSpecified {
            get {
                return this.policy_use_cdpFieldSpecified;
            }
            set {
                this.policy_use_cdpFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public int available_url_number {
            get {
                return this.available_url_numberField;
            }
            set {
                this.available_url_numberField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool available_url_numberSpecified {
            get {
                return this.available_url_numberFieldSpecified;
            }
            set {
                this.available_url_numberFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public string server_address {
            get {
                return this.server_addressField;
            }
            set {
                this.server_addressField = value;
            }
        }
        
        /// <remarks/>
        public int timeout {
            get {
                return this.timeoutField;
            }
            set {
                this.timeoutField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool timeoutSpecified {
            get {
                return this.timeoutFieldSpecified;
            }
            set {
                this.timeoutFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public string user_name_for_ldap {
            get {
                return this.user_name_for_ldapField;
            }
            set {
                this.user_name_for_ldapField = value;
            }
        }
        
        /// <remarks/>
        public string password_for_ldap {
            get {
                return this.password_for_ldapField;
            }
            set {
                this.password_for_ldapField = value;
            }
        }
        
        /// <remarks/>
        public int retry_max {
            get {
                return this.retry_maxField;
            }
            set {
                this.retry_maxField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool retry_maxSpecified {
            get {
                return this.retry_maxFieldSpecified;
            }
            set {
                this.retry_maxFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public int retry_period {
            get {
                return this.retry_periodField;
            }
            set {
                this.retry_periodField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool retry_periodSpecified {
            get {
                return this.retry_periodFieldSpecified;
            }
            set {
                this.retry_periodFieldSpecified = value;
            }
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.cydalio.com/ws/km-wsdl/setting/device_setting")]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [Serializable()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    public partial class OCSP_SETTING_ENTRY {
        
        private ON_OFF_TYPE policy_use_aiaField;
        
        private bool policy_use_aiaFieldSpecified;
        
        private int available_url_numberField;
        
        private bool available_url_numberFieldSpecified;
        
        private string server_addressField;
        
        private int timeoutField;
        
        private bool timeoutFieldSpecified;
        
        private int retry_maxField;
        
        private bool retry_maxFieldSpecified;
        
        private int retry_periodField;
        
        private bool retry_periodFieldSpecified;
        
        private ON_OFF_TYPE nonce_extensionField;
        
        private bool nonce_extensionFieldSpecified;
        
        private ON_OFF_TYPE signing_checkField;
        
        private bool signing_checkFieldSpecified;
        
        private ON_OFF_TYPE validity_checkField;
        
        private bool validity_checkFieldSpecified;
        
        private ON_OFF_TYPE connection_continuation_modeField;
        
        private bool connection_continuation_modeFieldSpecified;
        
        /// <remarks/>
        public ON_OFF_TYPE policy_use_aia {
            get {
                return this.policy_use_aiaField;
            }
            set {
                this.policy_use_aiaField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool policy_use_aiaSpecified {
            get {
                return this.policy_use_aiaFieldSpecified;
            }
            set {
                this.policy_use_aiaFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public int available_url_number {
            get {
                return this.available_url_numberField;
            }
            set {
                this.available_url_numberField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool available_url_numberSpecified {
            get {
                return this.available_url_numberFieldSpecified;
            }
            set {
                this.available_url_numberFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public string server_address {
            get {
                return this.server_addressField;
            }
            set {
                this.server_addressField = value;
            }
        }
        
        /// <remarks/>
        public int timeout {
            get {
                return this.timeoutField;
            }
            set {
                this.timeoutField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool timeoutSpecified {
            get {
                return this.timeoutFieldSpecified;
            }
            set {
                this.timeoutFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public int retry_max {
            get {
                return this.retry_maxField;
            }
            set {
                this.retry_maxField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool retry_maxSpecified {
            get {
                return this.retry_maxFieldSpecified;
            }
            set {
                this.retry_maxFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public int retry_period {
            get {
                return this.retry_periodField;
            }
            set {
                this.retry_periodField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool retry_periodSpecified {
            get {
                return this.retry_periodFieldSpecified;
            }
            set {
                this.retry_periodFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public ON_OFF_TYPE nonce_extension {
            get {
                return this.nonce_extensionField;
            }
            set {
                this.nonce_extensionField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool nonce_extensionSpecified {
            get {
                return this.nonce_extensionFieldSpecified;
            }
            set {
                this.nonce_extensionFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public ON_OFF_TYPE signing_check {
            get {
                return this.signing_checkField;
            }
            set {
                this.signing_checkField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool signing_checkSpecified {
            get {
                return this.signing_checkFieldSpecified;
            }
            set {
                this.signing_checkFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public ON_OFF_TYPE validity_check {
            get {
                return this.validity_checkField;
            }
            set {
                this.validity_checkField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool validity_checkSpecified {
            get {
                return this.validity_checkFieldSpecified;
            }
            set {
                this.validity_checkFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public ON_OFF_TYPE connection_continuation_mode {
            get {
                return this.connection_continuation_modeField;
            }
            set {
                this.connection_continuation_modeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool connection_continuation_modeSpecified {
            get {
                return this.connection_continuation_modeFieldSpecified;
            }
            set {
                this.connection_continuation_modeFieldSpecified = value;
            }
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.cydalio.com/ws/km-wsdl/setting/device_setting")]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [Serializable()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    public partial class REVOCATION_CHECK_ENTRY {
        
        private int revocation_cache_timeField;
        
        private bool revocation_cache_timeFieldSpecified;
        
        private OCSP_SETTING_ENTRY ocsp_settingField;
        
        private CRL_SETTING_ENTRY crl_settingField;
        
        /// <remarks/>
        public int revocation_cache_time {
            get {
                return this.revocation_cache_timeField;
            }
            set {
                this.revocation_cache_timeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool revocation_cache_timeSpecified {
            get {
                return this.revocation_cache_timeFieldSpecified;
            }
            set {
                this.revocation_cache_timeFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public OCSP_SETTING_ENTRY ocsp_setting {
            get {
                return this.ocsp_settingField;
            }
            set {
                this.ocsp_settingField = value;
            }
        }
        
        /// <remarks/>
        public CRL_SETTING_ENTRY crl_setting {
            get {
                return this.crl_settingField;
            }
            set {
                this.crl_settingField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.cydalio.com/ws/km-wsdl/setting/device_setting")]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [Serializable()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    public partial class SCEP_SERVER_SETTING_ENTRY {
        
        private string server_addressField;
        
        private string passwordField;
        
        private ON_OFF_TYPE server_certificate_verificationField;
        
        private bool server_certificate_verificationFieldSpecified;
        
        private ON_OFF_TYPE device_certificate_verificationField;
        
        private bool device_certificate_verificationFieldSpecified;
        
        private int timeoutField;
        
        private bool timeoutFieldSpecified;
        
        private ON_OFF_TYPE auto_renewal_modeField;
        
        private bool auto_renewal_modeFieldSpecified;
        
        private int auto_renewal_periodField;
        
        private bool auto_renewal_periodFieldSpecified;
        
        private DEVICE_CERTIFICATION_TYPE certificate_verification_levelField;
        
        private bool certificate_verification_levelFieldSpecified;
        
        private SCEP_REVOCATION_CHECK_TYPE revocation_check_modeField;
        
        private bool revocation_check_modeFieldSpecified;
        
        private int revocation_check_periodField;
        
        private bool revocation_check_periodFieldSpecified;
        
        /// <remarks/>
        public string server_address {
            get {
                return this.server_addressField;
            }
            set {
                this.server_addressField = value;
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
        public ON_OFF_TYPE server_certificate_verification {
            get {
                return this.server_certificate_verificationField;
            }
            set {
                this.server_certificate_verificationField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool server_certificate_verificationSpecified {
            get {
                return this.server_certificate_verificationFieldSpecified;
            }
            set {
                this.server_certificate_verificationFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public ON_OFF_TYPE device_certificate_verification {
            get {
                return this.device_certificate_verificationField;
            }
            set {
                this.device_certificate_verificationField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool device_certificate_verificationSpecified {
            get {
                return this.device_certificate_verificationFieldSpecified;
            }
            set {
                this.device_certificate_verificationFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public int timeout {
            get {
                return this.timeoutField;
            }
            set {
                this.timeoutField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool timeoutSpecified {
            get {
                return this.timeoutFieldSpecified;
            }
            set {
                this.timeoutFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public ON_OFF_TYPE auto_renewal_mode {
            get {
                return this.auto_renewal_modeField;
            }
            set {
                this.auto_renewal_modeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool auto_renewal_modeSpecified {
            get {
                return this.auto_renewal_modeFieldSpecified;
            }
            set {
                this.auto_renewal_modeFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public int auto_renewal_period {
            get {
                return this.auto_renewal_periodField;
            }
            set {
                this.auto_renewal_periodField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool auto_renewal_periodSpecified {
            get {
                return this.auto_renewal_periodFieldSpecified;
            }
            set {
                this.auto_renewal_periodFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public DEVICE_CERTIFICATION_TYPE certificate_verification_level {
            get {
                return this.certificate_verification_levelField;
            }
            set {
                this.certificate_verification_levelField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool certificate_verification_levelSpecified {
            get {
                return this.certificate_verification_levelFieldSpecified;
            }
            set {
                this.certificate_verification_levelFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public SCEP_REVOCATION_CHECK_TYPE revocation_check_mode {
            get {
                return this.revocation_check_modeField;
            }
            set {
                this.revocation_check_modeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool revocation_check_modeSpecified {
            get {
                return this.revocation_check_modeFieldSpecified;
            }
            set {
                this.revocation_check_modeFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public int revocation_check_period {
            get {
                return this.revocation_check_periodField;
            }
            set {
                this.revocation_check_periodField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool revocation_check_periodSpecified {
            get {
                return this.revocation_check_periodFieldSpecified;
            }
            set {
                this.revocation_check_periodFieldSpecified = value;
            }
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.cydalio.com/ws/km-wsdl/setting/device_setting")]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [Serializable()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    public partial class SCEP_SETTING_ENTRY {
        
        private SCEP_SERVER_SETTING_ENTRY certificate_2Field;
        
        private SCEP_SERVER_SETTING_ENTRY certificate_3Field;
        
        private SCEP_SERVER_SETTING_ENTRY certificate_4Field;
        
        private SCEP_SERVER_SETTING_ENTRY certificate_5Field;
        
        /// <remarks/>
        public SCEP_SERVER_SETTING_ENTRY certificate_2 {
            get {
                return this.certificate_2Field;
            }
            set {
                this.certificate_2Field = value;
            }
        }
        
        /// <remarks/>
        public SCEP_SERVER_SETTING_ENTRY certificate_3 {
            get {
                return this.certificate_3Field;
            }
            set {
                this.certificate_3Field = value;
            }
        }
        
        /// <remarks/>
        public SCEP_SERVER_SETTING_ENTRY certificate_4 {
            get {
                return this.certificate_4Field;
            }
            set {
                this.certificate_4Field = value;
            }
        }
        
        /// <remarks/>
        public SCEP_SERVER_SETTING_ENTRY certificate_5 {
            get {
                return this.certificate_5Field;
            }
            set {
                this.certificate_5Field = value;
            }
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.cydalio.com/ws/km-wsdl/setting/device_setting")]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [Serializable()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    public partial class ENHANCED_RFB_SSL_ENTRY {
        
        private ON_OFF_TYPE protocol_modeField;

        private bool protocol_modeFieldSpecified;

        private int port_numberField;

        private bool port_numberFieldSpecified;

        private AVAILABLE_NETWORK_TYPE[] available_networkField;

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
        public int port_number {
            get {
                return this.port_numberField;
            }
            set {
                this.port_numberField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool port_numberSpecified {
            get {
                return this.port_numberFieldSpecified;
            }
            set {
                this.port_numberFieldSpecified = value;
            }
        }

        /// <remarks/>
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
    
    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.cydalio.com/ws/km-wsdl/setting/device_setting")]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [Serializable()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    public partial class RFB_ENTRY {
        
        private ON_OFF_TYPE protocol_modeField;

        private bool protocol_modeFieldSpecified;

        private int port_numberField;

        private bool port_numberFieldSpecified;

        private AVAILABLE_NETWORK_TYPE[] available_networkField;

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
        public int port_number {
            get {
                return this.port_numberField;
            }
            set {
                this.port_numberField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool port_numberSpecified {
            get {
                return this.port_numberFieldSpecified;
            }
            set {
                this.port_numberFieldSpecified = value;
            }
        }

        /// <remarks/>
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
    
    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.cydalio.com/ws/km-wsdl/setting/device_setting")]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [Serializable()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    public partial class RFB_SSL_ENTRY {
        
        private ON_OFF_TYPE protocol_modeField;

        private bool protocol_modeFieldSpecified;

        private int port_numberField;

        private bool port_numberFieldSpecified;

        private AVAILABLE_NETWORK_TYPE[] available_networkField;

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
        public int port_number {
            get {
                return this.port_numberField;
            }
            set {
                this.port_numberField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool port_numberSpecified {
            get {
                return this.port_numberFieldSpecified;
            }
            set {
                this.port_numberFieldSpecified = value;
            }
        }

        /// <remarks/>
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
