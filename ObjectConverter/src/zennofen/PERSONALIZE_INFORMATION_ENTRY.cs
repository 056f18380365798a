namespace zennofen {
    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.cydalio.com/ws/km-wsdl/setting/user_list")]
    public class PERSONALIZE_INFORMATION_ENTRY {
        
        private DISPLAY_LANGUAGE_TYPE display_languageField;

        private bool display_languageFieldSpecified;

        private DEFAULT_SCREEN_TYPE default_screenField;

        private bool default_screenFieldSpecified;

        private SEND_DEFAULT_SCREEN_TYPE send_default_screenField;

        private bool send_default_screenFieldSpecified;

        private SHORTCUT_INFORMATION_ENTRY shortcut_settingField;

        private DEFAULT_ADDRESS_BOOK_TYPE default_address_bookField;

        private bool default_address_bookFieldSpecified;

        private DEFAULT_EXTERNAL_ADDRESS_BOOK_TYPE default_external_address_bookField;

        private bool default_external_address_bookFieldSpecified;
        
        private string default_screen_applicationField;

        private SYSTEM_SETTING_TYPE default_language_settingField;

        private bool default_language_settingFieldSpecified;

        private SYSTEM_SETTING_TYPE default_system_user_settingField;

        private bool default_system_user_settingFieldSpecified;

        private DEFAULT_KEYBOARD_DISPLAY_TYPE default_keyboard_display_settingField;

        private bool default_keyboard_display_settingFieldSpecified;
        
        private EXCHANGE_ONLINE_INFORMATION_ENTRY exchange_online_informationField;

        /// <remarks/>
        public DISPLAY_LANGUAGE_TYPE display_language {
            get {
                return this.display_languageField;
            }
            set {
                this.display_languageField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool display_languageSpecified {
            get {
                return this.display_languageFieldSpecified;
            }
            set {
                this.display_languageFieldSpecified = value;
            }
        }

        /// <remarks/>
        public DEFAULT_SCREEN_TYPE default_screen {
            get {
                return this.default_screenField;
            }
            set {
                this.default_screenField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool default_screenSpecified {
            get {
                return this.default_screenFieldSpecified;
            }
            set {
                this.default_screenFieldSpecified = value;
            }
        }

        /// <remarks/>
        public SEND_DEFAULT_SCREEN_TYPE send_default_screen {
            get {
                return this.send_default_screenField;
            }
            set {
                this.send_default_screenField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool send_default_screenSpecified {
            get {
                return this.send_default_screenFieldSpecified;
            }
            set {
                this.send_default_screenFieldSpecified = value;
            }
        }

        /// <remarks/>
        public SHORTCUT_INFORMATION_ENTRY shortcut_setting {
            get {
                return this.shortcut_settingField;
            }
            set {
                this.shortcut_settingField = value;
            }
        }

        /// <remarks/>
        public DEFAULT_ADDRESS_BOOK_TYPE default_address_book {
            get {
                return this.default_address_bookField;
            }
            set {
                this.default_address_bookField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool default_address_bookSpecified {
            get {
                return this.default_address_bookFieldSpecified;
            }
            set {
                this.default_address_bookFieldSpecified = value;
            }
        }

        /// <remarks/>
        public DEFAULT_EXTERNAL_ADDRESS_BOOK_TYPE default_external_address_book {
            get {
                return this.default_external_address_bookField;
            }
            set {
                this.default_external_address_bookField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool default_external_address_bookSpecified {
            get {
                return this.default_external_address_bookFieldSpecified;
            }
            set {
                this.default_external_address_bookFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public string default_screen_application {
            get {
                return this.default_screen_applicationField;
            }
            set {
                this.default_screen_applicationField = value;
            }
        }

        /// <remarks/>
        public SYSTEM_SETTING_TYPE default_language_setting {
            get {
                return this.default_language_settingField;
            }
            set {
                this.default_language_settingField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool default_language_settingSpecified {
            get {
                return this.default_language_settingFieldSpecified;
            }
            set {
                this.default_language_settingFieldSpecified = value;
            }
        }

        /// <remarks/>
        public SYSTEM_SETTING_TYPE default_system_user_setting {
            get {
                return this.default_system_user_settingField;
            }
            set {
                this.default_system_user_settingField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool default_system_user_settingSpecified {
            get {
                return this.default_system_user_settingFieldSpecified;
            }
            set {
                this.default_system_user_settingFieldSpecified = value;
            }
        }

        /// <remarks/>
        public DEFAULT_KEYBOARD_DISPLAY_TYPE default_keyboard_display_setting {
            get {
                return this.default_keyboard_display_settingField;
            }
            set {
                this.default_keyboard_display_settingField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool default_keyboard_display_settingSpecified {
            get {
                return this.default_keyboard_display_settingFieldSpecified;
            }
            set {
                this.default_keyboard_display_settingFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public EXCHANGE_ONLINE_INFORMATION_ENTRY exchange_online_information {
            get {
                return this.exchange_online_informationField;
            }
            set {
                this.exchange_online_informationField = value;
            }
        }
    }
}
