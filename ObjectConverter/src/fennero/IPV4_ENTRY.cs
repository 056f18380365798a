namespace fennero {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.vendor.example/ws/device-wsdl/setting/device_setting")]
    public partial class IPV4_ENTRY {
        
        private ON_OFF_TYPE dhcpField;
        
        private bool dhcpFieldSpecified;
        
        private IPV4_ADDRESS_TYPE ip_addressField;
        
        private IPV4_ADDRESS_TYPE subnet_maskField;
        
        private IPV4_ADDRESS_TYPE default_gatewayField;
        
        private string domain_nameField;
        
        private ON_OFF_TYPE is_use_dns_server_from_dhcpField;
        
        private bool is_use_dns_server_from_dhcpFieldSpecified;
        
        private IPV4_ADDRESS_TYPE primary_dns_serverField;
        
        private IPV4_ADDRESS_TYPE secoundary_dns_serverField;
        
        private ON_OFF_TYPE is_use_wins_server_from_dhcpField;
        
        private bool is_use_wins_server_from_dhcpFieldSpecified;
        
        private IPV4_ADDRESS_TYPE primary_wins_serverField;
        
        private IPV4_ADDRESS_TYPE secoundary_wins_serverField;
        
        private ON_OFF_TYPE bonjourField;
        
        private bool bonjourFieldSpecified;
        
        private string bonjour_nameField;
        
        private ON_OFF_TYPE auto_ipField;
        
        private bool auto_ipFieldSpecified;
        
        private ON_OFF_TYPE dns_search_suffix_configuration_optionsField;
        
        private bool dns_search_suffix_configuration_optionsFieldSpecified;
        
        private string primary_dns_search_suffixField;
        
        private string secoundary_dns_search_suffixField;
        
        private ON_OFF_TYPE is_use_host_name_from_dhcpField;
        
        private bool is_use_host_name_from_dhcpFieldSpecified;
        
        private ON_OFF_TYPE dhcp_for_wirelessField;
        
        private bool dhcp_for_wirelessFieldSpecified;
        
        private IPV4_ADDRESS_TYPE ip_address_for_wirelessField;
        
        private IPV4_ADDRESS_TYPE subnet_mask_for_wirelessField;
        
        private string domain_name_for_wirelessField;
        
        private ON_OFF_TYPE auto_ip_for_wirelessField;
        
        private bool auto_ip_for_wirelessFieldSpecified;
        
        private AVAILABLE_NETWORK_TYPE[] bonjour_available_networkField;
        
        private ON_OFF_TYPE ip_filter_modeField;
        
        private bool ip_filter_modeFieldSpecified;
        
        private ON_OFF_TYPE is_use_dns_server_from_dhcp_for_wirelessField;
        
        private bool is_use_dns_server_from_dhcp_for_wirelessFieldSpecified;
        
        private IPV4_ADDRESS_TYPE primary_dns_server_for_wirelessField;
        
        private IPV4_ADDRESS_TYPE secoundary_dns_server_for_wirelessField;
        
        private ON_OFF_TYPE is_use_wins_server_from_dhcp_for_wirelessField;
        
        private bool is_use_wins_server_from_dhcp_for_wirelessFieldSpecified;
        
        private IPV4_ADDRESS_TYPE primary_wins_server_for_wirelessField;
        
        private IPV4_ADDRESS_TYPE secoundary_wins_server_for_wirelessField;
        
        private ON_OFF_TYPE dns_search_suffix_configuration_options_for_wirelessField;
        
        private bool dns_search_suffix_configuration_options_for_wirelessFieldSpecified;
        
        private string primary_dns_search_suffix_for_wirelessField;
        
        private string secoundary_dns_search_suffix_for_wirelessField;
        
        private ON_OFF_TYPE always_allow_icmpField;
        
        private bool always_allow_icmpFieldSpecified;
        
        private IP_FILTER_TYPE ip_filter_typeField;
        
        private bool ip_filter_typeFieldSpecified;
        
        private DNS_OVER_TLS_TYPE dns_over_tlsField;
        
        private bool dns_over_tlsFieldSpecified;
        
        private DNS_OVER_TLS_TYPE dns_over_tls_for_wirelessField;
        
        private bool dns_over_tls_for_wirelessFieldSpecified;
        
        private SERVER_CERTIFICATE_VALIDATION_SETTING_ENTRY certificate_validation_settingField;
        
        private SERVER_CERTIFICATE_VALIDATION_SETTING_ENTRY certificate_validation_setting_for_wirelessField;
        
        public ON_OFF_TYPE dhcp {
            get {
                return this.dhcpField;
            }
            set {
                this.dhcpField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool dhcpSpecified {
            get {
                return this.dhcpFieldSpecified;
            }
            set {
                this.dhcpFieldSpecified = value;
            }
        }
        
        public IPV4_ADDRESS_TYPE ip_address {
            get {
                return this.ip_addressField;
            }
            set {
                this.ip_addressField = value;
            }
        }
        
        public IPV4_ADDRESS_TYPE subnet_mask {
            get {
                return this.subnet_maskField;
            }
            set {
                this.subnet_maskField = value;
            }
        }
        
        public IPV4_ADDRESS_TYPE default_gateway {
            get {
                return this.default_gatewayField;
            }
            set {
                this.default_gatewayField = value;
            }
        }
        
        public string domain_name {
            get {
                return this.domain_nameField;
            }
            set {
                this.domain_nameField = value;
            }
        }
        
        public ON_OFF_TYPE is_use_dns_server_from_dhcp {
            get {
                return this.is_use_dns_server_from_dhcpField;
            }
            set {
                this.is_use_dns_server_from_dhcpField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool is_use_dns_server_from_dhcpSpecified {
            get {
                return this.is_use_dns_server_from_dhcpFieldSpecified;
            }
            set {
                this.is_use_dns_server_from_dhcpFieldSpecified = value;
            }
        }
        
        public IPV4_ADDRESS_TYPE primary_dns_server {
            get {
                return this.primary_dns_serverField;
            }
            set {
                this.primary_dns_serverField = value;
            }
        }
        
        public IPV4_ADDRESS_TYPE secoundary_dns_server {
            get {
                return this.secoundary_dns_serverField;
            }
            set {
                this.secoundary_dns_serverField = value;
            }
        }
        
        public ON_OFF_TYPE is_use_wins_server_from_dhcp {
            get {
                return this.is_use_wins_server_from_dhcpField;
            }
            set {
                this.is_use_wins_server_from_dhcpField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool is_use_wins_server_from_dhcpSpecified {
            get {
                return this.is_use_wins_server_from_dhcpFieldSpecified;
            }
            set {
                this.is_use_wins_server_from_dhcpFieldSpecified = value;
            }
        }
        
        public IPV4_ADDRESS_TYPE primary_wins_server {
            get {
                return this.primary_wins_serverField;
            }
            set {
                this.primary_wins_serverField = value;
            }
        }
        
        public IPV4_ADDRESS_TYPE secoundary_wins_server {
            get {
                return this.secoundary_wins_serverField;
            }
            set {
                this.secoundary_wins_serverField = value;
            }
        }
        
        public ON_OFF_TYPE bonjour {
            get {
                return this.bonjourField;
            }
            set {
                this.bonjourField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool bonjourSpecified {
            get {
                return this.bonjourFieldSpecified;
            }
            set {
                this.bonjourFieldSpecified = value;
            }
        }
        
        public string bonjour_name {
            get {
                return this.bonjour_nameField;
            }
            set {
                this.bonjour_nameField = value;
            }
        }
        
        public ON_OFF_TYPE auto_ip {
            get {
                return this.auto_ipField;
            }
            set {
                this.auto_ipField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool auto_ipSpecified {
            get {
                return this.auto_ipFieldSpecified;
            }
            set {
                this.auto_ipFieldSpecified = value;
            }
        }
        
        public ON_OFF_TYPE dns_search_suffix_configuration_options {
            get {
                return this.dns_search_suffix_configuration_optionsField;
            }
            set {
                this.dns_search_suffix_configuration_optionsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool dns_search_suffix_configuration_optionsSpecified {
            get {
                return this.dns_search_suffix_configuration_optionsFieldSpecified;
            }
            set {
                this.dns_search_suffix_configuration_optionsFieldSpecified = value;
            }
        }
        
        public string primary_dns_search_suffix {
            get {
                return this.primary_dns_search_suffixField;
            }
            set {
                this.primary_dns_search_suffixField = value;
            }
        }
        
        public string secoundary_dns_search_suffix {
            get {
                return this.secoundary_dns_search_suffixField;
            }
            set {
                this.secoundary_dns_search_suffixField = value;
            }
        }
        
        public ON_OFF_TYPE is_use_host_name_from_dhcp {
            get {
                return this.is_use_host_name_from_dhcpField;
            }
            set {
                this.is_use_host_name_from_dhcpField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool is_use_host_name_from_dhcpSpecified {
            get {
                return this.is_use_host_name_from_dhcpFieldSpecified;
            }
            set {
                this.is_use_host_name_from_dhcpFieldSpecified = value;
            }
        }
        
        public ON_OFF_TYPE dhcp_for_wireless {
            get {
                return this.dhcp_for_wirelessField;
            }
            set {
                this.dhcp_for_wirelessField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool dhcp_for_wirelessSpecified {
            get {
                return this.dhcp_for_wirelessFieldSpecified;
            }
            set {
                this.dhcp_for_wirelessFieldSpecified = value;
            }
        }
        
        public IPV4_ADDRESS_TYPE ip_address_for_wireless {
            get {
                return this.ip_address_for_wirelessField;
            }
            set {
                this.ip_address_for_wirelessField = value;
            }
        }
        
        public IPV4_ADDRESS_TYPE subnet_mask_for_wireless {
            get {
                return this.subnet_mask_for_wirelessField;
            }
            set {
                this.subnet_mask_for_wirelessField = value;
            }
        }
        
        public string domain_name_for_wireless {
            get {
                return this.domain_name_for_wirelessField;
            }
            set {
                this.domain_name_for_wirelessField = value;
            }
        }
        
        public ON_OFF_TYPE auto_ip_for_wireless {
            get {
                return this.auto_ip_for_wirelessField;
            }
            set {
                this.auto_ip_for_wirelessField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool auto_ip_for_wirelessSpecified {
            get {
                return this.auto_ip_for_wirelessFieldSpecified;
            }
            set {
                this.auto_ip_for_wirelessFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("bonjour_available_network")]
        public AVAILABLE_NETWORK_TYPE[] bonjour_available_network {
            get {
                return this.bonjour_available_networkField;
            }
            set {
                this.bonjour_available_networkField = value;
            }
        }
        
        public ON_OFF_TYPE ip_filter_mode {
            get {
                return this.ip_filter_modeField;
            }
            set {
                this.ip_filter_modeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ip_filter_modeSpecified {
            get {
                return this.ip_filter_modeFieldSpecified;
            }
            set {
                this.ip_filter_modeFieldSpecified = value;
            }
        }
        
        public ON_OFF_TYPE is_use_dns_server_from_dhcp_for_wireless {
            get {
                return this.is_use_dns_server_from_dhcp_for_wirelessField;
            }
            set {
                this.is_use_dns_server_from_dhcp_for_wirelessField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool is_use_dns_server_from_dhcp_for_wirelessSpecified {
            get {
                return this.is_use_dns_server_from_dhcp_for_wirelessFieldSpecified;
            }
            set {
                this.is_use_dns_server_from_dhcp_for_wirelessFieldSpecified = value;
            }
        }
        
        public IPV4_ADDRESS_TYPE primary_dns_server_for_wireless {
            get {
                return this.primary_dns_server_for_wirelessField;
            }
            set {
                this.primary_dns_server_for_wirelessField = value;
            }
        }
        
        public IPV4_ADDRESS_TYPE secoundary_dns_server_for_wireless {
            get {
                return this.secoundary_dns_server_for_wirelessField;
            }
            set {
                this.secoundary_dns_server_for_wirelessField = value;
            }
        }
        
        public ON_OFF_TYPE is_use_wins_server_from_dhcp_for_wireless {
            get {
                return this.is_use_wins_server_from_dhcp_for_wirelessField;
            }
            set {
                this.is_use_wins_server_from_dhcp_for_wirelessField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool is_use_wins_server_from_dhcp_for_wirelessSpecified {
            get {
                return this.is_use_wins_server_from_dhcp_for_wirelessFieldSpecified;
            }
            set {
                this.is_use_wins_server_from_dhcp_for_wirelessFieldSpecified = value;
            }
        }
        
        public IPV4_ADDRESS_TYPE primary_wins_server_for_wireless {
            get {
                return this.primary_wins_server_for_wirelessField;
            }
            set {
                this.primary_wins_server_for_wirelessField = value;
            }
        }
        
        public IPV4_ADDRESS_TYPE secoundary_wins_server_for_wireless {
            get {
                return this.secoundary_wins_server_for_wirelessField;
            }
            set {
                this.secoundary_wins_server_for_wirelessField = value;
            }
        }
        
        public ON_OFF_TYPE dns_search_suffix_configuration_options_for_wireless {
            get {
                return this.dns_search_suffix_configuration_options_for_wirelessField;
            }
            set {
                this.dns_search_suffix_configuration_options_for_wirelessField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool dns_search_suffix_configuration_options_for_wirelessSpecified {
            get {
                return this.dns_search_suffix_configuration_options_for_wirelessFieldSpecified;
            }
            set {
                this.dns_search_suffix_configuration_options_for_wirelessFieldSpecified = value;
            }
        }
        
        public string primary_dns_search_suffix_for_wireless {
            get {
                return this.primary_dns_search_suffix_for_wirelessField;
            }
            set {
                this.primary_dns_search_suffix_for_wirelessField = value;
            }
        }
        
        public string secoundary_dns_search_suffix_for_wireless {
            get {
                return this.secoundary_dns_search_suffix_for_wirelessField;
            }
            set {
                this.secoundary_dns_search_suffix_for_wirelessField = value;
            }
        }
        
        public ON_OFF_TYPE always_allow_icmp {
            get {
                return this.always_allow_icmpField;
            }
            set {
                this.always_allow_icmpField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool always_allow_icmpSpecified {
            get {
                return this.always_allow_icmpFieldSpecified;
            }
            set {
                this.always_allow_icmpFieldSpecified = value;
            }
        }
        
        public IP_FILTER_TYPE ip_filter_type {
            get {
                return this.ip_filter_typeField;
            }
            set {
                this.ip_filter_typeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ip_filter_typeSpecified {
            get {
                return this.ip_filter_typeFieldSpecified;
            }
            set {
                this.ip_filter_typeFieldSpecified = value;
            }
        }
        
        public DNS_OVER_TLS_TYPE dns_over_tls {
            get {
                return this.dns_over_tlsField;
            }
            set {
                this.dns_over_tlsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool dns_over_tlsSpecified {
            get {
                return this.dns_over_tlsFieldSpecified;
            }
            set {
                this.dns_over_tlsFieldSpecified = value;
            }
        }
        
        public DNS_OVER_TLS_TYPE dns_over_tls_for_wireless {
            get {
                return this.dns_over_tls_for_wirelessField;
            }
            set {
                this.dns_over_tls_for_wirelessField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool dns_over_tls_for_wirelessSpecified {
            get {
                return this.dns_over_tls_for_wirelessFieldSpecified;
            }
            set {
                this.dns_over_tls_for_wirelessFieldSpecified = value;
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
        
        public SERVER_CERTIFICATE_VALIDATION_SETTING_ENTRY certificate_validation_setting_for_wireless {
            get {
                return this.certificate_validation_setting_for_wirelessField;
            }
            set {
                this.certificate_validation_setting_for_wirelessField = value;
            }
        }
    }
}
