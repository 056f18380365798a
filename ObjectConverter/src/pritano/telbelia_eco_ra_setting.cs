namespace pritano
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.cydalio.com/ws/km-wsdl/setting/fax_setting")]
    public class FAX_COMMON_SETTING_CAPABILITY_ENTRY {
        
        private LOCAL_FAX_NAME_FOR_COMMUNICATION_CAPABILITY_ENTRY local_fax_name_for_communicationField;
        
        private LOCAL_FAX_NAME_CAPABILITY_ENTRY local_fax_nameField;
        
        private FAX_MEDIA_TYPE_CAPABILITY_ENTRY fax_media_typeField;
        
        private ON_OFF_TYPE_CAPABILITY_ENTRY use_mp_trayField;
        
        private REDUCE_RX_SIZE_TYPE_CAPABILITY_ENTRY reduce_rx_sizeField;
        
        private ON_OFF_TYPE_CAPABILITY_ENTRY _2in1_receiveField;
        
        private ON_OFF_TYPE_CAPABILITY_ENTRY duplex_receiveField;
        
        private ON_OFF_TYPE_CAPABILITY_ENTRY receive_date_timeField;
        
        private TTI_SETTING_CAPABILITY_ENTRY tti_settingField;
        
        private OUTPUT_SETTING_CAPABILITY_ENTRY output_settingField;
        
        private ON_OFF_TYPE_CAPABILITY_ENTRY using_department_nameField;
        
        private ON_OFF_TYPE_CAPABILITY_ENTRY receive_bulk_printField;
        
        public LOCAL_FAX_NAME_FOR_COMMUNICATION_CAPABILITY_ENTRY local_fax_name_for_communication {
            get {
                return this.local_fax_name_for_communicationField;
            }
            set {
                this.local_fax_name_for_communicationField = value;
            }
        }
        
        public LOCAL_FAX_NAME_CAPABILITY_ENTRY local_fax_name {
            get {
                return this.local_fax_nameField;
            }
            set {
                this.local_fax_nameField = value;
            }
        }
        
        public FAX_MEDIA_TYPE_CAPABILITY_ENTRY fax_media_type {
            get {
                return this.fax_media_typeField;
            }
            set {
                this.fax_media_typeField = value;
            }
        }
        
        public ON_OFF_TYPE_CAPABILITY_ENTRY use_mp_tray {
            get {
                return this.use_mp_trayField;
            }
            set {
                this.use_mp_trayField = value;
            }
        }
        
        public REDUCE_RX_SIZE_TYPE_CAPABILITY_ENTRY reduce_rx_size {
            get {
                return this.reduce_rx_sizeField;
            }
            set {
                this.reduce_rx_sizeField = value;
            }
        }
        
        public ON_OFF_TYPE_CAPABILITY_ENTRY _2in1_receive {
            get {
                return this._2in1_receiveField;
            }
            set {
                this._2in1_receiveField = value;
            }
        }
        
        public ON_OFF_TYPE_CAPABILITY_ENTRY duplex_receive {
            get {
                return this.duplex_receiveField;
            }
            set {
                this.duplex_receiveField = value;
            }
        }
        
        public ON_OFF_TYPE_CAPABILITY_ENTRY receive_date_time {
            get {
                return this.receive_date_timeField;
            }
            set {
                this.receive_date_timeField = value;
            }
        }
        
        public TTI_SETTING_CAPABILITY_ENTRY tti_setting {
            get {
                return this.tti_settingField;
            }
            set {
                this.tti_settingField = value;
            }
        }
        
        public OUTPUT_SETTING_CAPABILITY_ENTRY output_setting {
            get {
                return this.output_settingField;
            }
            set {
                this.output_settingField = value;
            }
        }
        
        public ON_OFF_TYPE_CAPABILITY_ENTRY using_department_name {
            get {
                return this.using_department_nameField;
            }
            set {
                this.using_department_nameField = value;
            }
        }
        
        public ON_OFF_TYPE_CAPABILITY_ENTRY receive_bulk_print {
            get {
                return this.receive_bulk_printField;
            }
            set {
                this.receive_bulk_printField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.cydalio.com/ws/km-wsdl/setting/fax_setting")]
    public class FAX_SETTING_CAPABILITY_ENTRY {
        
        private FAX_COMMON_SETTING_CAPABILITY_ENTRY common_settingField;
        
        private FAX_DETAIL_CAPABILITY_ENTRY fax_settingField;
        
        private FAX_RESTRICTION_CAPABILITY_ENTRY fax_restriction_settingField;
        
        private FAX_FORWARD_SETTING_CAPABILITY_ENTRY fax_forward_settingField;
        
        private FAX_COUNTRY_SETTING_CAPABILITY_ENTRY fax_country_settingField;

        public FAX_COMMON_SETTING_CAPABILITY_ENTRY common_setting {
            get {
                return this.common_settingField;
            }
            set {
                this.common_settingField = value;
            }
        }

        public FAX_DETAIL_CAPABILITY_ENTRY fax_setting {
            get {
                return this.fax_settingField;
            }
            set {
                this.fax_settingField = value;
            }
        }

        public FAX_RESTRICTION_CAPABILITY_ENTRY fax_restriction_setting {
            get {
                return this.fax_restriction_settingField;
            }
            set {
                this.fax_restriction_settingField = value;
            }
        }

        public FAX_FORWARD_SETTING_CAPABILITY_ENTRY fax_forward_setting {
            get {
                return this.fax_forward_settingField;
            }
            set {
                this.fax_forward_settingField = value;
            }
        }

        public FAX_COUNTRY_SETTING_CAPABILITY_ENTRY fax_country_setting {
            get {
                return this.fax_country_settingField;
            }
            set {
                this.fax_country_settingField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.cydalio.com/ws/km-wsdl/setting/fax_setting")]
    public class FAX_COUNTRY_SETTING_ENTRY {
        
        private string country_codeField;
        
        private PBX_PSTN_TYPE pbx_pstnField;
        
        private bool pbx_pstnFieldSpecified;
        
        private PBX_TYPE pbxField;
        
        private bool pbxFieldSpecified;
        
        private string pstnField;

        public string country_code {
            get {
                return this.country_codeField;
            }
            set {
                this.country_codeField = value;
            }
        }

        public PBX_PSTN_TYPE pbx_pstn {
            get {
                return this.pbx_pstnField;
            }
            set {
                this.pbx_pstnField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool pbx_pstnSpecified {
            get {
                return this.pbx_pstnFieldSpecified;
            }
            set {
                this.pbx_pstnFieldSpecified = value;
            }
        }

        public PBX_TYPE pbx {
            get {
                return this.pbxField;
            }
            set {
                this.pbxField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool pbxSpecified {
            get {
                return this.pbxFieldSpecified;
            }
            set {
                this.pbxFieldSpecified = value;
            }
        }

        public string pstn {
            get {
                return this.pstnField;
            }
            set {
                this.pstnField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.cydalio.com/ws/km-wsdl/setting/fax_setting")]
    public class FAX_FORWARD_SETTING_ENTRY {
        
        private FORWARD_REQUIREMENT_TYPE modeField;
        
        private bool modeFieldSpecified;

        public FORWARD_REQUIREMENT_TYPE mode {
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
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.cydalio.com/ws/km-wsdl/setting/fax_setting")]
    public class FAX_RESTRICTION_ENTRY {
        
        private FAX_RECEIVE_RESTRICTION_TYPE receive_checkField;
        
        private bool receive_checkFieldSpecified;
        
        private FAX_SEND_RESTRICTION_TYPE send_checkField;
        
        private bool send_checkFieldSpecified;
        
        private REJECT_PERMIT_TYPE unknown_number_receptionField;
        
        private bool unknown_number_receptionFieldSpecified;
        
        private string[] permit_number_listField;
        
        private string[] permit_id_listField;
        
        private string[] reject_number_listField;

        public FAX_RECEIVE_RESTRICTION_TYPE receive_check {
            get {
                return this.receive_checkField;
            }
            set {
                this.receive_checkField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool receive_checkSpecified {
            get {
                return this.receive_checkFieldSpecified;
            }
            set {
                this.receive_checkFieldSpecified = value;
            }
        }

        public FAX_SEND_RESTRICTION_TYPE send_check {
            get {
                return this.send_checkField;
            }
            set {
                this.send_checkField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool send_checkSpecified {
            get {
                return this.send_checkFieldSpecified;
            }
            set {
                this.send_checkFieldSpecified = value;
            }
        }

        public REJECT_PERMIT_TYPE unknown_number_reception {
            get {
                return this.unknown_number_receptionField;
            }
            set {
                this.unknown_number_receptionField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool unknown_number_receptionSpecified {
            get {
                return this.unknown_number_receptionFieldSpecified;
            }
            set {
                this.unknown_number_receptionFieldSpecified = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("permit_number_list")]
        public string[] permit_number_list {
            get {
                return this.permit_number_listField;
            }
            set {
                this.permit_number_listField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("permit_id_list")]
        public string[] permit_id_list {
            get {
                return this.permit_id_listField;
            }
            set {
                this.permit_id_listField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("reject_number_list")]
        public string[] reject_number_list {
            get {
                return this.reject_number_listField;
            }
            set {
                this.reject_number_listField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.cydalio.com/ws/km-wsdl/setting/fax_setting")]
    public class RX_START_SPEED_ENTRY {
        
        private CONNECTION_START_SPEED_TYPE port_1_rx_start_speedField;
        
        private bool port_1_rx_start_speedFieldSpecified;
        
        private CONNECTION_START_SPEED_TYPE port_2_rx_start_speedField;
        
        private bool port_2_rx_start_speedFieldSpecified;

        public CONNECTION_START_SPEED_TYPE port_1_rx_start_speed {
            get {
                return this.port_1_rx_start_speedField;
            }
            set {
                this.port_1_rx_start_speedField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool port_1_rx_start_speedSpecified {
            get {
                return this.port_1_rx_start_speedFieldSpecified;
            }
            set {
                this.port_1_rx_start_speedFieldSpecified = value;
            }
        }

        public CONNECTION_START_SPEED_TYPE port_2_rx_start_speed {
            get {
                return this.port_2_rx_start_speedField;
            }
            set {
                this.port_2_rx_start_speedField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool port_2_rx_start_speedSpecified {
            get {
                return this.port_2_rx_start_speedFieldSpecified;
            }
            set {
                this.port_2_rx_start_speedFieldSpecified = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.cydalio.com/ws/km-wsdl/setting/fax_setting")]
    public class ECM_RX_ENTRY {
        
        private ON_OFF_TYPE port_1_ecm_rxField;
        
        private bool port_1_ecm_rxFieldSpecified;
        
        private ON_OFF_TYPE port_2_ecm_rxField;
        
        private bool port_2_ecm_rxFieldSpecified;

        public ON_OFF_TYPE port_1_ecm_rx {
            get {
                return this.port_1_ecm_rxField;
            }
            set {
                this.port_1_ecm_rxField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool port_1_ecm_rxSpecified {
            get {
                return this.port_1_ecm_rxFieldSpecified;
            }
            set {
                this.port_1_ecm_rxFieldSpecified = value;
            }
        }

        public ON_OFF_TYPE port_2_ecm_rx {
            get {
                return this.port_2_ecm_rxField;
            }
            set {
                this.port_2_ecm_rxField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool port_2_ecm_rxSpecified {
            get {
                return this.port_2_ecm_rxFieldSpecified;
            }
            set {
                this.port_2_ecm_rxFieldSpecified = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.cydalio.com/ws/km-wsdl/setting/fax_setting")]
    public class TX_START_SPEED_ENTRY {
        
        private CONNECTION_START_SPEED_TYPE port_1_tx_start_speedField;
        
        private bool port_1_tx_start_speedFieldSpecified;
        
        private CONNECTION_START_SPEED_TYPE port_2_tx_start_speedField;
        
        private bool port_2_tx_start_speedFieldSpecified;

        public CONNECTION_START_SPEED_TYPE port_1_tx_start_speed {
            get {
                return this.port_1_tx_start_speedField;
            }
            set {
                this.port_1_tx_start_speedField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool port_1_tx_start_speedSpecified {
            get {
                return this.port_1_tx_start_speedFieldSpecified;
            }
            set {
                this.port_1_tx_start_speedFieldSpecified = value;
            }
        }

        public CONNECTION_START_SPEED_TYPE port_2_tx_start_speed {
            get {
                return this.port_2_tx_start_speedField;
            }
            set {
                this.port_2_tx_start_speedField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool port_2_tx_start_speedSpecified {
            get {
                return this.port_2_tx_start_speedFieldSpecified;
            }
            set {
                this.port_2_tx_start_speedFieldSpecified = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.cydalio.com/ws/km-wsdl/setting/fax_setting")]
    public class ECM_TX_ENTRY {
        
        private ON_OFF_TYPE port_1_ecm_txField;
        
        private bool port_1_ecm_txFieldSpecified;
        
        private ON_OFF_TYPE port_2_ecm_txField;
        
        private bool port_2_ecm_txFieldSpecified;

        public ON_OFF_TYPE port_1_ecm_tx {
            get {
                return this.port_1_ecm_txField;
            }
            set {
                this.port_1_ecm_txField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool port_1_ecm_txSpecified {
            get {
                return this.port_1_ecm_txFieldSpecified;
            }
            set {
                this.port_1_ecm_txFieldSpecified = value;
            }
        }

        public ON_OFF_TYPE port_2_ecm_tx {
            get {
                return this.port_2_ecm_txField;
            }
            set {
                this.port_2_ecm_txField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool port_2_ecm_txSpecified {
            get {
                return this.port_2_ecm_txFieldSpecified;
            }
            set {
                this.port_2_ecm_txFieldSpecified = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.cydalio.com/ws/km-wsdl/setting/fax_setting")]
    public class NUMBER_DISPLAY_ENTRY {
        
        private NUMBER_DISPLAY_SETTING_TYPE port_1_number_displayField;
        
        private bool port_1_number_displayFieldSpecified;
        
        private NUMBER_DISPLAY_SETTING_TYPE port_2_number_displayField;
        
        private bool port_2_number_displayFieldSpecified;

        public NUMBER_DISPLAY_SETTING_TYPE port_1_number_display {
            get {
                return this.port_1_number_displayField;
            }
            set {
                this.port_1_number_displayField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool port_1_number_displaySpecified {
            get {
                return this.port_1_number_displayFieldSpecified;
            }
            set {
                this.port_1_number_displayFieldSpecified = value;
            }
        }

        public NUMBER_DISPLAY_SETTING_TYPE port_2_number_display {
            get {
                return this.port_2_number_displayField;
            }
            set {
                this.port_2_number_displayField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool port_2_number_displaySpecified {
            get {
                return this.port_2_number_displayFieldSpecified;
            }
            set {
                this.port_2_number_displayFieldSpecified = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.cydalio.com/ws/km-wsdl/setting/fax_setting")]
    public class ENCRYPTION_KEY_ENTRY {
        
        private int encryption_key_numberField;
        
        private bool encryption_key_numberFieldSpecified;
        
        private string encryption_keyField;

        public int encryption_key_number {
            get {
                return this.encryption_key_numberField;
            }
            set {
                this.encryption_key_numberField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool encryption_key_numberSpecified {
            get {
                return this.encryption_key_numberFieldSpecified;
            }
            set {
                this.encryption_key_numberFieldSpecified = value;
            }
        }

        public string encryption_key {
            get {
                return this.encryption_keyField;
            }
            set {
                this.encryption_keyField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.cydalio.com/ws/km-wsdl/setting/fax_setting")]
    public class ENCRYPT_RECEIVE_ENTRY {
        
        private ON_OFF_TYPE receive_typeField;
        
        private bool receive_typeFieldSpecified;
        
        private int encryption_key_numberField;
        
        private bool encryption_key_numberFieldSpecified;

        public ON_OFF_TYPE receive_type {
            get {
                return this.receive_typeField;
            }
            set {
                this.receive_typeField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool receive_typeSpecified {
            get {
                return this.receive_typeFieldSpecified;
            }
            set {
                this.receive_typeFieldSpecified = value;
            }
        }

        public int encryption_key_number {
            get {
                return this.encryption_key_numberField;
            }
            set {
                this.encryption_key_numberField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool encryption_key_numberSpecified {
            get {
                return this.encryption_key_numberFieldSpecified;
            }
            set {
                this.encryption_key_numberFieldSpecified = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.cydalio.com/ws/km-wsdl/setting/fax_setting")]
    public class UNUSABLE_TIME_SETTING_ENTRY {
        
        private ON_OFF_TYPE activating_timeField;
        
        private bool activating_timeFieldSpecified;
        
        private System.DateTime enable_time_startField;
        
        private bool enable_time_startFieldSpecified;
        
        private System.DateTime enable_time_endField;
        
        private bool enable_time_endFieldSpecified;
        
        private string unlock_codeField;

        public ON_OFF_TYPE activating_time {
            get {
                return this.activating_timeField;
            }
            set {
                this.activating_timeField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool activating_timeSpecified {
            get {
                return this.activating_timeFieldSpecified;
            }
            set {
                this.activating_timeFieldSpecified = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(DataType="time")]
        public System.DateTime enable_time_start {
            get {
                return this.enable_time_startField;
            }
            set {
                this.enable_time_startField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool enable_time_startSpecified {
            get {
                return this.enable_time_startFieldSpecified;
            }
            set {
                this.enable_time_startFieldSpecified = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(DataType="time")]
        public System.DateTime enable_time_end {
            get {
                return this.enable_time_endField;
            }
            set {
                this.enable_time_endField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool enable_time_endSpecified {
            get {
                return this.enable_time_endFieldSpecified;
            }
            set {
                this.enable_time_endFieldSpecified = value;
            }
        }

        public string unlock_code {
            get {
                return this.unlock_codeField;
            }
            set {
                this.unlock_codeField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.cydalio.com/ws/km-wsdl/setting/fax_setting")]
    public class DIAL_IN_SETTING_ENTRY {
        
        private ON_OFF_TYPE dial_inField;
        
        private bool dial_inFieldSpecified;
        
        private string dial_in_numberField;
        
        private string dial_in_fax_numberField;

        public ON_OFF_TYPE dial_in {
            get {
                return this.dial_inField;
            }
            set {
                this.dial_inField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool dial_inSpecified {
            get {
                return this.dial_inFieldSpecified;
            }
            set {
                this.dial_inFieldSpecified = value;
            }
        }

        public string dial_in_number {
            get {
                return this.dial_in_numberField;
            }
            set {
                this.dial_in_numberField = value;
            }
        }

        public string dial_in_fax_number {
            get {
                return this.dial_in_fax_numberField;
            }
            set {
                this.dial_in_fax_numberField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.cydalio.com/ws/km-wsdl/setting/fax_setting")]
    public class BELL_SETTING_ENTRY {
        
        private int number_of_rings_normalField;
        
        private bool number_of_rings_normalFieldSpecified;
        
        private int number_of_rings_tadField;
        
        private bool number_of_rings_tadFieldSpecified;
        
        private int number_of_rings_fax_telField;
        
        private bool number_of_rings_fax_telFieldSpecified;

        public int number_of_rings_normal {
            get {
                return this.number_of_rings_normalField;
            }
            set {
                this.number_of_rings_normalField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool number_of_rings_normalSpecified {
            get {
                return this.number_of_rings_normalFieldSpecified;
            }
            set {
                this.number_of_rings_normalFieldSpecified = value;
            }
        }

        public int number_of_rings_tad {
            get {
                return this.number_of_rings_tadField;
            }
            set {
                this.number_of_rings_tadField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool number_of_rings_tadSpecified {
            get {
                return this.number_of_rings_tadFieldSpecified;
            }
            set {
                this.number_of_rings_tadFieldSpecified = value;
            }
        }

        public int number_of_rings_fax_tel {
            get {
                return this.number_of_rings_fax_telField;
            }
            set {
                this.number_of_rings_fax_telField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool number_of_rings_fax_telSpecified {
            get {
                return this.number_of_rings_fax_telFieldSpecified;
            }
            set {
                this.number_of_rings_fax_telFieldSpecified = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.cydalio.com/ws/km-wsdl/setting/fax_setting")]
    public class FAX_LINE_SETTING_ENTRY {
        
        private FAX_LINE_TYPE port_1_lineField;
        
        private bool port_1_lineFieldSpecified;
        
        private FAX_LINE_TYPE port_2_lineField;
        
        private bool port_2_lineFieldSpecified;

        public FAX_LINE_TYPE port_1_line {
            get {
                return this.port_1_lineField;
            }
            set {
                this.port_1_lineField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool port_1_lineSpecified {
            get {
                return this.port_1_lineFieldSpecified;
            }
            set {
                this.port_1_lineFieldSpecified = value;
            }
        }

        public FAX_LINE_TYPE port_2_line {
            get {
                return this.port_2_lineField;
            }
            set {
                this.port_2_lineField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool port_2_lineSpecified {
            get {
                return this.port_2_lineFieldSpecified;
            }
            set {
                this.port_2_lineFieldSpecified = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.cydalio.com/ws/km-wsdl/setting/fax_setting")]
    public class LOCAL_PHONE_NUMBER_SETTING_ENTRY {
        
        private string port_1_phone_numberField;
        
        private string port_2_phone_numberField;

        public string port_1_phone_number {
            get {
                return this.port_1_phone_numberField;
            }
            set {
                this.port_1_phone_numberField = value;
            }
        }

        public string port_2_phone_number {
            get {
                return this.port_2_phone_numberField;
            }
            set {
                this.port_2_phone_numberField = value;
            }
        }
    }
}
