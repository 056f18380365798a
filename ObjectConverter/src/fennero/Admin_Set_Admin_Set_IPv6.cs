namespace fennero {
    using System.Xml.Serialization;


    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.cydalio.com/ws/km-wsdl/setting/device_setting")]
    public partial class IPV6_CAPABILITY_ENTRY {
        
        private ON_OFF_TYPE_CAPABILITY_ENTRY protocol_modeField;
        
        private VARIABLE_TYPE_STRING_CAPABILITY_ENTRY manual_ip_addressField;
        
        private VARIABLE_TYPE_NUMERICAL_CAPABILITY_ENTRY manual_ip_address_prefix_lengthField;
        
        private VARIABLE_TYPE_STRING_CAPABILITY_ENTRY linklocal_ip_addressField;
        
        private OCCURRENCE_STRING_TYPE_CAPABILITY_ENTRY stateless_ip_addressField;
        
        private OCCURRENCE_NUMERICAL_TYPE_CAPABILITY_ENTRY stateless_ip_address_prefix_lengthField;
        
        private VARIABLE_TYPE_STRING_CAPABILITY_ENTRY stateful_ip_addressField;
        
        private VARIABLE_TYPE_NUMERICAL_CAPABILITY_ENTRY stateful_ip_address_prefix_lengthField;
        
        private ON_OFF_TYPE_CAPABILITY_ENTRY raField;
        
        private VARIABLE_TYPE_STRING_CAPABILITY_ENTRY default_gatewayField;
        
        private ON_OFF_TYPE_CAPABILITY_ENTRY dhcpField;
        
        private VARIABLE_TYPE_STRING_CAPABILITY_ENTRY domain_nameField;
        
        private ON_OFF_TYPE_CAPABILITY_ENTRY is_use_dns_server_from_dhcpField;
        
        private VARIABLE_TYPE_STRING_CAPABILITY_ENTRY primary_dns_serverField;
        
        private VARIABLE_TYPE_STRING_CAPABILITY_ENTRY secoundary_dns_serverField;
        
        private ON_OFF_TYPE_CAPABILITY_ENTRY dns_search_suffix_configuration_optionsField;
        
        private VARIABLE_TYPE_STRING_CAPABILITY_ENTRY primary_dns_search_suffixField;
        
        private VARIABLE_TYPE_STRING_CAPABILITY_ENTRY secoundary_dns_search_suffixField;
        
        private ON_OFF_TYPE_CAPABILITY_ENTRY protocol_mode_for_wirelessField;
        
        private VARIABLE_TYPE_STRING_CAPABILITY_ENTRY manual_ip_address_for_wirelessField;
        
        private VARIABLE_TYPE_NUMERICAL_CAPABILITY_ENTRY manual_ip_address_prefix_length_for_wirelessField;
        
        private ON_OFF_TYPE_CAPABILITY_ENTRY ra_for_wirelessField;
        
        private ON_OFF_TYPE_CAPABILITY_ENTRY dhcp_for_wirelessField;
        
        private VARIABLE_TYPE_STRING_CAPABILITY_ENTRY domain_name_for_wirelessField;
        
        private ON_OFF_TYPE_CAPABILITY_ENTRY ip_filter_modeField;
        
        private ON_OFF_TYPE_CAPABILITY_ENTRY is_use_dns_server_from_dhcp_for_wirelessField;
        
        private VARIABLE_TYPE_STRING_CAPABILITY_ENTRY primary_dns_server_for_wirelessField;
        
        private VARIABLE_TYPE_STRING_CAPABILITY_ENTRY secoundary_dns_server_for_wirelessField;
        
        private ON_OFF_TYPE_CAPABILITY_ENTRY dns_search_suffix_configuration_options_for_wirelessField;
        
        private VARIABLE_TYPE_STRING_CAPABILITY_ENTRY primary_dns_search_suffix_for_wirelessField;
        
        private VARIABLE_TYPE_STRING_CAPABILITY_ENTRY secoundary_dns_search_suffix_for_wirelessField;
        
        private ON_OFF_TYPE_CAPABILITY_ENTRY always_allow_icmpField;
        
        private IP_FILTER_TYPE_CAPABILITY_ENTRY ip_filter_typeField;
        
        private DNS_OVER_TLS_TYPE_CAPABILITY_ENTRY dns_over_tlsField;
        
        private DNS_OVER_TLS_TYPE_CAPABILITY_ENTRY dns_over_tls_for_wirelessField;
        
        private SERVER_CERTIFICATE_VALIDATION_SETTING_CAPABILITY_ENTRY certificate_validation_settingField;
        
        private SERVER_CERTIFICATE_VALIDATION_SETTING_CAPABILITY_ENTRY certificate_validation_setting_for_wirelessField;
        
        public ON_OFF_TYPE_CAPABILITY_ENTRY protocol_mode {
            get {
                return this.protocol_modeField;
            }
            set {
                this.protocol_modeField = value;
            }
        }
        
        public VARIABLE_TYPE_STRING_CAPABILITY_ENTRY manual_ip_address {
            get {
                return this.manual_ip_addressField;
            }
            set {
                this.manual_ip_addressField = value;
            }
        }
        
        public VARIABLE_TYPE_NUMERICAL_CAPABILITY_ENTRY manual_ip_address_prefix_length {
            get {
                return this.manual_ip_address_prefix_lengthField;
            }
            set {
                this.manual_ip_address_prefix_lengthField = value;
            }
        }
        
        public VARIABLE_TYPE_STRING_CAPABILITY_ENTRY linklocal_ip_address {
            get {
                return this.linklocal_ip_addressField;
            }
            set {
                this.linklocal_ip_addressField = value;
            }
        }
        
        public OCCURRENCE_STRING_TYPE_CAPABILITY_ENTRY stateless_ip_address {
            get {
                return this.stateless_ip_addressField;
            }
            set {
                this.stateless_ip_addressField = value;
            }
        }
        
        public OCCURRENCE_NUMERICAL_TYPE_CAPABILITY_ENTRY stateless_ip_address_prefix_length {
            get {
                return this.stateless_ip_address_prefix_lengthField;
            }
            set {
                this.stateless_ip_address_prefix_lengthField = value;
            }
        }
        
        public VARIABLE_TYPE_STRING_CAPABILITY_ENTRY stateful_ip_address {
            get {
                return this.stateful_ip_addressField;
            }
            set {
                this.stateful_ip_addressField = value;
            }
        }
        
        public VARIABLE_TYPE_NUMERICAL_CAPABILITY_ENTRY stateful_ip_address_prefix_length {
            get {
                return this.stateful_ip_address_prefix_lengthField;
            }
            set {
                this.stateful_ip_address_prefix_lengthField = value;
            }
        }
        
        public ON_OFF_TYPE_CAPABILITY_ENTRY ra {
            get {
                return this.raField;
            }
            set {
                this.raField = value;
            }
        }
        
        public VARIABLE_TYPE_STRING_CAPABILITY_ENTRY default_gateway {
            get {
                return this.default_gatewayField;
            }
            set {
                this.default_gatewayField = value;
            }
        }
        
        public ON_OFF_TYPE_CAPABILITY_ENTRY dhcp {
            get {
                return this.dhcpField;
            }
            set {
                this.dhcpField = value;
            }
        }
        
        public VARIABLE_TYPE_STRING_CAPABILITY_ENTRY domain_name {
            get {
                return this.domain_nameField;
            }
            set {
                this.domain_nameField = value;
            }
        }
        
        public ON_OFF_TYPE_CAPABILITY_ENTRY is_use_dns_server_from_dhcp {
            get {
                return this.is_use_dns_server_from_dhcpField;
            }
            set {
                this.is_use_dns_server_from_dhcpField = value;
            }
        }
        
        public VARIABLE_TYPE_STRING_CAPABILITY_ENTRY primary_dns_server {
            get {
                return this.primary_dns_serverField;
            }
            set {
                this.primary_dns_serverField = value;
            }
        }
        
        public VARIABLE_TYPE_STRING_CAPABILITY_ENTRY secoundary_dns_server {
            get {
                return this.secoundary_dns_serverField;
            }
            set {
                this.secoundary_dns_serverField = value;
            }
        }
        
        public ON_OFF_TYPE_CAPABILITY_ENTRY dns_search_suffix_configuration_options {
            get {
                return this.dns_search_suffix_configuration_optionsField;
            }
            set {
                this.dns_search_suffix_configuration_optionsField = value;
            }
        }
        
        public VARIABLE_TYPE_STRING_CAPABILITY_ENTRY primary_dns_search_suffix {
            get {
                return this.primary_dns_search_suffixField;
            }
            set {
                this.primary_dns_search_suffixField = value;
            }
        }
        
        public VARIABLE_TYPE_STRING_CAPABILITY_ENTRY secoundary_dns_search_suffix {
            get {
                return this.secoundary_dns_search_suffixField;
            }
            set {
                this.secoundary_dns_search_suffixField = value;
            }
        }
        
        public ON_OFF_TYPE_CAPABILITY_ENTRY protocol_mode_for_wireless {
            get {
                return this.protocol_mode_for_wirelessField;
            }
            set {
                this.protocol_mode_for_wirelessField = value;
            }
        }
        
        public VARIABLE_TYPE_STRING_CAPABILITY_ENTRY manual_ip_address_for_wireless {
            get {
                return this.manual_ip_address_for_wirelessField;
            }
            set {
                this.manual_ip_address_for_wirelessField = value;
            }
        }
        
        public VARIABLE_TYPE_NUMERICAL_CAPABILITY_ENTRY manual_ip_address_prefix_length_for_wireless {
            get {
                return this.manual_ip_address_prefix_length_for_wirelessField;
            }
            set {
                this.manual_ip_address_prefix_length_for_wirelessField = value;
            }
        }
        
        public ON_OFF_TYPE_CAPABILITY_ENTRY ra_for_wireless {
            get {
                return this.ra_for_wirelessField;
            }
            set {
                this.ra_for_wirelessField = value;
            }
        }
        
        public ON_OFF_TYPE_CAPABILITY_ENTRY dhcp_for_wireless {
            get {
                return this.dhcp_for_wirelessField;
            }
            set {
                this.dhcp_for_wirelessField = value;
            }
        }
        
        public VARIABLE_TYPE_STRING_CAPABILITY_ENTRY domain_name_for_wireless {
            get {
                return this.domain_name_for_wirelessField;
            }
            set {
                this.domain_name_for_wirelessField = value;
            }
        }
        
        public ON_OFF_TYPE_CAPABILITY_ENTRY ip_filter_mode {
            get {
                return this.ip_filter_modeField;
            }
            set {
                this.ip_filter_modeField = value;
            }
        }
        
        public ON_OFF_TYPE_CAPABILITY_ENTRY is_use_dns_server_from_dhcp_for_wireless {
            get {
                return this.is_use_dns_server_from_dhcp_for_wirelessField;
            }
            set {
                this.is_use_dns_server_from_dhcp_for_wirelessField = value;
            }
        }
        
        public VARIABLE_TYPE_STRING_CAPABILITY_ENTRY primary_dns_server_for_wireless {
            get {
                return this.primary_dns_server_for_wirelessField;
            }
            set {
                this.primary_dns_server_for_wirelessField = value;
            }
        }
        
        public VARIABLE_TYPE_STRING_CAPABILITY_ENTRY secoundary_dns_server_for_wireless {
            get {
                return this.secoundary_dns_server_for_wirelessField;
            }
            set {
                this.secoundary_dns_server_for_wirelessField = value;
            }
        }
        
        public ON_OFF_TYPE_CAPABILITY_ENTRY dns_search_suffix_configuration_options_for_wireless {
            get {
                return this.dns_search_suffix_configuration_options_for_wirelessField;
            }
            set {
                this.dns_search_suffix_configuration_options_for_wirelessField = value;
            }
        }
        
        public VARIABLE_TYPE_STRING_CAPABILITY_ENTRY primary_dns_search_suffix_for_wireless {
            get {
                return this.primary_dns_search_suffix_for_wirelessField;
            }
            set {
                this.primary_dns_search_suffix_for_wirelessField = value;
            }
        }
        
        public VARIABLE_TYPE_STRING_CAPABILITY_ENTRY secoundary_dns_search_suffix_for_wireless {
            get {
                return this.secoundary_dns_search_suffix_for_wirelessField;
            }
            set {
                this.secoundary_dns_search_suffix_for_wirelessField = value;
            }
        }
        
        public ON_OFF_TYPE_CAPABILITY_ENTRY always_allow_icmp {
            get {
                return this.always_allow_icmpField;
            }
            set {
                this.always_allow_icmpField = value;
            }
        }
        
        public IP_FILTER_TYPE_CAPABILITY_ENTRY ip_filter_type {
            get {
                return this.ip_filter_typeField;
            }
            set {
                this.ip_filter_typeField = value;
            }
        }

        public DNS_OVER_TLS_TYPE_CAPABILITY_ENTRY dns_over_tls {
            get {
                return this.dns_over_tlsField;
            }
            set {
                this.dns_over_tlsField = value;
            }
        }

        public DNS_OVER_TLS_TYPE_CAPABILITY_ENTRY dns_over_tls_for_wireless {
            get {
                return this.dns_over_tls_for_wirelessField;
            }
            set {
                this.dns_over_tls_for_wirelessField = value;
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
        
        public SERVER_CERTIFICATE_VALIDATION_SETTING_CAPABILITY_ENTRY certificate_validation_setting_for_wireless {
            get {
                return this.certificate_validation_setting_for_wirelessField;
            }
            set {
                this.certificate_validation_setting_for_wirelessField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.cydalio.com/ws/km-wsdl/setting/device_setting")]
    public partial class IP_FILTER_TYPE_CAPABILITY_ENTRY {
        
        private IP_FILTER_TYPE[] ip_filterField;
        
        private READ_WRITE_TYPE read_writeField;
        
        [System.Xml.Serialization.XmlElementAttribute("ip_filter")]
        public IP_FILTER_TYPE[] ip_filter {
            get {
                return this.ip_filterField;
            }
            set {
                this.ip_filterField = value;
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
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://www.cydalio.com/ws/km-wsdl/setting/device_setting")]
    public partial class DNS_OVER_TLS_TYPE_CAPABILITY_ENTRY {
        
        private DNS_OVER_TLS_TYPE[] dns_over_tlsField;
        
        private READ_WRITE_TYPE read_writeField;
        
        [System.Xml.Serialization.XmlElementAttribute("dns_over_tls")]
        public DNS_OVER_TLS_TYPE[] dns_over_tls {
            get {
                return this.dns_over_tlsField;
            }
            set {
                this.dns_over_tlsField = value;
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
    public partial class IPV4_FILTER_PROTOCOL_TYPE_CAPABILITY_ENTRY {
        
        private IPV4_FILTER_PROTOCOL_TYPE[] ipv4_filter_protocolField;
        
        private READ_WRITE_TYPE read_writeField;
        
        private int max_occurrenceField;
        
        [System.Xml.Serialization.XmlElementAttribute("ipv4_filter_protocol")]
        public IPV4_FILTER_PROTOCOL_TYPE[] ipv4_filter_protocol {
            get {
                return this.ipv4_filter_protocolField;
            }
            set {
                this.ipv4_filter_protocolField = value;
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
    public partial class IPV4_FILTER_CAPABILITY_ENTRY {
        
        private VARIABLE_TYPE_STRING_CAPABILITY_ENTRY ip_addressField;
        
        private VARIABLE_TYPE_STRING_CAPABILITY_ENTRY subnet_maskField;
        
        private IPV4_FILTER_PROTOCOL_TYPE_CAPABILITY_ENTRY protocolField;
        
        private AVAILABLE_NETWORK_TYPE_CAPABILITY_ENTRY available_networkField;
        
        private int max_occurrenceField;
        
        public VARIABLE_TYPE_STRING_CAPABILITY_ENTRY ip_address {
            get {
                return this.ip_addressField;
            }
            set {
                this.ip_addressField = value;
            }
        }
        
        public VARIABLE_TYPE_STRING_CAPABILITY_ENTRY subnet_mask {
            get {
                return this.subnet_maskField;
            }
            set {
                this.subnet_maskField = value;
            }
        }
        
        public IPV4_FILTER_PROTOCOL_TYPE_CAPABILITY_ENTRY protocol {
            get {
                return this.protocolField;
            }
            set {
                this.protocolField = value;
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
        
        public int max_occurrence {
            get {
                return this.max_occurrenceField;
            }
            set {
                this.max_occurrenceField = value;
            }
        }
    }
}
