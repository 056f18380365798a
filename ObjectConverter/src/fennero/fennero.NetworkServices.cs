namespace fennero {
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.cydalio.com/ws/km-wsdl/setting/device_setting")]
    public partial class WIRELESS_LAN_ENTRY {
        
        private ON_OFF_TYPE wireless_lan_modeField;
        
        private bool wireless_lan_modeFieldSpecified;
        
        private string ssidField;
        
        private WIRELESS_LAN_AUTHENTICATION_TYPE authenticationField;
        
        private bool authenticationFieldSpecified;
        
        private string wep_keyField;
        
        private string pre_shared_keyField;
        
        private WIRELESS_LAN_ENCRYPTION_TYPE encryption_modeField;
        
        private bool encryption_modeFieldSpecified;
        
        private WIRELESS_LAN_ENCRYPTION_ALGORITHM_TYPE encryption_algorithmField;
        
        private bool encryption_algorithmFieldSpecified;
        
        private WIRELESS_LAN_WEP_KEY_INDEX_TYPE wep_key_default_indexField;
        
        private bool wep_key_default_indexFieldSpecified;
        
        private WIRELESS_LAN_IEEE_802_1X_ENTRY ieee_802_1x_informationField;
        
        private WIFI_DIRECT_ENTRY wifi_direct_informationField;
        
        /// <remarks/>
        public ON_OFF_TYPE wireless_lan_mode {
            get {
                return this.wireless_lan_modeField;
            }
            set {
                this.wireless_lan_modeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool wireless_lan_modeSpecified {
            get {
                return this.wireless_lan_modeFieldSpecified;
            }
            set {
                this.wireless_lan_modeFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public string ssid {
            get {
                return this.ssidField;
            }
            set {
                this.ssidField = value;
            }
        }
        
        /// <remarks/>
        public WIRELESS_LAN_AUTHENTICATION_TYPE authentication {
            get {
                return this.authenticationField;
            }
            set {
                this.authenticationField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool authenticationSpecified {
            get {
                return this.authenticationFieldSpecified;
            }
            set {
                this.authenticationFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public string wep_key {
            get {
                return this.wep_keyField;
            }
            set {
                this.wep_keyField = value;
            }
        }
        
        /// <remarks/>
        public string pre_shared_key {
            get {
                return this.pre_shared_keyField;
            }
            set {
                this.pre_shared_keyField = value;
            }
        }
        
        /// <remarks/>
        public WIRELESS_LAN_ENCRYPTION_TYPE encryption_mode {
            get {
                return this.encryption_modeField;
            }
            set {
                this.encryption_modeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool encryption_modeSpecified {
            get {
                return this.encryption_modeFieldSpecified;
            }
            set {
                this.encryption_modeFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public WIRELESS_LAN_ENCRYPTION_ALGORITHM_TYPE encryption_algorithm {
            get {
                return this.encryption_algorithmField;
            }
            set {
                this.encryption_algorithmField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool encryption_algorithmSpecified {
            get {
                return this.encryption_algorithmFieldSpecified;
            }
            set {
                this.encryption_algorithmFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public WIRELESS_LAN_WEP_KEY_INDEX_TYPE wep_key_default_index {
            get {
                return this.wep_key_default_indexField;
            }
            set {
                this.wep_key_default_indexField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool wep_key_default_indexSpecified {
            get {
                return this.wep_key_default_indexFieldSpecified;
            }
            set {
                this.wep_key_default_indexFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public WIRELESS_LAN_IEEE_802_1X_ENTRY ieee_802_1x_information {
            get {
                return this.ieee_802_1x_informationField;
            }
            set {
                this.ieee_802_1x_informationField = value;
            }
        }
        
        /// <remarks/>
        public WIFI_DIRECT_ENTRY wifi_direct_information {
            get {
                return this.wifi_direct_informationField;
            }
            set {
                this.wifi_direct_informationField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.cydalio.com/ws/km-wsdl/setting/device_setting")]
    public partial class PROXY_AUTO_CONFIGURATION_SCRIPT_ENTRY {
        
        private ON_OFF_TYPE script_enableField;
        
        private bool script_enableFieldSpecified;
        
        private string script_addressField;
        
        /// <remarks/>
        public ON_OFF_TYPE script_enable {
            get {
                return this.script_enableField;
            }
            set {
                this.script_enableField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool script_enableSpecified {
            get {
                return this.script_enableFieldSpecified;
            }
            set {
                this.script_enableFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public string script_address {
            get {
                return this.script_addressField;
            }
            set {
                this.script_addressField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.cydalio.com/ws/km-wsdl/setting/device_setting")]
    public partial class PROXY_ACCOUNT_ENTRY {
        
        private SERVICE_TYPE service_typeField;
        
        private bool service_typeFieldSpecified;
        
        private string user_nameField;
        
        private string passwordField;
        
        /// <remarks/>
        public SERVICE_TYPE service_type {
            get {
                return this.service_typeField;
            }
            set {
                this.service_typeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool service_typeSpecified {
            get {
                return this.service_typeFieldSpecified;
            }
            set {
                this.service_typeFieldSpecified = value;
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
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.cydalio.com/ws/km-wsdl/setting/device_setting")]
    public partial class HTTP_PROXY_ENTRY {
        
        private PROXY_MODE_TYPE proxy_modeField;
        
        private bool proxy_modeFieldSpecified;
        
        private string proxy_server_name_httpField;
        
        private int proxy_port_number_httpField;
        
        private bool proxy_port_number_httpFieldSpecified;
        
        private string proxy_server_name_sslField;
        
        private int proxy_port_number_sslField;
        
        private bool proxy_port_number_sslFieldSpecified;
        
        private string not_use_proxyField;
        
        private PROXY_ACCOUNT_ENTRY[] proxy_accountField;
        
        private PROXY_AUTO_CONFIGURATION_SCRIPT_ENTRY proxy_auto_configuration_scriptField;
        
        private ON_OFF_TYPE proxy_auto_detect_settingField;
        
        private bool proxy_auto_detect_settingFieldSpecified;
        
        /// <remarks/>
        public PROXY_MODE_TYPE proxy_mode {
            get {
                return this.proxy_modeField;
            }
            set {
                this.proxy_modeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool proxy_modeSpecified {
            get {
                return this.proxy_modeFieldSpecified;
            }
            set {
                this.proxy_modeFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public string proxy_server_name_http {
            get {
                return this.proxy_server_name_httpField;
            }
            set {
                this.proxy_server_name_httpField = value;
            }
        }
        
        /// <remarks/>
        public int proxy_port_number_http {
            get {
                return this.proxy_port_number_httpField;
            }
            set {
                this.proxy_port_number_httpField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool proxy_port_number_httpSpecified {
            get {
                return this.proxy_port_number_httpFieldSpecified;
            }
            set {
                this.proxy_port_number_httpFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public string proxy_server_name_ssl {
            get {
                return this.proxy_server_name_sslField;
            }
            set {
                this.proxy_server_name_sslField = value;
            }
        }
        
        /// <remarks/>
        public int proxy_port_number_ssl {
            get {
                return this.proxy_port_number_sslField;
            }
            set {
                this.proxy_port_number_sslField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool proxy_port_number_sslSpecified {
            get {
                return this.proxy_port_number_sslFieldSpecified;
            }
            set {
                this.proxy_port_number_sslFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public string not_use_proxy {
            get {
                return this.not_use_proxyField;
            }
            set {
                this.not_use_proxyField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("proxy_account")]
        public PROXY_ACCOUNT_ENTRY[] proxy_account {
            get {
                return this.proxy_accountField;
            }
            set {
                this.proxy_accountField = value;
            }
        }
        
        /// <remarks/>
        public PROXY_AUTO_CONFIGURATION_SCRIPT_ENTRY proxy_auto_configuration_script {
            get {
                return this.proxy_auto_configuration_scriptField;
            }
            set {
                this.proxy_auto_configuration_scriptField = value;
            }
        }
        
        /// <remarks/>
        public ON_OFF_TYPE proxy_auto_detect_setting {
            get {
                return this.proxy_auto_detect_settingField;
            }
            set {
                this.proxy_auto_detect_settingField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool proxy_auto_detect_settingSpecified {
            get {
                return this.proxy_auto_detect_settingFieldSpecified;
            }
            set {
                this.proxy_auto_detect_settingFieldSpecified = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.cydalio.com/ws/km-wsdl/setting/device_setting")]
    public partial class GOOGLE_CLOUD_PRINT_ENTRY {
        
        private string printer_nameField;
        
        private ON_OFF_TYPE privet_local_discoveryField;
        
        private bool privet_local_discoveryFieldSpecified;
        
        private ON_OFF_TYPE privet_local_printField;
        
        private bool privet_local_printFieldSpecified;
        
        private AVAILABLE_NETWORK_TYPE[] discovery_available_networkField;
        
        private AVAILABLE_NETWORK_TYPE[] print_available_networkField;
        
        private ON_OFF_TYPE http_certificate_validation_modeField;
        
        private bool http_certificate_validation_modeFieldSpecified;
        
        private SERVER_CERTIFICATE_VALIDATION_SETTING_ENTRY certificate_validation_settingField;
        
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
        public ON_OFF_TYPE privet_local_discovery {
            get {
                return this.privet_local_discoveryField;
            }
            set {
                this.privet_local_discoveryField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool privet_local_discoverySpecified {
            get {
                return this.privet_local_discoveryFieldSpecified;
            }
            set {
                this.privet_local_discoveryFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public ON_OFF_TYPE privet_local_print {
            get {
                return this.privet_local_printField;
            }
            set {
                this.privet_local_printField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool privet_local_printSpecified {
            get {
                return this.privet_local_printFieldSpecified;
            }
            set {
                this.privet_local_printFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("discovery_available_network")]
        public AVAILABLE_NETWORK_TYPE[] discovery_available_network {
            get {
                return this.discovery_available_networkField;
            }
            set {
                this.discovery_available_networkField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("print_available_network")]
        public AVAILABLE_NETWORK_TYPE[] print_available_network {
            get {
                return this.print_available_networkField;
            }
            set {
                this.print_available_networkField = value;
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
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.cydalio.com/ws/km-wsdl/setting/device_setting")]
    public partial class LLTD_ENTRY {
        
        private ON_OFF_TYPE protocolField;
        
        private bool protocolFieldSpecified;
        
        private AVAILABLE_NETWORK_TYPE[] available_networkField;
        
        /// <remarks/>
        public ON_OFF_TYPE protocol {
            get {
                return this.protocolField;
            }
            set {
                this.protocolField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool protocolSpecified {
            get {
                return this.protocolFieldSpecified;
            }
            set {
                this.protocolFieldSpecified = value;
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
    public partial class IPP_AUTHENTICATION_ENTRY {
        
        private ON_OFF_TYPE authentication_modeField;
        
        private bool authentication_modeFieldSpecified;
        
        private string default_user_nameField;
        
        /// <remarks/>
        public ON_OFF_TYPE authentication_mode {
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
        public string default_user_name {
            get {
                return this.default_user_nameField;
            }
            set {
                this.default_user_nameField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.cydalio.com/ws/km-wsdl/setting/device_setting")]
    public partial class DSM_LDAP_SETTING_ENTRY {
        
        private LDAP_ENCRYPTION_TYPE ldaps_protocol_modeField;
        
        private bool ldaps_protocol_modeFieldSpecified;
        
        private string server_nameField;
        
        private int port_numberField;
        
        private bool port_numberFieldSpecified;
        
        private int search_timeoutField;
        
        private bool search_timeoutFieldSpecified;
        
        private LDAP_AUTHENTICATION_MODE_TYPE authentication_modeField;
        
        private bool authentication_modeFieldSpecified;
        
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
    public partial class DSM_ENTRY {
        
        private ON_OFF_TYPE enable_modeField;
        
        private bool enable_modeFieldSpecified;
        
        private DSM_CLIENT_CERTIFICATE_TYPE specify_client_certificateField;
        
        private bool specify_client_certificateFieldSpecified;
        
        private DSM_LDAP_SETTING_ENTRY ldap_settingField;
        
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
        public DSM_CLIENT_CERTIFICATE_TYPE specify_client_certificate {
            get {
                return this.specify_client_certificateField;
            }
            set {
                this.specify_client_certificateField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool specify_client_certificateSpecified {
            get {
                return this.specify_client_certificateFieldSpecified;
            }
            set {
                this.specify_client_certificateFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public DSM_LDAP_SETTING_ENTRY ldap_setting {
            get {
                return this.ldap_settingField;
            }
            set {
                this.ldap_settingField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.cydalio.com/ws/km-wsdl/setting/device_setting")]
    public partial class FTP_SERVER_ENTRY {
        
        private ON_OFF_TYPE protocol_modeField;
        
        private bool protocol_modeFieldSpecified;
        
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
    public partial class ENHANCED_WSD_ENTRY {
        
        private ON_OFF_TYPE protocol_modeField;
        
        private bool protocol_modeFieldSpecified;
        
        private ON_OFF_TYPE ssl_protocol_modeField;
        
        private bool ssl_protocol_modeFieldSpecified;
        
        private AVAILABLE_NETWORK_TYPE[] available_networkField;
        
        private AVAILABLE_NETWORK_TYPE[] ssl_available_networkField;
        
        private ENHANCED_WSD_AUTHENTICATION_TYPE[] authentication_typeField;
        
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
        public ON_OFF_TYPE ssl_protocol_mode {
            get {
                return this.ssl_protocol_modeField;
            }
            set {
                this.ssl_protocol_modeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ssl_protocol_modeSpecified {
            get {
                return this.ssl_protocol_modeFieldSpecified;
            }
            set {
                this.ssl_protocol_modeFieldSpecified = value;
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
        [System.Xml.Serialization.XmlElementAttribute("ssl_available_network")]
        public AVAILABLE_NETWORK_TYPE[] ssl_available_network {
            get {
                return this.ssl_available_networkField;
            }
            set {
                this.ssl_available_networkField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("authentication_type")]
        public ENHANCED_WSD_AUTHENTICATION_TYPE[] authentication_type {
            get {
                return this.authentication_typeField;
            }
            set {
                this.authentication_typeField = value;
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
    public partial class HTTP_ENTRY {
        
        private ON_OFF_TYPE protocol_modeField;
        
        private bool protocol_modeFieldSpecified;
        
        private ON_OFF_TYPE ssl_protocol_modeField;
        
        private bool ssl_protocol_modeFieldSpecified;
        
        private AVAILABLE_NETWORK_TYPE[] available_networkField;
        
        private AVAILABLE_NETWORK_TYPE[] ssl_available_networkField;
        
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
        public ON_OFF_TYPE ssl_protocol_mode {
            get {
                return this.ssl_protocol_modeField;
            }
            set {
                this.ssl_protocol_modeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ssl_protocol_modeSpecified {
            get {
                return this.ssl_protocol_modeFieldSpecified;
            }
            set {
                this.ssl_protocol_modeFieldSpecified = value;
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
        [System.Xml.Serialization.XmlElementAttribute("ssl_available_network")]
        public AVAILABLE_NETWORK_TYPE[] ssl_available_network {
            get {
                return this.ssl_available_networkField;
            }
            set {
                this.ssl_available_networkField = value;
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
    public partial class THINPRINT_ENTRY {
        
        private ON_OFF_TYPE protocol_modeField;
        
        private bool protocol_modeFieldSpecified;
        
        private int port_numberField;
        
        private bool port_numberFieldSpecified;
        
        private ON_OFF_TYPE ssl_modeField;
        
        private bool ssl_modeFieldSpecified;
        
        private AVAILABLE_NETWORK_TYPE[] available_networkField;
        
        private AVAILABLE_NETWORK_TYPE[] ssl_available_networkField;
        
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
        [System.Xml.Serialization.XmlElementAttribute("ssl_available_network")]
        public AVAILABLE_NETWORK_TYPE[] ssl_available_network {
            get {
                return this.ssl_available_networkField;
            }
            set {
                this.ssl_available_networkField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.cydalio.com/ws/km-wsdl/setting/device_setting")]
    public partial class RAW_ENTRY {
        
        private ON_OFF_TYPE protocol_modeField;
        
        private bool protocol_modeFieldSpecified;
        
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
    public partial class LPD_ENTRY {
        
        private ON_OFF_TYPE protocol_modeField;
        
        private bool protocol_modeFieldSpecified;
        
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
