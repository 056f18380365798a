namespace fennero {
    using System.Xml.Serialization;
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.cydalio.com/ws/km-wsdl/setting/device_setting")]
    public partial class PAPER_HANDLING_SETTING_ENTRY {
        private PAPER_SELECT_TYPE paper_selectField;
        private bool paper_selectFieldSpecified;
        private AUTO_PAPER_SELECT_TYPE auto_paper_selectField;
        private bool auto_paper_selectFieldSpecified;
        private CASSETTE_TYPE default_cassetteField;
        private bool default_cassetteFieldSpecified;
        private SPECIAL_MEDIA_TYPE special_media_typeField;
        private bool special_media_typeFieldSpecified;
        private AUTO_MEDIA_TYPE_ENTRY auto_media_typeField;
        private CASSETTE_MEDIA_INFORMATION_ENTRY[] all_cassette_media_informationField;
        private CUSTOM_MEDIA_SIZE_ENTRY[] all_custom_media_informationField;
        private MEDIA_TYPE_ATTRIBUTE_ENTRY[] all_media_type_attributeField;
        private COVER_PAGE_ENTRY cover_pageField;
        private ON_OFF_TYPE size_error_detectionField;
        private bool size_error_detectionFieldSpecified;
        private ON_OFF_TYPE[] all_custom_media_size_enableField;
        private ON_OFF_TYPE mp_tray_no_paper_error_detectionField;
        private bool mp_tray_no_paper_error_detectionFieldSpecified;
        private CASSETTE_PAPER_SETTING_CONFIRMATION_ENTRY[] all_cassette_paper_setting_confirmationField;
        private MEDIA_TYPE[] all_custom_media_type_informationField;
        private AUTO_CASS_CHANGE_SETTING_ENTRY[] auto_cass_change_settingField;
        /// <remarks/>
        public PAPER_SELECT_TYPE paper_select {
            get {
                return this.paper_selectField;
            }
            set {
                this.paper_selectField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool paper_selectSpecified {
            get {
                return this.paper_selectFieldSpecified;
            }
            set {
                this.paper_selectFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public AUTO_PAPER_SELECT_TYPE auto_paper_select {
            get {
                return this.auto_paper_selectField;
            }
            set {
                this.auto_paper_selectField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool auto_paper_selectSpecified {
            get {
                return this.auto_paper_selectFieldSpecified;
            }
            set {
                this.auto_paper_selectFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public CASSETTE_TYPE default_cassette {
            get {
                return this.default_cassetteField;
            }
            set {
                this.default_cassetteField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool default_cassetteSpecified {
            get {
                return this.default_cassetteFieldSpecified;
            }
            set {
                this.default_cassetteFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public SPECIAL_MEDIA_TYPE special_media_type {
            get {
                return this.special_media_typeField;
            }
            set {
                this.special_media_typeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool special_media_typeSpecified {
            get {
                return this.special_media_typeFieldSpecified;
            }
            set {
                this.special_media_typeFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public AUTO_MEDIA_TYPE_ENTRY auto_media_type {
            get {
                return this.auto_media_typeField;
            }
            set {
                this.auto_media_typeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("all_cassette_media_information")]
        public CASSETTE_MEDIA_INFORMATION_ENTRY[] all_cassette_media_information {
            get {
                return this.all_cassette_media_informationField;
            }
            set {
                this.all_cassette_media_informationField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("all_custom_media_information")]
        public CUSTOM_MEDIA_SIZE_ENTRY[] all_custom_media_information {
            get {
                return this.all_custom_media_informationField;
            }
            set {
                this.all_custom_media_informationField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("all_media_type_attribute")]
        public MEDIA_TYPE_ATTRIBUTE_ENTRY[] all_media_type_attribute {
            get {
                return this.all_media_type_attributeField;
            }
            set {
                this.all_media_type_attributeField = value;
            }
        }
        
        /// <remarks/>
        public COVER_PAGE_ENTRY cover_page {
            get {
                return this.cover_pageField;
            }
            set {
                this.cover_pageField = value;
            }
        }
        
        /// <remarks/>
        public ON_OFF_TYPE size_error_detection {
            get {
                return this.size_error_detectionField;
            }
            set {
                this.size_error_detectionField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool size_error_detectionSpecified {
            get {
                return this.size_error_detectionFieldSpecified;
            }
            set {
                this.size_error_detectionFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("all_custom_media_size_enable")]
        public ON_OFF_TYPE[] all_custom_media_size_enable {
            get {
                return this.all_custom_media_size_enableField;
            }
            set {
                this.all_custom_media_size_enableField = value;
            }
        }
        
        /// <remarks/>
        public ON_OFF_TYPE mp_tray_no_paper_error_detection {
            get {
                return this.mp_tray_no_paper_error_detectionField;
            }
            set {
                this.mp_tray_no_paper_error_detectionField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool mp_tray_no_paper_error_detectionSpecified {
            get {
                return this.mp_tray_no_paper_error_detectionFieldSpecified;
            }
            set {
                this.mp_tray_no_paper_error_detectionFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("all_cassette_paper_setting_confirmation")]
        public CASSETTE_PAPER_SETTING_CONFIRMATION_ENTRY[] all_cassette_paper_setting_confirmation {
            get {
                return this.all_cassette_paper_setting_confirmationField;
            }
            set {
                this.all_cassette_paper_setting_confirmationField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("all_custom_media_type_information")]
        public MEDIA_TYPE[] all_custom_media_type_information {
            get {
                return this.all_custom_media_type_informationField;
            }
            set {
                this.all_custom_media_type_informationField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("auto_cass_change_setting")]
        public AUTO_CASS_CHANGE_SETTING_ENTRY[] auto_cass_change_setting {
            get {
                return this.auto_cass_change_settingField;
            }
            set {
                this.auto_cass_change_settingField = value;
            }
        }
    }
}
