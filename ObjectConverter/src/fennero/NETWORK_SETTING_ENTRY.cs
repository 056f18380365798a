namespace fennero {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.vendor.example/ws/device-wsdl/setting/device_setting")]
    public partial class NETWORK_SETTING_ENTRY {
        
        private TCPIP_GENERAL_ENTRY tcpip_generalField;
        
        private IPV4_ENTRY ipv4Field;
        
        private IPV4_FILTER_ENTRY[] ipv4_filterField;
        
        private IPV6_ENTRY ipv6Field;
        
        private IPV6_FILTER_ENTRY[] ipv6_filterField;
        
        private NETBEUI_ENTRY netbeuiField;
        
        private NETWARE_ENTRY netwareField;
        
        private LOGICAL_PRINTER_ENTRY[] logical_printerField;
        
        private IPP_ENTRY ippField;
        
        private IPPS_ENTRY ippsField;
        
        private APPLETALK_ENTRY appletalkField;
        
        private POP3_ENTRY pop3Field;
        
        private POP3_USER_ENTRY[] pop3_usersField;
        
        private SMTP_ENTRY smtpField;
        
        private EMAIL_ENTRY emailField;
        
        private SMB_ENTRY smbField;
        
        private FTP_ENTRY ftpField;
        
        private LDAP_ENTRY ldapField;
        
        private SNTP_ENTRY sntpField;
        
        private SNMP_V1_V2_ENTRY snmp_v1_v2cField;
        
        private SNMP_V3_ENTRY snmp_v3Field;
        
        private WSD_SCAN_ENTRY wsd_scanField;
        
        private WSD_PRINT_ENTRY wsd_printField;
        
        private SECURE_PROTOCOLS_ENTRY secure_protocolsField;
        
        private IEEE_802_1X_ENTRY ieee_802_1xField;
        
        private IPSEC_ENTRY ipsecField;
        
        private IPSEC_RULE_ENTRY[] ipsec_rulesField;
        
        private LPD_ENTRY lpdField;
        
        private RAW_ENTRY rawField;
        
        private THINPRINT_ENTRY thinprintField;
        
        private HTTP_ENTRY httpField;
        
        private ENHANCED_WSD_ENTRY enhanced_wsdField;
        
        private FTP_SERVER_ENTRY ftp_serverField;
        
        private DSM_ENTRY dsmField;
        
        private IPP_AUTHENTICATION_ENTRY ipp_authenticationField;
        
        private LLTD_ENTRY lltdField;
        
        private GOOGLE_CLOUD_PRINT_ENTRY google_cloud_printField;
        
        private HTTP_PROXY_ENTRY http_proxyField;
        
        private WIRELESS_LAN_ENTRY wireless_lanField;
        
        private ESCL_ENTRY esclField;
        
        private ESCLS_ENTRY esclsField;
        
        private PRIORITY_NETWORK_ENTRY priority_networkField;
        
        private REST_ENTRY restField;
        
        private FAX_SERVER_SMTP_ENTRY fax_server_smtpField;
        
        private FAX_SERVER_POP3_USER_ENTRY fax_server_pop3_userField;
        
        private FIRMWARE_UPDATE_ENTRY firmware_updateField;
        
        private RFB_SSL_ENTRY rfb_sslField;
        
        private RFB_ENTRY rfbField;
        
        private ENHANCED_RFB_SSL_ENTRY enhanced_rfb_sslField;
        
        private SCEP_SETTING_ENTRY scepField;
        
        private REVOCATION_CHECK_ENTRY revocation_checkField;
        
        private SYSLOG_ENTRY syslogField;
        
        private S_MIME_ENTRY s_mimeField;
        
        private UNIVERSAL_PRINT_ENTRY universal_printField;
        
        public TCPIP_GENERAL_ENTRY tcpip_general {
            get {
                return this.tcpip_generalField;
            }
            set {
                this.tcpip_generalField = value;
            }
        }
        
        public IPV4_ENTRY ipv4 {
            get {
                return this.ipv4Field;
            }
            set {
                this.ipv4Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("ipv4_filter")]
        public IPV4_FILTER_ENTRY[] ipv4_filter {
            get {
                return this.ipv4_filterField;
            }
            set {
                this.ipv4_filterField = value;
            }
        }
        
        public IPV6_ENTRY ipv6 {
            get {
                return this.ipv6Field;
            }
            set {
                this.ipv6Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("ipv6_filter")]
        public IPV6_FILTER_ENTRY[] ipv6_filter {
            get {
                return this.ipv6_filterField;
            }
            set {
                this.ipv6_filterField = value;
            }
        }
        
        public NETBEUI_ENTRY netbeui {
            get {
                return this.netbeuiField;
            }
            set {
                this.netbeuiField = value;
            }
        }
        
        public NETWARE_ENTRY netware {
            get {
                return this.netwareField;
            }
            set {
                this.netwareField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("logical_printer")]
        public LOGICAL_PRINTER_ENTRY[] logical_printer {
            get {
                return this.logical_printerField;
            }
            set {
                this.logical_printerField = value;
            }
        }
        
        public IPP_ENTRY ipp {
            get {
                return this.ippField;
            }
            set {
                this.ippField = value;
            }
        }
        
        public IPPS_ENTRY ipps {
            get {
                return this.ippsField;
            }
            set {
                this.ippsField = value;
            }
        }
        
        public APPLETALK_ENTRY appletalk {
            get {
                return this.appletalkField;
            }
            set {
                this.appletalkField = value;
            }
        }
        
        public POP3_ENTRY pop3 {
            get {
                return this.pop3Field;
            }
            set {
                this.pop3Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("pop3_users")]
        public POP3_USER_ENTRY[] pop3_users {
            get {
                return this.pop3_usersField;
            }
            set {
                this.pop3_usersField = value;
            }
        }
        
        public SMTP_ENTRY smtp {
            get {
                return this.smtpField;
            }
            set {
                this.smtpField = value;
            }
        }
        
        public EMAIL_ENTRY email {
            get {
                return this.emailField;
            }
            set {
                this.emailField = value;
            }
        }
        
        public SMB_ENTRY smb {
            get {
                return this.smbField;
            }
            set {
                this.smbField = value;
            }
        }
        
        public FTP_ENTRY ftp {
            get {
                return this.ftpField;
            }
            set {
                this.ftpField = value;
            }
        }
        
        public LDAP_ENTRY ldap {
            get {
                return this.ldapField;
            }
            set {
                this.ldapField = value;
            }
        }
        
        public SNTP_ENTRY sntp {
            get {
                return this.sntpField;
            }
            set {
                this.sntpField = value;
            }
        }
        
        public SNMP_V1_V2_ENTRY snmp_v1_v2c {
            get {
                return this.snmp_v1_v2cField;
            }
            set {
                this.snmp_v1_v2cField = value;
            }
        }
        
        public SNMP_V3_ENTRY snmp_v3 {
            get {
                return this.snmp_v3Field;
            }
            set {
                this.snmp_v3Field = value;
            }
        }
        
        public WSD_SCAN_ENTRY wsd_scan {
            get {
                return this.wsd_scanField;
            }
            set {
                this.wsd_scanField = value;
            }
        }
        
        public WSD_PRINT_ENTRY wsd_print {
            get {
                return this.wsd_printField;
            }
            set {
                this.wsd_printField = value;
            }
        }
        
        public SECURE_PROTOCOLS_ENTRY secure_protocols {
            get {
                return this.secure_protocolsField;
            }
            set {
                this.secure_protocolsField = value;
            }
        }
        
        public IEEE_802_1X_ENTRY ieee_802_1x {
            get {
                return this.ieee_802_1xField;
            }
            set {
                this.ieee_802_1xField = value;
            }
        }
        
        public IPSEC_ENTRY ipsec {
            get {
                return this.ipsecField;
            }
            set {
                this.ipsecField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("ipsec_rules")]
        public IPSEC_RULE_ENTRY[] ipsec_rules {
            get {
                return this.ipsec_rulesField;
            }
            set {
                this.ipsec_rulesField = value;
            }
        }
        
        public LPD_ENTRY lpd {
            get {
                return this.lpdField;
            }
            set {
                this.lpdField = value;
            }
        }
        
        public RAW_ENTRY raw {
            get {
                return this.rawField;
            }
            set {
                this.rawField = value;
            }
        }
        
        public THINPRINT_ENTRY thinprint {
            get {
                return this.thinprintField;
            }
            set {
                this.thinprintField = value;
            }
        }
        
        public HTTP_ENTRY http {
            get {
                return this.httpField;
            }
            set {
                this.httpField = value;
            }
        }
        
        public ENHANCED_WSD_ENTRY enhanced_wsd {
            get {
                return this.enhanced_wsdField;
            }
            set {
                this.enhanced_wsdField = value;
            }
        }
        
        public FTP_SERVER_ENTRY ftp_server {
            get {
                return this.ftp_serverField;
            }
            set {
                this.ftp_serverField = value;
            }
        }
        
        public DSM_ENTRY dsm {
            get {
                return this.dsmField;
            }
            set {
                this.dsmField = value;
            }
        }
        
        public IPP_AUTHENTICATION_ENTRY ipp_authentication {
            get {
                return this.ipp_authenticationField;
            }
            set {
                this.ipp_authenticationField = value;
            }
        }
        
        public LLTD_ENTRY lltd {
            get {
                return this.lltdField;
            }
            set {
                this.lltdField = value;
            }
        }
        
        public GOOGLE_CLOUD_PRINT_ENTRY google_cloud_print {
            get {
                return this.google_cloud_printField;
            }
            set {
                this.google_cloud_printField = value;
            }
        }
        
        public HTTP_PROXY_ENTRY http_proxy {
            get {
                return this.http_proxyField;
            }
            set {
                this.http_proxyField = value;
            }
        }
        
        public WIRELESS_LAN_ENTRY wireless_lan {
            get {
                return this.wireless_lanField;
            }
            set {
                this.wireless_lanField = value;
            }
        }
        
        public ESCL_ENTRY escl {
            get {
                return this.esclField;
            }
            set {
                this.esclField = value;
            }
        }
        
        public ESCLS_ENTRY escls {
            get {
                return this.esclsField;
            }
            set {
                this.esclsField = value;
            }
        }
        
        public PRIORITY_NETWORK_ENTRY priority_network {
            get {
                return this.priority_networkField;
            }
            set {
                this.priority_networkField = value;
            }
        }
        
        public REST_ENTRY rest {
            get {
                return this.restField;
            }
            set {
                this.restField = value;
            }
        }
        
        public FAX_SERVER_SMTP_ENTRY fax_server_smtp {
            get {
                return this.fax_server_smtpField;
            }
            set {
                this.fax_server_smtpField = value;
            }
        }
        
        public FAX_SERVER_POP3_USER_ENTRY fax_server_pop3_user {
            get {
                return this.fax_server_pop3_userField;
            }
            set {
                this.fax_server_pop3_userField = value;
            }
        }
        
        public FIRMWARE_UPDATE_ENTRY firmware_update {
            get {
                return this.firmware_updateField;
            }
            set {
                this.firmware_updateField = value;
            }
        }
        
        public RFB_SSL_ENTRY rfb_ssl {
            get {
                return this.rfb_sslField;
            }
            set {
                this.rfb_sslField = value;
            }
        }
        
        public RFB_ENTRY rfb {
            get {
                return this.rfbField;
            }
            set {
                this.rfbField = value;
            }
        }
        
        public ENHANCED_RFB_SSL_ENTRY enhanced_rfb_ssl {
            get {
                return this.enhanced_rfb_sslField;
            }
            set {
                this.enhanced_rfb_sslField = value;
            }
        }
        
        public SCEP_SETTING_ENTRY scep {
            get {
                return this.scepField;
            }
            set {
                this.scepField = value;
            }
        }
        
        public REVOCATION_CHECK_ENTRY revocation_check {
            get {
                return this.revocation_checkField;
            }
            set {
                this.revocation_checkField = value;
            }
        }
        
        public SYSLOG_ENTRY syslog {
            get {
                return this.syslogField;
            }
            set {
                this.syslogField = value;
            }
        }
        
        public S_MIME_ENTRY s_mime {
            get {
                return this.s_mimeField;
            }
            set {
                this.s_mimeField = value;
            }
        }
        
        public UNIVERSAL_PRINT_ENTRY universal_print {
            get {
                return this.universal_printField;
            }
            set {
                this.universal_printField = value;
            }
        }
    }
}
