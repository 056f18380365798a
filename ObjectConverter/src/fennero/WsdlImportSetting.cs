namespace fennero {
    using System.Xml.Serialization;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.kyoceramita.com/ws/km-wsdl/setting/device_setting")]
    public partial class SECURITY_KIT_SETTING_ENTRY {
        
        private string security_setting_passwordField;
        
        private string data_for_generating_encryption_keyField;
        
        private OVERWRITE_FREQUENCY_TYPE hdd_overwrite_frequencyField;
        
        private bool hdd_overwrite_frequencyFieldSpecified;
        
        public string security_setting_password {
            get {
                return this.security_setting_passwordField;
            }
            set {
                this.security_setting_passwordField = value;
            }
        }
        
        public string data_for_generating_encryption_key {
            get {
                return this.data_for_generating_encryption_keyField;
            }
            set {
                this.data_for_generating_encryption_keyField = value;
            }
        }
        
        public OVERWRITE_FREQUENCY_TYPE hdd_overwrite_frequency {
            get {
                return this.hdd_overwrite_frequencyField;
            }
            set {
                this.hdd_overwrite_frequencyField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool hdd_overwrite_frequencySpecified {
            get {
                return this.hdd_overwrite_frequencyFieldSpecified;
            }
            set {
                this.hdd_overwrite_frequencyFieldSpecified = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.kyoceramita.com/ws/km-wsdl/setting/device_setting")]
    public partial class ENERGY_SAVING_TIMER_ENTRY {
        
        private System.DateTime sleep_in_timerField;
        
        private bool sleep_in_timerFieldSpecified;
        
        private ON_OFF_TYPE sleep_in_timer_enableField;
        
        private bool sleep_in_timer_enableFieldSpecified;
        
        private System.DateTime sleep_out_timerField;
        
        private bool sleep_out_timerFieldSpecified;
        
        private ON_OFF_TYPE sleep_out_timer_enableField;
        
        private bool sleep_out_timer_enableFieldSpecified;
        
        private WEEK_TYPE day_of_the_weekField;
        
        private bool day_of_the_weekFieldSpecified;
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="time")]
        public System.DateTime sleep_in_timer {
            get {
                return this.sleep_in_timerField;
            }
            set {
                this.sleep_in_timerField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool sleep_in_timerSpecified {
            get {
                return this.sleep_in_timerFieldSpecified;
            }
            set {
                this.sleep_in_timerFieldSpecified = value;
            }
        }
        
        public ON_OFF_TYPE sleep_in_timer_enable {
            get {
                return this.sleep_in_timer_enableField;
            }
            set {
                this.sleep_in_timer_enableField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool sleep_in_timer_enableSpecified {
            get {
                return this.sleep_in_timer_enableFieldSpecified;
            }
            set {
                this.sleep_in_timer_enableFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="time")]
        public System.DateTime sleep_out_timer {
            get {
                return this.sleep_out_timerField;
            }
            set {
                this.sleep_out_timerField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool sleep_out_timerSpecified {
            get {
                return this.sleep_out_timerFieldSpecified;
            }
            set {
                this.sleep_out_timerFieldSpecified = value;
            }
        }
        
        public ON_OFF_TYPE sleep_out_timer_enable {
            get {
                return this.sleep_out_timer_enableField;
            }
            set {
                this.sleep_out_timer_enableField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool sleep_out_timer_enableSpecified {
            get {
                return this.sleep_out_timer_enableFieldSpecified;
            }
            set {
                this.sleep_out_timer_enableFieldSpecified = value;
            }
        }
        
        public WEEK_TYPE day_of_the_week {
            get {
                return this.day_of_the_weekField;
            }
            set {
                this.day_of_the_weekField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool day_of_the_weekSpecified {
            get {
                return this.day_of_the_weekFieldSpecified;
            }
            set {
                this.day_of_the_weekFieldSpecified = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.kyoceramita.com/ws/km-wsdl/setting/device_setting")]
    public partial class ENERGY_SAVING_ACTION_ENTRY {
        
        private ON_OFF_TYPE enableField;
        
        private bool enableFieldSpecified;
        
        private int retry_intervalField;
        
        private bool retry_intervalFieldSpecified;
        
        private ENERGY_SAVING_ACTION_RETRY_RULE_TYPE retry_ruleField;
        
        private bool retry_ruleFieldSpecified;
        
        private int retry_countField;
        
        private bool retry_countFieldSpecified;
        
        public ON_OFF_TYPE enable {
            get {
                return this.enableField;
            }
            set {
                this.enableField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool enableSpecified {
            get {
                return this.enableFieldSpecified;
            }
            set {
                this.enableFieldSpecified = value;
            }
        }
        
        public int retry_interval {
            get {
                return this.retry_intervalField;
            }
            set {
                this.retry_intervalField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool retry_intervalSpecified {
            get {
                return this.retry_intervalFieldSpecified;
            }
            set {
                this.retry_intervalFieldSpecified = value;
            }
        }
        
        public ENERGY_SAVING_ACTION_RETRY_RULE_TYPE retry_rule {
            get {
                return this.retry_ruleField;
            }
            set {
                this.retry_ruleField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool retry_ruleSpecified {
            get {
                return this.retry_ruleFieldSpecified;
            }
            set {
                this.retry_ruleFieldSpecified = value;
            }
        }
        
        public int retry_count {
            get {
                return this.retry_countField;
            }
            set {
                this.retry_countField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool retry_countSpecified {
            get {
                return this.retry_countFieldSpecified;
            }
            set {
                this.retry_countFieldSpecified = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.kyoceramita.com/ws/km-wsdl/setting/device_setting")]
    public partial class OFF_MODE_SETTING_ENTRY {
        
        private STATE_SHIFT_PERMISSION networkField;
        
        private bool networkFieldSpecified;
        
        private STATE_SHIFT_PERMISSION usb_cableField;
        
        private bool usb_cableFieldSpecified;
        
        private STATE_SHIFT_PERMISSION usb_hostField;
        
        private bool usb_hostFieldSpecified;
        
        private STATE_SHIFT_PERMISSION ram_diskField;
        
        private bool ram_diskFieldSpecified;
        
        private STATE_SHIFT_PERMISSION option_nicField;
        
        private bool option_nicFieldSpecified;
        
        private STATE_SHIFT_PERMISSION parallelField;
        
        private bool parallelFieldSpecified;
        
        private STATE_SHIFT_PERMISSION faxField;
        
        private bool faxFieldSpecified;
        
        private STATE_SHIFT_PERMISSION urdsField;
        
        private bool urdsFieldSpecified;
        
        private STATE_SHIFT_PERMISSION hypas_applicationField;
        
        private bool hypas_applicationFieldSpecified;
        
        public STATE_SHIFT_PERMISSION network {
            get {
                return this.networkField;
            }
            set {
                this.networkField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool networkSpecified {
            get {
                return this.networkFieldSpecified;
            }
            set {
                this.networkFieldSpecified = value;
            }
        }
        
        public STATE_SHIFT_PERMISSION usb_cable {
            get {
                return this.usb_cableField;
            }
            set {
                this.usb_cableField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool usb_cableSpecified {
            get {
                return this.usb_cableFieldSpecified;
            }
            set {
                this.usb_cableFieldSpecified = value;
            }
        }
        
        public STATE_SHIFT_PERMISSION usb_host {
            get {
                return this.usb_hostField;
            }
            set {
                this.usb_hostField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool usb_hostSpecified {
            get {
                return this.usb_hostFieldSpecified;
            }
            set {
                this.usb_hostFieldSpecified = value;
            }
        }
        
        public STATE_SHIFT_PERMISSION ram_disk {
            get {
                return this.ram_diskField;
            }
            set {
                this.ram_diskField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ram_diskSpecified {
            get {
                return this.ram_diskFieldSpecified;
            }
            set {
                this.ram_diskFieldSpecified = value;
            }
        }
        
        public STATE_SHIFT_PERMISSION option_nic {
            get {
                return this.option_nicField;
            }
            set {
                this.option_nicField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool option_nicSpecified {
            get {
                return this.option_nicFieldSpecified;
            }
            set {
                this.option_nicFieldSpecified = value;
            }
        }
        
        public STATE_SHIFT_PERMISSION parallel {
            get {
                return this.parallelField;
            }
            set {
                this.parallelField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool parallelSpecified {
            get {
                return this.parallelFieldSpecified;
            }
            set {
                this.parallelFieldSpecified = value;
            }
        }
        
        public STATE_SHIFT_PERMISSION fax {
            get {
                return this.faxField;
            }
            set {
                this.faxField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool faxSpecified {
            get {
                return this.faxFieldSpecified;
            }
            set {
                this.faxFieldSpecified = value;
            }
        }
        
        public STATE_SHIFT_PERMISSION urds {
            get {
                return this.urdsField;
            }
            set {
                this.urdsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool urdsSpecified {
            get {
                return this.urdsFieldSpecified;
            }
            set {
                this.urdsFieldSpecified = value;
            }
        }
        
        public STATE_SHIFT_PERMISSION hypas_application {
            get {
                return this.hypas_applicationField;
            }
            set {
                this.hypas_applicationField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool hypas_applicationSpecified {
            get {
                return this.hypas_applicationFieldSpecified;
            }
            set {
                this.hypas_applicationFieldSpecified = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.kyoceramita.com/ws/km-wsdl/setting/device_setting")]
    public partial class DEEP_SLEEP_SETTING_ENTRY {
        
        private STATE_SHIFT_PERMISSION networkField;
        
        private bool networkFieldSpecified;
        
        private STATE_SHIFT_PERMISSION usb_cableField;
        
        private bool usb_cableFieldSpecified;
        
        private STATE_SHIFT_PERMISSION ram_diskField;
        
        private bool ram_diskFieldSpecified;
        
        private STATE_SHIFT_PERMISSION ic_card_readerField;
        
        private bool ic_card_readerFieldSpecified;
        
        private STATE_SHIFT_PERMISSION option_nicField;
        
        private bool option_nicFieldSpecified;
        
        private STATE_SHIFT_PERMISSION faxField;
        
        private bool faxFieldSpecified;
        
        private STATE_SHIFT_PERMISSION parallelField;
        
        private bool parallelFieldSpecified;
        
        private STATE_SHIFT_PERMISSION hypas_applicationField;
        
        private bool hypas_applicationFieldSpecified;
        
        public STATE_SHIFT_PERMISSION network {
            get {
                return this.networkField;
            }
            set {
                this.networkField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool networkSpecified {
            get {
                return this.networkFieldSpecified;
            }
            set {
                this.networkFieldSpecified = value;
            }
        }
        
        public STATE_SHIFT_PERMISSION usb_cable {
            get {
                return this.usb_cableField;
            }
            set {
                this.usb_cableField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool usb_cableSpecified {
            get {
                return this.usb_cableFieldSpecified;
            }
            set {
                this.usb_cableFieldSpecified = value;
            }
        }
        
        public STATE_SHIFT_PERMISSION ram_disk {
            get {
                return this.ram_diskField;
            }
            set {
                this.ram_diskField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ram_diskSpecified {
            get {
                return this.ram_diskFieldSpecified;
            }
            set {
                this.ram_diskFieldSpecified = value;
            }
        }
        
        public STATE_SHIFT_PERMISSION ic_card_reader {
            get {
                return this.ic_card_readerField;
            }
            set {
                this.ic_card_readerField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ic_card_readerSpecified {
            get {
                return this.ic_card_readerFieldSpecified;
            }
            set {
                this.ic_card_readerFieldSpecified = value;
            }
        }
        
        public STATE_SHIFT_PERMISSION option_nic {
            get {
                return this.option_nicField;
            }
            set {
                this.option_nicField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool option_nicSpecified {
            get {
                return this.option_nicFieldSpecified;
            }
            set {
                this.option_nicFieldSpecified = value;
            }
        }
        
        public STATE_SHIFT_PERMISSION fax {
            get {
                return this.faxField;
            }
            set {
                this.faxField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool faxSpecified {
            get {
                return this.faxFieldSpecified;
            }
            set {
                this.faxFieldSpecified = value;
            }
        }
        
        public STATE_SHIFT_PERMISSION parallel {
            get {
                return this.parallelField;
            }
            set {
                this.parallelField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool parallelSpecified {
            get {
                return this.parallelFieldSpecified;
            }
            set {
                this.parallelFieldSpecified = value;
            }
        }
        
        public STATE_SHIFT_PERMISSION hypas_application {
            get {
                return this.hypas_applicationField;
            }
            set {
                this.hypas_applicationField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool hypas_applicationSpecified {
            get {
                return this.hypas_applicationFieldSpecified;
            }
            set {
                this.hypas_applicationFieldSpecified = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.kyoceramita.com/ws/km-wsdl/setting/device_setting")]
    public partial class TIMER_SETTING_ENTRY {
        
        private ON_OFF_TYPE auto_error_clear_settingField;
        
        private bool auto_error_clear_settingFieldSpecified;
        
        private int error_clear_timer_settingField;
        
        private bool error_clear_timer_settingFieldSpecified;
        
        private ON_OFF_TYPE auto_sleep_settingField;
        
        private bool auto_sleep_settingFieldSpecified;
        
        private int sleep_timer_settingField;
        
        private bool sleep_timer_settingFieldSpecified;
        
        private int low_power_timer_settingField;
        
        private bool low_power_timer_settingFieldSpecified;
        
        private int interrupted_copy_timer_settingField;
        
        private bool interrupted_copy_timer_settingFieldSpecified;
        
        private ON_OFF_TYPE auto_job_skip_settingField;
        
        private bool auto_job_skip_settingFieldSpecified;
        
        private int auto_job_skip_timer_settingField;
        
        private bool auto_job_skip_timer_settingFieldSpecified;
        
        private OFF_MODE_TIMER_TYPE off_mode_timer_settingField;
        
        private bool off_mode_timer_settingFieldSpecified;
        
        private SLEEP_ACTION_TYPE sleep_action_settingField;
        
        private bool sleep_action_settingFieldSpecified;
        
        private DEEP_SLEEP_SETTING_ENTRY deep_sleep_settingField;
        
        private OFF_MODE_SETTING_ENTRY off_mode_settingField;
        
        private STATE_SHIFT_PERMISSION job_separator_sleep_action_settingField;
        
        private bool job_separator_sleep_action_settingFieldSpecified;
        
        private ENERGY_SAVING_ACTION_ENTRY energy_saving_actionField;
        
        private ENERGY_SAVING_TIMER_ENTRY[] energy_saving_timerField;
        
        private RECOVERY_MODE_TYPE recovery_modeField;
        
        private bool recovery_modeFieldSpecified;
        
        private ON_OFF_TYPE bam_modeField;
        
        private bool bam_modeFieldSpecified;
        
        private ON_OFF_TYPE off_mode_user_confirmationField;
        
        private bool off_mode_user_confirmationFieldSpecified;
        
        private int ping_timeoutField;
        
        private bool ping_timeoutFieldSpecified;
        
        public ON_OFF_TYPE auto_error_clear_setting {
            get {
                return this.auto_error_clear_settingField;
            }
            set {
                this.auto_error_clear_settingField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool auto_error_clear_settingSpecified {
            get {
                return this.auto_error_clear_settingFieldSpecified;
            }
            set {
                this.auto_error_clear_settingFieldSpecified = value;
            }
        }
        
        public int error_clear_timer_setting {
            get {
                return this.error_clear_timer_settingField;
            }
            set {
                this.error_clear_timer_settingField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool error_clear_timer_settingSpecified {
            get {
                return this.error_clear_timer_settingFieldSpecified;
            }
            set {
                this.error_clear_timer_settingFieldSpecified = value;
            }
        }
        
        public ON_OFF_TYPE auto_sleep_setting {
            get {
                return this.auto_sleep_settingField;
            }
            set {
                this.auto_sleep_settingField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool auto_sleep_settingSpecified {
            get {
                return this.auto_sleep_settingFieldSpecified;
            }
            set {
                this.auto_sleep_settingFieldSpecified = value;
            }
        }
        
        public int sleep_timer_setting {
            get {
                return this.sleep_timer_settingField;
            }
            set {
                this.sleep_timer_settingField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool sleep_timer_settingSpecified {
            get {
                return this.sleep_timer_settingFieldSpecified;
            }
            set {
                this.sleep_timer_settingFieldSpecified = value;
            }
        }
        
        public int low_power_timer_setting {
            get {
                return this.low_power_timer_settingField;
            }
            set {
                this.low_power_timer_settingField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool low_power_timer_settingSpecified {
            get {
                return this.low_power_timer_settingFieldSpecified;
            }
            set {
                this.low_power_timer_settingFieldSpecified = value;
            }
        }
        
        public int interrupted_copy_timer_setting {
            get {
                return this.interrupted_copy_timer_settingField;
            }
            set {
                this.interrupted_copy_timer_settingField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool interrupted_copy_timer_settingSpecified {
            get {
                return this.interrupted_copy_timer_settingFieldSpecified;
            }
            set {
                this.interrupted_copy_timer_settingFieldSpecified = value;
            }
        }
        
        public ON_OFF_TYPE auto_job_skip_setting {
            get {
                return this.auto_job_skip_settingField;
            }
            set {
                this.auto_job_skip_settingField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool auto_job_skip_settingSpecified {
            get {
                return this.auto_job_skip_settingFieldSpecified;
            }
            set {
                this.auto_job_skip_settingFieldSpecified = value;
            }
        }
        
        public int auto_job_skip_timer_setting {
            get {
                return this.auto_job_skip_timer_settingField;
            }
            set {
                this.auto_job_skip_timer_settingField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool auto_job_skip_timer_settingSpecified {
            get {
                return this.auto_job_skip_timer_settingFieldSpecified;
            }
            set {
                this.auto_job_skip_timer_settingFieldSpecified = value;
            }
        }
        
        public OFF_MODE_TIMER_TYPE off_mode_timer_setting {
            get {
                return this.off_mode_timer_settingField;
            }
            set {
                this.off_mode_timer_settingField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool off_mode_timer_settingSpecified {
            get {
                return this.off_mode_timer_settingFieldSpecified;
            }
            set {
                this.off_mode_timer_settingFieldSpecified = value;
            }
        }
        
        public SLEEP_ACTION_TYPE sleep_action_setting {
            get {
                return this.sleep_action_settingField;
            }
            set {
                this.sleep_action_settingField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool sleep_action_settingSpecified {
            get {
                return this.sleep_action_settingFieldSpecified;
            }
            set {
                this.sleep_action_settingFieldSpecified = value;
            }
        }
        
        public DEEP_SLEEP_SETTING_ENTRY deep_sleep_setting {
            get {
                return this.deep_sleep_settingField;
            }
            set {
                this.deep_sleep_settingField = value;
            }
        }
        
        public OFF_MODE_SETTING_ENTRY off_mode_setting {
            get {
                return this.off_mode_settingField;
            }
            set {
                this.off_mode_settingField = value;
            }
        }
        
        public STATE_SHIFT_PERMISSION job_separator_sleep_action_setting {
            get {
                return this.job_separator_sleep_action_settingField;
            }
            set {
                this.job_separator_sleep_action_settingField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool job_separator_sleep_action_settingSpecified {
            get {
                return this.job_separator_sleep_action_settingFieldSpecified;
            }
            set {
                this.job_separator_sleep_action_settingFieldSpecified = value;
            }
        }
        
        public ENERGY_SAVING_ACTION_ENTRY energy_saving_action {
            get {
                return this.energy_saving_actionField;
            }
            set {
                this.energy_saving_actionField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("energy_saving_timer")]
        public ENERGY_SAVING_TIMER_ENTRY[] energy_saving_timer {
            get {
                return this.energy_saving_timerField;
            }
            set {
                this.energy_saving_timerField = value;
            }
        }
        
        public RECOVERY_MODE_TYPE recovery_mode {
            get {
                return this.recovery_modeField;
            }
            set {
                this.recovery_modeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool recovery_modeSpecified {
            get {
                return this.recovery_modeFieldSpecified;
            }
            set {
                this.recovery_modeFieldSpecified = value;
            }
        }
        
        public ON_OFF_TYPE bam_mode {
            get {
                return this.bam_modeField;
            }
            set {
                this.bam_modeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool bam_modeSpecified {
            get {
                return this.bam_modeFieldSpecified;
            }
            set {
                this.bam_modeFieldSpecified = value;
            }
        }
        
        public ON_OFF_TYPE off_mode_user_confirmation {
            get {
                return this.off_mode_user_confirmationField;
            }
            set {
                this.off_mode_user_confirmationField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool off_mode_user_confirmationSpecified {
            get {
                return this.off_mode_user_confirmationFieldSpecified;
            }
            set {
                this.off_mode_user_confirmationFieldSpecified = value;
            }
        }
        
        public int ping_timeout {
            get {
                return this.ping_timeoutField;
            }
            set {
                this.ping_timeoutField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ping_timeoutSpecified {
            get {
                return this.ping_timeoutFieldSpecified;
            }
            set {
                this.ping_timeoutFieldSpecified = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.kyoceramita.com/ws/km-wsdl/setting/device_setting")]
    public partial class DATE_TIME_SETTING_ENTRY {
        
        private System.DateTime date_time_settingField;
        
        private bool date_time_settingFieldSpecified;
        
        private TIME_DISPLAY_TYPE display_settingField;
        
        private bool display_settingFieldSpecified;
        
        private ON_OFF_TYPE summer_time_settingField;
        
        private bool summer_time_settingFieldSpecified;
        
        private TIME_ZONE_TYPE time_zone_settingField;
        
        private bool time_zone_settingFieldSpecified;
        
        public System.DateTime date_time_setting {
            get {
                return this.date_time_settingField;
            }
            set {
                this.date_time_settingField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool date_time_settingSpecified {
            get {
                return this.date_time_settingFieldSpecified;
            }
            set {
                this.date_time_settingFieldSpecified = value;
            }
        }
        
        public TIME_DISPLAY_TYPE display_setting {
            get {
                return this.display_settingField;
            }
            set {
                this.display_settingField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool display_settingSpecified {
            get {
                return this.display_settingFieldSpecified;
            }
            set {
                this.display_settingFieldSpecified = value;
            }
        }
        
        public ON_OFF_TYPE summer_time_setting {
            get {
                return this.summer_time_settingField;
            }
            set {
                this.summer_time_settingField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool summer_time_settingSpecified {
            get {
                return this.summer_time_settingFieldSpecified;
            }
            set {
                this.summer_time_settingFieldSpecified = value;
            }
        }
        
        public TIME_ZONE_TYPE time_zone_setting {
            get {
                return this.time_zone_settingField;
            }
            set {
                this.time_zone_settingField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool time_zone_settingSpecified {
            get {
                return this.time_zone_settingFieldSpecified;
            }
            set {
                this.time_zone_settingFieldSpecified = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.kyoceramita.com/ws/km-wsdl/setting/device_setting")]
    public partial class OPTION_INTERFACE_SETTING_ENTRY {
        
        private ON_OFF_TYPE slot_1Field;
        
        private bool slot_1FieldSpecified;
        
        private ON_OFF_TYPE slot_2Field;
        
        private bool slot_2FieldSpecified;
        
        public ON_OFF_TYPE slot_1 {
            get {
                return this.slot_1Field;
            }
            set {
                this.slot_1Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool slot_1Specified {
            get {
                return this.slot_1FieldSpecified;
            }
            set {
                this.slot_1FieldSpecified = value;
            }
        }
        
        public ON_OFF_TYPE slot_2 {
            get {
                return this.slot_2Field;
            }
            set {
                this.slot_2Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool slot_2Specified {
            get {
                return this.slot_2FieldSpecified;
            }
            set {
                this.slot_2FieldSpecified = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.kyoceramita.com/ws/km-wsdl/setting/device_setting")]
    public partial class INTERFACE_BLOCK_SETTING_ENTRY {
        
        private ON_OFF_TYPE usb_host_settingField;
        
        private bool usb_host_settingFieldSpecified;
        
        private ON_OFF_TYPE usb_device_settingField;
        
        private bool usb_device_settingFieldSpecified;
        
        private OPTION_INTERFACE_SETTING_ENTRY option_interface_settingField;
        
        private ON_OFF_TYPE parallel_interface_settingField;
        
        private bool parallel_interface_settingFieldSpecified;
        
        public ON_OFF_TYPE usb_host_setting {
            get {
                return this.usb_host_settingField;
            }
            set {
                this.usb_host_settingField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool usb_host_settingSpecified {
            get {
                return this.usb_host_settingFieldSpecified;
            }
            set {
                this.usb_host_settingFieldSpecified = value;
            }
        }
        
        public ON_OFF_TYPE usb_device_setting {
            get {
                return this.usb_device_settingField;
            }
            set {
                this.usb_device_settingField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool usb_device_settingSpecified {
            get {
                return this.usb_device_settingFieldSpecified;
            }
            set {
                this.usb_device_settingFieldSpecified = value;
            }
        }
        
        public OPTION_INTERFACE_SETTING_ENTRY option_interface_setting {
            get {
                return this.option_interface_settingField;
            }
            set {
                this.option_interface_settingField = value;
            }
        }
        
        public ON_OFF_TYPE parallel_interface_setting {
            get {
                return this.parallel_interface_settingField;
            }
            set {
                this.parallel_interface_settingField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool parallel_interface_settingSpecified {
            get {
                return this.parallel_interface_settingFieldSpecified;
            }
            set {
                this.parallel_interface_settingFieldSpecified = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.kyoceramita.com/ws/km-wsdl/setting/device_setting")]
    public partial class COPIES_LIMIT_SETTING_ENTRY {
        
        private int copies_limitField;
        
        private bool copies_limitFieldSpecified;
        
        public int copies_limit {
            get {
                return this.copies_limitField;
            }
            set {
                this.copies_limitField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool copies_limitSpecified {
            get {
                return this.copies_limitFieldSpecified;
            }
            set {
                this.copies_limitFieldSpecified = value;
            }
        }
    }
}
