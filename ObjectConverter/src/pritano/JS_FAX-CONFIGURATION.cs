namespace pritano {
    using System.Diagnostics;
    using System.Xml.Serialization;
    
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.cydalio.com/ws/km-wsdl/setting/fax_setting")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class FAX_DETAIL_ENTRY {
        
        private LOCAL_PHONE_NUMBER_SETTING_ENTRY local_phone_numberField;
        
        private FAX_LINE_SETTING_ENTRY fax_lineField;
        
        private string local_fax_idField;
        
        private FAX_VOLUME_TYPE speaker_volumeField;
        
        private bool speaker_volumeFieldSpecified;
        
        private FAX_VOLUME_TYPE monitor_volumeField;
        
        private bool monitor_volumeFieldSpecified;
        
        private BELL_SETTING_ENTRY bell_settingField;
        
        private RECEIVE_MODE_TYPE receive_modeField;
        
        private bool receive_modeFieldSpecified;
        
        private DRD_PATTERN_TYPE drd_patternField;
        
        private bool drd_patternFieldSpecified;
        
        private string remote_switch_dial_numberField;
        
        private int redial_frequencyField;
        
        private bool redial_frequencyFieldSpecified;
        
        private DIAL_IN_SETTING_ENTRY dial_inField;
        
        private ON_OFF_TYPE f_netField;
        
        private bool f_netFieldSpecified;
        
        private RECEIVE_PORT_TYPE receive_portField;
        
        private bool receive_portFieldSpecified;
        
        private UNUSABLE_TIME_SETTING_ENTRY unusable_time_settingField;
        
        private ENCRYPT_RECEIVE_ENTRY encrypt_receiveField;
        
        private ENCRYPTION_KEY_ENTRY[] encryption_key_settingField;
        
        private NUMBER_DISPLAY_ENTRY number_displayField;
        
        private ECM_TX_ENTRY ecm_txField;
        
        private TX_START_SPEED_ENTRY tx_start_speedField;
        
        private ECM_RX_ENTRY ecm_rxField;
        
        private RX_START_SPEED_ENTRY rx_start_speedField;
        
        private RECEPTION_PRINT_TYPE reception_printField;
        
        private bool reception_printFieldSpecified;
        
        private CASSETTE_TYPE[] paper_feeder_for_faxField;
        
        private TABLE_SCAN_SETTING_TYPE table_scan_settingField;
        
        private bool table_scan_settingFieldSpecified;
        
        public LOCAL_PHONE_NUMBER_SETTING_ENTRY local_phone_number {
            get {
                return this.local_phone_numberField;
            }
            set {
                this.local_phone_numberField = value;
            }
        }
        
        public FAX_LINE_SETTING_ENTRY fax_line {
            get {
                return this.fax_lineField;
            }
            set {
                this.fax_lineField = value;
            }
        }
        
        public string local_fax_id {
            get {
                return this.local_fax_idField;
            }
            set {
                this.local_fax_idField = value;
            }
        }
        
        public FAX_VOLUME_TYPE speaker_volume {
            get {
                return this.speaker_volumeField;
            }
            set {
                this.speaker_volumeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool speaker_volumeSpecified {
            get {
                return this.speaker_volumeFieldSpecified;
            }
            set {
                this.speaker_volumeFieldSpecified = value;
            }
        }
        
        public FAX_VOLUME_TYPE monitor_volume {
            get {
                return this.monitor_volumeField;
            }
            set {
                this.monitor_volumeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool monitor_volumeSpecified {
            get {
                return this.monitor_volumeFieldSpecified;
            }
            set {
                this.monitor_volumeFieldSpecified = value;
            }
        }
        
        public BELL_SETTING_ENTRY bell_setting {
            get {
                return this.bell_settingField;
            }
            set {
                this.bell_settingField = value;
            }
        }
        
        public RECEIVE_MODE_TYPE receive_mode {
            get {
                return this.receive_modeField;
            }
            set {
                this.receive_modeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool receive_modeSpecified {
            get {
                return this.receive_modeFieldSpecified;
            }
            set {
                this.receive_modeFieldSpecified = value;
            }
        }
        
        public DRD_PATTERN_TYPE drd_pattern {
            get {
                return this.drd_patternField;
            }
            set {
                this.drd_patternField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool drd_patternSpecified {
            get {
                return this.drd_patternFieldSpecified;
            }
            set {
                this.drd_patternFieldSpecified = value;
            }
        }
        
        public string remote_switch_dial_number {
            get {
                return this.remote_switch_dial_numberField;
            }
            set {
                this.remote_switch_dial_numberField = value;
            }
        }
        
        public int redial_frequency {
            get {
                return this.redial_frequencyField;
            }
            set {
                this.redial_frequencyField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool redial_frequencySpecified {
            get {
                return this.redial_frequencyFieldSpecified;
            }
            set {
                this.redial_frequencyFieldSpecified = value;
            }
        }
        
        public DIAL_IN_SETTING_ENTRY dial_in {
            get {
                return this.dial_inField;
            }
            set {
                this.dial_inField = value;
            }
        }
        
        public ON_OFF_TYPE f_net {
            get {
                return this.f_netField;
            }
            set {
                this.f_netField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool f_netSpecified {
            get {
                return this.f_netFieldSpecified;
            }
            set {
                this.f_netFieldSpecified = value;
            }
        }
        
        public RECEIVE_PORT_TYPE receive_port {
            get {
                return this.receive_portField;
            }
            set {
                this.receive_portField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool receive_portSpecified {
            get {
                return this.receive_portFieldSpecified;
            }
            set {
                this.receive_portFieldSpecified = value;
            }
        }
        
        public UNUSABLE_TIME_SETTING_ENTRY unusable_time_setting {
            get {
                return this.unusable_time_settingField;
            }
            set {
                this.unusable_time_settingField = value;
            }
        }
        
        public ENCRYPT_RECEIVE_ENTRY encrypt_receive {
            get {
                return this.encrypt_receiveField;
            }
            set {
                this.encrypt_receiveField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("encryption_key_setting")]
        public ENCRYPTION_KEY_ENTRY[] encryption_key_setting {
            get {
                return this.encryption_key_settingField;
            }
            set {
                this.encryption_key_settingField = value;
            }
        }
        
        public NUMBER_DISPLAY_ENTRY number_display {
            get {
                return this.number_displayField;
            }
            set {
                this.number_displayField = value;
            }
        }
        
        public ECM_TX_ENTRY ecm_tx {
            get {
                return this.ecm_txField;
            }
            set {
                this.ecm_txField = value;
            }
        }
        
        public TX_START_SPEED_ENTRY tx_start_speed {
            get {
                return this.tx_start_speedField;
            }
            set {
                this.tx_start_speedField = value;
            }
        }
        
        public ECM_RX_ENTRY ecm_rx {
            get {
                return this.ecm_rxField;
            }
            set {
                this.ecm_rxField = value;
            }
        }
        
        public RX_START_SPEED_ENTRY rx_start_speed {
            get {
                return this.rx_start_speedField;
            }
            set {
                this.rx_start_speedField = value;
            }
        }
        
        public RECEPTION_PRINT_TYPE reception_print {
            get {
                return this.reception_printField;
            }
            set {
                this.reception_printField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool reception_printSpecified {
            get {
                return this.reception_printFieldSpecified;
            }
            set {
                this.reception_printFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("paper_feeder_for_fax")]
        public CASSETTE_TYPE[] paper_feeder_for_fax {
            get {
                return this.paper_feeder_for_faxField;
            }
            set {
                this.paper_feeder_for_faxField = value;
            }
        }
        
        public TABLE_SCAN_SETTING_TYPE table_scan_setting {
            get {
                return this.table_scan_settingField;
            }
            set {
                this.table_scan_settingField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool table_scan_settingSpecified {
            get {
                return this.table_scan_settingFieldSpecified;
            }
            set {
                this.table_scan_settingFieldSpecified = value;
            }
        }
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.cydalio.com/ws/km-wsdl/setting/fax_setting")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class OUTPUT_SETTING_ENTRY {
        
        private OUTPUT_BIN_TYPE port_1_outputField;
        
        private bool port_1_outputFieldSpecified;
        
        private OUTPUT_BIN_TYPE port_2_outputField;
        
        private bool port_2_outputFieldSpecified;
        
        public OUTPUT_BIN_TYPE port_1_output {
            get {
                return this.port_1_outputField;
            }
            set {
                this.port_1_outputField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool port_1_outputSpecified {
            get {
                return this.port_1_outputFieldSpecified;
            }
            set {
                this.port_1_outputFieldSpecified = value;
            }
        }
        
        public OUTPUT_BIN_TYPE port_2_output {
            get {
                return this.port_2_outputField;
            }
            set {
                this.port_2_outputField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool port_2_outputSpecified {
            get {
                return this.port_2_outputFieldSpecified;
            }
            set {
                this.port_2_outputFieldSpecified = value;
            }
        }
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.cydalio.com/ws/km-wsdl/setting/fax_setting")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class TTI_SETTING_ENTRY {
        
        private ON_OFF_TYPE ttiField;
        
        private bool ttiFieldSpecified;
        
        private TTI_POSITION_TYPE tti_positionField;
        
        private bool tti_positionFieldSpecified;
        
        public ON_OFF_TYPE tti {
            get {
                return this.ttiField;
            }
            set {
                this.ttiField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ttiSpecified {
            get {
                return this.ttiFieldSpecified;
            }
            set {
                this.ttiFieldSpecified = value;
            }
        }
        
        public TTI_POSITION_TYPE tti_position {
            get {
                return this.tti_positionField;
            }
            set {
                this.tti_positionField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool tti_positionSpecified {
            get {
                return this.tti_positionFieldSpecified;
            }
            set {
                this.tti_positionFieldSpecified = value;
            }
        }
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.cydalio.com/ws/km-wsdl/setting/fax_setting")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class LOCAL_FAX_NAME_ENTRY {
        
        private string port_1_local_fax_nameField;
        
        private string port_2_local_fax_nameField;
        
        public string port_1_local_fax_name {
            get {
                return this.port_1_local_fax_nameField;
            }
            set {
                this.port_1_local_fax_nameField = value;
            }
        }
        
        public string port_2_local_fax_name {
            get {
                return this.port_2_local_fax_nameField;
            }
            set {
                this.port_2_local_fax_nameField = value;
            }
        }
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.cydalio.com/ws/km-wsdl/setting/fax_setting")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class LOCAL_FAX_NAME_FOR_COMMUNICATION_ENTRY {
        
        private string port_1_local_fax_name_for_communicationField;
        
        private string port_2_local_fax_name_for_communicationField;
        
        public string port_1_local_fax_name_for_communication {
            get {
                return this.port_1_local_fax_name_for_communicationField;
            }
            set {
                this.port_1_local_fax_name_for_communicationField = value;
            }
        }
        
        public string port_2_local_fax_name_for_communication {
            get {
                return this.port_2_local_fax_name_for_communicationField;
            }
            set {
                this.port_2_local_fax_name_for_communicationField = value;
            }
        }
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.cydalio.com/ws/km-wsdl/setting/fax_setting")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class FAX_COMMON_SETTING_ENTRY {
        
        private LOCAL_FAX_NAME_FOR_COMMUNICATION_ENTRY local_fax_name_for_communicationField;
        
        private LOCAL_FAX_NAME_ENTRY local_fax_nameField;
        
        private FAX_MEDIA_TYPE fax_media_typeField;
        
        private bool fax_media_typeFieldSpecified;
        
        private ON_OFF_TYPE use_mp_trayField;
        
        private bool use_mp_trayFieldSpecified;
        
        private REDUCE_RX_SIZE_TYPE reduce_rx_sizeField;
        
        private bool reduce_rx_sizeFieldSpecified;
        
        private ON_OFF_TYPE _2in1_receiveField;
        
        private bool _2in1_receiveFieldSpecified;
        
        private ON_OFF_TYPE duplex_receiveField;
        
        private bool duplex_receiveFieldSpecified;
        
        private ON_OFF_TYPE receive_date_timeField;
        
        private bool receive_date_timeFieldSpecified;
        
        private TTI_SETTING_ENTRY tti_settingField;
        
        private OUTPUT_SETTING_ENTRY output_settingField;
        
        private ON_OFF_TYPE using_department_nameField;
        
        private bool using_department_nameFieldSpecified;
        
        private ON_OFF_TYPE receive_bulk_printField;
        
        private bool receive_bulk_printFieldSpecified;
        
        public LOCAL_FAX_NAME_FOR_COMMUNICATION_ENTRY local_fax_name_for_communication {
            get {
                return this.local_fax_name_for_communicationField;
            }
            set {
                this.local_fax_name_for_communicationField = value;
            }
        }
        
        public LOCAL_FAX_NAME_ENTRY local_fax_name {
            get {
                return this.local_fax_nameField;
            }
            set {
                this.local_fax_nameField = value;
            }
        }
        
        public FAX_MEDIA_TYPE fax_media_type {
            get {
                return this.fax_media_typeField;
            }
            set {
                this.fax_media_typeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool fax_media_typeSpecified {
            get {
                return this.fax_media_typeFieldSpecified;
            }
            set {
                this.fax_media_typeFieldSpecified = value;
            }
        }
        
        public ON_OFF_TYPE use_mp_tray {
            get {
                return this.use_mp_trayField;
            }
            set {
                this.use_mp_trayField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool use_mp_traySpecified {
            get {
                return this.use_mp_trayFieldSpecified;
            }
            set {
                this.use_mp_trayFieldSpecified = value;
            }
        }
        
        public REDUCE_RX_SIZE_TYPE reduce_rx_size {
            get {
                return this.reduce_rx_sizeField;
            }
            set {
                this.reduce_rx_sizeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool reduce_rx_sizeSpecified {
            get {
                return this.reduce_rx_sizeFieldSpecified;
            }
            set {
                this.reduce_rx_sizeFieldSpecified = value;
            }
        }
        
        public ON_OFF_TYPE _2in1_receive {
            get {
                return this._2in1_receiveField;
            }
            set {
                this._2in1_receiveField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool _2in1_receiveSpecified {
            get {
                return this._2in1_receiveFieldSpecified;
            }
            set {
                this._2in1_receiveFieldSpecified = value;
            }
        }
        
        public ON_OFF_TYPE duplex_receive {
            get {
                return this.duplex_receiveField;
            }
            set {
                this.duplex_receiveField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool duplex_receiveSpecified {
            get {
                return this.duplex_receiveFieldSpecified;
            }
            set {
                this.duplex_receiveFieldSpecified = value;
            }
        }
        
        public ON_OFF_TYPE receive_date_time {
            get {
                return this.receive_date_timeField;
            }
            set {
                this.receive_date_timeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool receive_date_timeSpecified {
            get {
                return this.receive_date_timeFieldSpecified;
            }
            set {
                this.receive_date_timeFieldSpecified = value;
            }
        }
        
        public TTI_SETTING_ENTRY tti_setting {
            get {
                return this.tti_settingField;
            }
            set {
                this.tti_settingField = value;
            }
        }
        
        public OUTPUT_SETTING_ENTRY output_setting {
            get {
                return this.output_settingField;
            }
            set {
                this.output_settingField = value;
            }
        }
        
        public ON_OFF_TYPE using_department_name {
            get {
                return this.using_department_nameField;
            }
            set {
                this.using_department_nameField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool using_department_nameSpecified {
            get {
                return this.using_department_nameFieldSpecified;
            }
            set {
                this.using_department_nameFieldSpecified = value;
            }
        }
        
        public ON_OFF_TYPE receive_bulk_print {
            get {
                return this.receive_bulk_printField;
            }
            set {
                this.receive_bulk_printField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool receive_bulk_printSpecified {
            get {
                return this.receive_bulk_printFieldSpecified;
            }
            set {
                this.receive_bulk_printFieldSpecified = value;
            }
        }
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.cydalio.com/ws/km-wsdl/setting/fax_setting")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class FAX_SETTING_ENTRY {
        
        private FAX_COMMON_SETTING_ENTRY common_settingField;
        
        private FAX_DETAIL_ENTRY fax_settingField;
        
        private FAX_RESTRICTION_ENTRY fax_restriction_settingField;
        
        private FAX_FORWARD_SETTING_ENTRY fax_forward_settingField;
        
        private FAX_COUNTRY_SETTING_ENTRY fax_country_settingField;
        
        public FAX_COMMON_SETTING_ENTRY common_setting {
            get {
                return this.common_settingField;
            }
            set {
                this.common_settingField = value;
            }
        }
        
        public FAX_DETAIL_ENTRY fax_setting {
            get {
                return this.fax_settingField;
            }
            set {
                this.fax_settingField = value;
            }
        }
        
        public FAX_RESTRICTION_ENTRY fax_restriction_setting {
            get {
                return this.fax_restriction_settingField;
            }
            set {
                this.fax_restriction_settingField = value;
            }
        }
        
        public FAX_FORWARD_SETTING_ENTRY fax_forward_setting {
            get {
                return this.fax_forward_settingField;
            }
            set {
                this.fax_forward_settingField = value;
            }
        }
        
        public FAX_COUNTRY_SETTING_ENTRY fax_country_setting {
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
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.cydalio.com/ws/km-wsdl/setting/fax_setting")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://www.cydalio.com/ws/km-wsdl/setting/fax_setting", IsNullable=false)]
    public partial class get_service_informationResponse {
        
        private RESULT_CODE_TYPE resultField;
        
        private string informationField;
        
        private string versionField;
        
        private string release_dateField;
        
        private string model_nameField;
        
        public RESULT_CODE_TYPE result {
            get {
                return this.resultField;
            }
            set {
                this.resultField = value;
            }
        }
        
        public string information {
            get {
                return this.informationField;
            }
            set {
                this.informationField = value;
            }
        }
        
        public string version {
            get {
                return this.versionField;
            }
            set {
                this.versionField = value;
            }
        }
        
        public string release_date {
            get {
                return this.release_dateField;
            }
            set {
                this.release_dateField = value;
            }
        }
        
        public string model_name {
            get {
                return this.model_nameField;
            }
            set {
                this.model_nameField = value;
            }
        }
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.cydalio.com/ws/km-wsdl/setting/fax_setting")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://www.cydalio.com/ws/km-wsdl/setting/fax_setting", IsNullable=false)]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class set_fax_configurationRequest {
        
        private FAX_SETTING_ENTRY_TYPE typeField;
        
        private FAX_SETTING_ENTRY fax_configurationField;
        
        public FAX_SETTING_ENTRY_TYPE type {
            get {
                return this.typeField;
            }
            set {
                this.typeField = value;
            }
        }
        
        public FAX_SETTING_ENTRY fax_configuration {
            get {
                return this.fax_configurationField;
            }
            set {
                this.fax_configurationField = value;
            }
        }
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.cydalio.com/ws/km-wsdl/setting/fax_setting")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://www.cydalio.com/ws/km-wsdl/setting/fax_setting", IsNullable=false)]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class set_fax_configurationResponse {
        
        private RESULT_CODE_TYPE resultField;
        
        private FAX_SETTING_ENTRY informationField;
        
        public RESULT_CODE_TYPE result {
            get {
                return this.resultField;
            }
            set {
                this.resultField = value;
            }
        }
        
        public FAX_SETTING_ENTRY information {
            get {
                return this.informationField;
            }
            set {
                this.informationField = value;
            }
        }
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.cydalio.com/ws/km-wsdl/setting/fax_setting")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://www.cydalio.com/ws/km-wsdl/setting/fax_setting", IsNullable=false)]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class get_fax_configurationRequest {
        
        private FAX_SETTING_ENTRY_TYPE typeField;
        
        public FAX_SETTING_ENTRY_TYPE type {
            get {
                return this.typeField;
            }
            set {
                this.typeField = value;
            }
        }
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.cydalio.com/ws/km-wsdl/setting/fax_setting")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://www.cydalio.com/ws/km-wsdl/setting/fax_setting", IsNullable=false)]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class get_fax_configurationResponse {
        
        private RESULT_CODE_TYPE resultField;
        
        private FAX_SETTING_ENTRY fax_configurationField;
        
        public RESULT_CODE_TYPE result {
            get {
                return this.resultField;
            }
            set {
                this.resultField = value;
            }
        }
        
        public FAX_SETTING_ENTRY fax_configuration {
            get {
                return this.fax_configurationField;
            }
            set {
                this.fax_configurationField = value;
            }
        }
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.cydalio.com/ws/km-wsdl/setting/fax_setting")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://www.cydalio.com/ws/km-wsdl/setting/fax_setting", IsNullable=false)]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class get_fax_configuration_capabilityRequest {
        
        private FAX_SETTING_ENTRY_TYPE typeField;
        
        public FAX_SETTING_ENTRY_TYPE type {
            get {
                return this.typeField;
            }
            set {
                this.typeField = value;
            }
        }
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.cydalio.com/ws/km-wsdl/setting/fax_setting")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://www.cydalio.com/ws/km-wsdl/setting/fax_setting", IsNullable=false)]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class get_fax_configuration_capabilityResponse {
        
        private RESULT_CODE_TYPE resultField;
        
        private FAX_SETTING_CAPABILITY_ENTRY informationField;
        
        public RESULT_CODE_TYPE result {
            get {
                return this.resultField;
            }
            set {
                this.resultField = value;
            }
        }
        
        public FAX_SETTING_CAPABILITY_ENTRY information {
            get {
                return this.informationField;
            }
            set {
                this.informationField = value;
            }
        }
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.cydalio.com/ws/km-wsdl/setting/fax_setting")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://www.cydalio.com/ws/km-wsdl/setting/fax_setting", IsNullable=false)]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class set_ifax_configurationRequest {
        
        private IFAX_SETTING_ENTRY_TYPE typeField;
        
        private IFAX_SETTING_ENTRY ifax_configurationField;
        
        public IFAX_SETTING_ENTRY_TYPE type {
            get {
                return this.typeField;
            }
            set {
                this.typeField = value;
            }
        }
        
        public IFAX_SETTING_ENTRY ifax_configuration {
            get {
                return this.ifax_configurationField;
            }
            set {
                this.ifax_configurationField = value;
            }
        }
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.cydalio.com/ws/km-wsdl/setting/fax_setting")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://www.cydalio.com/ws/km-wsdl/setting/fax_setting", IsNullable=false)]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class set_ifax_configurationResponse {
        
        private RESULT_CODE_TYPE resultField;
        
        private IFAX_SETTING_ENTRY informationField;
        
        public RESULT_CODE_TYPE result {
            get {
                return this.resultField;
            }
            set {
                this.resultField = value;
            }
        }
        
        public IFAX_SETTING_ENTRY information {
            get {
                return this.informationField;
            }
            set {
                this.informationField = value;
            }
        }
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.cydalio.com/ws/km-wsdl/setting/fax_setting")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://www.cydalio.com/ws/km-wsdl/setting/fax_setting", IsNullable=false)]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class get_ifax_configurationRequest {
        
        private IFAX_SETTING_ENTRY_TYPE typeField;
        
        public IFAX_SETTING_ENTRY_TYPE type {
            get {
                return this.typeField;
            }
            set {
                this.typeField = value;
            }
        }
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.cydalio.com/ws/km-wsdl/setting/fax_setting")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://www.cydalio.com/ws/km-wsdl/setting/fax_setting", IsNullable=false)]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class get_ifax_configurationResponse {
        
        private RESULT_CODE_TYPE resultField;
        
        private IFAX_SETTING_ENTRY ifax_configurationField;
        
        public RESULT_CODE_TYPE result {
            get {
                return this.resultField;
            }
            set {
                this.resultField = value;
            }
        }
        
        public IFAX_SETTING_ENTRY ifax_configuration {
            get {
                return this.ifax_configurationField;
            }
            set {
                this.ifax_configurationField = value;
            }
        }
    }
}
