namespace fennero {
    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.cydalio.com/ws/km-wsdl/setting/device_setting")]
    public class SNMP_V1_V2_ENTRY {
        
        private ON_OFF_TYPE protocol_modeField;
        
        private bool protocol_modeFieldSpecified;
        
        private string read_communityField;
        
        private string write_communityField;
        
        private string sys_contactField;
        
        private string sys_nameField;
        
        private string sys_locationField;
        
        private ON_OFF_TYPE hp_web_jetadmin_compatibilityField;
        
        private bool hp_web_jetadmin_compatibilityFieldSpecified;
        
        private ON_OFF_TYPE authentication_trapsField;
        
        private bool authentication_trapsFieldSpecified;
        
        private SNMP_TRAP_RECIPIENT_ENTRY[] trap_recipientField;
        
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
        public string read_community {
            get {
                return this.read_communityField;
            }
            set {
                this.read_communityField = value;
            }
        }
        
        /// <remarks/>
        public string write_community {
            get {
                return this.write_communityField;
            }
            set {
                this.write_communityField = value;
            }
        }
        
        /// <remarks/>
        public string sys_contact {
            get {
                return this.sys_contactField;
            }
            set {
                this.sys_contactField = value;
            }
        }
        
        /// <remarks/>
        public string sys_name {
            get {
                return this.sys_nameField;
            }
            set {
                this.sys_nameField = value;
            }
        }
        
        /// <remarks/>
        public string sys_location {
            get {
                return this.sys_locationField;
            }
            set {
                this.sys_locationField = value;
            }
        }
        
        /// <remarks/>
        public ON_OFF_TYPE hp_web_jetadmin_compatibility {
            get {
                return this.hp_web_jetadmin_compatibilityField;
            }
            set {
                this.hp_web_jetadmin_compatibilityField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool hp_web_jetadmin_compatibilitySpecified {
            get {
                return this.hp_web_jetadmin_compatibilityFieldSpecified;
            }
            set {
                this.hp_web_jetadmin_compatibilityFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public ON_OFF_TYPE authentication_traps {
            get {
                return this.authentication_trapsField;
            }
            set {
                this.authentication_trapsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool authentication_trapsSpecified {
            get {
                return this.authentication_trapsFieldSpecified;
            }
            set {
                this.authentication_trapsFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("trap_recipient")]
        public SNMP_TRAP_RECIPIENT_ENTRY[] trap_recipient {
            get {
                return this.trap_recipientField;
            }
            set {
                this.trap_recipientField = value;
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
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.cydalio.com/ws/km-wsdl/setting/device_setting")]
    public class SNTP_ENTRY {
        
        private string server_nameField;
        
        /// <remarks/>
        public string server_name {
            get {
                return this.server_nameField;
            }
            set {
                this.server_nameField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.cydalio.com/ws/km-wsdl/setting/device_setting")]
    public class MULTI_LDAP_SERVER_SETTING_ENTRY {
        
        private ON_OFF_TYPE enableField;
        
        private bool enableFieldSpecified;
        
        private string address_book_nameField;
        
        private string server_nameField;
        
        private int port_numberField;
        
        private bool port_numberFieldSpecified;
        
        private int search_timeoutField;
        
        private bool search_timeoutFieldSpecified;
        
        private string user_nameField;
        
        private string passwordField;
        
        private int max_search_resultField;
        
        private bool max_search_resultFieldSpecified;
        
        private string search_baseField;
        
        private LDAP_ENCRYPTION_TYPE ldaps_protocol_modeField;
        
        private bool ldaps_protocol_modeFieldSpecified;
        
        private LDAP_DISPLAY_MODE_TYPE display_modeField;
        
        private bool display_modeFieldSpecified;
        
        private LDAP_AUTHENTICATION_MODE_TYPE authentication_modeField;
        
        private bool authentication_modeFieldSpecified;
        
        /// <remarks/>
        public ON_OFF_TYPE enable {
            get {
                return this.enableField;
            }
            set {
                this.enableField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool enableSpecified {
            get {
                return this.enableFieldSpecified;
            }
            set {
                this.enableFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public string address_book_name {
            get {
                return this.address_book_nameField;
            }
            set {
                this.address_book_nameField = value;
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
        public int search_timeout {
            get {
                return this.search_timeoutField;
            }
            set {
                this.search_timeoutField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool search_timeoutSpecified {
            get {
                return this.search_timeoutFieldSpecified;
            }
            set {
                this.search_timeoutFieldSpecified = value;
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
        public int max_search_result {
            get {
                return this.max_search_resultField;
            }
            set {
                this.max_search_resultField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool max_search_resultSpecified {
            get {
                return this.max_search_resultFieldSpecified;
            }
            set {
                this.max_search_resultFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public string search_base {
            get {
                return this.search_baseField;
            }
            set {
                this.search_baseField = value;
            }
        }
        
        /// <remarks/>
        public LDAP_ENCRYPTION_TYPE ldaps_protocol_mode {
            get {
                return this.ldaps_protocol_modeField;
            }
            set {
                this.ldaps_protocol_modeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ldaps_protocol_modeSpecified {
            get {
                return this.ldaps_protocol_modeFieldSpecified;
            }
            set {
                this.ldaps_protocol_modeFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public LDAP_DISPLAY_MODE_TYPE display_mode {
            get {
                return this.display_modeField;
            }
            set {
                this.display_modeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool display_modeSpecified {
            get {
                return this.display_modeFieldSpecified;
            }
            set {
                this.display_modeFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public LDAP_AUTHENTICATION_MODE_TYPE authentication_mode {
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
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.cydalio.com/ws/km-wsdl/setting/device_setting")]
    public class LDAP_ENTRY {
        
        private ON_OFF_TYPE protocol_modeField;
        
        private bool protocol_modeFieldSpecified;
        
        private string server_nameField;
        
        private int port_numberField;
        
        private bool port_numberFieldSpecified;
        
        private int seach_timeoutField;
        
        private bool seach_timeoutFieldSpecified;
        
        private string user_nameField;
        
        private string passwordField;
        
        private int max_seach_resultField;
        
        private bool max_seach_resultFieldSpecified;
        
        private string seach_baseField;
        
        private LDAP_ENCRYPTION_TYPE ldaps_protocol_modeField;
        
        private bool ldaps_protocol_modeFieldSpecified;
        
        private LDAP_DISPLAY_MODE_TYPE display_modeField;
        
        private bool display_modeFieldSpecified;
        
        private LDAP_AUTHENTICATION_MODE_TYPE authentication_modeField;
        
        private bool authentication_modeFieldSpecified;
        
        private MULTI_LDAP_SERVER_SETTING_ENTRY[] multi_ldap_server_settingField;
        
        private MULTI_LDAP_SERVER_SETTING_ENTRY[] multi_ldap_server_setting_for_fax_serverField;
        
        private SERVER_CERTIFICATE_VALIDATION_SETTING_ENTRY certificate_validation_settingField;
        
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
        public int seach_timeout {
            get {
                return this.seach_timeoutField;
            }
            set {
                this.seach_timeoutField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool seach_timeoutSpecified {
            get {
                return this.seach_timeoutFieldSpecified;
            }
            set {
                this.seach_timeoutFieldSpecified = value;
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
        public int max_seach_result {
            get {
                return this.max_seach_resultField;
            }
            set {
                this.max_seach_resultField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool max_seach_resultSpecified {
            get {
                return this.max_seach_resultFieldSpecified;
            }
            set {
                this.max_seach_resultFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public string seach_base {
            get {
                return this.seach_baseField;
            }
            set {
                this.seach_baseField = value;
            }
        }
        
        /// <remarks/>
        public LDAP_ENCRYPTION_TYPE ldaps_protocol_mode {
            get {
                return this.ldaps_protocol_modeField;
            }
            set {
                this.ldaps_protocol_modeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ldaps_protocol_modeSpecified {
            get {
                return this.ldaps_protocol_modeFieldSpecified;
            }
            set {
                this.ldaps_protocol_modeFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public LDAP_DISPLAY_MODE_TYPE display_mode {
            get {
                return this.display_modeField;
            }
            set {
                this.display_modeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool display_modeSpecified {
            get {
                return this.display_modeFieldSpecified;
            }
            set {
                this.display_modeFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public LDAP_AUTHENTICATION_MODE_TYPE authentication_mode {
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
        [System.Xml.Serialization.XmlElementAttribute("multi_ldap_server_setting")]
        public MULTI_LDAP_SERVER_SETTING_ENTRY[] multi_ldap_server_setting {
            get {
                return this.multi_ldap_server_settingField;
            }
            set {
                this.multi_ldap_server_settingField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("multi_ldap_server_setting_for_fax_server")]
        public MULTI_LDAP_SERVER_SETTING_ENTRY[] multi_ldap_server_setting_for_fax_server {
            get {
                return this.multi_ldap_server_setting_for_fax_serverField;
            }
            set {
                this.multi_ldap_server_setting_for_fax_serverField = value;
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
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.cydalio.com/ws/km-wsdl/setting/device_setting")]
    public class FTP_ENTRY {
        
        private ON_OFF_TYPE protocol_modeField;
        
        private bool protocol_modeFieldSpecified;
        
        private int port_numberField;
        
        private bool port_numberFieldSpecified;
        
        private ON_OFF_TYPE ssl_modeField;
        
        private bool ssl_modeFieldSpecified;
        
        private SERVER_CERTIFICATE_VALIDATION_SETTING_ENTRY certificate_validation_settingField;
        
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
        public ON_OFF_TYPE ssl_mode {
            get {
                return this.ssl_modeField;
            }
            set {
                this.ssl_modeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ssl_modeSpecified {
            get {
                return this.ssl_modeFieldSpecified;
            }
            set {
                this.ssl_modeFieldSpecified = value;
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
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.cydalio.com/ws/km-wsdl/setting/device_setting")]
    public class SMB_ENTRY {
        
        private ON_OFF_TYPE protocol_modeField;
        
        private bool protocol_modeFieldSpecified;
        
        private int port_numberField;
        
        private bool port_numberFieldSpecified;
        
        private AVAILABLE_NETWORK_TYPE[] available_networkField;

        private ON_OFF_TYPE direct_writing_modeField;

        private bool direct_writing_modeFieldSpecified;

        private ON_OFF_TYPE smbv1_settingField;

        private bool smbv1_settingFieldSpecified;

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

        /// <remarks/>
        public ON_OFF_TYPE direct_writing_mode {
            get {
                return this.direct_writing_modeField;
            }
            set {
                this.direct_writing_modeField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool direct_writing_modeSpecified {
            get {
                return this.direct_writing_modeFieldSpecified;
            }
            set {
                this.direct_writing_modeFieldSpecified = value;
            }
        }

        /// <remarks/>
        public ON_OFF_TYPE smbv1_setting {
            get {
                return this.smbv1_settingField;
            }
            set {
                this.smbv1_settingField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool smbv1_settingSpecified {
            get {
                return this.smbv1_settingFieldSpecified;
            }
            set {
                this.smbv1_settingFieldSpecified = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.cydalio.com/ws/km-wsdl/setting/device_setting")]
    public class EMAIL_ENTRY {
        
        private string subjectField;
        
        private string bodyField;
        
        private string body2Field;
        
        private string body3Field;
        
        private EMAIL_SELECT_INFORMATION_TYPE information_selectField;
        
        private bool information_selectFieldSpecified;
        
        /// <remarks/>
        public string subject {
            get {
                return this.subjectField;
            }
            set {
                this.subjectField = value;
            }
        }
        
        /// <remarks/>
        public string body {
            get {
                return this.bodyField;
            }
            set {
                this.bodyField = value;
            }
        }
        
        /// <remarks/>
        public string body2 {
            get {
                return this.body2Field;
            }
            set {
                this.body2Field = value;
            }
        }
        
        /// <remarks/>
        public string body3 {
            get {
                return this.body3Field;
            }
            set {
                this.body3Field = value;
            }
        }
        
        /// <remarks/>
        public EMAIL_SELECT_INFORMATION_TYPE information_select {
            get {
                return this.information_selectField;
            }
            set {
                this.information_selectField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool information_selectSpecified {
            get {
                return this.information_selectFieldSpecified;
            }
            set {
                this.information_selectFieldSpecified = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.cydalio.com/ws/km-wsdl/setting/device_setting")]
    public class SMTP_ENTRY {
        
        private ON_OFF_TYPE protocol_modeField;
        
        private bool protocol_modeFieldSpecified;
        
        private int smtp_port_numberField;
        
        private bool smtp_port_numberFieldSpecified;
        
        private string smtp_server_nameField;
        
        private int smtp_server_timeoutField;
        
        private bool smtp_server_timeoutFieldSpecified;
        
        private SMTP_AUTHENTICATION_PROTOCOL_TYPE authentication_protocolField;
        
        private bool authentication_protocolFieldSpecified;
        
        private SMTP_AUTHENTICATE_AS_TYPE authenticate_asField;
        
        private bool authenticate_asFieldSpecified;
        
        private string login_user_nameField;
        
        private string login_passwordField;
        
        private int pop_before_smtp_timeoutField;
        
        private bool pop_before_smtp_timeoutFieldSpecified;
        
        private SMTP_MESSAGE_SETTING_ENTRY send_message_settingField;
        
        private EMAIL_DOMAIN_RESTRICTION_TYPE domain_restriction_modeField;
        
        private bool domain_restriction_modeFieldSpecified;
        
        private string[] domain_nameField;
        
        private SSL_ENCRYPTION_TYPE smtps_protocol_modeField;
        
        private bool smtps_protocol_modeFieldSpecified;
        
        private SERVER_CERTIFICATE_VALIDATION_SETTING_ENTRY certificate_validation_settingField;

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
        public int smtp_port_number {
            get {
                return this.smtp_port_numberField;
            }
            set {
                this.smtp_port_numberField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool smtp_port_numberSpecified {
            get {
                return this.smtp_port_numberFieldSpecified;
            }
            set {
                this.smtp_port_numberFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public string smtp_server_name {
            get {
                return this.smtp_server_nameField;
            }
            set {
                this.smtp_server_nameField = value;
            }
        }
        
        /// <remarks/>
        public int smtp_server_timeout {
            get {
                return this.smtp_server_timeoutField;
            }
            set {
                this.smtp_server_timeoutField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool smtp_server_timeoutSpecified {
            get {
                return this.smtp_server_timeoutFieldSpecified;
            }
            set {
                this.smtp_server_timeoutFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public SMTP_AUTHENTICATION_PROTOCOL_TYPE authentication_protocol {
            get {
                return this.authentication_protocolField;
            }
            set {
                this.authentication_protocolField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool authentication_protocolSpecified {
            get {
                return this.authentication_protocolFieldSpecified;
            }
            set {
                this.authentication_protocolFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public SMTP_AUTHENTICATE_AS_TYPE authenticate_as {
            get {
                return this.authenticate_asField;
            }
            set {
                this.authenticate_asField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool authenticate_asSpecified {
            get {
                return this.authenticate_asFieldSpecified;
            }
            set {
                this.authenticate_asFieldSpecified = value;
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
        public string login_password {
            get {
                return this.login_passwordField;
            }
            set {
                this.login_passwordField = value;
            }
        }
        
        /// <remarks/>
        public int pop_before_smtp_timeout {
            get {
                return this.pop_before_smtp_timeoutField;
            }
            set {
                this.pop_before_smtp_timeoutField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool pop_before_smtp_timeoutSpecified {
            get {
                return this.pop_before_smtp_timeoutFieldSpecified;
            }
            set {
                this.pop_before_smtp_timeoutFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public SMTP_MESSAGE_SETTING_ENTRY send_message_setting {
            get {
                return this.send_message_settingField;
            }
            set {
                this.send_message_settingField = value;
            }
        }
        
        /// <remarks/>
        public EMAIL_DOMAIN_RESTRICTION_TYPE domain_restriction_mode {
            get {
                return this.domain_restriction_modeField;
            }
            set {
                this.domain_restriction_modeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool domain_restriction_modeSpecified {
            get {
                return this.domain_restriction_modeFieldSpecified;
            }
            set {
                this.domain_restriction_modeFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("domain_name")]
        public string[] domain_name {
            get {
                return this.domain_nameField;
            }
            set {
                this.domain_nameField = value;
            }
        }
        
        /// <remarks/>
        public SSL_ENCRYPTION_TYPE smtps_protocol_mode {
            get {
                return this.smtps_protocol_modeField;
            }
            set {
                this.smtps_protocol_modeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool smtps_protocol_modeSpecified {
            get {
                return this.smtps_protocol_modeFieldSpecified;
            }
            set {
                this.smtps_protocol_modeFieldSpecified = value;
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
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.cydalio.com/ws/km-wsdl/setting/device_setting")]
    public class POP3_USER_ENTRY {
        
        private ON_OFF_TYPE enable_modeField;
        
        private bool enable_modeFieldSpecified;
        
        private string mail_addressField;
        
        private string server_nameField;
        
        private int port_numberField;
        
        private bool port_numberFieldSpecified;
        
        private int timeoutField;
        
        private bool timeoutFieldSpecified;
        
        private string user_nameField;
        
        private string passwordField;
        
        private ON_OFF_TYPE apop_modeField;
        
        private bool apop_modeFieldSpecified;
        
        private ON_OFF_TYPE delete_email_after_retrievalField;
        
        private bool delete_email_after_retrievalFieldSpecified;
        
        private int email_size_limitField;
        
        private bool email_size_limitFieldSpecified;
        
        private ON_OFF_TYPE cover_page_modeField;
        
        private bool cover_page_modeFieldSpecified;
        
        private SSL_ENCRYPTION_TYPE pops_protocol_modeField;
        
        private bool pops_protocol_modeFieldSpecified;
        
        /// <remarks/>
        public ON_OFF_TYPE enable_mode {
            get {
                return this.enable_modeField;
            }
            set {
                this.enable_modeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool enable_modeSpecified {
            get {
                return this.enable_modeFieldSpecified;
            }
            set {
                this.enable_modeFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public string mail_address {
            get {
                return this.mail_addressField;
            }
            set {
                this.mail_addressField = value;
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
        public ON_OFF_TYPE apop_mode {
            get {
                return this.apop_modeField;
            }
            set {
                this.apop_modeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool apop_modeSpecified {
            get {
                return this.apop_modeFieldSpecified;
            }
            set {
                this.apop_modeFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("delete_e-mail_after_retrieval")]
        public ON_OFF_TYPE delete_email_after_retrieval {
            get {
                return this.delete_email_after_retrievalField;
            }
            set {
                this.delete_email_after_retrievalField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool delete_email_after_retrievalSpecified {
            get {
                return this.delete_email_after_retrievalFieldSpecified;
            }
            set {
                this.delete_email_after_retrievalFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("e-mail_size_limit")]
        public int email_size_limit {
            get {
                return this.email_size_limitField;
            }
            set {
                this.email_size_limitField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool email_size_limitSpecified {
            get {
                return this.email_size_limitFieldSpecified;
            }
            set {
                this.email_size_limitFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public ON_OFF_TYPE cover_page_mode {
            get {
                return this.cover_page_modeField;
            }
            set {
                this.cover_page_modeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool cover_page_modeSpecified {
            get {
                return this.cover_page_modeFieldSpecified;
            }
            set {
                this.cover_page_modeFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public SSL_ENCRYPTION_TYPE pops_protocol_mode {
            get {
                return this.pops_protocol_modeField;
            }
            set {
                this.pops_protocol_modeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool pops_protocol_modeSpecified {
            get {
                return this.pops_protocol_modeFieldSpecified;
            }
            set {
                this.pops_protocol_modeFieldSpecified = value;
            }
        }
    }
}
