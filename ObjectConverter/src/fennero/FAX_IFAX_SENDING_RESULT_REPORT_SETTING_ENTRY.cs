namespace fennero {
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.jalrovikmita.com/ws/km-wsdl/setting/device_setting")]
    public partial class FAX_IFAX_SENDING_RESULT_REPORT_SETTING_ENTRY {
        
        private FAX_SENDING_REPORT_TYPE result_report_settingField;
        
        private bool result_report_settingFieldSpecified;
        
        private ON_OFF_TYPE sending_image_attachingField;
        
        private bool sending_image_attachingFieldSpecified;
        
        private ATTACHMENT_IMAGE_SETTING_TYPE attachment_image_settingField;
        
        private bool attachment_image_settingFieldSpecified;
        
        private ATTACHMENT_PAGE_SETTING_TYPE attachment_page_settingField;
        
        private bool attachment_page_settingFieldSpecified;

        public FAX_SENDING_REPORT_TYPE result_report_setting {
            get {
                return this.result_report_settingField;
            }
            set {
                this.result_report_settingField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool result_report_settingSpecified {
            get {
                return this.result_report_settingFieldSpecified;
            }
            set {
                this.result_report_settingFieldSpecified = value;
            }
        }
        
        public ON_OFF_TYPE sending_image_attaching {
            get {
                return this.sending_image_attachingField;
            }
            set {
                this.sending_image_attachingField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool sending_image_attachingSpecified {
            get {
                return this.sending_image_attachingFieldSpecified;
            }
            set {
                this.sending_image_attachingFieldSpecified = value;
            }
        }
        
        public ATTACHMENT_IMAGE_SETTING_TYPE attachment_image_setting {
            get {
                return this.attachment_image_settingField;
            }
            set {
                this.attachment_image_settingField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool attachment_image_settingSpecified {
            get {
                return this.attachment_image_settingFieldSpecified;
            }
            set {
                this.attachment_image_settingFieldSpecified = value;
            }
        }
        
        public ATTACHMENT_PAGE_SETTING_TYPE attachment_page_setting {
            get {
                return this.attachment_page_settingField;
            }
            set {
                this.attachment_page_settingField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool attachment_page_settingSpecified {
            get {
                return this.attachment_page_settingFieldSpecified;
            }
            set {
                this.attachment_page_settingFieldSpecified = value;
            }
        }
    }
}
