namespace fennero {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.cydalio.com/ws/km-wsdl/setting/device_setting")]
    public class INSPECTION_LOG_SETTING_ENTRY {
        
        private INSPECTION_LOG_SENDING_ENTRY access_logField;
        
        private INSPECTION_LOG_SENDING_ENTRY operation_logField;
        
        private INSPECTION_LOG_SENDING_ENTRY security_communication_logField;
        
        public INSPECTION_LOG_SENDING_ENTRY access_log {
            get {
                return this.access_logField;
            }
            set {
                this.access_logField = value;
            }
        }
        
        public INSPECTION_LOG_SENDING_ENTRY operation_log {
            get {
                return this.operation_logField;
            }
            set {
                this.operation_logField = value;
            }
        }
        
        public INSPECTION_LOG_SENDING_ENTRY security_communication_log {
            get {
                return this.security_communication_logField;
            }
            set {
                this.security_communication_logField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.cydalio.com/ws/km-wsdl/setting/device_setting")]
    public class JOB_ACCOUNTING_SETTING_ENTRY {
        
        private JOB_ACCOUNTING_MODE_TYPE modeField;
        
        private bool modeFieldSpecified;
        
        private COUNTER_DISPLAY_MODE_TYPE counter_display_setting_by_coverage_levelField;
        
        private bool counter_display_setting_by_coverage_levelFieldSpecified;
        
        public JOB_ACCOUNTING_MODE_TYPE mode {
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
        
        public COUNTER_DISPLAY_MODE_TYPE counter_display_setting_by_coverage_level {
            get {
                return this.counter_display_setting_by_coverage_levelField;
            }
            set {
                this.counter_display_setting_by_coverage_levelField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool counter_display_setting_by_coverage_levelSpecified {
            get {
                return this.counter_display_setting_by_coverage_levelFieldSpecified;
            }
            set {
                this.counter_display_setting_by_coverage_levelFieldSpecified = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.cydalio.com/ws/km-wsdl/setting/device_setting")]
    public class LOGICAL_INTERFACE_BLOCK_SETTING_ENTRY {
        
        private ON_OFF_TYPE usb_storageField;
        
        private bool usb_storageFieldSpecified;
        
        public ON_OFF_TYPE usb_storage {
            get {
                return this.usb_storageField;
            }
            set {
                this.usb_storageField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool usb_storageSpecified {
            get {
                return this.usb_storageFieldSpecified;
            }
            set {
                this.usb_storageFieldSpecified = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.cydalio.com/ws/km-wsdl/setting/device_setting")]
    public class JOB_DISPLAY_SETTING_ENTRY {
        
        private PJL_JOB_NAME_DISPLAY_TYPE pjl_job_name_displayField;
        
        private bool pjl_job_name_displayFieldSpecified;
        
        private ON_OFF_TYPE pjl_user_name_displayField;
        
        private bool pjl_user_name_displayFieldSpecified;
        
        private PRINT_JOB_STATUS_DISPLAY_ITEM_TYPE[] print_job_status_display_itemField;
        
        private SEND_JOB_STATUS_DISPLAY_ITEM_TYPE[] send_job_status_display_itemField;
        
        private STORE_JOB_STATUS_DISPLAY_ITEM_TYPE[] store_job_status_display_itemField;
        
        private JOB_LOG_DISPLAY_MODE_TYPE job_status_display_modeField;
        
        private bool job_status_display_modeFieldSpecified;
        
        private JOB_LOG_DISPLAY_MODE_TYPE fax_communication_log_display_modeField;
        
        private bool fax_communication_log_display_modeFieldSpecified;
        
        public PJL_JOB_NAME_DISPLAY_TYPE pjl_job_name_display {
            get {
                return this.pjl_job_name_displayField;
            }
            set {
                this.pjl_job_name_displayField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool pjl_job_name_displaySpecified {
            get {
                return this.pjl_job_name_displayFieldSpecified;
            }
            set {
                this.pjl_job_name_displayFieldSpecified = value;
            }
        }
        
        public ON_OFF_TYPE pjl_user_name_display {
            get {
                return this.pjl_user_name_displayField;
            }
            set {
                this.pjl_user_name_displayField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool pjl_user_name_displaySpecified {
            get {
                return this.pjl_user_name_displayFieldSpecified;
            }
            set {
                this.pjl_user_name_displayFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("print_job_status_display_item")]
        public PRINT_JOB_STATUS_DISPLAY_ITEM_TYPE[] print_job_status_display_item {
            get {
                return this.print_job_status_display_itemField;
            }
            set {
                this.print_job_status_display_itemField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("send_job_status_display_item")]
        public SEND_JOB_STATUS_DISPLAY_ITEM_TYPE[] send_job_status_display_item {
            get {
                return this.send_job_status_display_itemField;
            }
            set {
                this.send_job_status_display_itemField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("store_job_status_display_item")]
        public STORE_JOB_STATUS_DISPLAY_ITEM_TYPE[] store_job_status_display_item {
            get {
                return this.store_job_status_display_itemField;
            }
            set {
                this.store_job_status_display_itemField = value;
            }
        }
        
        public JOB_LOG_DISPLAY_MODE_TYPE job_status_display_mode {
            get {
                return this.job_status_display_modeField;
            }
            set {
                this.job_status_display_modeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool job_status_display_modeSpecified {
            get {
                return this.job_status_display_modeFieldSpecified;
            }
            set {
                this.job_status_display_modeFieldSpecified = value;
            }
        }
        
        public JOB_LOG_DISPLAY_MODE_TYPE fax_communication_log_display_mode {
            get {
                return this.fax_communication_log_display_modeField;
            }
            set {
                this.fax_communication_log_display_modeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool fax_communication_log_display_modeSpecified {
            get {
                return this.fax_communication_log_display_modeFieldSpecified;
            }
            set {
                this.fax_communication_log_display_modeFieldSpecified = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.cydalio.com/ws/km-wsdl/setting/device_setting")]
    public class FINISHER_SETTING_ENTRY {
        
        private ON_OFF_TYPE manual_staple_settingField;
        
        private bool manual_staple_settingFieldSpecified;
        
        private int manual_staple_auto_clear_timerField;
        
        private bool manual_staple_auto_clear_timerFieldSpecified;
        
        private STAPLE_JOB_FINISHER_JAM_RECOVERY_TYPE staple_job_jam_recovery_settingField;
        
        private bool staple_job_jam_recovery_settingFieldSpecified;
        
        private STAPLE_POSITION_TYPE staple_position_settingField;
        
        private bool staple_position_settingFieldSpecified;
        
        public ON_OFF_TYPE manual_staple_setting {
            get {
                return this.manual_staple_settingField;
            }
            set {
                this.manual_staple_settingField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool manual_staple_settingSpecified {
            get {
                return this.manual_staple_settingFieldSpecified;
            }
            set {
                this.manual_staple_settingFieldSpecified = value;
            }
        }
        
        public int manual_staple_auto_clear_timer {
            get {
                return this.manual_staple_auto_clear_timerField;
            }
            set {
                this.manual_staple_auto_clear_timerField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool manual_staple_auto_clear_timerSpecified {
            get {
                return this.manual_staple_auto_clear_timerFieldSpecified;
            }
            set {
                this.manual_staple_auto_clear_timerFieldSpecified = value;
            }
        }

        public STAPLE_JOB_FINISHER_JAM_RECOVERY_TYPE staple_job_jam_recovery_setting {
            get {
                return this.staple_job_jam_recovery_settingField;
            }
            set {
                this.staple_job_jam_recovery_settingField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool staple_job_jam_recovery_settingSpecified {
            get {
                return this.staple_job_jam_recovery_settingFieldSpecified;
            }
            set {
                this.staple_job_jam_recovery_settingFieldSpecified = value;
            }
        }
        
        public STAPLE_POSITION_TYPE staple_position_setting {
            get {
                return this.staple_position_settingField;
            }
            set {
                this.staple_position_settingField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool staple_position_settingSpecified {
            get {
                return this.staple_position_settingFieldSpecified;
            }
            set {
                this.staple_position_settingFieldSpecified = value;
            }
        }
    }
}
