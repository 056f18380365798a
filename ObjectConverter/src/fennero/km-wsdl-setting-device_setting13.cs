namespace fennero {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.cydalio.com/ws/km-wsdl/setting/device_setting")]
    public class PRINT_AREA_ADJUSTMENT_ENTRY {
        
        private int landscape_adjustmentField;
        
        private bool landscape_adjustmentFieldSpecified;
        
        private int portrait_adjustmentField;
        
        private bool portrait_adjustmentFieldSpecified;
        
        private int landscape_adjustment_1_over_10_mmField;
        
        private bool landscape_adjustment_1_over_10_mmFieldSpecified;
        
        private int portrait_adjustment_1_over_10_mmField;
        
        private bool portrait_adjustment_1_over_10_mmFieldSpecified;
        
        public int landscape_adjustment {
            get {
                return this.landscape_adjustmentField;
            }
            set {
                this.landscape_adjustmentField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool landscape_adjustmentSpecified {
            get {
                return this.landscape_adjustmentFieldSpecified;
            }
            set {
                this.landscape_adjustmentFieldSpecified = value;
            }
        }
        
        public int portrait_adjustment {
            get {
                return this.portrait_adjustmentField;
            }
            set {
                this.portrait_adjustmentField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool portrait_adjustmentSpecified {
            get {
                return this.portrait_adjustmentFieldSpecified;
            }
            set {
                this.portrait_adjustmentFieldSpecified = value;
            }
        }
        
        public int landscape_adjustment_1_over_10_mm {
            get {
                return this.landscape_adjustment_1_over_10_mmField;
            }
            set {
                this.landscape_adjustment_1_over_10_mmField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool landscape_adjustment_1_over_10_mmSpecified {
            get {
                return this.landscape_adjustment_1_over_10_mmFieldSpecified;
            }
            set {
                this.landscape_adjustment_1_over_10_mmFieldSpecified = value;
            }
        }
        
        public int portrait_adjustment_1_over_10_mm {
            get {
                return this.portrait_adjustment_1_over_10_mmField;
            }
            set {
                this.portrait_adjustment_1_over_10_mmField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool portrait_adjustment_1_over_10_mmSpecified {
            get {
                return this.portrait_adjustment_1_over_10_mmFieldSpecified;
            }
            set {
                this.portrait_adjustment_1_over_10_mmFieldSpecified = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.cydalio.com/ws/km-wsdl/setting/device_setting")]
    public class PRINTER_SYSTEM_ENTRY {
        
        private int form_feed_timeoutField;
        
        private bool form_feed_timeoutFieldSpecified;
        
        private PRINT_AREA_ADJUSTMENT_ENTRY print_area_adjustmentField;
        
        private JOB_RETENTION_BOX_ENTRY job_retention_boxField;
        
        private ON_OFF_TYPE prescribe_reset_settingField;
        
        private bool prescribe_reset_settingFieldSpecified;
        
        private ON_OFF_TYPE banner_print_check_display_settingField;
        
        private bool banner_print_check_display_settingFieldSpecified;
        
        private ON_OFF_TYPE remote_print_restrictionField;
        
        private bool remote_print_restrictionFieldSpecified;
        
        private APL_FILTER_ENTRY apl_filterField;
        
        private APL_FILTER_CONVERSION_STRING_ENTRY apl_filter_conversion_stringField;
        
        private ON_OFF_TYPE spool_printField;
        
        private bool spool_printFieldSpecified;
        
        private ON_OFF_TYPE direct_print_from_webField;
        
        private bool direct_print_from_webFieldSpecified;
        
        private IPP_PIN_PRINT_SETTING_ENTRY ipp_pin_print_settingField;
        
        public int form_feed_timeout {
            get {
                return this.form_feed_timeoutField;
            }
            set {
                this.form_feed_timeoutField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool form_feed_timeoutSpecified {
            get {
                return this.form_feed_timeoutFieldSpecified;
            }
            set {
                this.form_feed_timeoutFieldSpecified = value;
            }
        }
        
        public PRINT_AREA_ADJUSTMENT_ENTRY print_area_adjustment {
            get {
                return this.print_area_adjustmentField;
            }
            set {
                this.print_area_adjustmentField = value;
            }
        }
        
        public JOB_RETENTION_BOX_ENTRY job_retention_box {
            get {
                return this.job_retention_boxField;
            }
            set {
                this.job_retention_boxField = value;
            }
        }
        
        public ON_OFF_TYPE prescribe_reset_setting {
            get {
                return this.prescribe_reset_settingField;
            }
            set {
                this.prescribe_reset_settingField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool prescribe_reset_settingSpecified {
            get {
                return this.prescribe_reset_settingFieldSpecified;
            }
            set {
                this.prescribe_reset_settingFieldSpecified = value;
            }
        }
        
        public ON_OFF_TYPE banner_print_check_display_setting {
            get {
                return this.banner_print_check_display_settingField;
            }
            set {
                this.banner_print_check_display_settingField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool banner_print_check_display_settingSpecified {
            get {
                return this.banner_print_check_display_settingFieldSpecified;
            }
            set {
                this.banner_print_check_display_settingFieldSpecified = value;
            }
        }
        
        public ON_OFF_TYPE remote_print_restriction {
            get {
                return this.remote_print_restrictionField;
            }
            set {
                this.remote_print_restrictionField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool remote_print_restrictionSpecified {
            get {
                return this.remote_print_restrictionFieldSpecified;
            }
            set {
                this.remote_print_restrictionFieldSpecified = value;
            }
        }
        
        public APL_FILTER_ENTRY apl_filter {
            get {
                return this.apl_filterField;
            }
            set {
                this.apl_filterField = value;
            }
        }
        
        public APL_FILTER_CONVERSION_STRING_ENTRY apl_filter_conversion_string {
            get {
                return this.apl_filter_conversion_stringField;
            }
            set {
                this.apl_filter_conversion_stringField = value;
            }
        }
        
        public ON_OFF_TYPE spool_print {
            get {
                return this.spool_printField;
            }
            set {
                this.spool_printField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool spool_printSpecified {
            get {
                return this.spool_printFieldSpecified;
            }
            set {
                this.spool_printFieldSpecified = value;
            }
        }
        
        public ON_OFF_TYPE direct_print_from_web {
            get {
                return this.direct_print_from_webField;
            }
            set {
                this.direct_print_from_webField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool direct_print_from_webSpecified {
            get {
                return this.direct_print_from_webFieldSpecified;
            }
            set {
                this.direct_print_from_webFieldSpecified = value;
            }
        }
        
        public IPP_PIN_PRINT_SETTING_ENTRY ipp_pin_print_setting {
            get {
                return this.ipp_pin_print_settingField;
            }
            set {
                this.ipp_pin_print_settingField = value;
            }
        }
    }
}
