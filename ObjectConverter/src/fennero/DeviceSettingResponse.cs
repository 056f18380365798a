namespace fennero {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.cydalio.com/ws/km-wsdl/setting/device_setting")]
    public partial class WSD_PRINT_CAPABILITY_ENTRY {
        
        private ON_OFF_TYPE_CAPABILITY_ENTRY protocol_modeField;
        
        private AVAILABLE_NETWORK_TYPE_CAPABILITY_ENTRY available_networkField;
        
        public ON_OFF_TYPE_CAPABILITY_ENTRY protocol_mode {
            get {
                return this.protocol_modeField;
            }
            set {
                this.protocol_modeField = value;
            }
        }
        
        public AVAILABLE_NETWORK_TYPE_CAPABILITY_ENTRY available_network {
            get {
                return this.available_networkField;
            }
            set {
                this.available_networkField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.cydalio.com/ws/km-wsdl/setting/device_setting")]
    public partial class WSD_SCAN_CAPABILITY_ENTRY {
        
        private ON_OFF_TYPE_CAPABILITY_ENTRY protocol_modeField;
        
        private VARIABLE_TYPE_NUMERICAL_CAPABILITY_ENTRY timerField;
        
        public ON_OFF_TYPE_CAPABILITY_ENTRY protocol_mode {
            get {
                return this.protocol_modeField;
            }
            set {
                this.protocol_modeField = value;
            }
        }
        
        public VARIABLE_TYPE_NUMERICAL_CAPABILITY_ENTRY timer {
            get {
                return this.timerField;
            }
            set {
                this.timerField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.cydalio.com/ws/km-wsdl/setting/device_setting")]
    public partial class SNMP_V3_HASH_TYPE_CAPABILITY_ENTRY {
        
        private SNMP_V3_HASH_TYPE[] snmp_v3_hashField;
        
        private READ_WRITE_TYPE read_writeField;
        
        [System.Xml.Serialization.XmlElementAttribute("snmp_v3_hash")]
        public SNMP_V3_HASH_TYPE[] snmp_v3_hash {
            get {
                return this.snmp_v3_hashField;
            }
            set {
                this.snmp_v3_hashField = value;
            }
        }
        
        public READ_WRITE_TYPE read_write {
            get {
                return this.read_writeField;
            }
            set {
                this.read_writeField = value;
            }
        }
    }

    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.cydalio.com/ws/km-wsdl/setting/device_setting")]
    public partial class SNMP_V3_ENCRYPTION_TYPE_CAPABILITY_ENTRY {
        
        private SNMP_V3_ENCRYPTION_TYPE[] snmp_v3_encryptionField;
        
        private READ_WRITE_TYPE read_writeField;
        
        [System.Xml.Serialization.XmlElementAttribute("snmp_v3_encryption")]
        public SNMP_V3_ENCRYPTION_TYPE[] snmp_v3_encryption {
            get {
                return this.snmp_v3_encryptionField;
            }
            set {
                this.snmp_v3_encryptionField = value;
            }
        }
        
        public READ_WRITE_TYPE read_write {
            get {
                return this.read_writeField;
            }
            set {
                this.read_writeField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.cydalio.com/ws/km-wsdl/setting/device_setting")]
    public partial class SNMP_V3_CAPABILITY_ENTRY {
        
        private ON_OFF_TYPE_CAPABILITY_ENTRY protocol_modeField;
        
        private SNMP_V3_ENCRYPTION_TYPE_CAPABILITY_ENTRY encryption_modeField;
        
        private SNMP_V3_HASH_TYPE_CAPABILITY_ENTRY hash_modeField;
        
        private ON_OFF_TYPE_CAPABILITY_ENTRY authentication_modeField;
        
        private ON_OFF_TYPE_CAPABILITY_ENTRY privacy_modeField;
        
        private VARIABLE_TYPE_STRING_CAPABILITY_ENTRY read_user_nameField;
        
        private VARIABLE_TYPE_STRING_CAPABILITY_ENTRY read_user_passwordField;
        
        private VARIABLE_TYPE_STRING_CAPABILITY_ENTRY read_write__user_nameField;
        
        private VARIABLE_TYPE_STRING_CAPABILITY_ENTRY read_write__user_passwordField;
        
        private AVAILABLE_NETWORK_TYPE_CAPABILITY_ENTRY available_networkField;
        
        private VARIABLE_TYPE_STRING_CAPABILITY_ENTRY read_user_authentication_passwordField;
        
        private VARIABLE_TYPE_STRING_CAPABILITY_ENTRY read_user_encryption_passwordField;
        
        private VARIABLE_TYPE_STRING_CAPABILITY_ENTRY read_write_user_authentication_passwordField;
        
        private VARIABLE_TYPE_STRING_CAPABILITY_ENTRY read_write_user_encryption_passwordField;
        
        public ON_OFF_TYPE_CAPABILITY_ENTRY protocol_mode {
            get {
                return this.protocol_modeField;
            }
            set {
                this.protocol_modeField = value;
            }
        }
        
        public SNMP_V3_ENCRYPTION_TYPE_CAPABILITY_ENTRY encryption_mode {
            get {
                return this.encryption_modeField;
            }
            set {
                this.encryption_modeField = value;
            }
        }
        
        public SNMP_V3_HASH_TYPE_CAPABILITY_ENTRY hash_mode {
            get {
                return this.hash_modeField;
            }
            set {
                this.hash_modeField = value;
            }
        }
        
        public ON_OFF_TYPE_CAPABILITY_ENTRY authentication_mode {
            get {
                return this.authentication_modeField;
            }
            set {
                this.authentication_modeField = value;
            }
        }
        
        public ON_OFF_TYPE_CAPABILITY_ENTRY privacy_mode {
            get {
                return this.privacy_modeField;
            }
            set {
                this.privacy_modeField = value;
            }
        }
        
        public VARIABLE_TYPE_STRING_CAPABILITY_ENTRY read_user_name {
            get {
                return this.read_user_nameField;
            }
            set {
                this.read_user_nameField = value;
            }
        }
        
        public VARIABLE_TYPE_STRING_CAPABILITY_ENTRY read_user_password {
            get {
                return this.read_user_passwordField;
            }
            set {
                this.read_user_passwordField = value;
            }
        }
        
        public VARIABLE_TYPE_STRING_CAPABILITY_ENTRY read_write__user_name {
            get {
                return this.read_write__user_nameField;
            }
            set {
                this.read_write__user_nameField = value;
            }
        }
        
        public VARIABLE_TYPE_STRING_CAPABILITY_ENTRY read_write__user_password {
            get {
                return this.read_write__user_passwordField;
            }
            set {
                this.read_write__user_passwordField = value;
            }
        }
        
        public AVAILABLE_NETWORK_TYPE_CAPABILITY_ENTRY available_network {
            get {
                return this.available_networkField;
            }
            set {
                this.available_networkField = value;
            }
        }
        
        public VARIABLE_TYPE_STRING_CAPABILITY_ENTRY read_user_authentication_password {
            get {
                return this.read_user_authentication_passwordField;
            }
            set {
                this.read_user_authentication_passwordField = value;
            }
        }
        
        public VARIABLE_TYPE_STRING_CAPABILITY_ENTRY read_user_encryption_password {
            get {
                return this.read_user_encryption_passwordField;
            }
            set {
                this.read_user_encryption_passwordField = value;
            }
        }
        
        public VARIABLE_TYPE_STRING_CAPABILITY_ENTRY read_write_user_authentication_password {
            get {
                return this.read_write_user_authentication_passwordField;
            }
            set {
                this.read_write_user_authentication_passwordField = value;
            }
        }
        
        public VARIABLE_TYPE_STRING_CAPABILITY_ENTRY read_write_user_encryption_password {
            get {
                return this.read_write_user_encryption_passwordField;
            }
            set {
                this.read_write_user_encryption_passwordField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.cydalio.com/ws/km-wsdl/setting/device_setting")]
    public partial class EVENT_ERROR_TRAP_ITEM_CAPABILITY_ENTRY {
        
        private ON_OFF_TYPE_CAPABILITY_ENTRY add_paperField;
        
        private ON_OFF_TYPE_CAPABILITY_ENTRY add_tonerField;
        
        private ON_OFF_TYPE_CAPABILITY_ENTRY paper_jamField;
        
        private ON_OFF_TYPE_CAPABILITY_ENTRY low_tonerField;
        
        private ON_OFF_TYPE_CAPABILITY_ENTRY cover_openField;
        
        private ON_OFF_TYPE_CAPABILITY_ENTRY all_other_errorsField;
        
        private ON_OFF_TYPE_CAPABILITY_ENTRY near_full_waste_tonerField;
        
        private ON_OFF_TYPE_CAPABILITY_ENTRY full_waste_tonerField;
        
        public ON_OFF_TYPE_CAPABILITY_ENTRY add_paper {
            get {
                return this.add_paperField;
            }
            set {
                this.add_paperField = value;
            }
        }
        
        public ON_OFF_TYPE_CAPABILITY_ENTRY add_toner {
            get {
                return this.add_tonerField;
            }
            set {
                this.add_tonerField = value;
            }
        }
        
        public ON_OFF_TYPE_CAPABILITY_ENTRY paper_jam {
            get {
                return this.paper_jamField;
            }
            set {
                this.paper_jamField = value;
            }
        }
        
        public ON_OFF_TYPE_CAPABILITY_ENTRY low_toner {
            get {
                return this.low_tonerField;
            }
            set {
                this.low_tonerField = value;
            }
        }
        
        public ON_OFF_TYPE_CAPABILITY_ENTRY cover_open {
            get {
                return this.cover_openField;
            }
            set {
                this.cover_openField = value;
            }
        }
        
        public ON_OFF_TYPE_CAPABILITY_ENTRY all_other_errors {
            get {
                return this.all_other_errorsField;
            }
            set {
                this.all_other_errorsField = value;
            }
        }
        
        public ON_OFF_TYPE_CAPABILITY_ENTRY near_full_waste_toner {
            get {
                return this.near_full_waste_tonerField;
            }
            set {
                this.near_full_waste_tonerField = value;
            }
        }
        
        public ON_OFF_TYPE_CAPABILITY_ENTRY full_waste_toner {
            get {
                return this.full_waste_tonerField;
            }
            set {
                this.full_waste_tonerField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.cydalio.com/ws/km-wsdl/setting/device_setting")]
    public partial class SNMP_TRAP_RECIPIENT_CAPABILITY_ENTRY {
        
        private VARIABLE_TYPE_STRING_CAPABILITY_ENTRY trap_communityField;
        
        private VARIABLE_TYPE_STRING_CAPABILITY_ENTRY trap_ipv4_addressField;
        
        private VARIABLE_TYPE_STRING_CAPABILITY_ENTRY trap_ipv6_addressField;
        
        private VARIABLE_TYPE_STRING_CAPABILITY_ENTRY trap_ipx_addressField;
        
        private EVENT_ERROR_TRAP_ITEM_CAPABILITY_ENTRY selected_errorsField;
        
        private ON_OFF_TYPE_CAPABILITY_ENTRY trap_ipv4_enable_modeField;
        
        private ON_OFF_TYPE_CAPABILITY_ENTRY trap_ipv6_enable_modeField;
        
        private ON_OFF_TYPE_CAPABILITY_ENTRY trap_ipx_enable_modeField;
        
        private int max_occurrenceField;
        
        public VARIABLE_TYPE_STRING_CAPABILITY_ENTRY trap_community {
            get {
                return this.trap_communityField;
            }
            set {
                this.trap_communityField = value;
            }
        }
        
        public VARIABLE_TYPE_STRING_CAPABILITY_ENTRY trap_ipv4_address {
            get {
                return this.trap_ipv4_addressField;
            }
            set {
                this.trap_ipv4_addressField = value;
            }
        }
        
        public VARIABLE_TYPE_STRING_CAPABILITY_ENTRY trap_ipv6_address {
            get {
                return this.trap_ipv6_addressField;
            }
            set {
                this.trap_ipv6_addressField = value;
            }
        }
        
        public VARIABLE_TYPE_STRING_CAPABILITY_ENTRY trap_ipx_address {
            get {
                return this.trap_ipx_addressField;
            }
            set {
                this.trap_ipx_addressField = value;
            }
        }
        
        public EVENT_ERROR_TRAP_ITEM_CAPABILITY_ENTRY selected_errors {
            get {
                return this.selected_errorsField;
            }
            set {
                this.selected_errorsField = value;
            }
        }
        
        public ON_OFF_TYPE_CAPABILITY_ENTRY trap_ipv4_enable_mode {
            get {
                return this.trap_ipv4_enable_modeField;
            }
            set {
                this.trap_ipv4_enable_modeField = value;
            }
        }
        
        public ON_OFF_TYPE_CAPABILITY_ENTRY trap_ipv6_enable_mode {
            get {
                return this.trap_ipv6_enable_modeField;
            }
            set {
                this.trap_ipv6_enable_modeField = value;
            }
        }
        
        public ON_OFF_TYPE_CAPABILITY_ENTRY trap_ipx_enable_mode {
            get {
                return this.trap_ipx_enable_modeField;
            }
            set {
                this.trap_ipx_enable_modeField = value;
            }
        }
        
        public int max_occurrence {
            get {
                return this.max_occurrenceField;
            }
            set {
                this.max_occurrenceField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.cydalio.com/ws/km-wsdl/setting/device_setting")]
    public partial class SNMP_V1_V2_CAPABILITY_ENTRY {
        
        private ON_OFF_TYPE_CAPABILITY_ENTRY protocol_modeField;
        
        private VARIABLE_TYPE_STRING_CAPABILITY_ENTRY read_communityField;
        
        private VARIABLE_TYPE_STRING_CAPABILITY_ENTRY write_communityField;
        
        private VARIABLE_TYPE_STRING_CAPABILITY_ENTRY sys_contactField;
        
        private VARIABLE_TYPE_STRING_CAPABILITY_ENTRY sys_nameField;
        
        private VARIABLE_TYPE_STRING_CAPABILITY_ENTRY sys_locationField;
        
        private ON_OFF_TYPE_CAPABILITY_ENTRY hp_web_jetadmin_compatibilityField;
        
        private ON_OFF_TYPE_CAPABILITY_ENTRY authentication_trapsField;
        
        private SNMP_TRAP_RECIPIENT_CAPABILITY_ENTRY trap_recipientField;
                
        private AVAILABLE_NETWORK_TYPE_CAPABILITY_ENTRY available_networkField;
        
        public ON_OFF_TYPE_CAPABILITY_ENTRY protocol_mode {
            get {
                return this.protocol_modeField;
            }
            set {
                this.protocol_modeField = value;
            }
        }
        
        public VARIABLE_TYPE_STRING_CAPABILITY_ENTRY read_community {
            get {
                return this.read_communityField;
            }
            set {
                this.read_communityField = value;
            }
        }
        
        public VARIABLE_TYPE_STRING_CAPABILITY_ENTRY write_community {
            get {
                return this.write_communityField;
            }
            set {
                this.write_communityField = value;
            }
        }
        
        public VARIABLE_TYPE_STRING_CAPABILITY_ENTRY sys_contact {
            get {
                return this.sys_contactField;
            }
            set {
                this.sys_contactField = value;
            }
        }
        
        public VARIABLE_TYPE_STRING_CAPABILITY_ENTRY sys_name {
            get {
                return this.sys_nameField;
            }
            set {
                this.sys_nameField = value;
            }
        }
        
        public VARIABLE_TYPE_STRING_CAPABILITY_ENTRY sys_location {
            get {
                return this.sys_locationField;
            }
            set {
                this.sys_locationField = value;
            }
        }
        
        public ON_OFF_TYPE_CAPABILITY_ENTRY hp_web_jetadmin_compatibility {
            get {
                return this.hp_web_jetadmin_compatibilityField;
            }
            set {
                this.hp_web_jetadmin_compatibilityField = value;
            }
        }
        
        public ON_OFF_TYPE_CAPABILITY_ENTRY authentication_traps {
            get {
                return this.authentication_trapsField;
            }
            set {
                this.authentication_trapsField = value;
            }
        }
        
        public SNMP_TRAP_RECIPIENT_CAPABILITY_ENTRY trap_recipient {
            get {
                return this.trap_recipientField;
            }
            set {
                this.trap_recipientField = value;
            }
        }
                
        public AVAILABLE_NETWORK_TYPE_CAPABILITY_ENTRY available_network {
            get {
                return this.available_networkField;
            }
            set {
                this.available_networkField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.cydalio.com/ws/km-wsdl/setting/device_setting")]
    public partial class SNTP_CAPABILITY_ENTRY {
        
        private VARIABLE_TYPE_STRING_CAPABILITY_ENTRY server_nameField;
        
        public VARIABLE_TYPE_STRING_CAPABILITY_ENTRY server_name {
            get {
                return this.server_nameField;
            }
            set {
                this.server_nameField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.cydalio.com/ws/km-wsdl/setting/device_setting")]
    public partial class MULTI_LDAP_SERVER_SETTING_CAPABILITY_ENTRY {
        
        private ON_OFF_TYPE_CAPABILITY_ENTRY enableField;
        
        private VARIABLE_TYPE_STRING_CAPABILITY_ENTRY address_book_nameField;
        
        private VARIABLE_TYPE_STRING_CAPABILITY_ENTRY server_nameField;
        
        private VARIABLE_TYPE_NUMERICAL_CAPABILITY_ENTRY port_numberField;
        
        private VARIABLE_TYPE_NUMERICAL_CAPABILITY_ENTRY search_timeoutField;
        
        private VARIABLE_TYPE_STRING_CAPABILITY_ENTRY user_nameField;
        
        private VARIABLE_TYPE_STRING_CAPABILITY_ENTRY passwordField;
        
        private VARIABLE_TYPE_NUMERICAL_CAPABILITY_ENTRY max_search_resultField;
        
        private VARIABLE_TYPE_STRING_CAPABILITY_ENTRY search_baseField;
        
        private LDAP_ENCRYPTION_TYPE_CAPABILITY_ENTRY ldaps_protocol_modeField;
        
        private LDAP_DISPLAY_MODE_TYPE_CAPABILITY_ENTRY display_modeField;
        
        private LDAP_AUTHENTICATION_MODE_TYPE_CAPABILITY_ENTRY authentication_modeField;
        
        private int max_occurrenceField;
        
        public ON_OFF_TYPE_CAPABILITY_ENTRY enable {
            get {
                return this.enableField;
            }
            set {
                this.enableField = value;
            }
        }
        
        public VARIABLE_TYPE_STRING_CAPABILITY_ENTRY address_book_name {
            get {
                return this.address_book_nameField;
            }
            set {
                this.address_book_nameField = value;
            }
        }
        
        public VARIABLE_TYPE_STRING_CAPABILITY_ENTRY server_name {
            get {
                return this.server_nameField;
            }
            set {
                this.server_nameField = value;
            }
        }
        
        public VARIABLE_TYPE_NUMERICAL_CAPABILITY_ENTRY port_number {
            get {
                return this.port_numberField;
            }
            set {
                this.port_numberField = value;
            }
        }
        
        public VARIABLE_TYPE_NUMERICAL_CAPABILITY_ENTRY search_timeout {
            get {
                return this.search_timeoutField;
            }
            set {
                this.search_timeoutField = value;
            }
        }
        
        public VARIABLE_TYPE_STRING_CAPABILITY_ENTRY user_name {
            get {
                return this.user_nameField;
            }
            set {
                this.user_nameField = value;
            }
        }
        
        public VARIABLE_TYPE_STRING_CAPABILITY_ENTRY password {
            get {
                return this.passwordField;
            }
            set {
                this.passwordField = value;
            }
        }
        
        public VARIABLE_TYPE_NUMERICAL_CAPABILITY_ENTRY max_search_result {
            get {
                return this.max_search_resultField;
            }
            set {
                this.max_search_resultField = value;
            }
        }
        
        public VARIABLE_TYPE_STRING_CAPABILITY_ENTRY search_base {
            get {
                return this.search_baseField;
            }
            set {
                this.search_baseField = value;
            }
        }
        
        public LDAP_ENCRYPTION_TYPE_CAPABILITY_ENTRY ldaps_protocol_mode {
            get {
                return this.ldaps_protocol_modeField;
            }
            set {
                this.ldaps_protocol_modeField = value;
            }
        }
        
        public LDAP_DISPLAY_MODE_TYPE_CAPABILITY_ENTRY display_mode {
            get {
                return this.display_modeField;
            }
            set {
                this.display_modeField = value;
            }
        }
        
        public LDAP_AUTHENTICATION_MODE_TYPE_CAPABILITY_ENTRY authentication_mode {
            get {
                return this.authentication_modeField;
            }
            set {
                this.authentication_modeField = value;
            }
        }
        
        public int max_occurrence {
            get {
                return this.max_occurrenceField;
            }
            set {
                this.max_occurrenceField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.cydalio.com/ws/km-wsdl/setting/device_setting")]
    public partial class LDAP_CAPABILITY_ENTRY {
        
        private ON_OFF_TYPE_CAPABILITY_ENTRY protocol_modeField;
        
        private VARIABLE_TYPE_STRING_CAPABILITY_ENTRY server_nameField;
        
        private VARIABLE_TYPE_NUMERICAL_CAPABILITY_ENTRY port_numberField;
        
        private VARIABLE_TYPE_NUMERICAL_CAPABILITY_ENTRY seach_timeoutField;
        
        private VARIABLE_TYPE_STRING_CAPABILITY_ENTRY user_nameField;
        
        private VARIABLE_TYPE_STRING_CAPABILITY_ENTRY passwordField;
        
        private VARIABLE_TYPE_NUMERICAL_CAPABILITY_ENTRY max_seach_resultField;
        
        private VARIABLE_TYPE_STRING_CAPABILITY_ENTRY seach_baseField;
        
        private LDAP_ENCRYPTION_TYPE_CAPABILITY_ENTRY ldaps_protocol_modeField;

        private LDAP_DISPLAY_MODE_TYPE_CAPABILITY_ENTRY display_modeField;
        
        private LDAP_AUTHENTICATION_MODE_TYPE_CAPABILITY_ENTRY authentication_modeField;
        
        private MULTI_LDAP_SERVER_SETTING_CAPABILITY_ENTRY multi_ldap_server_settingField;

        private MULTI_LDAP_SERVER_SETTING_CAPABILITY_ENTRY multi_ldap_server_setting_for_fax_serverField;
                
        private SERVER_CERTIFICATE_VALIDATION_SETTING_CAPABILITY_ENTRY certificate_validation_settingField;
        
        public ON_OFF_TYPE_CAPABILITY_ENTRY protocol_mode {
            get {
                return this.protocol_modeField;
            }
            set {
                this.protocol_modeField = value;
            }
        }
        
        public VARIABLE_TYPE_STRING_CAPABILITY_ENTRY server_name {
            get {
                return this.server_nameField;
            }
            set {
                this.server_nameField = value;
            }
        }
        
        public VARIABLE_TYPE_NUMERICAL_CAPABILITY_ENTRY port_number {
            get {
                return this.port_numberField;
            }
            set {
                this.port_numberField = value;
            }
        }
        
        public VARIABLE_TYPE_NUMERICAL_CAPABILITY_ENTRY seach_timeout {
            get {
                return this.seach_timeoutField;
            }
            set {
                this.seach_timeoutField = value;
            }
        }
        
        public VARIABLE_TYPE_STRING_CAPABILITY_ENTRY user_name {
            get {
                return this.user_nameField;
            }
            set {
                this.user_nameField = value;
            }
        }
        
        public VARIABLE_TYPE_STRING_CAPABILITY_ENTRY password {
            get {
                return this.passwordField;
            }
            set {
                this.passwordField = value;
            }
        }
        
        public VARIABLE_TYPE_NUMERICAL_CAPABILITY_ENTRY max_seach_result {
            get {
                return this.max_seach_resultField;
            }
            set {
                this.max_seach_resultField = value;
            }
        }
        
        public VARIABLE_TYPE_STRING_CAPABILITY_ENTRY seach_base {
            get {
                return this.seach_baseField;
            }
            set {
                this.seach_baseField = value;
            }
        }
        
        public LDAP_ENCRYPTION_TYPE_CAPABILITY_ENTRY ldaps_protocol_mode {
            get {
                return this.ldaps_protocol_modeField;
            }
            set {
                this.ldaps_protocol_modeField = value;
            }
        }

        public LDAP_DISPLAY_MODE_TYPE_CAPABILITY_ENTRY display_mode {
            get {
                return this.display_modeField;
            }
            set {
                this.display_modeField = value;
            }
        }
        
        public LDAP_AUTHENTICATION_MODE_TYPE_CAPABILITY_ENTRY authentication_mode {
            get {
                return this.authentication_modeField;
            }
            set {
                this.authentication_modeField = value;
            }
        }
        
        public MULTI_LDAP_SERVER_SETTING_CAPABILITY_ENTRY multi_ldap_server_setting {
            get {
                return this.multi_ldap_server_settingField;
            }
            set {
                this.multi_ldap_server_settingField = value;
            }
        }

        public MULTI_LDAP_SERVER_SETTING_CAPABILITY_ENTRY multi_ldap_server_setting_for_fax_server {
            get {
                return this.multi_ldap_server_setting_for_fax_serverField;
            }
            set {
                this.multi_ldap_server_setting_for_fax_serverField = value;
            }
        }

        public SERVER_CERTIFICATE_VALIDATION_SETTING_CAPABILITY_ENTRY certificate_validation_setting {
            get {
                return this.certificate_validation_settingField;
            }
            set {
                this.certificate_validation_settingField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.cydalio.com/ws/km-wsdl/setting/device_setting")]
    public partial class FTP_CAPABILITY_ENTRY {
        
        private ON_OFF_TYPE_CAPABILITY_ENTRY protocol_modeField;
        
        private VARIABLE_TYPE_NUMERICAL_CAPABILITY_ENTRY port_numberField;
        
        private ON_OFF_TYPE_CAPABILITY_ENTRY ssl_modeField;
        
        private SERVER_CERTIFICATE_VALIDATION_SETTING_CAPABILITY_ENTRY certificate_validation_settingField;
        
        public ON_OFF_TYPE_CAPABILITY_ENTRY protocol_mode {
            get {
                return this.protocol_modeField;
            }
            set {
                this.protocol_modeField = value;
            }
        }
        
        public VARIABLE_TYPE_NUMERICAL_CAPABILITY_ENTRY port_number {
            get {
                return this.port_numberField;
            }
            set {
                this.port_numberField = value;
            }
        }
        
        public ON_OFF_TYPE_CAPABILITY_ENTRY ssl_mode {
            get {
                return this.ssl_modeField;
            }
            set {
                this.ssl_modeField = value;
            }
        }
        
        public SERVER_CERTIFICATE_VALIDATION_SETTING_CAPABILITY_ENTRY certificate_validation_setting {
            get {
                return this.certificate_validation_settingField;
            }
            set {
                this.certificate_validation_settingField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.cydalio.com/ws/km-wsdl/setting/device_setting")]
    public partial class SMB_CAPABILITY_ENTRY {
        
        private ON_OFF_TYPE_CAPABILITY_ENTRY protocol_modeField;
        
        private VARIABLE_TYPE_NUMERICAL_CAPABILITY_ENTRY port_numberField;
        
        private AVAILABLE_NETWORK_TYPE_CAPABILITY_ENTRY available_networkField;
        
        private ON_OFF_TYPE_CAPABILITY_ENTRY direct_writing_modeField;
        
        private ON_OFF_TYPE_CAPABILITY_ENTRY smbv1_settingField;
        
        public ON_OFF_TYPE_CAPABILITY_ENTRY protocol_mode {
            get {
                return this.protocol_modeField;
            }
            set {
                this.protocol_modeField = value;
            }
        }
        
        public VARIABLE_TYPE_NUMERICAL_CAPABILITY_ENTRY port_number {
            get {
                return this.port_numberField;
            }
            set {
                this.port_numberField = value;
            }
        }

        public AVAILABLE_NETWORK_TYPE_CAPABILITY_ENTRY available_network {
            get {
                return this.available_networkField;
            }
            set {
                this.available_networkField = value;
            }
        }

        public ON_OFF_TYPE_CAPABILITY_ENTRY direct_writing_mode {
            get {
                return this.direct_writing_modeField;
            }
            set {
                this.direct_writing_modeField = value;
            }
        }

        public ON_OFF_TYPE_CAPABILITY_ENTRY smbv1_setting {
            get {
                return this.smbv1_settingField;
            }
            set {
                this.smbv1_settingField = value;
            }
        }
    }
}
