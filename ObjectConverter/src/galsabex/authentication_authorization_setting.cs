namespace galsabex {
    using System.Xml.Serialization;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.cydalio.com/ws/km-wsdl/setting/authentication_authorization_setting")]
    public class GROUP_AUTHORIZATION_SETTING_ENTRY {
        
        private ON_OFF_TYPE group_authorizationField;
        
        private bool group_authorizationFieldSpecified;
        
        public ON_OFF_TYPE group_authorization {
            get {
                return this.group_authorizationField;
            }
            set {
                this.group_authorizationField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool group_authorizationSpecified {
            get {
                return this.group_authorizationFieldSpecified;
            }
            set {
                this.group_authorizationFieldSpecified = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.cydalio.com/ws/km-wsdl/setting/authentication_authorization_setting")]
    public class ACQUISITION_OF_USER_INFORMATION_ENTRY {
        
        private string name1Field;
        
        private string name2Field;
        
        private string emailField;
        
        public string name1 {
            get {
                return this.name1Field;
            }
            set {
                this.name1Field = value;
            }
        }
        
        public string name2 {
            get {
                return this.name2Field;
            }
            set {
                this.name2Field = value;
            }
        }
        
        public string email {
            get {
                return this.emailField;
            }
            set {
                this.emailField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.cydalio.com/ws/km-wsdl/setting/authentication_authorization_setting")]
    public class LDAP_SETTING_ENTRY {
        
        private string server_nameField;
        
        private int port_numberField;
        
        private bool port_numberFieldSpecified;
        
        private int search_timeoutField;
        
        private bool search_timeoutFieldSpecified;
        
        private LDAP_ENCRYPTION_TYPE encryptionField;
        
        private bool encryptionFieldSpecified;
        
        private LDAP_AUTHENTICATION_MODE_TYPE authentication_modeField;
        
        private bool authentication_modeFieldSpecified;
        
        public string server_name {
            get {
                return this.server_nameField;
            }
            set {
                this.server_nameField = value;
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
        
        public int search_timeout {
            get {
                return this.search_timeoutField;
            }
            set {
                this.search_timeoutField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool search_timeoutSpecified {
            get {
                return this.search_timeoutFieldSpecified;
            }
            set {
                this.search_timeoutFieldSpecified = value;
            }
        }
        
        public LDAP_ENCRYPTION_TYPE encryption {
            get {
                return this.encryptionField;
            }
            set {
                this.encryptionField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool encryptionSpecified {
            get {
                return this.encryptionFieldSpecified;
            }
            set {
                this.encryptionFieldSpecified = value;
            }
        }
        
        public LDAP_AUTHENTICATION_MODE_TYPE authentication_mode {
            get {
                return this.authentication_modeField;
            }
            set {
                this.authentication_modeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool authentication_modeSpecified {
            get {
                return this.authentication_modeFieldSpecified;
            }
            set {
                this.authentication_modeFieldSpecified = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.cydalio.com/ws/km-wsdl/setting/authentication_authorization_setting")]
    public class NETWORK_USER_PROPERTY_SETTING_ENTRY {
        
        private ON_OFF_TYPE obtain_network_user_propertyField;
        
        private bool obtain_network_user_propertyFieldSpecified;
        
        private LDAP_SETTING_ENTRY ldap_settingField;
        
        private ACQUISITION_OF_USER_INFORMATION_ENTRY acquisition_of_user_informationField;
        
        public ON_OFF_TYPE obtain_network_user_property {
            get {
                return this.obtain_network_user_propertyField;
            }
            set {
                this.obtain_network_user_propertyField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool obtain_network_user_propertySpecified {
            get {
                return this.obtain_network_user_propertyFieldSpecified;
            }
            set {
                this.obtain_network_user_propertyFieldSpecified = value;
            }
        }
        
        public LDAP_SETTING_ENTRY ldap_setting {
            get {
                return this.ldap_settingField;
            }
            set {
                this.ldap_settingField = value;
            }
        }
        
        public ACQUISITION_OF_USER_INFORMATION_ENTRY acquisition_of_user_information {
            get {
                return this.acquisition_of_user_informationField;
            }
            set {
                this.acquisition_of_user_informationField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.cydalio.com/ws/km-wsdl/setting/authentication_authorization_setting")]
    public class DEFAULT_USER_AUTHORITY_SETTING_ENTRY {
        
        private JOB_AUTHORIZATION_ENTRY job_authorization_informationField;
        
        public JOB_AUTHORIZATION_ENTRY job_authorization_information {
            get {
                return this.job_authorization_informationField;
            }
            set {
                this.job_authorization_informationField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.cydalio.com/ws/km-wsdl/setting/authentication_authorization_setting")]
    public class MY_JOB_BATCH_OUTPUT_SETTING_ENTRY {
        
        private ON_OFF_TYPE modeField;
        
        private bool modeFieldSpecified;
        
        private AUTH_STATUS_AFTER_PRINTING_TYPE auth_status_after_printingField;
        
        private bool auth_status_after_printingFieldSpecified;
        
        private ON_OFF_TYPE omit_pin_and_copiesField;
        
        private bool omit_pin_and_copiesFieldSpecified;
        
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
        
        public AUTH_STATUS_AFTER_PRINTING_TYPE auth_status_after_printing {
            get {
                return this.auth_status_after_printingField;
            }
            set {
                this.auth_status_after_printingField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool auth_status_after_printingSpecified {
            get {
                return this.auth_status_after_printingFieldSpecified;
            }
            set {
                this.auth_status_after_printingFieldSpecified = value;
            }
        }
        
        public ON_OFF_TYPE omit_pin_and_copies {
            get {
                return this.omit_pin_and_copiesField;
            }
            set {
                this.omit_pin_and_copiesField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool omit_pin_and_copiesSpecified {
            get {
                return this.omit_pin_and_copiesFieldSpecified;
            }
            set {
                this.omit_pin_and_copiesFieldSpecified = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.cydalio.com/ws/km-wsdl/setting/authentication_authorization_setting")]
    public class ACCOUNT_LOCK_SETTING_ENTRY {
        
        private ON_OFF_TYPE enableField;
        
        private bool enableFieldSpecified;
        
        private int login_max_failureField;
        
        private bool login_max_failureFieldSpecified;
        
        private int lockout_durationField;
        
        private bool lockout_durationFieldSpecified;
        
        private ACCOUNT_LOCK_USER_TYPE user_typeField;
        
        private bool user_typeFieldSpecified;
        
        public ON_OFF_TYPE enable {
            get {
                return this.enableField;
            }
            set {
                this.enableField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool enableSpecified {
            get {
                return this.enableFieldSpecified;
            }
            set {
                this.enableFieldSpecified = value;
            }
        }
        
        public int login_max_failure {
            get {
                return this.login_max_failureField;
            }
            set {
                this.login_max_failureField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool login_max_failureSpecified {
            get {
                return this.login_max_failureFieldSpecified;
            }
            set {
                this.login_max_failureFieldSpecified = value;
            }
        }
        
        public int lockout_duration {
            get {
                return this.lockout_durationField;
            }
            set {
                this.lockout_durationField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool lockout_durationSpecified {
            get {
                return this.lockout_durationFieldSpecified;
            }
            set {
                this.lockout_durationFieldSpecified = value;
            }
        }
        
        public ACCOUNT_LOCK_USER_TYPE user_type {
            get {
                return this.user_typeField;
            }
            set {
                this.user_typeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool user_typeSpecified {
            get {
                return this.user_typeFieldSpecified;
            }
            set {
                this.user_typeFieldSpecified = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.cydalio.com/ws/km-wsdl/setting/authentication_authorization_setting")]
    public class PASSWORD_RANDOMNESS_SETTING_ENTRY {
        
        private ON_OFF_TYPE policy_1Field;
        
        private bool policy_1FieldSpecified;
        
        private PASSWORD_RANDOMNESS_TYPE policy_2Field;
        
        private bool policy_2FieldSpecified;
        
        private PASSWORD_RANDOMNESS_TYPE policy_3Field;
        
        private bool policy_3FieldSpecified;
        
        private PASSWORD_RANDOMNESS_TYPE policy_4Field;
        
        private bool policy_4FieldSpecified;
        
        private PASSWORD_RANDOMNESS_TYPE policy_5Field;
        
        private bool policy_5FieldSpecified;
        
        public ON_OFF_TYPE policy_1 {
            get {
                return this.policy_1Field;
            }
            set {
                this.policy_1Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool policy_1Specified {
            get {
                return this.policy_1FieldSpecified;
            }
            set {
                this.policy_1FieldSpecified = value;
            }
        }
        
        public PASSWORD_RANDOMNESS_TYPE policy_2 {
            get {
                return this.policy_2Field;
            }
            set {
                this.policy_2Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool policy_2Specified {
            get {
                return this.policy_2FieldSpecified;
            }
            set {
                this.policy_2FieldSpecified = value;
            }
        }
        
        public PASSWORD_RANDOMNESS_TYPE policy_3 {
            get {
                return this.policy_3Field;
            }
            set {
                this.policy_3Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool policy_3Specified {
            get {
                return this.policy_3FieldSpecified;
            }
            set {
                this.policy_3FieldSpecified = value;
            }
        }
        
        public PASSWORD_RANDOMNESS_TYPE policy_4 {
            get {
                return this.policy_4Field;
            }
            set {
                this.policy_4Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool policy_4Specified {
            get {
                return this.policy_4FieldSpecified;
            }
            set {
                this.policy_4FieldSpecified = value;
            }
        }
        
        public PASSWORD_RANDOMNESS_TYPE policy_5 {
            get {
                return this.policy_5Field;
            }
            set {
                this.policy_5Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool policy_5Specified {
            get {
                return this.policy_5FieldSpecified;
            }
            set {
                this.policy_5FieldSpecified = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.cydalio.com/ws/km-wsdl/setting/authentication_authorization_setting")]
    public class PASSWORD_POLICY_SETTING_ENTRY {
        
        private ON_OFF_TYPE enableField;
        
        private bool enableFieldSpecified;
        
        private int password_lengthField;
        
        private bool password_lengthFieldSpecified;
        
        private PASSWORD_RANDOMNESS_SETTING_ENTRY password_randomnessField;
        
        private int password_validityField;
        
        private bool password_validityFieldSpecified;
        
        public ON_OFF_TYPE enable {
            get {
                return this.enableField;
            }
            set {
                this.enableField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool enableSpecified {
            get {
                return this.enableFieldSpecified;
            }
            set {
                this.enableFieldSpecified = value;
            }
        }
        
        public int password_length {
            get {
                return this.password_lengthField;
            }
            set {
                this.password_lengthField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool password_lengthSpecified {
            get {
                return this.password_lengthFieldSpecified;
            }
            set {
                this.password_lengthFieldSpecified = value;
            }
        }
        
        public PASSWORD_RANDOMNESS_SETTING_ENTRY password_randomness {
            get {
                return this.password_randomnessField;
            }
            set {
                this.password_randomnessField = value;
            }
        }
        
        public int password_validity {
            get {
                return this.password_validityField;
            }
            set {
                this.password_validityField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool password_validitySpecified {
            get {
                return this.password_validityFieldSpecified;
            }
            set {
                this.password_validityFieldSpecified = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.cydalio.com/ws/km-wsdl/setting/authentication_authorization_setting")]
    public class USER_INFORMATION_SETTING_ENTRY {
        
        private ON_OFF_TYPE user_registration_to_deviceField;
        
        private bool user_registration_to_deviceFieldSpecified;
        
        private ON_OFF_TYPE overwritingField;
        
        private bool overwritingFieldSpecified;
        
        private ON_OFF_TYPE expiration_settingField;
        
        private bool expiration_settingFieldSpecified;
        
        private int expiration_timeField;
        
        private bool expiration_timeFieldSpecified;
        
        public ON_OFF_TYPE user_registration_to_device {
            get {
                return this.user_registration_to_deviceField;
            }
            set {
                this.user_registration_to_deviceField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool user_registration_to_deviceSpecified {
            get {
                return this.user_registration_to_deviceFieldSpecified;
            }
            set {
                this.user_registration_to_deviceFieldSpecified = value;
            }
        }
        
        public ON_OFF_TYPE overwriting {
            get {
                return this.overwritingField;
            }
            set {
                this.overwritingField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool overwritingSpecified {
            get {
                return this.overwritingFieldSpecified;
            }
            set {
                this.overwritingFieldSpecified = value;
            }
        }
        
        public ON_OFF_TYPE expiration_setting {
            get {
                return this.expiration_settingField;
            }
            set {
                this.expiration_settingField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool expiration_settingSpecified {
            get {
                return this.expiration_settingFieldSpecified;
            }
            set {
                this.expiration_settingFieldSpecified = value;
            }
        }
        
        public int expiration_time {
            get {
                return this.expiration_timeField;
            }
            set {
                this.expiration_timeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool expiration_timeSpecified {
            get {
                return this.expiration_timeFieldSpecified;
            }
            set {
                this.expiration_timeFieldSpecified = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.cydalio.com/ws/km-wsdl/setting/authentication_authorization_setting")]
    public class SERVER_CERTIFICATE_VALIDATION_SETTING_ENTRY {
        
        private CERTIFICATE_SIGNATURE_HASH_TYPE[] certificate_signingField;
        
        private SERVER_CERTIFICATION_TYPE certificate_verificationField;
        
        private bool certificate_verificationFieldSpecified;
        
        private REVOCATION_TYPE user_revocation_modeField;
        
        private bool user_revocation_modeFieldSpecified;
        
        [System.Xml.Serialization.XmlElementAttribute("certificate_signing")]
        public CERTIFICATE_SIGNATURE_HASH_TYPE[] certificate_signing {
            get {
                return this.certificate_signingField;
            }
            set {
                this.certificate_signingField = value;
            }
        }
        
        public SERVER_CERTIFICATION_TYPE certificate_verification {
            get {
                return this.certificate_verificationField;
            }
            set {
                this.certificate_verificationField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool certificate_verificationSpecified {
            get {
                return this.certificate_verificationFieldSpecified;
            }
            set {
                this.certificate_verificationFieldSpecified = value;
            }
        }
        
        public REVOCATION_TYPE user_revocation_mode {
            get {
                return this.user_revocation_modeField;
            }
            set {
                this.user_revocation_modeField = value;
            }
        }
        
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

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.cydalio.com/ws/km-wsdl/setting/authentication_authorization_setting")]
    public class DOMAIN_NAME_LIST_ENTRY {
        
        private string domain_nameField;
        
        private string primary_authentication_serverField;
        
        private string secondary_authentication_serverField;
        
        public string domain_name {
            get {
                return this.domain_nameField;
            }
            set {
                this.domain_nameField = value;
            }
        }
        
        public string primary_authentication_server {
            get {
                return this.primary_authentication_serverField;
            }
            set {
                this.primary_authentication_serverField = value;
            }
        }
        
        public string secondary_authentication_server {
            get {
                return this.secondary_authentication_serverField;
            }
            set {
                this.secondary_authentication_serverField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.cydalio.com/ws/km-wsdl/setting/authentication_authorization_setting")]
    public class NETWORK_AUTHENTICATION_SETTING_ENTRY {
        
        private string domain_nameField;
        
        private string host_nameField;
        
        private NETWORK_AUTHENTICATION_SERVER_TYPE server_typeField;
        
        private bool server_typeFieldSpecified;
        
        private int port_numberField;
        
        private bool port_numberFieldSpecified;
        
        private DOMAIN_NAME_LIST_ENTRY[] domain_name_listField;
        
        private int default_domain_idField;
        
        private bool default_domain_idFieldSpecified;
        
        private ON_OFF_TYPE authentication_server_modeField;
        
        private bool authentication_server_modeFieldSpecified;
        
        private ON_OFF_TYPE http_certificate_validation_modeField;
        
        private bool http_certificate_validation_modeFieldSpecified;
        
        private SERVER_CERTIFICATE_VALIDATION_SETTING_ENTRY certificate_validation_settingField;
        
        private USER_INFORMATION_SETTING_ENTRY user_information_settingField;
        
        public string domain_name {
            get {
                return this.domain_nameField;
            }
            set {
                this.domain_nameField = value;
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
        
        public NETWORK_AUTHENTICATION_SERVER_TYPE server_type {
            get {
                return this.server_typeField;
            }
            set {
                this.server_typeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool server_typeSpecified {
            get {
                return this.server_typeFieldSpecified;
            }
            set {
                this.server_typeFieldSpecified = value;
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
        
        [System.Xml.Serialization.XmlElementAttribute("domain_name_list")]
        public DOMAIN_NAME_LIST_ENTRY[] domain_name_list {
            get {
                return this.domain_name_listField;
            }
            set {
                this.domain_name_listField = value;
            }
        }
        
        public int default_domain_id {
            get {
                return this.default_domain_idField;
            }
            set {
                this.default_domain_idField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool default_domain_idSpecified {
            get {
                return this.default_domain_idFieldSpecified;
            }
            set {
                this.default_domain_idFieldSpecified = value;
            }
        }
        
        public ON_OFF_TYPE authentication_server_mode {
            get {
                return this.authentication_server_modeField;
            }
            set {
                this.authentication_server_modeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool authentication_server_modeSpecified {
            get {
                return this.authentication_server_modeFieldSpecified;
            }
            set {
                this.authentication_server_modeFieldSpecified = value;
            }
        }
        
        public ON_OFF_TYPE http_certificate_validation_mode {
            get {
                return this.http_certificate_validation_modeField;
            }
            set {
                this.http_certificate_validation_modeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool http_certificate_validation_modeSpecified {
            get {
                return this.http_certificate_validation_modeFieldSpecified;
            }
            set {
                this.http_certificate_validation_modeFieldSpecified = value;
            }
        }
        
        public SERVER_CERTIFICATE_VALIDATION_SETTING_ENTRY certificate_validation_setting {
            get {
                return this.certificate_validation_settingField;
            }
            set {
                this.certificate_validation_settingField = value;
            }
        }
        
        public USER_INFORMATION_SETTING_ENTRY user_information_setting {
            get {
                return this.user_information_settingField;
            }
            set {
                this.user_information_settingField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.cydalio.com/ws/km-wsdl/setting/authentication_authorization_setting")]
    public class USER_AUTHENTICATION_SETTING_ENTRY {
        
        private AUTHENTICATION_MODE_TYPE authentication_modeField;
        
        private bool authentication_modeFieldSpecified;
        
        private NETWORK_AUTHENTICATION_SETTING_ENTRY network_authentication_settingField;
        
        private PERMIT_PROHIBIT_TYPE permit_no_login_id_printField;
        
        private bool permit_no_login_id_printFieldSpecified;
        
        private PERMIT_PROHIBIT_TYPE keybord_loginField;
        
        private bool keybord_loginFieldSpecified;
        
        private IC_CARD_LOGIN_METHOD_TYPE ic_card_login_methodField;
        
        private bool ic_card_login_methodFieldSpecified;
        
        private ON_OFF_TYPE job_authorization_modeField;
        
        private bool job_authorization_modeFieldSpecified;
        
        private PASSWORD_POLICY_SETTING_ENTRY password_policy_settingField;
        
        private ACCOUNT_LOCK_SETTING_ENTRY account_lock_settingField;
        
        private PERMIT_PROHIBIT_TYPE pin_loginField;
        
        private bool pin_loginFieldSpecified;
        
        private MY_JOB_BATCH_OUTPUT_SETTING_ENTRY my_job_batch_output_settingField;
        
        private DEFAULT_USER_AUTHORITY_SETTING_ENTRY default_user_authority_settingField;
        
        public AUTHENTICATION_MODE_TYPE authentication_mode {
            get {
                return this.authentication_modeField;
            }
            set {
                this.authentication_modeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool authentication_modeSpecified {
            get {
                return this.authentication_modeFieldSpecified;
            }
            set {
                this.authentication_modeFieldSpecified = value;
            }
        }
        
        public NETWORK_AUTHENTICATION_SETTING_ENTRY network_authentication_setting {
            get {
                return this.network_authentication_settingField;
            }
            set {
                this.network_authentication_settingField = value;
            }
        }
        
        public PERMIT_PROHIBIT_TYPE permit_no_login_id_print {
            get {
                return this.permit_no_login_id_printField;
            }
            set {
                this.permit_no_login_id_printField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool permit_no_login_id_printSpecified {
            get {
                return this.permit_no_login_id_printFieldSpecified;
            }
            set {
                this.permit_no_login_id_printFieldSpecified = value;
            }
        }
        
        public PERMIT_PROHIBIT_TYPE keybord_login {
            get {
                return this.keybord_loginField;
            }
            set {
                this.keybord_loginField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool keybord_loginSpecified {
            get {
                return this.keybord_loginFieldSpecified;
            }
            set {
                this.keybord_loginFieldSpecified = value;
            }
        }
        
        public IC_CARD_LOGIN_METHOD_TYPE ic_card_login_method {
            get {
                return this.ic_card_login_methodField;
            }
            set {
                this.ic_card_login_methodField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ic_card_login_methodSpecified {
            get {
                return this.ic_card_login_methodFieldSpecified;
            }
            set {
                this.ic_card_login_methodFieldSpecified = value;
            }
        }
        
        public ON_OFF_TYPE job_authorization_mode {
            get {
                return this.job_authorization_modeField;
            }
            set {
                this.job_authorization_modeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool job_authorization_modeSpecified {
            get {
                return this.job_authorization_modeFieldSpecified;
            }
            set {
                this.job_authorization_modeFieldSpecified = value;
            }
        }
        
        public PASSWORD_POLICY_SETTING_ENTRY password_policy_setting {
            get {
                return this.password_policy_settingField;
            }
            set {
                this.password_policy_settingField = value;
            }
        }
        
        public ACCOUNT_LOCK_SETTING_ENTRY account_lock_setting {
            get {
                return this.account_lock_settingField;
            }
            set {
                this.account_lock_settingField = value;
            }
        }
        
        public PERMIT_PROHIBIT_TYPE pin_login {
            get {
                return this.pin_loginField;
            }
            set {
                this.pin_loginField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool pin_loginSpecified {
            get {
                return this.pin_loginFieldSpecified;
            }
            set {
                this.pin_loginFieldSpecified = value;
            }
        }
        
        public MY_JOB_BATCH_OUTPUT_SETTING_ENTRY my_job_batch_output_setting {
            get {
                return this.my_job_batch_output_settingField;
            }
            set {
                this.my_job_batch_output_settingField = value;
            }
        }
        
        public DEFAULT_USER_AUTHORITY_SETTING_ENTRY default_user_authority_setting {
            get {
                return this.default_user_authority_settingField;
            }
            set {
                this.default_user_authority_settingField = value;
            }
        }
    }
}
