namespace fennero {
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.jalrovikmita.com/ws/km-wsdl/setting/device_setting")]
    public partial class SEND_SETTING_ENTRY {
        
        private ON_OFF_TYPE address_check_display_settingField;
        
        private bool address_check_display_settingFieldSpecified;
        
        private ON_OFF_TYPE entry_check_for_new_destField;
        
        private bool entry_check_for_new_destFieldSpecified;
        
        private ON_OFF_TYPE ten_key_Field;
        
        private bool ten_key_FieldSpecified;
        
        private SEND_DEFAULT_SCREEN_TYPE send_default_screenField;
        
        private bool send_default_screenFieldSpecified;
        
        private ON_OFF_TYPE destination_direct_inputField;
        
        private bool destination_direct_inputFieldSpecified;
        
        private ON_OFF_TYPE destination_recallField;
        
        private bool destination_recallFieldSpecified;
        
        private ON_OFF_TYPE banner_scan_performing_settingField;
        
        private bool banner_scan_performing_settingFieldSpecified;
        
        private ON_OFF_TYPE multi_destination_deliveryField;
        
        private bool multi_destination_deliveryFieldSpecified;
        
        private ON_OFF_TYPE destination_history_usage_settingField;
        
        private bool destination_history_usage_settingFieldSpecified;
        
        public ON_OFF_TYPE address_check_display_setting {
            get {
                return this.address_check_display_settingField;
            }
            set {
                this.address_check_display_settingField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool address_check_display_settingSpecified {
            get {
                return this.address_check_display_settingFieldSpecified;
            }
            set {
                this.address_check_display_settingFieldSpecified = value;
            }
        }
        
        public ON_OFF_TYPE entry_check_for_new_dest {
            get {
                return this.entry_check_for_new_destField;
            }
            set {
                this.entry_check_for_new_destField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool entry_check_for_new_destSpecified {
            get {
                return this.entry_check_for_new_destFieldSpecified;
            }
            set {
                this.entry_check_for_new_destFieldSpecified = value;
            }
        }
        
        public ON_OFF_TYPE ten_key_ {
            get {
                return this.ten_key_Field;
            }
            set {
                this.ten_key_Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ten_key_Specified {
            get {
                return this.ten_key_FieldSpecified;
            }
            set {
                this.ten_key_FieldSpecified = value;
            }
        }
        
        public SEND_DEFAULT_SCREEN_TYPE send_default_screen {
            get {
                return this.send_default_screenField;
            }
            set {
                this.send_default_screenField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool send_default_screenSpecified {
            get {
                return this.send_default_screenFieldSpecified;
            }
            set {
                this.send_default_screenFieldSpecified = value;
            }
        }
        
        public ON_OFF_TYPE destination_direct_input {
            get {
                return this.destination_direct_inputField;
            }
            set {
                this.destination_direct_inputField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool destination_direct_inputSpecified {
            get {
                return this.destination_direct_inputFieldSpecified;
            }
            set {
                this.destination_direct_inputFieldSpecified = value;
            }
        }
        
        public ON_OFF_TYPE destination_recall {
            get {
                return this.destination_recallField;
            }
            set {
                this.destination_recallField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool destination_recallSpecified {
            get {
                return this.destination_recallFieldSpecified;
            }
            set {
                this.destination_recallFieldSpecified = value;
            }
        }
        
        public ON_OFF_TYPE banner_scan_performing_setting {
            get {
                return this.banner_scan_performing_settingField;
            }
            set {
                this.banner_scan_performing_settingField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool banner_scan_performing_settingSpecified {
            get {
                return this.banner_scan_performing_settingFieldSpecified;
            }
            set {
                this.banner_scan_performing_settingFieldSpecified = value;
            }
        }
        
        public ON_OFF_TYPE multi_destination_delivery {
            get {
                return this.multi_destination_deliveryField;
            }
            set {
                this.multi_destination_deliveryField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool multi_destination_deliverySpecified {
            get {
                return this.multi_destination_deliveryFieldSpecified;
            }
            set {
                this.multi_destination_deliveryFieldSpecified = value;
            }
        }
        
        public ON_OFF_TYPE destination_history_usage_setting {
            get {
                return this.destination_history_usage_settingField;
            }
            set {
                this.destination_history_usage_settingField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool destination_history_usage_settingSpecified {
            get {
                return this.destination_history_usage_settingFieldSpecified;
            }
            set {
                this.destination_history_usage_settingFieldSpecified = value;
            }
        }
    }
}
