namespace fennero {
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.cydalio.com/ws/km-wsdl/setting/device_setting")]
    public partial class DIGITAL_SIGNATURE_SETTING_ENTRY {
        
        private DIGITAL_SIGNATURE_TYPE digital_signatureField;
        
        private bool digital_signatureFieldSpecified;
        
        private PASSWORD_TYPE password_settingField;
        
        private bool password_settingFieldSpecified;
        
        private string passwordField;
        
        private HASH_ALGORITHM_TYPE hash_algorithmField;
        
        private bool hash_algorithmFieldSpecified;
        
        private DIGITAL_SIGNATURE_CERTIFICATION_TYPE certificate_validation_settingField;
        
        private bool certificate_validation_settingFieldSpecified;
        
        private REVOCATION_TYPE revocation_confirmation_methodField;
        
        private bool revocation_confirmation_methodFieldSpecified;
        
        private CERTIFICATE_SIGNATURE_HASH_TYPE[] certificate_signingField;
        
        /// <remarks/>
        public DIGITAL_SIGNATURE_TYPE digital_signature {
            get {
                return this.digital_signatureField;
            }
            set {
                this.digital_signatureField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool digital_signatureSpecified {
            get {
                return this.digital_signatureFieldSpecified;
            }
            set {
                this.digital_signatureFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public PASSWORD_TYPE password_setting {
            get {
                return this.password_settingField;
            }
            set {
                this.password_settingField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool password_settingSpecified {
            get {
                return this.password_settingFieldSpecified;
            }
            set {
                this.password_settingFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public string password {
            get {
                return this.passwordField;
            }
            set {
                this.passwordField = value;
            }
        }
        
        /// <remarks/>
        public HASH_ALGORITHM_TYPE hash_algorithm {
            get {
                return this.hash_algorithmField;
            }
            set {
                this.hash_algorithmField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool hash_algorithmSpecified {
            get {
                return this.hash_algorithmFieldSpecified;
            }
            set {
                this.hash_algorithmFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public DIGITAL_SIGNATURE_CERTIFICATION_TYPE certificate_validation_setting {
            get {
                return this.certificate_validation_settingField;
            }
            set {
                this.certificate_validation_settingField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool certificate_validation_settingSpecified {
            get {
                return this.certificate_validation_settingFieldSpecified;
            }
            set {
                this.certificate_validation_settingFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public REVOCATION_TYPE revocation_confirmation_method {
            get {
                return this.revocation_confirmation_methodField;
            }
            set {
                this.revocation_confirmation_methodField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool revocation_confirmation_methodSpecified {
            get {
                return this.revocation_confirmation_methodFieldSpecified;
            }
            set {
                this.revocation_confirmation_methodFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("certificate_signing")]
        public CERTIFICATE_SIGNATURE_HASH_TYPE[] certificate_signing {
            get {
                return this.certificate_signingField;
            }
            set {
                this.certificate_signingField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.cydalio.com/ws/km-wsdl/setting/device_setting")]
    public partial class FILE_SETTING_ENTRY {
        
        private COLOR_TIFF_JPEG_TYPE color_tiff_jpegField;
        
        private bool color_tiff_jpegFieldSpecified;
        
        private SEARCHABLE_PDF_MODE_TYPE searchable_pdf_modeField;
        
        private bool searchable_pdf_modeFieldSpecified;
        
        private HIGH_COMPRESSION_PDF_MODE_TYPE high_compression_pdf_modeField;
        
        private bool high_compression_pdf_modeFieldSpecified;
        
        private DIGITAL_SIGNATURE_SETTING_ENTRY digital_signature_settingField;
        
        /// <remarks/>
        public COLOR_TIFF_JPEG_TYPE color_tiff_jpeg {
            get {
                return this.color_tiff_jpegField;
            }
            set {
                this.color_tiff_jpegField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool color_tiff_jpegSpecified {
            get {
                return this.color_tiff_jpegFieldSpecified;
            }
            set {
                this.color_tiff_jpegFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public SEARCHABLE_PDF_MODE_TYPE searchable_pdf_mode {
            get {
                return this.searchable_pdf_modeField;
            }
            set {
                this.searchable_pdf_modeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool searchable_pdf_modeSpecified {
            get {
                return this.searchable_pdf_modeFieldSpecified;
            }
            set {
                this.searchable_pdf_modeFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public HIGH_COMPRESSION_PDF_MODE_TYPE high_compression_pdf_mode {
            get {
                return this.high_compression_pdf_modeField;
            }
            set {
                this.high_compression_pdf_modeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool high_compression_pdf_modeSpecified {
            get {
                return this.high_compression_pdf_modeFieldSpecified;
            }
            set {
                this.high_compression_pdf_modeFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public DIGITAL_SIGNATURE_SETTING_ENTRY digital_signature_setting {
            get {
                return this.digital_signature_settingField;
            }
            set {
                this.digital_signature_settingField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.cydalio.com/ws/km-wsdl/setting/device_setting")]
    public partial class CALIBRATION_SETTING_ENTRY {
        
        private AUTO_CALIBRATION_TYPE auto_calibration_settingField;
        
        private bool auto_calibration_settingFieldSpecified;
        
        /// <remarks/>
        public AUTO_CALIBRATION_TYPE auto_calibration_setting {
            get {
                return this.auto_calibration_settingField;
            }
            set {
                this.auto_calibration_settingField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool auto_calibration_settingSpecified {
            get {
                return this.auto_calibration_settingFieldSpecified;
            }
            set {
                this.auto_calibration_settingFieldSpecified = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.cydalio.com/ws/km-wsdl/setting/device_setting")]
    public partial class FAX_REMOTE_DIAGNOSTICS_SETTING_ENTRY {
        
        private ON_OFF_TYPE remote_diagnostics_settingField;
        
        private bool remote_diagnostics_settingFieldSpecified;
        
        private string remote_diagnostics_idField;
        
        /// <remarks/>
        public ON_OFF_TYPE remote_diagnostics_setting {
            get {
                return this.remote_diagnostics_settingField;
            }
            set {
                this.remote_diagnostics_settingField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool remote_diagnostics_settingSpecified {
            get {
                return this.remote_diagnostics_settingFieldSpecified;
            }
            set {
                this.remote_diagnostics_settingFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public string remote_diagnostics_id {
            get {
                return this.remote_diagnostics_idField;
            }
            set {
                this.remote_diagnostics_idField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.cydalio.com/ws/km-wsdl/setting/device_setting")]
    public partial class SCHEDULED_REPORT_MAIL_SETTING_ENTRY {
        
        private ON_OFF_TYPE counter_statusField;
        
        private bool counter_statusFieldSpecified;
        
        private MAIL_SENDING_INTERVAL_SETTING_ENTRY mail_sending_intervalField;
        
        /// <remarks/>
        public ON_OFF_TYPE counter_status {
            get {
                return this.counter_statusField;
            }
            set {
                this.counter_statusField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool counter_statusSpecified {
            get {
                return this.counter_statusFieldSpecified;
            }
            set {
                this.counter_statusFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public MAIL_SENDING_INTERVAL_SETTING_ENTRY mail_sending_interval {
            get {
                return this.mail_sending_intervalField;
            }
            set {
                this.mail_sending_intervalField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.cydalio.com/ws/km-wsdl/setting/device_setting")]
    public partial class MAIL_SENDING_INTERVAL_SETTING_ENTRY {
        
        private MAIL_SENDING_INTERVAL_TYPE interval_typeField;
        
        private bool interval_typeFieldSpecified;
        
        private MAIL_SENDING_INTERVAL_FOR_MONTH_SETTING_ENTRY interval_for_monthField;
        
        private MAIL_SENDING_INTERVAL_FOR_WEEK_SETTING_ENTRY interval_for_weekField;
        
        private int interval_for_dayField;
        
        private bool interval_for_dayFieldSpecified;
        
        private int interval_for_timeField;
        
        private bool interval_for_timeFieldSpecified;
        
        /// <remarks/>
        public MAIL_SENDING_INTERVAL_TYPE interval_type {
            get {
                return this.interval_typeField;
            }
            set {
                this.interval_typeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool interval_typeSpecified {
            get {
                return this.interval_typeFieldSpecified;
            }
            set {
                this.interval_typeFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public MAIL_SENDING_INTERVAL_FOR_MONTH_SETTING_ENTRY interval_for_month {
            get {
                return this.interval_for_monthField;
            }
            set {
                this.interval_for_monthField = value;
            }
        }
        
        /// <remarks/>
        public MAIL_SENDING_INTERVAL_FOR_WEEK_SETTING_ENTRY interval_for_week {
            get {
                return this.interval_for_weekField;
            }
            set {
                this.interval_for_weekField = value;
            }
        }
        
        /// <remarks/>
        public int interval_for_day {
            get {
                return this.interval_for_dayField;
            }
            set {
                this.interval_for_dayField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool interval_for_daySpecified {
            get {
                return this.interval_for_dayFieldSpecified;
            }
            set {
                this.interval_for_dayFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public int interval_for_time {
            get {
                return this.interval_for_timeField;
            }
            set {
                this.interval_for_timeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool interval_for_timeSpecified {
            get {
                return this.interval_for_timeFieldSpecified;
            }
            set {
                this.interval_for_timeFieldSpecified = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.cydalio.com/ws/km-wsdl/setting/device_setting")]
    public partial class MAIL_SENDING_INTERVAL_FOR_MONTH_SETTING_ENTRY {
        
        private int mail_sending_dateField;
        
        private bool mail_sending_dateFieldSpecified;
        
        private MONTH_SETTING_ENTRY target_monthField;
        
        private int mail_sending_timeField;
        
        private bool mail_sending_timeFieldSpecified;
        
        /// <remarks/>
        public int mail_sending_date {
            get {
                return this.mail_sending_dateField;
            }
            set {
                this.mail_sending_dateField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool mail_sending_dateSpecified {
            get {
                return this.mail_sending_dateFieldSpecified;
            }
            set {
                this.mail_sending_dateFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public MONTH_SETTING_ENTRY target_month {
            get {
                return this.target_monthField;
            }
            set {
                this.target_monthField = value;
            }
        }
        
        /// <remarks/>
        public int mail_sending_time {
            get {
                return this.mail_sending_timeField;
            }
            set {
                this.mail_sending_timeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool mail_sending_timeSpecified {
            get {
                return this.mail_sending_timeFieldSpecified;
            }
            set {
                this.mail_sending_timeFieldSpecified = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.cydalio.com/ws/km-wsdl/setting/device_setting")]
    public partial class MONTH_SETTING_ENTRY {
        
        private ON_OFF_TYPE januaryField;
        
        private bool januaryFieldSpecified;
        
        private ON_OFF_TYPE februaryField;
        
        private bool februaryFieldSpecified;
        
        private ON_OFF_TYPE marchField;
        
        private bool marchFieldSpecified;
        
        private ON_OFF_TYPE aprilField;
        
        private bool aprilFieldSpecified;
        
        private ON_OFF_TYPE mayField;
        
        private bool mayFieldSpecified;
        
        private ON_OFF_TYPE juneField;
        
        private bool juneFieldSpecified;
        
        private ON_OFF_TYPE julyField;
        
        private bool julyFieldSpecified;
        
        private ON_OFF_TYPE augustField;
        
        private bool augustFieldSpecified;
        
        private ON_OFF_TYPE septemberField;
        
        private bool septemberFieldSpecified;
        
        private ON_OFF_TYPE octoberField;
        
        private bool octoberFieldSpecified;
        
        private ON_OFF_TYPE novemberField;
        
        private bool novemberFieldSpecified;
        
        private ON_OFF_TYPE decemberField;
        
        private bool decemberFieldSpecified;
        
        /// <remarks/>
        public ON_OFF_TYPE january {
            get {
                return this.januaryField;
            }
            set {
                this.januaryField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool januarySpecified {
            get {
                return this.januaryFieldSpecified;
            }
            set {
                this.januaryFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public ON_OFF_TYPE february {
            get {
                return this.februaryField;
            }
            set {
                this.februaryField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool februarySpecified {
            get {
                return this.februaryFieldSpecified;
            }
            set {
                this.februaryFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public ON_OFF_TYPE march {
            get {
                return this.marchField;
            }
            set {
                this.marchField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool marchSpecified {
            get {
                return this.marchFieldSpecified;
            }
            set {
                this.marchFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public ON_OFF_TYPE april {
            get {
                return this.aprilField;
            }
            set {
                this.aprilField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool aprilSpecified {
            get {
                return this.aprilFieldSpecified;
            }
            set {
                this.aprilFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public ON_OFF_TYPE may {
            get {
                return this.mayField;
            }
            set {
                this.mayField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool maySpecified {
            get {
                return this.mayFieldSpecified;
            }
            set {
                this.mayFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public ON_OFF_TYPE june {
            get {
                return this.juneField;
            }
            set {
                this.juneField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool juneSpecified {
            get {
                return this.juneFieldSpecified;
            }
            set {
                this.juneFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public ON_OFF_TYPE july {
            get {
                return this.julyField;
            }
            set {
                this.julyField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool julySpecified {
            get {
                return this.julyFieldSpecified;
            }
            set {
                this.julyFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public ON_OFF_TYPE august {
            get {
                return this.augustField;
            }
            set {
                this.augustField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool augustSpecified {
            get {
                return this.augustFieldSpecified;
            }
            set {
                this.augustFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public ON_OFF_TYPE september {
            get {
                return this.septemberField;
            }
            set {
                this.septemberField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool septemberSpecified {
            get {
                return this.septemberFieldSpecified;
            }
            set {
                this.septemberFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public ON_OFF_TYPE october {
            get {
                return this.octoberField;
            }
            set {
                this.octoberField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool octoberSpecified {
            get {
                return this.octoberFieldSpecified;
            }
            set {
                this.octoberFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public ON_OFF_TYPE november {
            get {
                return this.novemberField;
            }
            set {
                this.novemberField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool novemberSpecified {
            get {
                return this.novemberFieldSpecified;
            }
            set {
                this.novemberFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public ON_OFF_TYPE december {
            get {
                return this.decemberField;
            }
            set {
                this.decemberField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool decemberSpecified {
            get {
                return this.decemberFieldSpecified;
            }
            set {
                this.decemberFieldSpecified = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.cydalio.com/ws/km-wsdl/setting/device_setting")]
    public partial class MAIL_SENDING_INTERVAL_FOR_WEEK_SETTING_ENTRY {
        
        private WEEK_TYPE mail_sending_dateField;
        
        private bool mail_sending_dateFieldSpecified;
        
        private int mail_sending_timeField;
        
        private bool mail_sending_timeFieldSpecified;
        
        /// <remarks/>
        public WEEK_TYPE mail_sending_date {
            get {
                return this.mail_sending_dateField;
            }
            set {
                this.mail_sending_dateField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool mail_sending_dateSpecified {
            get {
                return this.mail_sending_dateFieldSpecified;
            }
            set {
                this.mail_sending_dateFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public int mail_sending_time {
            get {
                return this.mail_sending_timeField;
            }
            set {
                this.mail_sending_timeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool mail_sending_timeSpecified {
            get {
                return this.mail_sending_timeFieldSpecified;
            }
            set {
                this.mail_sending_timeFieldSpecified = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.cydalio.com/ws/km-wsdl/setting/device_setting")]
    public partial class EVENT_MAIL_SETTING_ENTRY {
        
        private int report_intervalField;
        
        private bool report_intervalFieldSpecified;
        
        private ON_OFF_TYPE paper_empty_settingField;
        
        private bool paper_empty_settingFieldSpecified;
        
        private ON_OFF_TYPE toner_low_settingField;
        
        private bool toner_low_settingFieldSpecified;
        
        private ON_OFF_TYPE toner_empty_settingField;
        
        private bool toner_empty_settingFieldSpecified;
        
        private ON_OFF_TYPE cover_open_settingField;
        
        private bool cover_open_settingFieldSpecified;
        
        private ON_OFF_TYPE paper_jam_settingField;
        
        private bool paper_jam_settingFieldSpecified;
        
        private ON_OFF_TYPE other_errors_settingField;
        
        private bool other_errors_settingFieldSpecified;
        
        private ON_OFF_TYPE near_full_waste_tonerField;
        
        private bool near_full_waste_tonerFieldSpecified;
        
        private ON_OFF_TYPE full_waste_tonerField;
        
        private bool full_waste_tonerFieldSpecified;
        
        private ON_OFF_TYPE sanitization_startField;
        
        private bool sanitization_startFieldSpecified;
        
        private ON_OFF_TYPE unsent_log_notificationField;
        
        private bool unsent_log_notificationFieldSpecified;
        
        private ON_OFF_TYPE maintenance_time_soonField;
        
        private bool maintenance_time_soonFieldSpecified;
        
        private ON_OFF_TYPE maintenance_timeField;
        
        private bool maintenance_timeFieldSpecified;
        
        private ON_OFF_TYPE detect_unknown_prog_tamperField;
        
        private bool detect_unknown_prog_tamperFieldSpecified;
        
        /// <remarks/>
        public int report_interval {
            get {
                return this.report_intervalField;
            }
            set {
                this.report_intervalField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool report_intervalSpecified {
            get {
                return this.report_intervalFieldSpecified;
            }
            set {
                this.report_intervalFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public ON_OFF_TYPE paper_empty_setting {
            get {
                return this.paper_empty_settingField;
            }
            set {
                this.paper_empty_settingField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool paper_empty_settingSpecified {
            get {
                return this.paper_empty_settingFieldSpecified;
            }
            set {
                this.paper_empty_settingFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public ON_OFF_TYPE toner_low_setting {
            get {
                return this.toner_low_settingField;
            }
            set {
                this.toner_low_settingField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool toner_low_settingSpecified {
            get {
                return this.toner_low_settingFieldSpecified;
            }
            set {
                this.toner_low_settingFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public ON_OFF_TYPE toner_empty_setting {
            get {
                return this.toner_empty_settingField;
            }
            set {
                this.toner_empty_settingField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool toner_empty_settingSpecified {
            get {
                return this.toner_empty_settingFieldSpecified;
            }
            set {
                this.toner_empty_settingFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public ON_OFF_TYPE cover_open_setting {
            get {
                return this.cover_open_settingField;
            }
            set {
                this.cover_open_settingField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool cover_open_settingSpecified {
            get {
                return this.cover_open_settingFieldSpecified;
            }
            set {
                this.cover_open_settingFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public ON_OFF_TYPE paper_jam_setting {
            get {
                return this.paper_jam_settingField;
            }
            set {
                this.paper_jam_settingField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool paper_jam_settingSpecified {
            get {
                return this.paper_jam_settingFieldSpecified;
            }
            set {
                this.paper_jam_settingFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public ON_OFF_TYPE other_errors_setting {
            get {
                return this.other_errors_settingField;
            }
            set {
                this.other_errors_settingField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool other_errors_settingSpecified {
            get {
                return this.other_errors_settingFieldSpecified;
            }
            set {
                this.other_errors_settingFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public ON_OFF_TYPE near_full_waste_toner {
            get {
                return this.near_full_waste_tonerField;
            }
            set {
                this.near_full_waste_tonerField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool near_full_waste_tonerSpecified {
            get {
                return this.near_full_waste_tonerFieldSpecified;
            }
            set {
                this.near_full_waste_tonerFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public ON_OFF_TYPE full_waste_toner {
            get {
                return this.full_waste_tonerField;
            }
            set {
                this.full_waste_tonerField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool full_waste_tonerSpecified {
            get {
                return this.full_waste_tonerFieldSpecified;
            }
            set {
                this.full_waste_tonerFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public ON_OFF_TYPE sanitization_start {
            get {
                return this.sanitization_startField;
            }
            set {
                this.sanitization_startField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool sanitization_startSpecified {
            get {
                return this.sanitization_startFieldSpecified;
            }
            set {
                this.sanitization_startFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public ON_OFF_TYPE unsent_log_notification {
            get {
                return this.unsent_log_notificationField;
            }
            set {
                this.unsent_log_notificationField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool unsent_log_notificationSpecified {
            get {
                return this.unsent_log_notificationFieldSpecified;
            }
            set {
                this.unsent_log_notificationFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public ON_OFF_TYPE maintenance_time_soon {
            get {
                return this.maintenance_time_soonField;
            }
            set {
                this.maintenance_time_soonField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool maintenance_time_soonSpecified {
            get {
                return this.maintenance_time_soonFieldSpecified;
            }
            set {
                this.maintenance_time_soonFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public ON_OFF_TYPE maintenance_time {
            get {
                return this.maintenance_timeField;
            }
            set {
                this.maintenance_timeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool maintenance_timeSpecified {
            get {
                return this.maintenance_timeFieldSpecified;
            }
            set {
                this.maintenance_timeFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public ON_OFF_TYPE detect_unknown_prog_tamper {
            get {
                return this.detect_unknown_prog_tamperField;
            }
            set {
                this.detect_unknown_prog_tamperField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool detect_unknown_prog_tamperSpecified {
            get {
                return this.detect_unknown_prog_tamperFieldSpecified;
            }
            set {
                this.detect_unknown_prog_tamperFieldSpecified = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.cydalio.com/ws/km-wsdl/setting/device_setting")]
    public partial class REPORT_MAIL_SETTING_ENTRY {

        private string titleField;

        private string e_mail_addressField;

        private EVENT_MAIL_SETTING_ENTRY event_mail_settingField;

        private SCHEDULED_REPORT_MAIL_SETTING_ENTRY scheduled_report_settingField;

        /// <remarks/>
        public string title {
            get {
                return this.titleField;
            }
            set {
                this.titleField = value;
            }
        }

        /// <remarks/>
        public string e_mail_address {
            get {
                return this.e_mail_addressField;
            }
            set {
                this.e_mail_addressField = value;
            }
        }

        /// <remarks/>
        public EVENT_MAIL_SETTING_ENTRY event_mail_setting {
            get {
                return this.event_mail_settingField;
            }
            set {
                this.event_mail_settingField = value;
            }
        }

        /// <remarks/>
        public SCHEDULED_REPORT_MAIL_SETTING_ENTRY scheduled_report_setting {
            get {
                return this.scheduled_report_settingField;
            }
            set {
                this.scheduled_report_settingField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.cydalio.com/ws/km-wsdl/setting/device_setting")]
    public partial class MAINTENANCE_MAIL_SETTING_ENTRY {
        
        private string product_idField;
        
        private string destinationField;
        
        private string titleField;
        
        private MAIL_SENDING_INTERVAL_SETTING_ENTRY mail_sending_intervalField;
        
        /// <remarks/>
        public string product_id {
            get {
                return this.product_idField;
            }
            set {
                this.product_idField = value;
            }
        }
        
        /// <remarks/>
        public string destination {
            get {
                return this.destinationField;
            }
            set {
                this.destinationField = value;
            }
        }
        
        /// <remarks/>
        public string title {
            get {
                return this.titleField;
            }
            set {
                this.titleField = value;
            }
        }
        
        /// <remarks/>
        public MAIL_SENDING_INTERVAL_SETTING_ENTRY mail_sending_interval {
            get {
                return this.mail_sending_intervalField;
            }
            set {
                this.mail_sending_intervalField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.cydalio.com/ws/km-wsdl/setting/device_setting")]
    public partial class JOB_END_REPORT_SETTING_ENTRY {
        
        private ON_OFF_TYPE attached_sending_image_settingField;
        
        private bool attached_sending_image_settingFieldSpecified;
        
        /// <remarks/>
        public ON_OFF_TYPE attached_sending_image_setting {
            get {
                return this.attached_sending_image_settingField;
            }
            set {
                this.attached_sending_image_settingField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool attached_sending_image_settingSpecified {
            get {
                return this.attached_sending_image_settingFieldSpecified;
            }
            set {
                this.attached_sending_image_settingFieldSpecified = value;
            }
        }
    }
}
