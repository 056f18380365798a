namespace lorrevik {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.cydalio.com/ws/km-wsdl/setting/panel_setting")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class EXT_SEND_WORKFLOW_INFORMATION_ENTRY {
        private DESTINATION_ENTRY destination_settingsField;
        private WORKFLOW_SETTINGS_ENTRY[] workflow_settingsField;
        private PANEL_PROGRAM_JOB_SETTING_ENTRY job_settingsField;
        private ON_OFF_TYPE job_startField;
        private bool job_startFieldSpecified;
        public DESTINATION_ENTRY destination_settings {
            get {
                return this.destination_settingsField;
            }
            set {
                this.destination_settingsField = value;
            }
        }
        [System.Xml.Serialization.XmlElementAttribute("workflow_settings")]
        public WORKFLOW_SETTINGS_ENTRY[] workflow_settings {
            get {
                return this.workflow_settingsField;
            }
            set {
                this.workflow_settingsField = value;
            }
        }
        public PANEL_PROGRAM_JOB_SETTING_ENTRY job_settings {
            get {
                return this.job_settingsField;
            }
            set {
                this.job_settingsField = value;
            }
        }
        public ON_OFF_TYPE job_start {
            get {
                return this.job_startField;
            }
            set {
                this.job_startField = value;
            }
        }
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool job_startSpecified {
            get {
                return this.job_startFieldSpecified;
            }
            set {
                this.job_startFieldSpecified = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.cydalio.com/ws/km-wsdl/setting/panel_setting")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class WORKFLOW_SETTINGS_ENTRY {
        private TEMPLATE_TYPE template_typeField;
        private string titleField;
        private string messageField;
        private PROPERTY_ENTRY propertyField;
        public TEMPLATE_TYPE template_type {
            get {
                return this.template_typeField;
            }
            set {
                this.template_typeField = value;
            }
        }
        public string title {
            get {
                return this.titleField;
            }
            set {
                this.titleField = value;
            }
        }
        public string message {
            get {
                return this.messageField;
            }
            set {
                this.messageField = value;
            }
        }
        public PROPERTY_ENTRY property {
            get {
                return this.propertyField;
            }
            set {
                this.propertyField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.cydalio.com/ws/km-wsdl/setting/panel_setting")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class PROPERTY_ENTRY {
        private WORKFLOW_TEXT_SETTINGS_ENTRY workflow_text_settingsField;
        private WORKFLOW_LIST_SETTINGS_ENTRY workflow_list_settingsField;
        private WORKFLOW_DATETIME_SETTINGS_ENTRY workflow_datetime_settingsField;
        public WORKFLOW_TEXT_SETTINGS_ENTRY workflow_text_settings {
            get {
                return this.workflow_text_settingsField;
            }
            set {
                this.workflow_text_settingsField = value;
            }
        }
        public WORKFLOW_LIST_SETTINGS_ENTRY workflow_list_settings {
            get {
                return this.workflow_list_settingsField;
            }
            set {
                this.workflow_list_settingsField = value;
            }
        }
        public WORKFLOW_DATETIME_SETTINGS_ENTRY workflow_datetime_settings {
            get {
                return this.workflow_datetime_settingsField;
            }
            set {
                this.workflow_datetime_settingsField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.cydalio.com/ws/km-wsdl/setting/panel_setting")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class WORKFLOW_TEXT_SETTINGS_ENTRY {
        private string initial_textField;
        private PROHIBIT_INPUT_TYPE prohibit_inputField;
        private bool prohibit_inputFieldSpecified;
        private ON_OFF_TYPE maskField;
        private bool maskFieldSpecified;
        private int upper_limitField;
        private bool upper_limitFieldSpecified;
        private ON_OFF_TYPE multi_lineField;
        private bool multi_lineFieldSpecified;
        public string initial_text {
            get {
                return this.initial_textField;
            }
            set {
                this.initial_textField = value;
            }
        }
        public PROHIBIT_INPUT_TYPE prohibit_input {
            get {
                return this.prohibit_inputField;
            }
            set {
                this.prohibit_inputField = value;
            }
        }
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool prohibit_inputSpecified {
            get {
                return this.prohibit_inputFieldSpecified;
            }
            set {
                this.prohibit_inputFieldSpecified = value;
            }
        }
        public ON_OFF_TYPE mask {
            get {
                return this.maskField;
            }
            set {
                this.maskField = value;
            }
        }
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool maskSpecified {
            get {
                return this.maskFieldSpecified;
            }
            set {
                this.maskFieldSpecified = value;
            }
        }
        public int upper_limit {
            get {
                return this.upper_limitField;
            }
            set {
                this.upper_limitField = value;
            }
        }
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool upper_limitSpecified {
            get {
                return this.upper_limitFieldSpecified;
            }
            set {
                this.upper_limitFieldSpecified = value;
            }
        }
        public ON_OFF_TYPE multi_line {
            get {
                return this.multi_lineField;
            }
            set {
                this.multi_lineField = value;
            }
        }
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool multi_lineSpecified {
            get {
                return this.multi_lineFieldSpecified;
            }
            set {
                this.multi_lineFieldSpecified = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.cydalio.com/ws/km-wsdl/setting/panel_setting")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class WORKFLOW_LIST_SETTINGS_ENTRY {
        private int defaultField;
        private bool defaultFieldSpecified;
        private ON_OFF_TYPE at_least_one_itemField;
        private bool at_least_one_itemFieldSpecified;
        private int upper_limitField;
        private bool upper_limitFieldSpecified;
        private string[] item_listField;
        public int @default {
            get {
                return this.defaultField;
            }
            set {
                this.defaultField = value;
            }
        }
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool defaultSpecified {
            get {
                return this.defaultFieldSpecified;
            }
            set {
                this.defaultFieldSpecified = value;
            }
        }
        public ON_OFF_TYPE at_least_one_item {
            get {
                return this.at_least_one_itemField;
            }
            set {
                this.at_least_one_itemField = value;
            }
        }
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool at_least_one_itemSpecified {
            get {
                return this.at_least_one_itemFieldSpecified;
            }
            set {
                this.at_least_one_itemFieldSpecified = value;
            }
        }
        public int upper_limit {
            get {
                return this.upper_limitField;
            }
            set {
                this.upper_limitField = value;
            }
        }
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool upper_limitSpecified {
            get {
                return this.upper_limitFieldSpecified;
            }
            set {
                this.upper_limitFieldSpecified = value;
            }
        }
        [System.Xml.Serialization.XmlElementAttribute("item_list")]
        public string[] item_list {
            get {
                return this.item_listField;
            }
            set {
                this.item_listField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.cydalio.com/ws/km-wsdl/setting/panel_setting")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class WORKFLOW_DATETIME_SETTINGS_ENTRY {
        private ON_OFF_TYPE use_current_timeField;
        private SIMPLE_DATE_TIME_ENTRY defaultField;
        private ON_OFF_TYPE use_upper_limitField;
        private SIMPLE_DATE_TIME_ENTRY upper_limitField;
        private ON_OFF_TYPE use_lower_limitField;
        private SIMPLE_DATE_TIME_ENTRY lower_limitField;
        private DATE_TIME_INPUT_TYPE inputField;
        private bool inputFieldSpecified;
        public ON_OFF_TYPE use_current_time {
            get {
                return this.use_current_timeField;
            }
            set {
                this.use_current_timeField = value;
            }
        }
        public SIMPLE_DATE_TIME_ENTRY @default {
            get {
                return this.defaultField;
            }
            set {
                this.defaultField = value;
            }
        }
        public ON_OFF_TYPE use_upper_limit {
            get {
                return this.use_upper_limitField;
            }
            set {
                this.use_upper_limitField = value;
            }
        }
        public SIMPLE_DATE_TIME_ENTRY upper_limit {
            get {
                return this.upper_limitField;
            }
            set {
                this.upper_limitField = value;
            }
        }
        public ON_OFF_TYPE use_lower_limit {
            get {
                return this.use_lower_limitField;
            }
            set {
                this.use_lower_limitField = value;
            }
        }
        public SIMPLE_DATE_TIME_ENTRY lower_limit {
            get {
                return this.lower_limitField;
            }
            set {
                this.lower_limitField = value;
            }
        }
        public DATE_TIME_INPUT_TYPE input {
            get {
                return this.inputField;
            }
            set {
                this.inputField = value;
            }
        }
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool inputSpecified {
            get {
                return this.inputFieldSpecified;
            }
            set {
                this.inputFieldSpecified = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.cydalio.com/ws/km-wsdl/setting/panel_setting")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class SIMPLE_DATE_TIME_ENTRY {
        private int minuteField;
        private bool minuteFieldSpecified;
        private int hourField;
        private bool hourFieldSpecified;
        private int dayField;
        private int monthField;
        private int yearField;
        public int minute {
            get {
                return this.minuteField;
            }
            set {
                this.minuteField = value;
            }
        }
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool minuteSpecified {
            get {
                return this.minuteFieldSpecified;
            }
            set {
                this.minuteFieldSpecified = value;
            }
        }
        public int hour {
            get {
                return this.hourField;
            }
            set {
                this.hourField = value;
            }
        }
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool hourSpecified {
            get {
                return this.hourFieldSpecified;
            }
            set {
                this.hourFieldSpecified = value;
            }
        }
        public int day {
            get {
                return this.dayField;
            }
            set {
                this.dayField = value;
            }
        }
        public int month {
            get {
                return this.monthField;
            }
            set {
                this.monthField = value;
            }
        }
        public int year {
            get {
                return this.yearField;
            }
            set {
                this.yearField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.cydalio.com/ws/km-wsdl/setting/panel_setting")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class BOX_STORED_WORKFLOW_INFORMATION_ENTRY {
        private PANEL_PROGRAM_JOB_SETTING_ENTRY job_settingsField;
        public PANEL_PROGRAM_JOB_SETTING_ENTRY job_settings {
            get {
                return this.job_settingsField;
            }
            set {
                this.job_settingsField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.cydalio.com/ws/km-wsdl/setting/panel_setting")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class BOX_PRINT_WORKFLOW_INFORMATION_ENTRY {
        private PANEL_PROGRAM_JOB_SETTING_ENTRY job_settingsField;
        public PANEL_PROGRAM_JOB_SETTING_ENTRY job_settings {
            get {
                return this.job_settingsField;
            }
            set {
                this.job_settingsField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.cydalio.com/ws/km-wsdl/setting/panel_setting")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class BOX_SEND_WORKFLOW_INFORMATION_ENTRY {
        private PANEL_PROGRAM_JOB_SETTING_ENTRY job_settingsField;
        public PANEL_PROGRAM_JOB_SETTING_ENTRY job_settings {
            get {
                return this.job_settingsField;
            }
            set {
                this.job_settingsField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.cydalio.com/ws/km-wsdl/setting/panel_setting")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class WORKFLOW_UPDATE_INFORMATION_ENTRY {
        private WORKFLOW_IDENTIFICATION_INFORMATION_ENTRY identificationField;
        private WORKFLOW_INFORMATION_ENTRY informationField;
        public WORKFLOW_IDENTIFICATION_INFORMATION_ENTRY identification {
            get {
                return this.identificationField;
            }
            set {
                this.identificationField = value;
            }
        }
        public WORKFLOW_INFORMATION_ENTRY information {
            get {
                return this.informationField;
            }
            set {
                this.informationField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.cydalio.com/ws/km-wsdl/setting/panel_setting")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class WORKFLOW_IDENTIFICATION_INFORMATION_ENTRY {
        private int idField;
        private string passwordField;
        public int id {
            get {
                return this.idField;
            }
            set {
                this.idField = value;
            }
        }
        public string password {
            get {
                return this.passwordField;
            }
            set {
                this.passwordField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.cydalio.com/ws/km-wsdl/setting/panel_setting")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class WORKFLOW_ID_ERROR_INFORMATION_ENTRY {
        private int idField;
        private RESULT_CODE_TYPE resultField;
        public int id {
            get {
                return this.idField;
            }
            set {
                this.idField = value;
            }
        }
        public RESULT_CODE_TYPE result {
            get {
                return this.resultField;
            }
            set {
                this.resultField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.cydalio.com/ws/km-wsdl/setting/panel_setting")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class WORKFLOW_REFERENCE_ENTRY {
        private WORKFLOW_COMMON_ENTRY commonField;
        private ACCESS_PERMISSION_TYPE access_permissionField;
        public WORKFLOW_COMMON_ENTRY common {
            get {
                return this.commonField;
            }
            set {
                this.commonField = value;
            }
        }
        public ACCESS_PERMISSION_TYPE access_permission {
            get {
                return this.access_permissionField;
            }
            set {
                this.access_permissionField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.cydalio.com/ws/km-wsdl/setting/panel_setting")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class PANEL_PROGRAM_ERROR_INFORMATION_ENTRY {
        private int idField;
        private RESULT_CODE_TYPE resultField;
        public int id {
            get {
                return this.idField;
            }
            set {
                this.idField = value;
            }
        }
        public RESULT_CODE_TYPE result {
            get {
                return this.resultField;
            }
            set {
                this.resultField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.cydalio.com/ws/km-wsdl/setting/panel_setting")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class PANEL_PROGRAM_IDENTIFICATION_ENTRY {
        private int program_idField;
        private bool program_idFieldSpecified;
        private string nameField;
        private PANEL_CATEGORY_TYPE categoryField;
        private bool categoryFieldSpecified;
        private PANEL_PROGRAM_TYPE program_typeField;
        private bool program_typeFieldSpecified;
        private string owner_nameField;
        private OWNER_TYPE owner_typeField;
        private bool owner_typeFieldSpecified;
        private PANEL_PROGRAM_PERMISSION_SETTING_TYPE published_settingField;
        private bool published_settingFieldSpecified;
        public int program_id {
            get {
                return this.program_idField;
            }
            set {
                this.program_idField = value;
            }
        }
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool program_idSpecified {
            get {
                return this.program_idFieldSpecified;
            }
            set {
                this.program_idFieldSpecified = value;
            }
        }
        public string name {
            get {
                return this.nameField;
            }
            set {
                this.nameField = value;
            }
        }
        public PANEL_CATEGORY_TYPE category {
            get {
                return this.categoryField;
            }
            set {
                this.categoryField = value;
            }
        }
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool categorySpecified {
            get {
                return this.categoryFieldSpecified;
            }
            set {
                this.categoryFieldSpecified = value;
            }
        }
        public PANEL_PROGRAM_TYPE program_type {
            get {
                return this.program_typeField;
            }
            set {
                this.program_typeField = value;
            }
        }
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool program_typeSpecified {
            get {
                return this.program_typeFieldSpecified;
            }
            set {
                this.program_typeFieldSpecified = value;
            }
        }
        public string owner_name {
            get {
                return this.owner_nameField;
            }
            set {
                this.owner_nameField = value;
            }
        }
        public OWNER_TYPE owner_type {
            get {
                return this.owner_typeField;
            }
            set {
                this.owner_typeField = value;
            }
        }
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool owner_typeSpecified {
            get {
                return this.owner_typeFieldSpecified;
            }
            set {
                this.owner_typeFieldSpecified = value;
            }
        }
        public PANEL_PROGRAM_PERMISSION_SETTING_TYPE published_setting {
            get {
                return this.published_settingField;
            }
            set {
                this.published_settingField = value;
            }
        }
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool published_settingSpecified {
            get {
                return this.published_settingFieldSpecified;
            }
            set {
                this.published_settingFieldSpecified = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.cydalio.com/ws/km-wsdl/setting/panel_setting")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class PANEL_PROGRAM_INFORMATION_ENTRY {
        private PANEL_PROGRAM_IDENTIFICATION_ENTRY identification_informationField;
        private PANEL_PROGRAM_JOB_SETTING_ENTRY job_settingField;
        public PANEL_PROGRAM_IDENTIFICATION_ENTRY identification_information {
            get {
                return this.identification_informationField;
            }
            set {
                this.identification_informationField = value;
            }
        }
        public PANEL_PROGRAM_JOB_SETTING_ENTRY job_setting {
            get {
                return this.job_settingField;
            }
            set {
                this.job_settingField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.cydalio.com/ws/km-wsdl/setting/panel_setting")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class ONE_TOUCH_KEY_ERROR_INFORMATION_ENTRY {
        private ONE_TOUCH_KEY_ENTRY informationField;
        private RESULT_CODE_TYPE resultField;
        public ONE_TOUCH_KEY_ENTRY information {
            get {
                return this.informationField;
            }
            set {
                this.informationField = value;
            }
        }
        public RESULT_CODE_TYPE result {
            get {
                return this.resultField;
            }
            set {
                this.resultField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.cydalio.com/ws/km-wsdl/setting/panel_setting")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class NUMERIC_KEYS_PREVIEW_DISPLAY_MODE_ENTRY {
        private NUMERIC_KEYS_PREVIEW_DISPLAY_TYPE display_mode_copyField;
        private bool display_mode_copyFieldSpecified;
        private NUMERIC_KEYS_PREVIEW_DISPLAY_TYPE display_mode_faxField;
        private bool display_mode_faxFieldSpecified;
        public NUMERIC_KEYS_PREVIEW_DISPLAY_TYPE display_mode_copy {
            get {
                return this.display_mode_copyField;
            }
            set {
                this.display_mode_copyField = value;
            }
        }
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool display_mode_copySpecified {
            get {
                return this.display_mode_copyFieldSpecified;
            }
            set {
                this.display_mode_copyFieldSpecified = value;
            }
        }
        public NUMERIC_KEYS_PREVIEW_DISPLAY_TYPE display_mode_fax {
            get {
                return this.display_mode_faxField;
            }
            set {
                this.display_mode_faxField = value;
            }
        }
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool display_mode_faxSpecified {
            get {
                return this.display_mode_faxFieldSpecified;
            }
            set {
                this.display_mode_faxFieldSpecified = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.cydalio.com/ws/km-wsdl/setting/panel_setting")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class NUMERIC_KEYS_DISPLAY_MODE_ENTRY {
        private ON_OFF_TYPE display_mode_copyField;
        private bool display_mode_copyFieldSpecified;
        private ON_OFF_TYPE display_mode_hypasField;
        private bool display_mode_hypasFieldSpecified;
        private NUMERIC_KEY_DISPLAY_LAYOUT_TYPE display_layoutField;
        private bool display_layoutFieldSpecified;
        public ON_OFF_TYPE display_mode_copy {
            get {
                return this.display_mode_copyField;
            }
            set {
                this.display_mode_copyField = value;
            }
        }
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool display_mode_copySpecified {
            get {
                return this.display_mode_copyFieldSpecified;
            }
            set {
                this.display_mode_copyFieldSpecified = value;
            }
        }
        public ON_OFF_TYPE display_mode_hypas {
            get {
                return this.display_mode_hypasField;
            }
            set {
                this.display_mode_hypasField = value;
            }
        }
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool display_mode_hypasSpecified {
            get {
                return this.display_mode_hypasFieldSpecified;
            }
            set {
                this.display_mode_hypasFieldSpecified = value;
            }
        }
        public NUMERIC_KEY_DISPLAY_LAYOUT_TYPE display_layout {
            get {
                return this.display_layoutField;
            }
            set {
                this.display_layoutField = value;
            }
        }
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool display_layoutSpecified {
            get {
                return this.display_layoutFieldSpecified;
            }
            set {
                this.display_layoutFieldSpecified = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.cydalio.com/ws/km-wsdl/setting/panel_setting")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class PANEL_FUNCTION_KEY_SETTING_ENTRY {
        private ON_OFF_TYPE copyField;
        private bool copyFieldSpecified;
        private ON_OFF_TYPE sendField;
        private bool sendFieldSpecified;
        private ON_OFF_TYPE faxField;
        private bool faxFieldSpecified;
        public ON_OFF_TYPE copy {
            get {
                return this.copyField;
            }
            set {
                this.copyField = value;
            }
        }
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool copySpecified {
            get {
                return this.copyFieldSpecified;
            }
            set {
                this.copyFieldSpecified = value;
            }
        }
        public ON_OFF_TYPE send {
            get {
                return this.sendField;
            }
            set {
                this.sendField = value;
            }
        }
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool sendSpecified {
            get {
                return this.sendFieldSpecified;
            }
            set {
                this.sendFieldSpecified = value;
            }
        }
        public ON_OFF_TYPE fax {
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
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.cydalio.com/ws/km-wsdl/setting/panel_setting")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class AUTO_PANEL_RESET_ENTRY {
        private ON_OFF_TYPE settingsField;
        private bool settingsFieldSpecified;
        private int timerField;
        private bool timerFieldSpecified;
        public ON_OFF_TYPE settings {
            get {
                return this.settingsField;
            }
            set {
                this.settingsField = value;
            }
        }
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool settingsSpecified {
            get {
                return this.settingsFieldSpecified;
            }
            set {
                this.settingsFieldSpecified = value;
            }
        }
        public int timer {
            get {
                return this.timerField;
            }
            set {
                this.timerField = value;
            }
        }
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool timerSpecified {
            get {
                return this.timerFieldSpecified;
            }
            set {
                this.timerFieldSpecified = value;
            }
        }
    }
}
