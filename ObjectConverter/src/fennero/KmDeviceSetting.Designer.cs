namespace fennero {

    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.cydalio.com/ws/km-wsdl/setting/device_setting")]
    public class STAMP_SETTING_CAPABILITY_ENTRY {
        
        private ON_OFF_TYPE_CAPABILITY_ENTRY modeField;
        
        private VARIABLE_TYPE_STRING_CAPABILITY_ENTRY stamp_charactersField;
        
        private STAMP_POSITION_TYPE_CAPABILITY_ENTRY stamp_positionField;
        
        private FONT_SETTING_CAPABILITY_ENTRY font_settingField;
        
        private STAMP_ADDITIONAL_MODE_TYPE_CAPABILITY_ENTRY stamp_additional_modeField;
        
        private STAMP_ORNAMENTAL_STRING_TYPE_CAPABILITY_ENTRY ornamental_stringField;
        
        private VARIABLE_TYPE_NUMERICAL_CAPABILITY_ENTRY rotation_angleField;
        
        public ON_OFF_TYPE_CAPABILITY_ENTRY mode {
            get {
                return this.modeField;
            }
            set {
                this.modeField = value;
            }
        }
        
        public VARIABLE_TYPE_STRING_CAPABILITY_ENTRY stamp_characters {
            get {
                return this.stamp_charactersField;
            }
            set {
                this.stamp_charactersField = value;
            }
        }
        
        public STAMP_POSITION_TYPE_CAPABILITY_ENTRY stamp_position {
            get {
                return this.stamp_positionField;
            }
            set {
                this.stamp_positionField = value;
            }
        }
        
        public FONT_SETTING_CAPABILITY_ENTRY font_setting {
            get {
                return this.font_settingField;
            }
            set {
                this.font_settingField = value;
            }
        }
        
        public STAMP_ADDITIONAL_MODE_TYPE_CAPABILITY_ENTRY stamp_additional_mode {
            get {
                return this.stamp_additional_modeField;
            }
            set {
                this.stamp_additional_modeField = value;
            }
        }
        
        public STAMP_ORNAMENTAL_STRING_TYPE_CAPABILITY_ENTRY ornamental_string {
            get {
                return this.ornamental_stringField;
            }
            set {
                this.ornamental_stringField = value;
            }
        }
        
        public VARIABLE_TYPE_NUMERICAL_CAPABILITY_ENTRY rotation_angle {
            get {
                return this.rotation_angleField;
            }
            set {
                this.rotation_angleField = value;
            }
        }
    }

    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.cydalio.com/ws/km-wsdl/setting/device_setting")]
    public class BATES_STAMP_CAPABILITY_ENTRY {
        
        private STAMP_SETTING_CAPABILITY_ENTRY stamp_settingField;
        
        private STAMP_ADDITIONAL_INFORMATION_SETTING_CAPABILITY_ENTRY stamp_additional_information_settingField;
        
        public STAMP_SETTING_CAPABILITY_ENTRY stamp_setting {
            get {
                return this.stamp_settingField;
            }
            set {
                this.stamp_settingField = value;
            }
        }
        
        public STAMP_ADDITIONAL_INFORMATION_SETTING_CAPABILITY_ENTRY stamp_additional_information_setting {
            get {
                return this.stamp_additional_information_settingField;
            }
            set {
                this.stamp_additional_information_settingField = value;
            }
        }
    }

    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.cydalio.com/ws/km-wsdl/setting/device_setting")]
    public class STAMP_BASIC_FONT_SETTING_CAPABILITY_ENTRY {
        
        private FONT_TYPE_CAPABILITY_ENTRY typeField;
        
        public FONT_TYPE_CAPABILITY_ENTRY type {
            get {
                return this.typeField;
            }
            set {
                this.typeField = value;
            }
        }

        private VARIABLE_TYPE_NUMERICAL_CAPABILITY_ENTRY size1Field;
        
        private VARIABLE_TYPE_NUMERICAL_CAPABILITY_ENTRY size2Field;
        
        private VARIABLE_TYPE_NUMERICAL_CAPABILITY_ENTRY size3Field;
        
        public VARIABLE_TYPE_NUMERICAL_CAPABILITY_ENTRY size1 {
            get {
                return this.size1Field;
            }
            set {
                this.size1Field = value;
            }
        }
        
        public VARIABLE_TYPE_NUMERICAL_CAPABILITY_ENTRY size2 {
            get {
                return this.size2Field;
            }
            set {
                this.size2Field = value;
            }
        }
        
        public VARIABLE_TYPE_NUMERICAL_CAPABILITY_ENTRY size3 {
            get {
                return this.size3Field;
            }
            set {
                this.size3Field = value;
            }
        }
    }

    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.cydalio.com/ws/km-wsdl/setting/device_setting")]
    public class STAMP_BASIC_SETTING_CAPABILITY_ENTRY {
        
        private OCCURRENCE_STRING_TYPE_CAPABILITY_ENTRY stamp_charactersField;
        
        private STAMP_BASIC_FONT_SETTING_CAPABILITY_ENTRY page_font_settingField;
        
        private STAMP_BASIC_FONT_SETTING_CAPABILITY_ENTRY additional_information_font_settingField;
        
        private STAMP_BASIC_FONT_SETTING_CAPABILITY_ENTRY stamp_font_settingField;
        
        public OCCURRENCE_STRING_TYPE_CAPABILITY_ENTRY stamp_characters {
            get {
                return this.stamp_charactersField;
            }
            set {
                this.stamp_charactersField = value;
            }
        }
        
        public STAMP_BASIC_FONT_SETTING_CAPABILITY_ENTRY page_font_setting {
            get {
                return this.page_font_settingField;
            }
            set {
                this.page_font_settingField = value;
            }
        }
        
        public STAMP_BASIC_FONT_SETTING_CAPABILITY_ENTRY additional_information_font_setting {
            get {
                return this.additional_information_font_settingField;
            }
            set {
                this.additional_information_font_settingField = value;
            }
        }
        
        public STAMP_BASIC_FONT_SETTING_CAPABILITY_ENTRY stamp_font_setting {
            get {
                return this.stamp_font_settingField;
            }
            set {
                this.stamp_font_settingField = value;
            }
        }
    }

    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.cydalio.com/ws/km-wsdl/setting/device_setting")]
    public class BATES_STAMP_SETTING_CAPABILITY_ENTRY {
        
        private STAMP_BASIC_SETTING_CAPABILITY_ENTRY basic_settingField;
        
        private BATES_STAMP_CAPABILITY_ENTRY print_job_stamp_settingField;
        
        private BATES_STAMP_CAPABILITY_ENTRY send_job_stamp_settingField;
        
        private BATES_STAMP_CAPABILITY_ENTRY store_job_stamp_settingField;
        
        public STAMP_BASIC_SETTING_CAPABILITY_ENTRY basic_setting {
            get {
                return this.basic_settingField;
            }
            set {
                this.basic_settingField = value;
            }
        }
        
        public BATES_STAMP_CAPABILITY_ENTRY print_job_stamp_setting {
            get {
                return this.print_job_stamp_settingField;
            }
            set {
                this.print_job_stamp_settingField = value;
            }
        }

        public BATES_STAMP_CAPABILITY_ENTRY send_job_stamp_setting {
            get {
                return this.send_job_stamp_settingField;
            }
            set {
                this.send_job_stamp_settingField = value;
            }
        }
        
        public BATES_STAMP_CAPABILITY_ENTRY store_job_stamp_setting {
            get {
                return this.store_job_stamp_settingField;
            }
            set {
                this.store_job_stamp_settingField = value;
            }
        }
    }

    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.cydalio.com/ws/km-wsdl/setting/device_setting")]
    public class ENCRYPT_PDF_CHANGES_ALLOWED_TYPE_CAPABILITY_ENTRY {
        
        private ENCRYPT_PDF_CHANGES_ALLOWED_TYPE[] encrypt_pdf_changes_allowedField;
        
        private READ_WRITE_TYPE read_writeField;
        
        [System.Xml.Serialization.XmlElementAttribute("encrypt_pdf_changes_allowed")]
        public ENCRYPT_PDF_CHANGES_ALLOWED_TYPE[] encrypt_pdf_changes_allowed {
            get {
                return this.encrypt_pdf_changes_allowedField;
            }
            set {
                this.encrypt_pdf_changes_allowedField = value;
            }
        }
        
        public READ_WRITE_TYPE read_write {
            get {
                return this.read_writeField;
            }
            set {
                this.read_writeField = value;
            }
        }
    }

    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.cydalio.com/ws/km-wsdl/setting/device_setting")]
    public class ENCRYPT_PDF_PRINTING_ALLOWED_TYPE_CAPABILITY_ENTRY {
        
        private ENCRYPT_PDF_PRINTING_ALLOWED_TYPE[] encrypt_pdf_printing_allowedField;
        
        private READ_WRITE_TYPE read_writeField;
        
        [System.Xml.Serialization.XmlElementAttribute("encrypt_pdf_printing_allowed")]
        public ENCRYPT_PDF_PRINTING_ALLOWED_TYPE[] encrypt_pdf_printing_allowed {
            get {
                return this.encrypt_pdf_printing_allowedField;
            }
            set {
                this.encrypt_pdf_printing_allowedField = value;
            }
        }
        
        public READ_WRITE_TYPE read_write {
            get {
                return this.read_writeField;
            }
            set {
                this.read_writeField = value;
            }
        }
    }

    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.cydalio.com/ws/km-wsdl/setting/device_setting")]
    public class ENCRYPTION_PDF_LEVEL_TYPE_CAPABILITY_ENTRY {
        
        private ENCRYPTION_PDF_LEVEL_TYPE[] encryption_pdf_levelField;
        
        private READ_WRITE_TYPE read_writeField;
        
        [System.Xml.Serialization.XmlElementAttribute("encryption_pdf_level")]
        public ENCRYPTION_PDF_LEVEL_TYPE[] encryption_pdf_level {
            get {
                return this.encryption_pdf_levelField;
            }
            set {
                this.encryption_pdf_levelField = value;
            }
        }
        
        public READ_WRITE_TYPE read_write {
            get {
                return this.read_writeField;
            }
            set {
                this.read_writeField = value;
            }
        }
    }

    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.cydalio.com/ws/km-wsdl/setting/device_setting")]
    public class ENCRYPTION_PDF_CAPABILITY_ENTRY {
        
        private ON_OFF_TYPE_CAPABILITY_ENTRY open_password_modeField;
        
        private ON_OFF_TYPE_CAPABILITY_ENTRY print_password_modeField;
        
        private ENCRYPTION_PDF_LEVEL_TYPE_CAPABILITY_ENTRY encryption_levelField;
        
        public ON_OFF_TYPE_CAPABILITY_ENTRY open_password_mode {
            get {
                return this.open_password_modeField;
            }
            set {
                this.open_password_modeField = value;
            }
        }
        
        public ON_OFF_TYPE_CAPABILITY_ENTRY print_password_mode {
            get {
                return this.print_password_modeField;
            }
            set {
                this.print_password_modeField = value;
            }
        }
        
        public ENCRYPTION_PDF_LEVEL_TYPE_CAPABILITY_ENTRY encryption_level {
            get {
                return this.encryption_levelField;
            }
            set {
                this.encryption_levelField = value;
            }
        }
        
        public VARIABLE_TYPE_STRING_CAPABILITY_ENTRY document_password {
            get {
                return this.document_passwordField;
            }
            set {
                this.document_passwordField = value;
            }
        }
        
        private VARIABLE_TYPE_STRING_CAPABILITY_ENTRY document_passwordField;
        
        public VARIABLE_TYPE_STRING_CAPABILITY_ENTRY access_password {
            get {
                return this.access_passwordField;
            }
            set {
                this.access_passwordField = value;
            }
        }
        
        private VARIABLE_TYPE_STRING_CAPABILITY_ENTRY access_passwordField;
        
        public ENCRYPT_PDF_PRINTING_ALLOWED_TYPE_CAPABILITY_ENTRY print_permit_40bit {
            get {
                return this.print_permit_40bitField;
            }
            set {
                this.print_permit_40bitField = value;
            }
        }
        
        public ENCRYPT_PDF_PRINTING_ALLOWED_TYPE_CAPABILITY_ENTRY print_permit_128bit {
            get {
                return this.print_permit_128bitField;
            }
            set {
                this.print_permit_128bitField = value;
            }
        }
        
        public ENCRYPT_PDF_CHANGES_ALLOWED_TYPE_CAPABILITY_ENTRY edit_permit_40bit {
            get {
                return this.edit_permit_40bitField;
            }
            set {
                this.edit_permit_40bitField = value;
            }
        }
        
        public ENCRYPT_PDF_CHANGES_ALLOWED_TYPE_CAPABILITY_ENTRY edit_permit_128bit {
            get {
                return this.edit_permit_128bitField;
            }
            set {
                this.edit_permit_128bitField = value;
            }
        }
        
        public ON_OFF_TYPE_CAPABILITY_ENTRY copy_accessibility_40bit {
            get {
                return this.copy_accessibility_40bitField;
            }
            set {
                this.copy_accessibility_40bitField = value;
            }
        }
        
        public ON_OFF_TYPE_CAPABILITY_ENTRY copy_accessibility_128bit {
            get {
                return this.copy_accessibility_128bitField;
            }
            set {
                this.copy_accessibility_128bitField = value;
            }
        }
        
        private ENCRYPT_PDF_PRINTING_ALLOWED_TYPE_CAPABILITY_ENTRY print_permit_40bitField;
        
        private ENCRYPT_PDF_PRINTING_ALLOWED_TYPE_CAPABILITY_ENTRY print_permit_128bitField;
        
        private ENCRYPT_PDF_CHANGES_ALLOWED_TYPE_CAPABILITY_ENTRY edit_permit_40bitField;
        
        private ENCRYPT_PDF_CHANGES_ALLOWED_TYPE_CAPABILITY_ENTRY edit_permit_128bitField;
        
        private ON_OFF_TYPE_CAPABILITY_ENTRY copy_accessibility_40bitField;
        
        private ON_OFF_TYPE_CAPABILITY_ENTRY copy_accessibility_128bitField;
    }

    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.cydalio.com/ws/km-wsdl/setting/device_setting")]
    public class IMAGE_RESOLUTION_TYPE_CAPABILITY_ENTRY {
        
        private IMAGE_RESOLUTION_TYPE[] image_resolutionField;
        
        private READ_WRITE_TYPE read_writeField;
        
        [System.Xml.Serialization.XmlElementAttribute("image_resolution")]
        public IMAGE_RESOLUTION_TYPE[] image_resolution {
            get {
                return this.image_resolutionField;
            }
            set {
                this.image_resolutionField = value;
            }
        }
        
        public READ_WRITE_TYPE read_write {
            get {
                return this.read_writeField;
            }
            set {
                this.read_writeField = value;
            }
        }
    }

    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.cydalio.com/ws/km-wsdl/setting/device_setting")]
    public class STORE_SENDING_ORIGINAL_IMAGE_STORE_IMAGE_CAPABILITY_ENTRY {
        
        private IMAGE_RESOLUTION_TYPE_CAPABILITY_ENTRY resolutionField;
        
        public IMAGE_RESOLUTION_TYPE_CAPABILITY_ENTRY resolution {
            get {
                return this.resolutionField;
            }
            set {
                this.resolutionField = value;
            }
        }
        
        private COLOR_MODE_TYPE_CAPABILITY_ENTRY colorField;
        
        public COLOR_MODE_TYPE_CAPABILITY_ENTRY color {
            get {
                return this.colorField;
            }
            set {
                this.colorField = value;
            }
        }
        
        private FILE_FORMAT_TYPE_CAPABILITY_ENTRY file_formatField;
        
        private PDF_TYPE_CAPABILITY_ENTRY pdf_typeField;
        
        private ADJUST_LEVEL_TYPE_CAPABILITY_ENTRY jpeg_image_compression_qualityField;
        
        private HIGH_COMPRESS_PDF_QUALITY_TYPE_CAPABILITY_ENTRY high_compression_pdf_qualityField;
        
        private ENCRYPTION_PDF_CAPABILITY_ENTRY encryption_pdfField;
        
        private FILE_SEPARATION_TYPE_CAPABILITY_ENTRY file_separationField;
        
        private VARIABLE_TYPE_NUMERICAL_CAPABILITY_ENTRY file_separation_per_pageField;
        
        public FILE_FORMAT_TYPE_CAPABILITY_ENTRY file_format {
            get {
                return this.file_formatField;
            }
            set {
                this.file_formatField = value;
            }
        }
        
        public PDF_TYPE_CAPABILITY_ENTRY pdf_type {
            get {
                return this.pdf_typeField;
            }
            set {
                this.pdf_typeField = value;
            }
        }
        
        public ADJUST_LEVEL_TYPE_CAPABILITY_ENTRY jpeg_image_compression_quality {
            get {
                return this.jpeg_image_compression_qualityField;
            }
            set {
                this.jpeg_image_compression_qualityField = value;
            }
        }
        
        public HIGH_COMPRESS_PDF_QUALITY_TYPE_CAPABILITY_ENTRY high_compression_pdf_quality {
            get {
                return this.high_compression_pdf_qualityField;
            }
            set {
                this.high_compression_pdf_qualityField = value;
            }
        }
        
        public ENCRYPTION_PDF_CAPABILITY_ENTRY encryption_pdf {
            get {
                return this.encryption_pdfField;
            }
            set {
                this.encryption_pdfField = value;
            }
        }
        
        public FILE_SEPARATION_TYPE_CAPABILITY_ENTRY file_separation {
            get {
                return this.file_separationField;
            }
            set {
                this.file_separationField = value;
            }
        }
        
        public VARIABLE_TYPE_NUMERICAL_CAPABILITY_ENTRY file_separation_per_page {
            get {
                return this.file_separation_per_pageField;
            }
            set {
                this.file_separation_per_pageField = value;
            }
        }
    }

    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.cydalio.com/ws/km-wsdl/setting/device_setting")]
    public class FTP_INFORMATION_CAPABILITY_ENTRY {
        
        private VARIABLE_TYPE_STRING_CAPABILITY_ENTRY server_nameField;
        
        public VARIABLE_TYPE_STRING_CAPABILITY_ENTRY server_name {
            get {
                return this.server_nameField;
            }
            set {
                this.server_nameField = value;
            }
        }
        
        private VARIABLE_TYPE_STRING_CAPABILITY_ENTRY file_pathField;
        
        private VARIABLE_TYPE_NUMERICAL_CAPABILITY_ENTRY port_numberField;
        
        private VARIABLE_TYPE_STRING_CAPABILITY_ENTRY login_nameField;
        
        private VARIABLE_TYPE_STRING_CAPABILITY_ENTRY login_passwordField;
        
        private ON_OFF_TYPE_CAPABILITY_ENTRY secureField;
        
        public VARIABLE_TYPE_STRING_CAPABILITY_ENTRY file_path {
            get {
                return this.file_pathField;
            }
            set {
                this.file_pathField = value;
            }
        }
        
        public VARIABLE_TYPE_NUMERICAL_CAPABILITY_ENTRY port_number {
            get {
                return this.port_numberField;
            }
            set {
                this.port_numberField = value;
            }
        }
        
        public VARIABLE_TYPE_STRING_CAPABILITY_ENTRY login_name {
            get {
                return this.login_nameField;
            }
            set {
                this.login_nameField = value;
            }
        }
        
        public VARIABLE_TYPE_STRING_CAPABILITY_ENTRY login_password {
            get {
                return this.login_passwordField;
            }
            set {
                this.login_passwordField = value;
            }
        }
        
        public ON_OFF_TYPE_CAPABILITY_ENTRY secure {
            get {
                return this.secureField;
            }
            set {
                this.secureField = value;
            }
        }
    }

    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.cydalio.com/ws/km-wsdl/setting/device_setting")]
    public class SMB_INFORMATION_CAPABILITY_ENTRY {
        
        private VARIABLE_TYPE_STRING_CAPABILITY_ENTRY server_nameField;
        
        public VARIABLE_TYPE_STRING_CAPABILITY_ENTRY server_name {
            get {
                return this.server_nameField;
            }
            set {
                this.server_nameField = value;
            }
        }
        
        private VARIABLE_TYPE_STRING_CAPABILITY_ENTRY file_pathField;
        
        private VARIABLE_TYPE_NUMERICAL_CAPABILITY_ENTRY port_numberField;
        
        private VARIABLE_TYPE_STRING_CAPABILITY_ENTRY login_nameField;
        
        private VARIABLE_TYPE_STRING_CAPABILITY_ENTRY login_passwordField;
        
        public VARIABLE_TYPE_STRING_CAPABILITY_ENTRY file_path {
            get {
                return this.file_pathField;
            }
            set {
                this.file_pathField = value;
            }
        }
        
        public VARIABLE_TYPE_NUMERICAL_CAPABILITY_ENTRY port_number {
            get {
                return this.port_numberField;
            }
            set {
                this.port_numberField = value;
            }
        }
        
        public VARIABLE_TYPE_STRING_CAPABILITY_ENTRY login_name {
            get {
                return this.login_nameField;
            }
            set {
                this.login_nameField = value;
            }
        }
        
        public VARIABLE_TYPE_STRING_CAPABILITY_ENTRY login_password {
            get {
                return this.login_passwordField;
            }
            set {
                this.login_passwordField = value;
            }
        }
    }

    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.cydalio.com/ws/km-wsdl/setting/device_setting")]
    public class EMAIL_INFORMATION_CAPABILITY_ENTRY {
        
        private VARIABLE_TYPE_STRING_CAPABILITY_ENTRY subjectField;
        
        public VARIABLE_TYPE_STRING_CAPABILITY_ENTRY subject {
            get {
                return this.subjectField;
            }
            set {
                this.subjectField = value;
            }
        }
        
        public VARIABLE_TYPE_STRING_CAPABILITY_ENTRY address {
            get {
                return this.addressField;
            }
            set {
                this.addressField = value;
            }
        }
        
        private VARIABLE_TYPE_STRING_CAPABILITY_ENTRY addressField;
    }

    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.cydalio.com/ws/km-wsdl/setting/device_setting")]
    public class STORE_SENDING_ORIGINAL_IMAGE_DESTINATION_CAPABILITY_ENTRY {
        
        private EMAIL_INFORMATION_CAPABILITY_ENTRY email_informationField;
        
        private SMB_INFORMATION_CAPABILITY_ENTRY smb_informationField;
        
        public EMAIL_INFORMATION_CAPABILITY_ENTRY email_information {
            get {
                return this.email_informationField;
            }
            set {
                this.email_informationField = value;
            }
        }
        
        public SMB_INFORMATION_CAPABILITY_ENTRY smb_information {
            get {
                return this.smb_informationField;
            }
            set {
                this.smb_informationField = value;
            }
        }
        
        private FTP_INFORMATION_CAPABILITY_ENTRY ftp_informationField;
        
        public FTP_INFORMATION_CAPABILITY_ENTRY ftp_information {
            get {
                return this.ftp_informationField;
            }
            set {
                this.ftp_informationField = value;
            }
        }
    }

    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.cydalio.com/ws/km-wsdl/setting/device_setting")]
    public class STORE_SENDING_ORIGINAL_IMAGE_STORE_METHOD_TYPE_CAPABILITY_ENTRY {
        
        private STORE_SENDING_ORIGINAL_IMAGE_STORE_METHOD_TYPE[] store_sending_original_image_store_methodField;
        
        private READ_WRITE_TYPE read_writeField;
        
        [System.Xml.Serialization.XmlElementAttribute("store_sending_original_image_store_method")]
        public STORE_SENDING_ORIGINAL_IMAGE_STORE_METHOD_TYPE[] store_sending_original_image_store_method {
            get {
                return this.store_sending_original_image_store_methodField;
            }
            set {
                this.store_sending_original_image_store_methodField = value;
            }
        }
        
        public READ_WRITE_TYPE read_write {
            get {
                return this.read_writeField;
            }
            set {
                this.read_writeField = value;
            }
        }
    }

    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.cydalio.com/ws/km-wsdl/setting/device_setting")]
    public class STORE_SENDING_ORIGINAL_IMAGE_SETTING_CAPABILITY_ENTRY {
        
        private ON_OFF_TYPE_CAPABILITY_ENTRY modeField;
        
        private SEND_DESTINATION_TYPE_CAPABILITY_ENTRY target_destinationField;
        
        private STORE_SENDING_ORIGINAL_IMAGE_STORE_METHOD_TYPE_CAPABILITY_ENTRY store_methodField;
        
        public ON_OFF_TYPE_CAPABILITY_ENTRY mode {
            get {
                return this.modeField;
            }
            set {
                this.modeField = value;
            }
        }
        
        public SEND_DESTINATION_TYPE_CAPABILITY_ENTRY target_destination {
            get {
                return this.target_destinationField;
            }
            set {
                this.target_destinationField = value;
            }
        }
        
        public STORE_SENDING_ORIGINAL_IMAGE_STORE_METHOD_TYPE_CAPABILITY_ENTRY store_method {
            get {
                return this.store_methodField;
            }
            set {
                this.store_methodField = value;
            }
        }
        
        private STORE_SENDING_ORIGINAL_IMAGE_DESTINATION_CAPABILITY_ENTRY destination_settingField;
        
        public STORE_SENDING_ORIGINAL_IMAGE_DESTINATION_CAPABILITY_ENTRY destination_setting {
            get {
                return this.destination_settingField;
            }
            set {
                this.destination_settingField = value;
            }
        }
        
        public STORE_SENDING_ORIGINAL_IMAGE_STORE_IMAGE_CAPABILITY_ENTRY store_image_setting {
            get {
                return this.store_image_settingField;
            }
            set {
                this.store_image_settingField = value;
            }
        }
        
        private STORE_SENDING_ORIGINAL_IMAGE_STORE_IMAGE_CAPABILITY_ENTRY store_image_settingField;
        
        public ON_OFF_TYPE_CAPABILITY_ENTRY s_mime_encryption_mode {
            get {
                return this.s_mime_encryption_modeField;
            }
            set {
                this.s_mime_encryption_modeField = value;
            }
        }
        
        private ON_OFF_TYPE_CAPABILITY_ENTRY s_mime_encryption_modeField;
        
        public ON_OFF_TYPE_CAPABILITY_ENTRY s_mime_signature_mode {
            get {
                return this.s_mime_signature_modeField;
            }
            set {
                this.s_mime_signature_modeField = value;
            }
        }
        
        private ON_OFF_TYPE_CAPABILITY_ENTRY s_mime_signature_modeField;
    }
}
