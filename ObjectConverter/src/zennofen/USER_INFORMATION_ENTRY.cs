namespace zennofen {
    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.cydalio.com/ws/km-wsdl/setting/user_list")]
    public class USER_INFORMATION_ENTRY {
        
        private int idField;

        private bool idFieldSpecified;
        
        private string user_nameField;
        
        private string furiganaField;
        
        private string email_addressField;
        
        private int account_idField;

        private bool account_idFieldSpecified;

        private ACCESS_LEVEL_TYPE access_levelField;

        private bool access_levelFieldSpecified;
        
        private string login_user_nameField;
        
        private string login_user_passwordField;
        
        private string account_codeField;

        private USER_TYPE user_typeField;

        private bool user_typeFieldSpecified;
        
        private IC_CARD_INFORMATION_ENTRY ic_card_informationField;
        
        private PERSONALIZE_INFORMATION_ENTRY personalizeField;
        
        private JOB_AUTHORIZATION_ENTRY job_authorizationField;

        private ON_OFF_TYPE lock_statusField;

        private bool lock_statusFieldSpecified;
        
        private DATE_TIME_ENTRY password_registration_timeField;
        
        private POWER_USER_AUTHORITY_ENTRY power_user_authorityField;
        
        private string domain_nameField;

        private AUTHENTICATION_INFORMATION_TYPE authentication_informationField;

        private bool authentication_informationFieldSpecified;

        private int group_idField;

        private bool group_idFieldSpecified;

        private int ldap_emailField;

        private bool ldap_emailFieldSpecified;

        private int ldap_full_nameField;

        private bool ldap_full_nameFieldSpecified;
        
        private CLOUD_USER_INFORMATION_ENTRY cloud_user_informationField;

        /// <remarks/>
        public int id {
            get {
                return this.idField;
            }
            set {
                this.idField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool idSpecified {
            get {
                return this.idFieldSpecified;
            }
            set {
                this.idFieldSpecified = value;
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
        public string furigana {
            get {
                return this.furiganaField;
            }
            set {
                this.furiganaField = value;
            }
        }
        
        /// <remarks/>
        public string email_address {
            get {
                return this.email_addressField;
            }
            set {
                this.email_addressField = value;
            }
        }

        /// <remarks/>
        public int account_id {
            get {
                return this.account_idField;
            }
            set {
                this.account_idField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool account_idSpecified {
            get {
                return this.account_idFieldSpecified;
            }
            set {
                this.account_idFieldSpecified = value;
            }
        }

        /// <remarks/>
        public ACCESS_LEVEL_TYPE access_level {
            get {
                return this.access_levelField;
            }
            set {
                this.access_levelField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool access_levelSpecified {
            get {
                return this.access_levelFieldSpecified;
            }
            set {
                this.access_levelFieldSpecified = value;
            }
        }

        /// <remarks/>
        public string login_user_name {
            get {
                return this.login_user_nameField;
            }
            set {
                this.login_user_nameField = value;
            }
        }
        
        /// <remarks/>
        public string login_user_password {
            get {
                return this.login_user_passwordField;
            }
            set {
                this.login_user_passwordField = value;
            }
        }
        
        /// <remarks/>
        public string account_code {
            get {
                return this.account_codeField;
            }
            set {
                this.account_codeField = value;
            }
        }

        /// <remarks/>
        public USER_TYPE user_type {
            get {
                return this.user_typeField;
            }
            set {
                this.user_typeField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool user_typeSpecified {
            get {
                return this.user_typeFieldSpecified;
            }
            set {
                this.user_typeFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public IC_CARD_INFORMATION_ENTRY ic_card_information {
            get {
                return this.ic_card_informationField;
            }
            set {
                this.ic_card_informationField = value;
            }
        }
        
        /// <remarks/>
        public PERSONALIZE_INFORMATION_ENTRY personalize {
            get {
                return this.personalizeField;
            }
            set {
                this.personalizeField = value;
            }
        }
        
        /// <remarks/>
        public JOB_AUTHORIZATION_ENTRY job_authorization {
            get {
                return this.job_authorizationField;
            }
            set {
                this.job_authorizationField = value;
            }
        }

        /// <remarks/>
        public ON_OFF_TYPE lock_status {
            get {
                return this.lock_statusField;
            }
            set {
                this.lock_statusField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool lock_statusSpecified {
            get {
                return this.lock_statusFieldSpecified;
            }
            set {
                this.lock_statusFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public DATE_TIME_ENTRY password_registration_time {
            get {
                return this.password_registration_timeField;
            }
            set {
                this.password_registration_timeField = value;
            }
        }
        
        /// <remarks/>
        public POWER_USER_AUTHORITY_ENTRY power_user_authority {
            get {
                return this.power_user_authorityField;
            }
            set {
                this.power_user_authorityField = value;
            }
        }
        
        /// <remarks/>
        public string domain_name {
            get {
                return this.domain_nameField;
            }
            set {
                this.domain_nameField = value;
            }
        }

        /// <remarks/>
        public AUTHENTICATION_INFORMATION_TYPE authentication_information {
            get {
                return this.authentication_informationField;
            }
            set {
                this.authentication_informationField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool authentication_informationSpecified {
            get {
                return this.authentication_informationFieldSpecified;
            }
            set {
                this.authentication_informationFieldSpecified = value;
            }
        }

        /// <remarks/>
        public int group_id {
            get {
                return this.group_idField;
            }
            set {
                this.group_idField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool group_idSpecified {
            get {
                return this.group_idFieldSpecified;
            }
            set {
                this.group_idFieldSpecified = value;
            }
        }

        /// <remarks/>
        public int ldap_email {
            get {
                return this.ldap_emailField;
            }
            set {
                this.ldap_emailField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ldap_emailSpecified {
            get {
                return this.ldap_emailFieldSpecified;
            }
            set {
                this.ldap_emailFieldSpecified = value;
            }
        }

        /// <remarks/>
        public int ldap_full_name {
            get {
                return this.ldap_full_nameField;
            }
            set {
                this.ldap_full_nameField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ldap_full_nameSpecified {
            get {
                return this.ldap_full_nameFieldSpecified;
            }
            set {
                this.ldap_full_nameFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public CLOUD_USER_INFORMATION_ENTRY cloud_user_information {
            get {
                return this.cloud_user_informationField;
            }
            set {
                this.cloud_user_informationField = value;
            }
        }
    }
}
