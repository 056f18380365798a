namespace pritano {
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.cydalio.com/ws/km-wsdl/setting/fax_setting")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class IFAX_SEND_SETTING_ENTRY {
        
        private int port_numberField;
        
        private bool port_numberFieldSpecified;
        
        private string server_nameField;
        
        private IFAX_SMTP_AUTHENTICATION_PROTOCOL_TYPE authentication_protocolField;
        
        private bool authentication_protocolFieldSpecified;
        
        private int connection_timeField;
        
        private bool connection_timeFieldSpecified;
        
        private ACCOUNT_TYPE_ENTRY accountField;
        
        private int pop_before_smtp_timeoutField;
        
        private bool pop_before_smtp_timeoutFieldSpecified;
        
        private SEND_DOMAIN_RESTRICTION_ENTRY domain_restrictionField;
        
        private int restriction_sizeField;
        
        private bool restriction_sizeFieldSpecified;
        
        private SSL_ENCRYPTION_TYPE smtp_over_ssl_tlsField;
        
        private bool smtp_over_ssl_tlsFieldSpecified;
        
        private SERVER_CERTIFICATE_CHECK_ENTRY server_certificate_checkField;
        
        private PROXY_AUTHENTICATION_ENTRY proxy_authenticationField;
        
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
        public string server_name {
            get {
                return this.server_nameField;
            }
            set {
                this.server_nameField = value;
            }
        }
        
        /// <remarks/>
        public IFAX_SMTP_AUTHENTICATION_PROTOCOL_TYPE authentication_protocol {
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
        public int connection_time {
            get {
                return this.connection_timeField;
            }
            set {
                this.connection_timeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool connection_timeSpecified {
            get {
                return this.connection_timeFieldSpecified;
            }
            set {
                this.connection_timeFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public ACCOUNT_TYPE_ENTRY account {
            get {
                return this.accountField;
            }
            set {
                this.accountField = value;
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
        public SEND_DOMAIN_RESTRICTION_ENTRY domain_restriction {
            get {
                return this.domain_restrictionField;
            }
            set {
                this.domain_restrictionField = value;
            }
        }
        
        /// <remarks/>
        public int restriction_size {
            get {
                return this.restriction_sizeField;
            }
            set {
                this.restriction_sizeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool restriction_sizeSpecified {
            get {
                return this.restriction_sizeFieldSpecified;
            }
            set {
                this.restriction_sizeFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public SSL_ENCRYPTION_TYPE smtp_over_ssl_tls {
            get {
                return this.smtp_over_ssl_tlsField;
            }
            set {
                this.smtp_over_ssl_tlsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool smtp_over_ssl_tlsSpecified {
            get {
                return this.smtp_over_ssl_tlsFieldSpecified;
            }
            set {
                this.smtp_over_ssl_tlsFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public SERVER_CERTIFICATE_CHECK_ENTRY server_certificate_check {
            get {
                return this.server_certificate_checkField;
            }
            set {
                this.server_certificate_checkField = value;
            }
        }
        
        /// <remarks/>
        public PROXY_AUTHENTICATION_ENTRY proxy_authentication {
            get {
                return this.proxy_authenticationField;
            }
            set {
                this.proxy_authenticationField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.cydalio.com/ws/km-wsdl/setting/fax_setting")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class IFAX_COMMON_SETTING_ENTRY {
        
        private ON_OFF_TYPE send_settingField;
        
        private bool send_settingFieldSpecified;
        
        private IFAX_SENDING_AVAILABILITY_MODE_TYPE sending_modeField;
        
        private bool sending_modeFieldSpecified;
        
        /// <remarks/>
        public ON_OFF_TYPE send_setting {
            get {
                return this.send_settingField;
            }
            set {
                this.send_settingField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool send_settingSpecified {
            get {
                return this.send_settingFieldSpecified;
            }
            set {
                this.send_settingFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public IFAX_SENDING_AVAILABILITY_MODE_TYPE sending_mode {
            get {
                return this.sending_modeField;
            }
            set {
                this.sending_modeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool sending_modeSpecified {
            get {
                return this.sending_modeFieldSpecified;
            }
            set {
                this.sending_modeFieldSpecified = value;
            }
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.cydalio.com/ws/km-wsdl/setting/fax_setting")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class IFAX_SETTING_ENTRY {
        
        private IFAX_COMMON_SETTING_ENTRY ifax_common_settingField;
        
        private IFAX_SEND_SETTING_ENTRY ifax_send_settingField;
        
        private IFAX_RECEIVE_SETTING_ENTRY ifax_receive_settingField;
        
        private DIRECT_SMTP_SEND_SETTING_ENTRY direct_smtp_send_settingField;
        
        private DIRECT_SMTP_RECEIVE_SETTING_ENTRY direct_smtp_receive_settingField;
        
        /// <remarks/>
        public IFAX_COMMON_SETTING_ENTRY ifax_common_setting {
            get {
                return this.ifax_common_settingField;
            }
            set {
                this.ifax_common_settingField = value;
            }
        }
        
        /// <remarks/>
        public IFAX_SEND_SETTING_ENTRY ifax_send_setting {
            get {
                return this.ifax_send_settingField;
            }
            set {
                this.ifax_send_settingField = value;
            }
        }
        
        /// <remarks/>
        public IFAX_RECEIVE_SETTING_ENTRY ifax_receive_setting {
            get {
                return this.ifax_receive_settingField;
            }
            set {
                this.ifax_receive_settingField = value;
            }
        }
        
        /// <remarks/>
        public DIRECT_SMTP_SEND_SETTING_ENTRY direct_smtp_send_setting {
            get {
                return this.direct_smtp_send_settingField;
            }
            set {
                this.direct_smtp_send_settingField = value;
            }
        }
        
        /// <remarks/>
        public DIRECT_SMTP_RECEIVE_SETTING_ENTRY direct_smtp_receive_setting {
            get {
                return this.direct_smtp_receive_settingField;
            }
            set {
                this.direct_smtp_receive_settingField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.cydalio.com/ws/km-wsdl/setting/fax_setting")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class PBX_TYPE_CAPABILITY_ENTRY {
        
        private PBX_TYPE[] pbxField;
        
        private READ_WRITE_TYPE read_writeField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("pbx")]
        public PBX_TYPE[] pbx {
            get {
                return this.pbxField;
            }
            set {
                this.pbxField = value;
            }
        }
        
        /// <remarks/>
        public READ_WRITE_TYPE read_write {
            get {
                return this.read_writeField;
            }
            set {
                this.read_writeField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.cydalio.com/ws/km-wsdl/setting/fax_setting")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class PBX_PSTN_TYPE_CAPABILITY_ENTRY {
        
        private PBX_PSTN_TYPE[] pbx_pstnField;
        
        private READ_WRITE_TYPE read_writeField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("pbx_pstn")]
        public PBX_PSTN_TYPE[] pbx_pstn {
            get {
                return this.pbx_pstnField;
            }
            set {
                this.pbx_pstnField = value;
            }
        }
        
        /// <remarks/>
        public READ_WRITE_TYPE read_write {
            get {
                return this.read_writeField;
            }
            set {
                this.read_writeField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.cydalio.com/ws/km-wsdl/setting/fax_setting")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class FAX_COUNTRY_SETTING_CAPABILITY_ENTRY {
        
        private VARIABLE_TYPE_STRING_CAPABILITY_ENTRY country_codeField;
        
        private PBX_PSTN_TYPE_CAPABILITY_ENTRY pbx_pstnField;
        
        private PBX_TYPE_CAPABILITY_ENTRY pbxField;
        
        private VARIABLE_TYPE_STRING_CAPABILITY_ENTRY pstnField;
        
        /// <remarks/>
        public VARIABLE_TYPE_STRING_CAPABILITY_ENTRY country_code {
            get {
                return this.country_codeField;
            }
            set {
                this.country_codeField = value;
            }
        }
        
        /// <remarks/>
        public PBX_PSTN_TYPE_CAPABILITY_ENTRY pbx_pstn {
            get {
                return this.pbx_pstnField;
            }
            set {
                this.pbx_pstnField = value;
            }
        }
        
        /// <remarks/>
        public PBX_TYPE_CAPABILITY_ENTRY pbx {
            get {
                return this.pbxField;
            }
            set {
                this.pbxField = value;
            }
        }
        
        /// <remarks/>
        public VARIABLE_TYPE_STRING_CAPABILITY_ENTRY pstn {
            get {
                return this.pstnField;
            }
            set {
                this.pstnField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.cydalio.com/ws/km-wsdl/setting/fax_setting")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class FORWARD_REQUIREMENT_TYPE_CAPABILITY_ENTRY {
        
        private FORWARD_REQUIREMENT_TYPE[] forward_requirementField;
        
        private READ_WRITE_TYPE read_writeField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("forward_requirement")]
        public FORWARD_REQUIREMENT_TYPE[] forward_requirement {
            get {
                return this.forward_requirementField;
            }
            set {
                this.forward_requirementField = value;
            }
        }
        
        /// <remarks/>
        public READ_WRITE_TYPE read_write {
            get {
                return this.read_writeField;
            }
            set {
                this.read_writeField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.cydalio.com/ws/km-wsdl/setting/fax_setting")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class FAX_FORWARD_SETTING_CAPABILITY_ENTRY {
        
        private FORWARD_REQUIREMENT_TYPE_CAPABILITY_ENTRY modeField;
        
        /// <remarks/>
        public FORWARD_REQUIREMENT_TYPE_CAPABILITY_ENTRY mode {
            get {
                return this.modeField;
            }
            set {
                this.modeField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.cydalio.com/ws/km-wsdl/setting/fax_setting")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class REJECT_PERMIT_TYPE_CAPABILITY_ENTRY {
        
        private REJECT_PERMIT_TYPE[] reject_permitField;
        
        private READ_WRITE_TYPE read_writeField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("reject_permit")]
        public REJECT_PERMIT_TYPE[] reject_permit {
            get {
                return this.reject_permitField;
            }
            set {
                this.reject_permitField = value;
            }
        }
        
        /// <remarks/>
        public READ_WRITE_TYPE read_write {
            get {
                return this.read_writeField;
            }
            set {
                this.read_writeField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.cydalio.com/ws/km-wsdl/setting/fax_setting")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class FAX_SEND_RESTRICTION_TYPE_CAPABILITY_ENTRY {
        
        private FAX_SEND_RESTRICTION_TYPE[] fax_send_restrictionField;
        
        private READ_WRITE_TYPE read_writeField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("fax_send_restriction")]
        public FAX_SEND_RESTRICTION_TYPE[] fax_send_restriction {
            get {
                return this.fax_send_restrictionField;
            }
            set {
                this.fax_send_restrictionField = value;
            }
        }
        
        /// <remarks/>
        public READ_WRITE_TYPE read_write {
            get {
                return this.read_writeField;
            }
            set {
                this.read_writeField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.cydalio.com/ws/km-wsdl/setting/fax_setting")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class FAX_RECEIVE_RESTRICTION_TYPE_CAPABILITY_ENTRY {
        
        private FAX_RECEIVE_RESTRICTION_TYPE[] fax_receive_restrictionField;
        
        private READ_WRITE_TYPE read_writeField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("fax_receive_restriction")]
        public FAX_RECEIVE_RESTRICTION_TYPE[] fax_receive_restriction {
            get {
                return this.fax_receive_restrictionField;
            }
            set {
                this.fax_receive_restrictionField = value;
            }
        }
        
        /// <remarks/>
        public READ_WRITE_TYPE read_write {
            get {
                return this.read_writeField;
            }
            set {
                this.read_writeField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.cydalio.com/ws/km-wsdl/setting/fax_setting")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class FAX_RESTRICTION_CAPABILITY_ENTRY {
        
        private FAX_RECEIVE_RESTRICTION_TYPE_CAPABILITY_ENTRY receive_checkField;
        
        private FAX_SEND_RESTRICTION_TYPE_CAPABILITY_ENTRY send_checkField;
        
        private REJECT_PERMIT_TYPE_CAPABILITY_ENTRY unknown_number_receptionField;
        
        private OCCURRENCE_STRING_TYPE_CAPABILITY_ENTRY permit_number_listField;
        
        private OCCURRENCE_STRING_TYPE_CAPABILITY_ENTRY permit_id_listField;
        
        private OCCURRENCE_STRING_TYPE_CAPABILITY_ENTRY reject_number_listField;
        
        /// <remarks/>
        public FAX_RECEIVE_RESTRICTION_TYPE_CAPABILITY_ENTRY receive_check {
            get {
                return this.receive_checkField;
            }
            set {
                this.receive_checkField = value;
            }
        }
        
        /// <remarks/>
        public FAX_SEND_RESTRICTION_TYPE_CAPABILITY_ENTRY send_check {
            get {
                return this.send_checkField;
            }
            set {
                this.send_checkField = value;
            }
        }
        
        /// <remarks/>
        public REJECT_PERMIT_TYPE_CAPABILITY_ENTRY unknown_number_reception {
            get {
                return this.unknown_number_receptionField;
            }
            set {
                this.unknown_number_receptionField = value;
            }
        }
        
        /// <remarks/>
        public OCCURRENCE_STRING_TYPE_CAPABILITY_ENTRY permit_number_list {
            get {
                return this.permit_number_listField;
            }
            set {
                this.permit_number_listField = value;
            }
        }
        
        /// <remarks/>
        public OCCURRENCE_STRING_TYPE_CAPABILITY_ENTRY permit_id_list {
            get {
                return this.permit_id_listField;
            }
            set {
                this.permit_id_listField = value;
            }
        }
        
        /// <remarks/>
        public OCCURRENCE_STRING_TYPE_CAPABILITY_ENTRY reject_number_list {
            get {
                return this.reject_number_listField;
            }
            set {
                this.reject_number_listField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.cydalio.com/ws/km-wsdl/setting/fax_setting")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class TABLE_SCAN_SETTING_TYPE_CAPABILITY_ENTRY {
        
        private TABLE_SCAN_SETTING_TYPE[] table_scan_settingField;
        
        private READ_WRITE_TYPE read_writeField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("table_scan_setting")]
        public TABLE_SCAN_SETTING_TYPE[] table_scan_setting {
            get {
                return this.table_scan_settingField;
            }
            set {
                this.table_scan_settingField = value;
            }
        }
        
        /// <remarks/>
        public READ_WRITE_TYPE read_write {
            get {
                return this.read_writeField;
            }
            set {
                this.read_writeField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.cydalio.com/ws/km-wsdl/setting/fax_setting")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class CASSETTE_TYPE_CAPABILITY_ENTRY {
        
        private CASSETTE_TYPE[] cassetteField;
        
        private READ_WRITE_TYPE read_writeField;
        
        private int max_occurrenceField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("cassette")]
        public CASSETTE_TYPE[] cassette {
            get {
                return this.cassetteField;
            }
            set {
                this.cassetteField = value;
            }
        }
        
        /// <remarks/>
        public READ_WRITE_TYPE read_write {
            get {
                return this.read_writeField;
            }
            set {
                this.read_writeField = value;
            }
        }
        
        /// <remarks/>
        public int max_occurrence {
            get {
                return this.max_occurrenceField;
            }
            set {
                this.max_occurrenceField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.cydalio.com/ws/km-wsdl/setting/fax_setting")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class RECEPTION_PRINT_TYPE_CAPABILITY_ENTRY {
        
        private RECEPTION_PRINT_TYPE[] reception_printField;
        
        private READ_WRITE_TYPE read_writeField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("reception_print")]
        public RECEPTION_PRINT_TYPE[] reception_print {
            get {
                return this.reception_printField;
            }
            set {
                this.reception_printField = value;
            }
        }
        
        /// <remarks/>
        public READ_WRITE_TYPE read_write {
            get {
                return this.read_writeField;
            }
            set {
                this.read_writeField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.cydalio.com/ws/km-wsdl/setting/fax_setting")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class RX_START_SPEED_CAPABILITY_ENTRY {
        
        private CONNECTION_START_SPEED_TYPE_CAPABILITY_ENTRY port_1_rx_start_speedField;
        
        private CONNECTION_START_SPEED_TYPE_CAPABILITY_ENTRY port_2_rx_start_speedField;
        
        /// <remarks/>
        public CONNECTION_START_SPEED_TYPE_CAPABILITY_ENTRY port_1_rx_start_speed {
            get {
                return this.port_1_rx_start_speedField;
            }
            set {
                this.port_1_rx_start_speedField = value;
            }
        }
        
        /// <remarks/>
        public CONNECTION_START_SPEED_TYPE_CAPABILITY_ENTRY port_2_rx_start_speed {
            get {
                return this.port_2_rx_start_speedField;
            }
            set {
                this.port_2_rx_start_speedField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.cydalio.com/ws/km-wsdl/setting/fax_setting")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class CONNECTION_START_SPEED_TYPE_CAPABILITY_ENTRY {
        
        private CONNECTION_START_SPEED_TYPE[] connection_start_speedField;
        
        private READ_WRITE_TYPE read_writeField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("connection_start_speed")]
        public CONNECTION_START_SPEED_TYPE[] connection_start_speed {
            get {
                return this.connection_start_speedField;
            }
            set {
                this.connection_start_speedField = value;
            }
        }
        
        /// <remarks/>
        public READ_WRITE_TYPE read_write {
            get {
                return this.read_writeField;
            }
            set {
                this.read_writeField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.cydalio.com/ws/km-wsdl/setting/fax_setting")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class ECM_RX_CAPABILITY_ENTRY {
        
        private ON_OFF_TYPE_CAPABILITY_ENTRY port_1_ecm_rxField;
        
        private ON_OFF_TYPE_CAPABILITY_ENTRY port_2_ecm_rxField;
        
        /// <remarks/>
        public ON_OFF_TYPE_CAPABILITY_ENTRY port_1_ecm_rx {
            get {
                return this.port_1_ecm_rxField;
            }
            set {
                this.port_1_ecm_rxField = value;
            }
        }
        
        /// <remarks/>
        public ON_OFF_TYPE_CAPABILITY_ENTRY port_2_ecm_rx {
            get {
                return this.port_2_ecm_rxField;
            }
            set {
                this.port_2_ecm_rxField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.cydalio.com/ws/km-wsdl/setting/fax_setting")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class TX_START_SPEED_CAPABILITY_ENTRY {
        
        private CONNECTION_START_SPEED_TYPE_CAPABILITY_ENTRY port_1_tx_start_speedField;
        
        private CONNECTION_START_SPEED_TYPE_CAPABILITY_ENTRY port_2_tx_start_speedField;
        
        /// <remarks/>
        public CONNECTION_START_SPEED_TYPE_CAPABILITY_ENTRY port_1_tx_start_speed {
            get {
                return this.port_1_tx_start_speedField;
            }
            set {
                this.port_1_tx_start_speedField = value;
            }
        }
        
        /// <remarks/>
        public CONNECTION_START_SPEED_TYPE_CAPABILITY_ENTRY port_2_tx_start_speed {
            get {
                return this.port_2_tx_start_speedField;
            }
            set {
                this.port_2_tx_start_speedField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.cydalio.com/ws/km-wsdl/setting/fax_setting")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class ECM_TX_CAPABILITY_ENTRY {
        
        private ON_OFF_TYPE_CAPABILITY_ENTRY port_1_ecm_txField;
        
        private ON_OFF_TYPE_CAPABILITY_ENTRY port_2_ecm_txField;
        
        /// <remarks/>
        public ON_OFF_TYPE_CAPABILITY_ENTRY port_1_ecm_tx {
            get {
                return this.port_1_ecm_txField;
            }
            set {
                this.port_1_ecm_txField = value;
            }
        }
        
        /// <remarks/>
        public ON_OFF_TYPE_CAPABILITY_ENTRY port_2_ecm_tx {
            get {
                return this.port_2_ecm_txField;
            }
            set {
                this.port_2_ecm_txField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.cydalio.com/ws/km-wsdl/setting/fax_setting")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class NUMBER_DISPLAY_SETTING_TYPE_CAPABILITY_ENTRY {
        
        private NUMBER_DISPLAY_SETTING_TYPE[] number_display_settingField;
        
        private READ_WRITE_TYPE read_writeField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("number_display_setting")]
        public NUMBER_DISPLAY_SETTING_TYPE[] number_display_setting {
            get {
                return this.number_display_settingField;
            }
            set {
                this.number_display_settingField = value;
            }
        }
        
        /// <remarks/>
        public READ_WRITE_TYPE read_write {
            get {
                return this.read_writeField;
            }
            set {
                this.read_writeField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.cydalio.com/ws/km-wsdl/setting/fax_setting")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class NUMBER_DISPLAY_CAPABILITY_ENTRY {
        
        private NUMBER_DISPLAY_SETTING_TYPE_CAPABILITY_ENTRY port_1_number_displayField;
        
        private NUMBER_DISPLAY_SETTING_TYPE_CAPABILITY_ENTRY port_2_number_displayField;
        
        /// <remarks/>
        public NUMBER_DISPLAY_SETTING_TYPE_CAPABILITY_ENTRY port_1_number_display {
            get {
                return this.port_1_number_displayField;
            }
            set {
                this.port_1_number_displayField = value;
            }
        }
        
        /// <remarks/>
        public NUMBER_DISPLAY_SETTING_TYPE_CAPABILITY_ENTRY port_2_number_display {
            get {
                return this.port_2_number_displayField;
            }
            set {
                this.port_2_number_displayField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.cydalio.com/ws/km-wsdl/setting/fax_setting")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class ENCRYPTION_KEY_CAPABILITY_ENTRY {
        
        private VARIABLE_TYPE_NUMERICAL_CAPABILITY_ENTRY encryption_key_numberField;
        
        private VARIABLE_TYPE_STRING_CAPABILITY_ENTRY encryption_keyField;
        
        private int max_occurrenceField;
        
        /// <remarks/>
        public VARIABLE_TYPE_NUMERICAL_CAPABILITY_ENTRY encryption_key_number {
            get {
                return this.encryption_key_numberField;
            }
            set {
                this.encryption_key_numberField = value;
            }
        }
        
        /// <remarks/>
        public VARIABLE_TYPE_STRING_CAPABILITY_ENTRY encryption_key {
            get {
                return this.encryption_keyField;
            }
            set {
                this.encryption_keyField = value;
            }
        }
        
        /// <remarks/>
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
