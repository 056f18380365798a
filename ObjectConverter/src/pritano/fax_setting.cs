namespace pritano {
    using System.Xml.Serialization;

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.kyoceramita.com/ws/km-wsdl/setting/fax_setting")]
    public class FORWARD_INFORMATION_ENTRY {
        
        private FORWARD_NAME_INFORMATION_ENTRY name_informationField;
        
        private int search_priorityField;
        
        private bool search_priorityFieldSpecified;
        
        private SEARCH_TYPE search_typeField;
        
        private REQUIREMENT_TYPE requirement_typeField;
        
        private FORWARD_CONDITION_ENTRY conditionField;
        
        private FORWARD_DATE_ENTRY dateField;
        
        private FILE_FORMAT_TYPE file_formatField;
        
        private PDF_TYPE pdf_typeField;
        
        private bool pdf_typeFieldSpecified;
        
        private ENCRYPT_PDF_ENTRY encrypt_pdfField;
        
        private FILE_SEPARATION_TYPE file_separationField;
        
        private bool file_separationFieldSpecified;
        
        private string file_nameField;
        
        private ADDITIONAL_INFORMATION_TYPE additional_informationField;
        
        private ADDRESS_POSITION_TYPE address_positionField;
        
        private SUBJECT_ADDITIONAL_INFORMATION_TYPE subject_additional_informationField;
        
        private ON_OFF_TYPE secure_modeField;
        
        private ON_OFF_TYPE effective_modeField;
        
        private ON_OFF_TYPE send_modeField;
        
        private PRINT_SETTING_ENTRY print_settingField;
        
        private SAVE_FAX_BOX_SETTING_ENTRY save_fax_box_settingField;
        
        private int file_separation_per_pageField;
        
        private bool file_separation_per_pageFieldSpecified;
        
        private OCR_ENTRY ocrField;
        
        private ON_OFF_TYPE s_mime_encryption_modeField;
        
        private bool s_mime_encryption_modeFieldSpecified;
        
        private ON_OFF_TYPE s_mime_signature_modeField;
        
        private bool s_mime_signature_modeFieldSpecified;

        /// <remarks/>
        public FORWARD_NAME_INFORMATION_ENTRY name_information {
            get {
                return this.name_informationField;
            }
            set {
                this.name_informationField = value;
            }
        }
        
        /// <remarks/>
        public int search_priority {
            get {
                return this.search_priorityField;
            }
            set {
                this.search_priorityField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool search_prioritySpecified {
            get {
                return this.search_priorityFieldSpecified;
            }
            set {
                this.search_priorityFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public SEARCH_TYPE search_type {
            get {
                return this.search_typeField;
            }
            set {
                this.search_typeField = value;
            }
        }
        
        /// <remarks/>
        public REQUIREMENT_TYPE requirement_type {
            get {
                return this.requirement_typeField;
            }
            set {
                this.requirement_typeField = value;
            }
        }
        
        /// <remarks/>
        public FORWARD_CONDITION_ENTRY condition {
            get {
                return this.conditionField;
            }
            set {
                this.conditionField = value;
            }
        }
        
        /// <remarks/>
        public FORWARD_DATE_ENTRY date {
            get {
                return this.dateField;
            }
            set {
                this.dateField = value;
            }
        }
        
        /// <remarks/>
        public FILE_FORMAT_TYPE file_format {
            get {
                return this.file_formatField;
            }
            set {
                this.file_formatField = value;
            }
        }
        
        /// <remarks/>
        public PDF_TYPE pdf_type {
            get {
                return this.pdf_typeField;
            }
            set {
                this.pdf_typeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool pdf_typeSpecified {
            get {
                return this.pdf_typeFieldSpecified;
            }
            set {
                this.pdf_typeFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public ENCRYPT_PDF_ENTRY encrypt_pdf {
            get {
                return this.encrypt_pdfField;
            }
            set {
                this.encrypt_pdfField = value;
            }
        }
        
        /// <remarks/>
        public FILE_SEPARATION_TYPE file_separation {
            get {
                return this.file_separationField;
            }
            set {
                this.file_separationField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool file_separationSpecified {
            get {
                return this.file_separationFieldSpecified;
            }
            set {
                this.file_separationFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public string file_name {
            get {
                return this.file_nameField;
            }
            set {
                this.file_nameField = value;
            }
        }
        
        /// <remarks/>
        public ADDITIONAL_INFORMATION_TYPE additional_information {
            get {
                return this.additional_informationField;
            }
            set {
                this.additional_informationField = value;
            }
        }
        
        /// <remarks/>
        public ADDRESS_POSITION_TYPE address_position {
            get {
                return this.address_positionField;
            }
            set {
                this.address_positionField = value;
            }
        }
        
        /// <remarks/>
        public SUBJECT_ADDITIONAL_INFORMATION_TYPE subject_additional_information {
            get {
                return this.subject_additional_informationField;
            }
            set {
                this.subject_additional_informationField = value;
            }
        }
        
        /// <remarks/>
        public ON_OFF_TYPE secure_mode {
            get {
                return this.secure_modeField;
            }
            set {
                this.secure_modeField = value;
            }
        }
        
        /// <remarks/>
        public ON_OFF_TYPE effective_mode {
            get {
                return this.effective_modeField;
            }
            set {
                this.effective_modeField = value;
            }
        }
        
        /// <remarks/>
        public ON_OFF_TYPE send_mode {
            get {
                return this.send_modeField;
            }
            set {
                this.send_modeField = value;
            }
        }
        
        /// <remarks/>
        public PRINT_SETTING_ENTRY print_setting {
            get {
                return this.print_settingField;
            }
            set {
                this.print_settingField = value;
            }
        }
        
        /// <remarks/>
        public SAVE_FAX_BOX_SETTING_ENTRY save_fax_box_setting {
            get {
                return this.save_fax_box_settingField;
            }
            set {
                this.save_fax_box_settingField = value;
            }
        }
        
        /// <remarks/>
        public int file_separation_per_page {
            get {
                return this.file_separation_per_pageField;
            }
            set {
                this.file_separation_per_pageField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool file_separation_per_pageSpecified {
            get {
                return this.file_separation_per_pageFieldSpecified;
            }
            set {
                this.file_separation_per_pageFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public OCR_ENTRY ocr {
            get {
                return this.ocrField;
            }
            set {
                this.ocrField = value;
            }
        }
        
        /// <remarks/>
        public ON_OFF_TYPE s_mime_encryption_mode {
            get {
                return this.s_mime_encryption_modeField;
            }
            set {
                this.s_mime_encryption_modeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool s_mime_encryption_modeSpecified {
            get {
                return this.s_mime_encryption_modeFieldSpecified;
            }
            set {
                this.s_mime_encryption_modeFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public ON_OFF_TYPE s_mime_signature_mode {
            get {
                return this.s_mime_signature_modeField;
            }
            set {
                this.s_mime_signature_modeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool s_mime_signature_modeSpecified {
            get {
                return this.s_mime_signature_modeFieldSpecified;
            }
            set {
                this.s_mime_signature_modeFieldSpecified = value;
            }
        }
    }
    
    /// <remarks/>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.kyoceramita.com/ws/km-wsdl/setting/fax_setting")]
    public class DIRECT_SMTP_RECEIVE_SETTING_CAPABILITY_ENTRY {
        
        private VARIABLE_TYPE_NUMERICAL_CAPABILITY_ENTRY port_numberField;
        
        private VARIABLE_TYPE_NUMERICAL_CAPABILITY_ENTRY timeoutField;

        /// <remarks/>
        public VARIABLE_TYPE_NUMERICAL_CAPABILITY_ENTRY port_number {
            get {
                return this.port_numberField;
            }
            set {
                this.port_numberField = value;
            }
        }
        
        /// <remarks/>
        public VARIABLE_TYPE_NUMERICAL_CAPABILITY_ENTRY timeout {
            get {
                return this.timeoutField;
            }
            set {
                this.timeoutField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.kyoceramita.com/ws/km-wsdl/setting/fax_setting")]
    public class VARIABLE_TYPE_NUMERICAL_CAPABILITY_ENTRY {
        
        private int min_valueField;
        
        private int max_valueField;
        
        private int stepField;
        
        private READ_WRITE_TYPE read_writeField;
        
        /// <remarks/>
        public int min_value {
            get {
                return this.min_valueField;
            }
            set {
                this.min_valueField = value;
            }
        }
        
        /// <remarks/>
        public int max_value {
            get {
                return this.max_valueField;
            }
            set {
                this.max_valueField = value;
            }
        }
        
        /// <remarks/>
        public int step {
            get {
                return this.stepField;
            }
            set {
                this.stepField = value;
            }
        }
        
        /// <remarks/>
        public READ_WRITE_TYPE read_write {
            get {
                return this.read_writeField;
            }
            set {
                this.read_writeField = value;
            }
        }
    }

    /// <remarks/>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.kyoceramita.com/ws/km-wsdl/setting/fax_setting")]
    public class DIRECT_SMTP_SEND_SETTING_CAPABILITY_ENTRY {
        
        private VARIABLE_TYPE_STRING_CAPABILITY_ENTRY sender_addressField;
        
        private VARIABLE_TYPE_NUMERICAL_CAPABILITY_ENTRY port_numberField;
        
        private VARIABLE_TYPE_NUMERICAL_CAPABILITY_ENTRY timeoutField;
        
        /// <remarks/>
        public VARIABLE_TYPE_STRING_CAPABILITY_ENTRY sender_address {
            get {
                return this.sender_addressField;
            }
            set {
                this.sender_addressField = value;
            }
        }
        
        /// <remarks/>
        public VARIABLE_TYPE_NUMERICAL_CAPABILITY_ENTRY port_number {
            get {
                return this.port_numberField;
            }
            set {
                this.port_numberField = value;
            }
        }
        
        /// <remarks/>
        public VARIABLE_TYPE_NUMERICAL_CAPABILITY_ENTRY timeout {
            get {
                return this.timeoutField;
            }
            set {
                this.timeoutField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.kyoceramita.com/ws/km-wsdl/setting/fax_setting")]
    public class VARIABLE_TYPE_STRING_CAPABILITY_ENTRY {
        
        private int min_lengthField;
        
        private int max_lengthField;
        
        private CHARACTER_INPUT_TYPE character_input_typeField;
        
        private READ_WRITE_TYPE read_writeField;
        
        /// <remarks/>
        public int min_length {
            get {
                return this.min_lengthField;
            }
            set {
                this.min_lengthField = value;
            }
        }
        
        /// <remarks/>
        public int max_length {
            get {
                return this.max_lengthField;
            }
            set {
                this.max_lengthField = value;
            }
        }
        
        /// <remarks/>
        public CHARACTER_INPUT_TYPE character_input_type {
            get {
                return this.character_input_typeField;
            }
            set {
                this.character_input_typeField = value;
            }
        }
        
        /// <remarks/>
        public READ_WRITE_TYPE read_write {
            get {
                return this.read_writeField;
            }
            set {
                this.read_writeField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.kyoceramita.com/ws/km-wsdl/setting/fax_setting")]
    public class IFAX_RECEPTION_AUTHENTICATION_TYPE_CAPABILITY_ENTRY {
        
        private IFAX_RECEPTION_AUTHENTICATION_TYPE[] ifax_reception_authenticationField;
        
        private READ_WRITE_TYPE read_writeField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("ifax_reception_authentication")]
        public IFAX_RECEPTION_AUTHENTICATION_TYPE[] ifax_reception_authentication {
            get {
                return this.ifax_reception_authenticationField;
            }
            set {
                this.ifax_reception_authenticationField = value;
            }
        }
        
        /// <remarks/>
        public READ_WRITE_TYPE read_write {
            get {
                return this.read_writeField;
            }
            set {
                this.read_writeField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.kyoceramita.com/ws/km-wsdl/setting/fax_setting")]
    public class IFAX_RECEIVE_AUTHENTICATION_SETTING_CAPABILITY_ENTRY {
        
        private IFAX_RECEPTION_AUTHENTICATION_TYPE_CAPABILITY_ENTRY modeField;
        
        private VARIABLE_TYPE_STRING_CAPABILITY_ENTRY user_nameField;
        
        private VARIABLE_TYPE_STRING_CAPABILITY_ENTRY passwordField;
        
        /// <remarks/>
        public IFAX_RECEPTION_AUTHENTICATION_TYPE_CAPABILITY_ENTRY mode {
            get {
                return this.modeField;
            }
            set {
                this.modeField = value;
            }
        }
        
        /// <remarks/>
        public VARIABLE_TYPE_STRING_CAPABILITY_ENTRY user_name {
            get {
                return this.user_nameField;
            }
            set {
                this.user_nameField = value;
            }
        }
        
        /// <remarks/>
        public VARIABLE_TYPE_STRING_CAPABILITY_ENTRY password {
            get {
                return this.passwordField;
            }
            set {
                this.passwordField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.kyoceramita.com/ws/km-wsdl/setting/fax_setting")]
    public class RECEIVE_DOMAIN_RESTRICTION_CAPABILITY_ENTRY {
        
        private IFAX_SMTP_POP3_RESTRICTION_TYPE_CAPABILITY_ENTRY restrictionField;
        
        private OCCURRENCE_STRING_TYPE_CAPABILITY_ENTRY domainField;
        
        /// <remarks/>
        public IFAX_SMTP_POP3_RESTRICTION_TYPE_CAPABILITY_ENTRY restriction {
            get {
                return this.restrictionField;
            }
            set {
                this.restrictionField = value;
            }
        }
        
        /// <remarks/>
        public OCCURRENCE_STRING_TYPE_CAPABILITY_ENTRY domain {
            get {
                return this.domainField;
            }
            set {
                this.domainField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.kyoceramita.com/ws/km-wsdl/setting/fax_setting")]
    public class IFAX_SMTP_POP3_RESTRICTION_TYPE_CAPABILITY_ENTRY {
        
        private IFAX_SMTP_POP3_RESTRICTION_TYPE[] ifax_smtp_pop3_restrictionField;
        
        private READ_WRITE_TYPE read_writeField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("ifax_smtp_pop3_restriction")]
        public IFAX_SMTP_POP3_RESTRICTION_TYPE[] ifax_smtp_pop3_restriction {
            get {
                return this.ifax_smtp_pop3_restrictionField;
            }
            set {
                this.ifax_smtp_pop3_restrictionField = value;
            }
        }
        
        /// <remarks/>
        public READ_WRITE_TYPE read_write {
            get {
                return this.read_writeField;
            }
            set {
                this.read_writeField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.kyoceramita.com/ws/km-wsdl/setting/fax_setting")]
    public class OCCURRENCE_STRING_TYPE_CAPABILITY_ENTRY {
        
        private VARIABLE_TYPE_STRING_CAPABILITY_ENTRY variable_type_string_capabilityField;
        
        private int max_occurrenceField;
        
        /// <remarks/>
        public VARIABLE_TYPE_STRING_CAPABILITY_ENTRY variable_type_string_capability {
            get {
                return this.variable_type_string_capabilityField;
            }
            set {
                this.variable_type_string_capabilityField = value;
            }
        }
        
        /// <remarks/>
        public int max_occurrence {
            get {
                return this.max_occurrenceField;
            }
            set {
                this.max_occurrenceField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.kyoceramita.com/ws/km-wsdl/setting/fax_setting")]
    public class IFAX_RECEIVE_SETTING_CAPABILITY_ENTRY {
        
        private VARIABLE_TYPE_NUMERICAL_CAPABILITY_ENTRY intervalField;
        
        private RECEIVE_DOMAIN_RESTRICTION_CAPABILITY_ENTRY domain_restrictionField;
        
        private VARIABLE_TYPE_STRING_CAPABILITY_ENTRY report_destinationField;
        
        private VARIABLE_TYPE_STRING_CAPABILITY_ENTRY server_nameField;
        
        private VARIABLE_TYPE_NUMERICAL_CAPABILITY_ENTRY port_numberField;
        
        private VARIABLE_TYPE_NUMERICAL_CAPABILITY_ENTRY server_timeoutField;
        
        private ACCOUNT_CAPABILITY_ENTRY accountField;
        
        private ON_OFF_TYPE_CAPABILITY_ENTRY use_apopField;
        
        private VARIABLE_TYPE_NUMERICAL_CAPABILITY_ENTRY size_limitField;
        
        private ON_OFF_TYPE_CAPABILITY_ENTRY cover_page_settingField;
        
        private IFAX_RECEIVE_AUTHENTICATION_SETTING_CAPABILITY_ENTRY authentication_settingField;
        
        private SSL_ENCRYPTION_TYPE_CAPABILITY_ENTRY pop_over_ssl_tlsField;
        
        private SERVER_CERTIFICATE_CHECK_CAPABILITY_ENTRY server_certificate_checkField;
        
        /// <remarks/>
        public VARIABLE_TYPE_NUMERICAL_CAPABILITY_ENTRY interval {
            get {
                return this.intervalField;
            }
            set {
                this.intervalField = value;
            }
        }
        
        /// <remarks/>
        public RECEIVE_DOMAIN_RESTRICTION_CAPABILITY_ENTRY domain_restriction {
            get {
                return this.domain_restrictionField;
            }
            set {
                this.domain_restrictionField = value;
            }
        }
        
        /// <remarks/>
        public VARIABLE_TYPE_STRING_CAPABILITY_ENTRY report_destination {
            get {
                return this.report_destinationField;
            }
            set {
                this.report_destinationField = value;
            }
        }
        
        /// <remarks/>
        public VARIABLE_TYPE_STRING_CAPABILITY_ENTRY server_name {
            get {
                return this.server_nameField;
            }
            set {
                this.server_nameField = value;
            }
        }
        
        /// <remarks/>
        public VARIABLE_TYPE_NUMERICAL_CAPABILITY_ENTRY port_number {
            get {
                return this.port_numberField;
            }
            set {
                this.port_numberField = value;
            }
        }
        
        /// <remarks/>
        public VARIABLE_TYPE_NUMERICAL_CAPABILITY_ENTRY server_timeout {
            get {
                return this.server_timeoutField;
            }
            set {
                this.server_timeoutField = value;
            }
        }
        
        /// <remarks/>
        public ACCOUNT_CAPABILITY_ENTRY account {
            get {
                return this.accountField;
            }
            set {
                this.accountField = value;
            }
        }
        
        /// <remarks/>
        public ON_OFF_TYPE_CAPABILITY_ENTRY use_apop {
            get {
                return this.use_apopField;
            }
            set {
                this.use_apopField = value;
            }
        }
        
        /// <remarks/>
        public VARIABLE_TYPE_NUMERICAL_CAPABILITY_ENTRY size_limit {
            get {
                return this.size_limitField;
            }
            set {
                this.size_limitField = value;
            }
        }
        
        /// <remarks/>
        public ON_OFF_TYPE_CAPABILITY_ENTRY cover_page_setting {
            get {
                return this.cover_page_settingField;
            }
            set {
                this.cover_page_settingField = value;
            }
        }
        
        /// <remarks/>
        public IFAX_RECEIVE_AUTHENTICATION_SETTING_CAPABILITY_ENTRY authentication_setting {
            get {
                return this.authentication_settingField;
            }
            set {
                this.authentication_settingField = value;
            }
        }
        
        /// <remarks/>
        public SSL_ENCRYPTION_TYPE_CAPABILITY_ENTRY pop_over_ssl_tls {
            get {
                return this.pop_over_ssl_tlsField;
            }
            set {
                this.pop_over_ssl_tlsField = value;
            }
        }
        
        /// <remarks/>
        public SERVER_CERTIFICATE_CHECK_CAPABILITY_ENTRY server_certificate_check {
            get {
                return this.server_certificate_checkField;
            }
            set {
                this.server_certificate_checkField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.kyoceramita.com/ws/km-wsdl/setting/fax_setting")]
    public class ACCOUNT_CAPABILITY_ENTRY {
        
        private VARIABLE_TYPE_STRING_CAPABILITY_ENTRY login_user_nameField;
        
        private VARIABLE_TYPE_STRING_CAPABILITY_ENTRY login_passwordField;
        
        /// <remarks/>
        public VARIABLE_TYPE_STRING_CAPABILITY_ENTRY login_user_name {
            get {
                return this.login_user_nameField;
            }
            set {
                this.login_user_nameField = value;
            }
        }
        
        /// <remarks/>
        public VARIABLE_TYPE_STRING_CAPABILITY_ENTRY login_password {
            get {
                return this.login_passwordField;
            }
            set {
                this.login_passwordField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.kyoceramita.com/ws/km-wsdl/setting/fax_setting")]
    public class ON_OFF_TYPE_CAPABILITY_ENTRY {
        
        private ON_OFF_TYPE[] on_offField;
        
        private READ_WRITE_TYPE read_writeField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("on_off")]
        public ON_OFF_TYPE[] on_off {
            get {
                return this.on_offField;
            }
            set {
                this.on_offField = value;
            }
        }
        
        /// <remarks/>
        public READ_WRITE_TYPE read_write {
            get {
                return this.read_writeField;
            }
            set {
                this.read_writeField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.kyoceramita.com/ws/km-wsdl/setting/fax_setting")]
    public class SSL_ENCRYPTION_TYPE_CAPABILITY_ENTRY {
        
        private SSL_ENCRYPTION_TYPE[] ssl_encryptionField;
        
        private READ_WRITE_TYPE read_writeField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("ssl_encryption")]
        public SSL_ENCRYPTION_TYPE[] ssl_encryption {
            get {
                return this.ssl_encryptionField;
            }
            set {
                this.ssl_encryptionField = value;
            }
        }
        
        /// <remarks/>
        public READ_WRITE_TYPE read_write {
            get {
                return this.read_writeField;
            }
            set {
                this.read_writeField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.kyoceramita.com/ws/km-wsdl/setting/fax_setting")]
    public class SERVER_CERTIFICATE_CHECK_CAPABILITY_ENTRY {
        
        private CERTIFICATE_SIGNATURE_HASH_TYPE_CAPABILITY_ENTRY certificate_signingField;
        
        private SERVER_CERTIFICATION_TYPE_CAPABILITY_ENTRY certificate_verificationField;
        
        private REVOCATION_TYPE_CAPABILITY_ENTRY user_revocation_modeField;
        
        /// <remarks/>
        public CERTIFICATE_SIGNATURE_HASH_TYPE_CAPABILITY_ENTRY certificate_signing {
            get {
                return this.certificate_signingField;
            }
            set {
                this.certificate_signingField = value;
            }
        }
        
        /// <remarks/>
        public SERVER_CERTIFICATION_TYPE_CAPABILITY_ENTRY certificate_verification {
            get {
                return this.certificate_verificationField;
            }
            set {
                this.certificate_verificationField = value;
            }
        }
        
        /// <remarks/>
        public REVOCATION_TYPE_CAPABILITY_ENTRY user_revocation_mode {
            get {
                return this.user_revocation_modeField;
            }
            set {
                this.user_revocation_modeField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.kyoceramita.com/ws/km-wsdl/setting/fax_setting")]
    public class CERTIFICATE_SIGNATURE_HASH_TYPE_CAPABILITY_ENTRY {
        
        private CERTIFICATE_SIGNATURE_HASH_TYPE[] certificate_signature_hashField;
        
        private READ_WRITE_TYPE read_writeField;
        
        private int max_occurrenceField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("certificate_signature_hash")]
        public CERTIFICATE_SIGNATURE_HASH_TYPE[] certificate_signature_hash {
            get {
                return this.certificate_signature_hashField;
            }
            set {
                this.certificate_signature_hashField = value;
            }
        }
        
        /// <remarks/>
        public READ_WRITE_TYPE read_write {
            get {
                return this.read_writeField;
            }
            set {
                this.read_writeField = value;
            }
        }
        
        /// <remarks/>
        public int max_occurrence {
            get {
                return this.max_occurrenceField;
            }
            set {
                this.max_occurrenceField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.kyoceramita.com/ws/km-wsdl/setting/fax_setting")]
    public class SERVER_CERTIFICATION_TYPE_CAPABILITY_ENTRY {
        
        private SERVER_CERTIFICATION_TYPE[] server_certificationField;
        
        private READ_WRITE_TYPE read_writeField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("server_certification")]
        public SERVER_CERTIFICATION_TYPE[] server_certification {
            get {
                return this.server_certificationField;
            }
            set {
                this.server_certificationField = value;
            }
        }
        
        /// <remarks/>
        public READ_WRITE_TYPE read_write {
            get {
                return this.read_writeField;
            }
            set {
                this.read_writeField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.kyoceramita.com/ws/km-wsdl/setting/fax_setting")]
    public class REVOCATION_TYPE_CAPABILITY_ENTRY {
        
        private REVOCATION_TYPE[] revocationField;
        
        private READ_WRITE_TYPE read_writeField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("revocation")]
        public REVOCATION_TYPE[] revocation {
            get {
                return this.revocationField;
            }
            set {
                this.revocationField = value;
            }
        }
        
        /// <remarks/>
        public READ_WRITE_TYPE read_write {
            get {
                return this.read_writeField;
            }
            set {
                this.read_writeField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.kyoceramita.com/ws/km-wsdl/setting/fax_setting")]
    public class PROXY_AUTHENTICATION_CAPABILITY_ENTRY {
        
        private VARIABLE_TYPE_STRING_CAPABILITY_ENTRY user_nameField;
        
        private VARIABLE_TYPE_STRING_CAPABILITY_ENTRY passwordField;
        
        /// <remarks/>
        public VARIABLE_TYPE_STRING_CAPABILITY_ENTRY user_name {
            get {
                return this.user_nameField;
            }
            set {
                this.user_nameField = value;
            }
        }
        
        /// <remarks/>
        public VARIABLE_TYPE_STRING_CAPABILITY_ENTRY password {
            get {
                return this.passwordField;
            }
            set {
                this.passwordField = value;
            }
        }
    }
}
