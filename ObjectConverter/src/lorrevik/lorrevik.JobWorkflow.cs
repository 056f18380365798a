namespace lorrevik {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.cydalio.com/ws/km-wsdl/setting/panel_setting")]
    public partial class MAIL_INFORMATION_ENTRY {
        
        private string email_subjectField;
        
        private string email_bodyField;
        
        private string ifax_subjectField;
        
        private string ifax_bodyField;
        
        private EMAIL_SELECT_INFORMATION_TYPE information_selectField;
        
        private bool information_selectFieldSpecified;
        
        public string email_subject {
            get {
                return this.email_subjectField;
            }
            set {
                this.email_subjectField = value;
            }
        }
        
        public string email_body {
            get {
                return this.email_bodyField;
            }
            set {
                this.email_bodyField = value;
            }
        }

        public string ifax_subject {
            get {
                return this.ifax_subjectField;
            }
            set {
                this.ifax_subjectField = value;
            }
        }

        public string ifax_body {
            get {
                return this.ifax_bodyField;
            }
            set {
                this.ifax_bodyField = value;
            }
        }

        public EMAIL_SELECT_INFORMATION_TYPE information_select {
            get {
                return this.information_selectField;
            }
            set {
                this.information_selectField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool information_selectSpecified {
            get {
                return this.information_selectFieldSpecified;
            }
            set {
                this.information_selectFieldSpecified = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.cydalio.com/ws/km-wsdl/setting/panel_setting")]
    public partial class SEND_AND_STORE_SETTING_ENTRY {
        
        private ON_OFF_TYPE modeField;
        
        private bool modeFieldSpecified;
        
        public ON_OFF_TYPE mode {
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
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.cydalio.com/ws/km-wsdl/setting/panel_setting")]
    public partial class TIMER_SEND_SETTING_ENTRY {
        
        private ON_OFF_TYPE modeField;
        
        private bool modeFieldSpecified;
        
        private System.DateTime timerField;
        
        private bool timerFieldSpecified;
        
        public ON_OFF_TYPE mode {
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
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="time")]
        public System.DateTime timer {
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

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.cydalio.com/ws/km-wsdl/setting/panel_setting")]
    public partial class RECEPTION_SETTING_ENTRY {
        
        private ON_OFF_TYPE fax_polling_receptionField;
        
        private bool fax_polling_receptionFieldSpecified;
        
        public ON_OFF_TYPE fax_polling_reception {
            get {
                return this.fax_polling_receptionField;
            }
            set {
                this.fax_polling_receptionField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool fax_polling_receptionSpecified {
            get {
                return this.fax_polling_receptionFieldSpecified;
            }
            set {
                this.fax_polling_receptionFieldSpecified = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.cydalio.com/ws/km-wsdl/setting/panel_setting")]
    public partial class SEND_AND_PRINT_SETTING_ENTRY {

        private ON_OFF_TYPE modeField;

        private bool modeFieldSpecified;

        public ON_OFF_TYPE mode {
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
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.cydalio.com/ws/km-wsdl/setting/panel_setting")]
    public partial class FILE_REGISTER_SETTING_ENTRY {
        
        private SENDING_SIZE_TYPE storing_sizeField;
        
        private bool storing_sizeFieldSpecified;
        
        private string fax_sub_addressField;
        
        private string fax_sub_address_passwordField;
        
        public SENDING_SIZE_TYPE storing_size {
            get {
                return this.storing_sizeField;
            }
            set {
                this.storing_sizeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool storing_sizeSpecified {
            get {
                return this.storing_sizeFieldSpecified;
            }
            set {
                this.storing_sizeFieldSpecified = value;
            }
        }
        
        public string fax_sub_address {
            get {
                return this.fax_sub_addressField;
            }
            set {
                this.fax_sub_addressField = value;
            }
        }
        
        public string fax_sub_address_password {
            get {
                return this.fax_sub_address_passwordField;
            }
            set {
                this.fax_sub_address_passwordField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.cydalio.com/ws/km-wsdl/setting/panel_setting")]
    public partial class JOB_CHILD_ELEMENT_ENTRY {
        
        private JOB_CHILD_ELEMENT_EMAIL_ENTRY[] email_informationField;
        
        private JOB_CHILD_ELEMENT_FTP_ENTRY[] ftp_informationField;
        
        private JOB_CHILD_ELEMENT_SMB_ENTRY[] smb_informationField;
        
        private JOB_CHILD_ELEMENT_IFAX_ENTRY[] ifax_informationField;
        
        private JOB_CHILD_ELEMENT_FAX_ENTRY[] fax_informationField;
        
        private JOB_CHILD_ELEMENT_BOX_FORM_ENTRY[] box_form_informationField;
        
        private JOB_CHILD_ELEMENT_BOX_IN_ENTRY[] box_in_informationField;
        
        private JOB_CHILD_ELEMENT_BOX_OUT_ENTRY[] box_out_informationField;
        
        private JOB_CHILD_ELEMENT_APPLICATION_ENTRY[] application_informationField;
        
        private JOB_CHILD_ELEMENT_FAX_SERVER_ENTRY fax_server_informationField;
        
        [System.Xml.Serialization.XmlElementAttribute("email_information")]
        public JOB_CHILD_ELEMENT_EMAIL_ENTRY[] email_information {
            get {
                return this.email_informationField;
            }
            set {
                this.email_informationField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("ftp_information")]
        public JOB_CHILD_ELEMENT_FTP_ENTRY[] ftp_information {
            get {
                return this.ftp_informationField;
            }
            set {
                this.ftp_informationField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("smb_information")]
        public JOB_CHILD_ELEMENT_SMB_ENTRY[] smb_information {
            get {
                return this.smb_informationField;
            }
            set {
                this.smb_informationField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("ifax_information")]
        public JOB_CHILD_ELEMENT_IFAX_ENTRY[] ifax_information {
            get {
                return this.ifax_informationField;
            }
            set {
                this.ifax_informationField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("fax_information")]
        public JOB_CHILD_ELEMENT_FAX_ENTRY[] fax_information {
            get {
                return this.fax_informationField;
            }
            set {
                this.fax_informationField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("box_form_information")]
        public JOB_CHILD_ELEMENT_BOX_FORM_ENTRY[] box_form_information {
            get {
                return this.box_form_informationField;
            }
            set {
                this.box_form_informationField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("box_in_information")]
        public JOB_CHILD_ELEMENT_BOX_IN_ENTRY[] box_in_information {
            get {
                return this.box_in_informationField;
            }
            set {
                this.box_in_informationField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("box_out_information")]
        public JOB_CHILD_ELEMENT_BOX_OUT_ENTRY[] box_out_information {
            get {
                return this.box_out_informationField;
            }
            set {
                this.box_out_informationField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("application_information")]
        public JOB_CHILD_ELEMENT_APPLICATION_ENTRY[] application_information {
            get {
                return this.application_informationField;
            }
            set {
                this.application_informationField = value;
            }
        }
        
        public JOB_CHILD_ELEMENT_FAX_SERVER_ENTRY fax_server_information {
            get {
                return this.fax_server_informationField;
            }
            set {
                this.fax_server_informationField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.cydalio.com/ws/km-wsdl/setting/panel_setting")]
    public partial class JOB_CHILD_ELEMENT_EMAIL_ENTRY {
        
        private string addressField;
        
        public string address {
            get {
                return this.addressField;
            }
            set {
                this.addressField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.cydalio.com/ws/km-wsdl/setting/panel_setting")]
    public partial class JOB_CHILD_ELEMENT_IFAX_ENTRY {
        
        private string addressField;
        
        private IFAX_MODE_TYPE modeField;
        
        private bool modeFieldSpecified;
        
        private IMAGE_RESOLUTION_TYPE[] send_resolutionField;
        
        private IFAX_IMAGE_FILE_FORMAT_TYPE file_formatField;
        
        private bool file_formatFieldSpecified;
        
        private IFAX_SENDING_SIZE_TYPE file_sizeField;
        
        private bool file_sizeFieldSpecified;
        
        private SENDING_MODE_TYPE sending_modeField;
        
        private bool sending_modeFieldSpecified;
        
        public string address {
            get {
                return this.addressField;
            }
            set {
                this.addressField = value;
            }
        }
        
        public IFAX_MODE_TYPE mode {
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
        
        [System.Xml.Serialization.XmlElementAttribute("send_resolution")]
        public IMAGE_RESOLUTION_TYPE[] send_resolution {
            get {
                return this.send_resolutionField;
            }
            set {
                this.send_resolutionField = value;
            }
        }
        
        public IFAX_IMAGE_FILE_FORMAT_TYPE file_format {
            get {
                return this.file_formatField;
            }
            set {
                this.file_formatField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool file_formatSpecified {
            get {
                return this.file_formatFieldSpecified;
            }
            set {
                this.file_formatFieldSpecified = value;
            }
        }
        
        public IFAX_SENDING_SIZE_TYPE file_size {
            get {
                return this.file_sizeField;
            }
            set {
                this.file_sizeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool file_sizeSpecified {
            get {
                return this.file_sizeFieldSpecified;
            }
            set {
                this.file_sizeFieldSpecified = value;
            }
        }
        
        public SENDING_MODE_TYPE sending_mode {
            get {
                return this.sending_modeField;
            }
            set {
                this.sending_modeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool sending_modeSpecified {
            get {
                return this.sending_modeFieldSpecified;
            }
            set {
                this.sending_modeFieldSpecified = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.cydalio.com/ws/km-wsdl/setting/panel_setting")]
    public partial class JOB_CHILD_ELEMENT_FAX_ENTRY {
        
        private string fax_numberField;
        
        private int connection_beginning_speedField;
        
        private bool connection_beginning_speedFieldSpecified;

        private ON_OFF_TYPE ecmField;

        private bool ecmFieldSpecified;

        private string fcode_sub_addressField;

        private string fcode_passwordField;

        private int code_key_idField;

        private bool code_key_idFieldSpecified;

        private ON_OFF_TYPE code_send_settingField;

        private bool code_send_settingFieldSpecified;

        private int code_box_numberField;

        private bool code_box_numberFieldSpecified;

        private ON_OFF_TYPE code_box_settingField;

        private bool code_box_settingFieldSpecified;

        public string fax_number {
            get {
                return this.fax_numberField;
            }
            set {
                this.fax_numberField = value;
            }
        }
        
        public int connection_beginning_speed {
            get {
                return this.connection_beginning_speedField;
            }
            set {
                this.connection_beginning_speedField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool connection_beginning_speedSpecified {
            get {
                return this.connection_beginning_speedFieldSpecified;
            }
            set {
                this.connection_beginning_speedFieldSpecified = value;
            }
        }
        
        public ON_OFF_TYPE ecm {
            get {
                return this.ecmField;
            }
            set {
                this.ecmField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ecmSpecified {
            get {
                return this.ecmFieldSpecified;
            }
            set {
                this.ecmFieldSpecified = value;
            }
        }
        
        public string fcode_sub_address {
            get {
                return this.fcode_sub_addressField;
            }
            set {
                this.fcode_sub_addressField = value;
            }
        }
        
        public string fcode_password {
            get {
                return this.fcode_passwordField;
            }
            set {
                this.fcode_passwordField = value;
            }
        }
        
        public int code_key_id {
            get {
                return this.code_key_idField;
            }
            set {
                this.code_key_idField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool code_key_idSpecified {
            get {
                return this.code_key_idFieldSpecified;
            }
            set {
                this.code_key_idFieldSpecified = value;
            }
        }
        
        public ON_OFF_TYPE code_send_setting {
            get {
                return this.code_send_settingField;
            }
            set {
                this.code_send_settingField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool code_send_settingSpecified {
            get {
                return this.code_send_settingFieldSpecified;
            }
            set {
                this.code_send_settingFieldSpecified = value;
            }
        }
        
        public int code_box_number {
            get {
                return this.code_box_numberField;
            }
            set {
                this.code_box_numberField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool code_box_numberSpecified {
            get {
                return this.code_box_numberFieldSpecified;
            }
            set {
                this.code_box_numberFieldSpecified = value;
            }
        }
        
        public ON_OFF_TYPE code_box_setting {
            get {
                return this.code_box_settingField;
            }
            set {
                this.code_box_settingField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool code_box_settingSpecified {
            get {
                return this.code_box_settingFieldSpecified;
            }
            set {
                this.code_box_settingFieldSpecified = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.cydalio.com/ws/km-wsdl/setting/panel_setting")]
    public partial class JOB_CHILD_ELEMENT_BOX_FORM_ENTRY {
        
        private string passwordField;
        
        private uint document_page_idField;
        
        private bool document_page_idFieldSpecified;
        
        private BOX_TYPE box_typeField;
        
        private bool box_typeFieldSpecified;
        
        private uint box_idField;
        
        private bool box_idFieldSpecified;
        
        private uint document_idField;
        
        private bool document_idFieldSpecified;
        
        private string file_nameField;

        public string password {
            get {
                return this.passwordField;
            }
            set {
                this.passwordField = value;
            }
        }
        
        public uint document_page_id {
            get {
                return this.document_page_idField;
            }
            set {
                this.document_page_idField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool document_page_idSpecified {
            get {
                return this.document_page_idFieldSpecified;
            }
            set {
                this.document_page_idFieldSpecified = value;
            }
        }
        
        public BOX_TYPE box_type {
            get {
                return this.box_typeField;
            }
            set {
                this.box_typeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool box_typeSpecified {
            get {
                return this.box_typeFieldSpecified;
            }
            set {
                this.box_typeFieldSpecified = value;
            }
        }
        
        public uint box_id {
            get {
                return this.box_idField;
            }
            set {
                this.box_idField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool box_idSpecified {
            get {
                return this.box_idFieldSpecified;
            }
            set {
                this.box_idFieldSpecified = value;
            }
        }
        
        public uint document_id {
            get {
                return this.document_idField;
            }
            set {
                this.document_idField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool document_idSpecified {
            get {
                return this.document_idFieldSpecified;
            }
            set {
                this.document_idFieldSpecified = value;
            }
        }
        
        public string file_name {
            get {
                return this.file_nameField;
            }
            set {
                this.file_nameField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.cydalio.com/ws/km-wsdl/setting/panel_setting")]
    public partial class JOB_CHILD_ELEMENT_BOX_IN_ENTRY {
        
        private string fax_file_nameField;
        
        private string passwordField;
        
        private int fax_sending_documentField;
        
        private bool fax_sending_documentFieldSpecified;
        
        private uint document_page_idField;
        
        private bool document_page_idFieldSpecified;
        
        private BOX_TYPE box_typeField;
        
        private bool box_typeFieldSpecified;
        
        private uint document_idField;
        
        private bool document_idFieldSpecified;
        
        private uint box_idField;
        
        private bool box_idFieldSpecified;
        
        private int resultField;
        
        private bool resultFieldSpecified;
        
        private string file_nameField;

        public string fax_file_name {
            get {
                return this.fax_file_nameField;
            }
            set {
                this.fax_file_nameField = value;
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
        
        public int fax_sending_document {
            get {
                return this.fax_sending_documentField;
            }
            set {
                this.fax_sending_documentField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool fax_sending_documentSpecified {
            get {
                return this.fax_sending_documentFieldSpecified;
            }
            set {
                this.fax_sending_documentFieldSpecified = value;
            }
        }
        
        public uint document_page_id {
            get {
                return this.document_page_idField;
            }
            set {
                this.document_page_idField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool document_page_idSpecified {
            get {
                return this.document_page_idFieldSpecified;
            }
            set {
                this.document_page_idFieldSpecified = value;
            }
        }
        
        public BOX_TYPE box_type {
            get {
                return this.box_typeField;
            }
            set {
                this.box_typeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool box_typeSpecified {
            get {
                return this.box_typeFieldSpecified;
            }
            set {
                this.box_typeFieldSpecified = value;
            }
        }
        
        public uint document_id {
            get {
                return this.document_idField;
            }
            set {
                this.document_idField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool document_idSpecified {
            get {
                return this.document_idFieldSpecified;
            }
            set {
                this.document_idFieldSpecified = value;
            }
        }
        
        public uint box_id {
            get {
                return this.box_idField;
            }
            set {
                this.box_idField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool box_idSpecified {
            get {
                return this.box_idFieldSpecified;
            }
            set {
                this.box_idFieldSpecified = value;
            }
        }
        
        public int result {
            get {
                return this.resultField;
            }
            set {
                this.resultField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool resultSpecified {
            get {
                return this.resultFieldSpecified;
            }
            set {
                this.resultFieldSpecified = value;
            }
        }
        
        public string file_name {
            get {
                return this.file_nameField;
            }
            set {
                this.file_nameField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.cydalio.com/ws/km-wsdl/setting/panel_setting")]
    public partial class JOB_CHILD_ELEMENT_BOX_OUT_ENTRY {
        
        private string fax_file_nameField;
        
        private string passwordField;
        
        private int fax_sending_documentField;
        
        private bool fax_sending_documentFieldSpecified;
        
        private uint document_page_idField;
        
        private bool document_page_idFieldSpecified;
        
        private BOX_TYPE box_typeField;
        
        private bool box_typeFieldSpecified;
        
        private uint document_idField;
        
        private bool document_idFieldSpecified;
        
        private uint box_idField;
        
        private bool box_idFieldSpecified;
        
        private string file_nameField;

        public string fax_file_name {
            get {
                return this.fax_file_nameField;
            }
            set {
                this.fax_file_nameField = value;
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
        
        public int fax_sending_document {
            get {
                return this.fax_sending_documentField;
            }
            set {
                this.fax_sending_documentField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool fax_sending_documentSpecified {
            get {
                return this.fax_sending_documentFieldSpecified;
            }
            set {
                this.fax_sending_documentFieldSpecified = value;
            }
        }
        
        public uint document_page_id {
            get {
                return this.document_page_idField;
            }
            set {
                this.document_page_idField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool document_page_idSpecified {
            get {
                return this.document_page_idFieldSpecified;
            }
            set {
                this.document_page_idFieldSpecified = value;
            }
        }
        
        public BOX_TYPE box_type {
            get {
                return this.box_typeField;
            }
            set {
                this.box_typeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool box_typeSpecified {
            get {
                return this.box_typeFieldSpecified;
            }
            set {
                this.box_typeFieldSpecified = value;
            }
        }
        
        public uint document_id {
            get {
                return this.document_idField;
            }
            set {
                this.document_idField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool document_idSpecified {
            get {
                return this.document_idFieldSpecified;
            }
            set {
                this.document_idFieldSpecified = value;
            }
        }
        
        public uint box_id {
            get {
                return this.box_idField;
            }
            set {
                this.box_idField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool box_idSpecified {
            get {
                return this.box_idFieldSpecified;
            }
            set {
                this.box_idFieldSpecified = value;
            }
        }
        
        public string file_name {
            get {
                return this.file_nameField;
            }
            set {
                this.file_nameField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.cydalio.com/ws/km-wsdl/setting/panel_setting")]
    public partial class JOB_CHILD_ELEMENT_APPLICATION_ENTRY {
        
        private string registration_nameField;
        
        private APPLICATION_SEND_KIND_TYPE application_kindField;
        
        private bool application_kindFieldSpecified;
        
        private string sidField;
        
        private string psp_idField;
        
        private string metadata_pathField;

        public string registration_name {
            get {
                return this.registration_nameField;
            }
            set {
                this.registration_nameField = value;
            }
        }
        
        public APPLICATION_SEND_KIND_TYPE application_kind {
            get {
                return this.application_kindField;
            }
            set {
                this.application_kindField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool application_kindSpecified {
            get {
                return this.application_kindFieldSpecified;
            }
            set {
                this.application_kindFieldSpecified = value;
            }
        }
        
        public string sid {
            get {
                return this.sidField;
            }
            set {
                this.sidField = value;
            }
        }
        
        public string psp_id {
            get {
                return this.psp_idField;
            }
            set {
                this.psp_idField = value;
            }
        }
        
        public string metadata_path {
            get {
                return this.metadata_pathField;
            }
            set {
                this.metadata_pathField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.cydalio.com/ws/km-wsdl/setting/panel_setting")]
    public partial class JOB_CHILD_ELEMENT_FAX_SERVER_ENTRY {
        
        private string addressField;
        
        public string address {
            get {
                return this.addressField;
            }
            set {
                this.addressField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.cydalio.com/ws/km-wsdl/setting/panel_setting")]
    public partial class OUTPUT_CUSTOM_RANGE_SETTING_ENTRY {
        
        private ON_OFF_TYPE output_settingField;
        
        private int[] output_custom_rangeField;
        
        public ON_OFF_TYPE output_setting {
            get {
                return this.output_settingField;
            }
            set {
                this.output_settingField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("output_custom_range")]
        public int[] output_custom_range {
            get {
                return this.output_custom_rangeField;
            }
            set {
                this.output_custom_rangeField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.cydalio.com/ws/km-wsdl/setting/panel_setting")]
    public partial class SEND_WORKFLOW_INFORMATION_ENTRY {
        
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
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.cydalio.com/ws/km-wsdl/setting/panel_setting")]
    public partial class FAX_WORKFLOW_INFORMATION_ENTRY {
        
        private PANEL_PROGRAM_JOB_SETTING_ENTRY fax_job_settingsField;
        
        public PANEL_PROGRAM_JOB_SETTING_ENTRY fax_job_settings {
            get {
                return this.fax_job_settingsField;
            }
            set {
                this.fax_job_settingsField = value;
            }
        }
    }
}
