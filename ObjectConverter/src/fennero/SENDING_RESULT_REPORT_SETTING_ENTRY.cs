namespace fennero {
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.jalrovikmita.com/ws/km-wsdl/setting/device_setting")]
    public partial class SENDING_RESULT_REPORT_SETTING_ENTRY {
        
        private FAX_IFAX_SENDING_RESULT_REPORT_SETTING_ENTRY fax_ifax_sending_result_report_settingField;
        
        private SENDING_REPORT_TYPE others_result_report_settingField;
        
        private bool others_result_report_settingFieldSpecified;
        
        private CANCEL_ACTION_SETTING_TYPE cancel_action_settingField;
        
        private bool cancel_action_settingFieldSpecified;
        
        private DESTINATION_INDICATION_RULE_TYPE destination_indication_ruleField;
        
        private bool destination_indication_ruleFieldSpecified;

        public FAX_IFAX_SENDING_RESULT_REPORT_SETTING_ENTRY fax_ifax_sending_result_report_setting {
            get {
                return this.fax_ifax_sending_result_report_settingField;
            }
            set {
                this.fax_ifax_sending_result_report_settingField = value;
            }
        }
        
        public SENDING_REPORT_TYPE others_result_report_setting {
            get {
                return this.others_result_report_settingField;
            }
            set {
                this.others_result_report_settingField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool others_result_report_settingSpecified {
            get {
                return this.others_result_report_settingFieldSpecified;
            }
            set {
                this.others_result_report_settingFieldSpecified = value;
            }
        }
        
        public CANCEL_ACTION_SETTING_TYPE cancel_action_setting {
            get {
                return this.cancel_action_settingField;
            }
            set {
                this.cancel_action_settingField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool cancel_action_settingSpecified {
            get {
                return this.cancel_action_settingFieldSpecified;
            }
            set {
                this.cancel_action_settingFieldSpecified = value;
            }
        }
        
        public DESTINATION_INDICATION_RULE_TYPE destination_indication_rule {
            get {
                return this.destination_indication_ruleField;
            }
            set {
                this.destination_indication_ruleField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool destination_indication_ruleSpecified {
            get {
                return this.destination_indication_ruleFieldSpecified;
            }
            set {
                this.destination_indication_ruleFieldSpecified = value;
            }
        }
    }
}
