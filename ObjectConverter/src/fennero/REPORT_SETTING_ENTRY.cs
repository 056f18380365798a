namespace fennero {
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.jalrovikmita.com/ws/km-wsdl/setting/device_setting")]
    public partial class REPORT_SETTING_ENTRY {
        
        private ON_OFF_TYPE fax_sending_administration_report_settingField;
        
        private bool fax_sending_administration_report_settingFieldSpecified;
        
        private ON_OFF_TYPE fax_receiving_administration_report_settingField;
        
        private bool fax_receiving_administration_report_settingFieldSpecified;
        
        private SENDING_RESULT_REPORT_SETTING_ENTRY sending_result_report_settingField;
        
        private RECEIVING_RESULT_REPORT_SETTING_ENTRY receiving_result_report_settingField;
        
        private JOB_END_REPORT_SETTING_ENTRY job_end_report_settingField;
        
        private MAINTENANCE_MAIL_SETTING_ENTRY maintenance_mail_settingField;
        
        private REPORT_MAIL_SETTING_ENTRY[] report_mail_settingField;
        
        public ON_OFF_TYPE fax_sending_administration_report_setting {
            get {
                return this.fax_sending_administration_report_settingField;
            }
            set {
                this.fax_sending_administration_report_settingField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool fax_sending_administration_report_settingSpecified {
            get {
                return this.fax_sending_administration_report_settingFieldSpecified;
            }
            set {
                this.fax_sending_administration_report_settingFieldSpecified = value;
            }
        }
        
        public ON_OFF_TYPE fax_receiving_administration_report_setting {
            get {
                return this.fax_receiving_administration_report_settingField;
            }
            set {
                this.fax_receiving_administration_report_settingField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool fax_receiving_administration_report_settingSpecified {
            get {
                return this.fax_receiving_administration_report_settingFieldSpecified;
            }
            set {
                this.fax_receiving_administration_report_settingFieldSpecified = value;
            }
        }
        
        public SENDING_RESULT_REPORT_SETTING_ENTRY sending_result_report_setting {
            get {
                return this.sending_result_report_settingField;
            }
            set {
                this.sending_result_report_settingField = value;
            }
        }
        
        public RECEIVING_RESULT_REPORT_SETTING_ENTRY receiving_result_report_setting {
            get {
                return this.receiving_result_report_settingField;
            }
            set {
                this.receiving_result_report_settingField = value;
            }
        }
        
        public JOB_END_REPORT_SETTING_ENTRY job_end_report_setting {
            get {
                return this.job_end_report_settingField;
            }
            set {
                this.job_end_report_settingField = value;
            }
        }
        
        public MAINTENANCE_MAIL_SETTING_ENTRY maintenance_mail_setting {
            get {
                return this.maintenance_mail_settingField;
            }
            set {
                this.maintenance_mail_settingField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("report_mail_setting")]
        public REPORT_MAIL_SETTING_ENTRY[] report_mail_setting {
            get {
                return this.report_mail_settingField;
            }
            set {
                this.report_mail_settingField = value;
            }
        }
    }
}
