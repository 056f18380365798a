namespace fennero {
    [System.Serializable()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.Diagnostics.DebuggerStepThrough()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.cydalio.com/ws/km-wsdl/setting/device_setting")]
    public class IPP_PIN_PRINT_SETTING_CAPABILITY_ENTRY {
        private ON_OFF_TYPE_CAPABILITY_ENTRY stored_data_deletion_settingField;

        public ON_OFF_TYPE_CAPABILITY_ENTRY stored_data_deletion_setting {
            get {
                return this.stored_data_deletion_settingField;
            }
            set {
                this.stored_data_deletion_settingField = value;
            }
        }
    }

    [System.Serializable()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.Diagnostics.DebuggerStepThrough()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.cydalio.com/ws/km-wsdl/setting/device_setting")]
    public class APL_FILTER_CONVERSION_STRING_CAPABILITY_ENTRY {
        private VARIABLE_TYPE_STRING_CAPABILITY_ENTRY startField;
        private VARIABLE_TYPE_STRING_CAPABILITY_ENTRY endField;

        public VARIABLE_TYPE_STRING_CAPABILITY_ENTRY start {
            get {
                return this.startField;
            }
            set {
                this.startField = value;
            }
        }

        public VARIABLE_TYPE_STRING_CAPABILITY_ENTRY end {
            get {
                return this.endField;
            }
            set {
                this.endField = value;
            }
        }
    }

    [System.Serializable()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.Diagnostics.DebuggerStepThrough()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.cydalio.com/ws/km-wsdl/setting/device_setting")]
    public class APL_FILTER_CAPABILITY_ENTRY {
        private ON_OFF_TYPE_CAPABILITY_ENTRY usbField;
        private ON_OFF_TYPE_CAPABILITY_ENTRY network_logical_printer_1Field;
        private ON_OFF_TYPE_CAPABILITY_ENTRY network_logical_printer_2Field;
        private ON_OFF_TYPE_CAPABILITY_ENTRY network_logical_printer_3Field;
        private ON_OFF_TYPE_CAPABILITY_ENTRY network_logical_printer_4Field;

        public ON_OFF_TYPE_CAPABILITY_ENTRY usb {
            get {
                return this.usbField;
            }
            set {
                this.usbField = value;
            }
        }

        public ON_OFF_TYPE_CAPABILITY_ENTRY network_logical_printer_1 {
            get {
                return this.network_logical_printer_1Field;
            }
            set {
                this.network_logical_printer_1Field = value;
            }
        }

        public ON_OFF_TYPE_CAPABILITY_ENTRY network_logical_printer_2 {
            get {
                return this.network_logical_printer_2Field;
            }
            set {
                this.network_logical_printer_2Field = value;
            }
        }

        public ON_OFF_TYPE_CAPABILITY_ENTRY network_logical_printer_3 {
            get {
                return this.network_logical_printer_3Field;
            }
            set {
                this.network_logical_printer_3Field = value;
            }
        }

        public ON_OFF_TYPE_CAPABILITY_ENTRY network_logical_printer_4 {
            get {
                return this.network_logical_printer_4Field;
            }
            set {
                this.network_logical_printer_4Field = value;
            }
        }
    }

    [System.Serializable()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.Diagnostics.DebuggerStepThrough()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.cydalio.com/ws/km-wsdl/setting/device_setting")]
    public class JOB_RETENTION_DATA_STORAGE_TYPE_CAPABILITY_ENTRY {
        private JOB_RETENTION_DATA_STORAGE_TYPE[] job_retention_data_storageField;
        private READ_WRITE_TYPE read_writeField;

        [System.Xml.Serialization.XmlElementAttribute("job_retention_data_storage")]
        public JOB_RETENTION_DATA_STORAGE_TYPE[] job_retention_data_storage {
            get {
                return this.job_retention_data_storageField;
            }
            set {
                this.job_retention_data_storageField = value;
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

    [System.Serializable()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.Diagnostics.DebuggerStepThrough()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.cydalio.com/ws/km-wsdl/setting/device_setting")]
    public class STORED_DATA_AUTO_DELETION_TYPE_CAPABILITY_ENTRY {
        private STORED_DATA_AUTO_DELETION_TYPE[] stored_data_auto_deletionField;
        private READ_WRITE_TYPE read_writeField;

        [System.Xml.Serialization.XmlElementAttribute("stored_data_auto_deletion")]
        public STORED_DATA_AUTO_DELETION_TYPE[] stored_data_auto_deletion {
            get {
                return this.stored_data_auto_deletionField;
            }
            set {
                this.stored_data_auto_deletionField = value;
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

    [System.Serializable()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.Diagnostics.DebuggerStepThrough()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.cydalio.com/ws/km-wsdl/setting/device_setting")]
    public class JOB_RETENTION_BOX_CAPABILITY_ENTRY {
        private VARIABLE_TYPE_NUMERICAL_CAPABILITY_ENTRY max_quick_copy_jobField;
        private STORED_DATA_AUTO_DELETION_TYPE_CAPABILITY_ENTRY stored_data_auto_deletionField;
        private JOB_RETENTION_DATA_STORAGE_TYPE_CAPABILITY_ENTRY stored_data_destinationField;

        public VARIABLE_TYPE_NUMERICAL_CAPABILITY_ENTRY max_quick_copy_job {
            get {
                return this.max_quick_copy_jobField;
            }
            set {
                this.max_quick_copy_jobField = value;
            }
        }

        public STORED_DATA_AUTO_DELETION_TYPE_CAPABILITY_ENTRY stored_data_auto_deletion {
            get {
                return this.stored_data_auto_deletionField;
            }
            set {
                this.stored_data_auto_deletionField = value;
            }
        }

        public JOB_RETENTION_DATA_STORAGE_TYPE_CAPABILITY_ENTRY stored_data_destination {
            get {
                return this.stored_data_destinationField;
            }
            set {
                this.stored_data_destinationField = value;
            }
        }
    }

    [System.Serializable()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.Diagnostics.DebuggerStepThrough()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.cydalio.com/ws/km-wsdl/setting/device_setting")]
    public class PRINT_AREA_ADJUSTMENT_CAPABILITY_ENTRY {
        private VARIABLE_TYPE_NUMERICAL_CAPABILITY_ENTRY landscape_adjustmentField;
        private VARIABLE_TYPE_NUMERICAL_CAPABILITY_ENTRY portrait_adjustmentField;
        private VARIABLE_TYPE_NUMERICAL_CAPABILITY_ENTRY landscape_adjustment_1_over_10_mmField;
        private VARIABLE_TYPE_NUMERICAL_CAPABILITY_ENTRY portrait_adjustment_1_over_10_mmField;

        public VARIABLE_TYPE_NUMERICAL_CAPABILITY_ENTRY landscape_adjustment {
            get {
                return this.landscape_adjustmentField;
            }
            set {
                this.landscape_adjustmentField = value;
            }
        }

        public VARIABLE_TYPE_NUMERICAL_CAPABILITY_ENTRY portrait_adjustment {
            get {
                return this.portrait_adjustmentField;
            }
            set {
                this.portrait_adjustmentField = value;
            }
        }

        public VARIABLE_TYPE_NUMERICAL_CAPABILITY_ENTRY landscape_adjustment_1_over_10_mm {
            get {
                return this.landscape_adjustment_1_over_10_mmField;
            }
            set {
                this.landscape_adjustment_1_over_10_mmField = value;
            }
        }

        public VARIABLE_TYPE_NUMERICAL_CAPABILITY_ENTRY portrait_adjustment_1_over_10_mm {
            get {
                return this.portrait_adjustment_1_over_10_mmField;
            }
            set {
                this.portrait_adjustment_1_over_10_mmField = value;
            }
        }
    }

    [System.Serializable()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.Diagnostics.DebuggerStepThrough()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.cydalio.com/ws/km-wsdl/setting/device_setting")]
    public class PRINTER_SYSTEM_CAPABILITY_ENTRY {
        private VARIABLE_TYPE_NUMERICAL_CAPABILITY_ENTRY form_feed_timeoutField;
        private PRINT_AREA_ADJUSTMENT_CAPABILITY_ENTRY print_area_adjustmentField;
        private JOB_RETENTION_BOX_CAPABILITY_ENTRY job_retention_boxField;
        private ON_OFF_TYPE_CAPABILITY_ENTRY prescribe_reset_settingField;
        private ON_OFF_TYPE_CAPABILITY_ENTRY banner_print_check_display_settingField;
        private ON_OFF_TYPE_CAPABILITY_ENTRY remote_print_restrictionField;
        private APL_FILTER_CAPABILITY_ENTRY apl_filterField;
        private APL_FILTER_CONVERSION_STRING_CAPABILITY_ENTRY apl_filter_conversion_stringField;
        private ON_OFF_TYPE_CAPABILITY_ENTRY spool_printField;
        private ON_OFF_TYPE_CAPABILITY_ENTRY direct_print_from_webField;
        private IPP_PIN_PRINT_SETTING_CAPABILITY_ENTRY ipp_pin_print_settingField;

        public VARIABLE_TYPE_NUMERICAL_CAPABILITY_ENTRY form_feed_timeout {
            get {
                return this.form_feed_timeoutField;
            }
            set {
                this.form_feed_timeoutField = value;
            }
        }

        public PRINT_AREA_ADJUSTMENT_CAPABILITY_ENTRY print_area_adjustment {
            get {
                return this.print_area_adjustmentField;
            }
            set {
                this.print_area_adjustmentField = value;
            }
        }

        public JOB_RETENTION_BOX_CAPABILITY_ENTRY job_retention_box {
            get {
                return this.job_retention_boxField;
            }
            set {
                this.job_retention_boxField = value;
            }
        }

        public ON_OFF_TYPE_CAPABILITY_ENTRY prescribe_reset_setting {
            get {
                return this.prescribe_reset_settingField;
            }
            set {
                this.prescribe_reset_settingField = value;
            }
        }

        public ON_OFF_TYPE_CAPABILITY_ENTRY banner_print_check_display_setting {
            get {
                return this.banner_print_check_display_settingField;
            }
            set {
                this.banner_print_check_display_settingField = value;
            }
        }

        public ON_OFF_TYPE_CAPABILITY_ENTRY remote_print_restriction {
            get {
                return this.remote_print_restrictionField;
            }
            set {
                this.remote_print_restrictionField = value;
            }
        }

        public APL_FILTER_CAPABILITY_ENTRY apl_filter {
            get {
                return this.apl_filterField;
            }
            set {
                this.apl_filterField = value;
            }
        }

        public APL_FILTER_CONVERSION_STRING_CAPABILITY_ENTRY apl_filter_conversion_string {
            get {
                return this.apl_filter_conversion_stringField;
            }
            set {
                this.apl_filter_conversion_stringField = value;
            }
        }

        public ON_OFF_TYPE_CAPABILITY_ENTRY spool_print {
            get {
                return this.spool_printField;
            }
            set {
                this.spool_printField = value;
            }
        }

        public ON_OFF_TYPE_CAPABILITY_ENTRY direct_print_from_web {
            get {
                return this.direct_print_from_webField;
            }
            set {
                this.direct_print_from_webField = value;
            }
        }

        public IPP_PIN_PRINT_SETTING_CAPABILITY_ENTRY ipp_pin_print_setting {
            get {
                return this.ipp_pin_print_settingField;
            }
            set {
                this.ipp_pin_print_settingField = value;
            }
        }
    }

    [System.Serializable()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.Diagnostics.DebuggerStepThrough()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.cydalio.com/ws/km-wsdl/setting/device_setting")]
    public class FEEDER_SELECTION_MODE_TYPE_CAPABILITY_ENTRY {
        private FEEDER_SELECTION_MODE_TYPE[] feeder_selection_modeField;
        private READ_WRITE_TYPE read_writeField;

        [System.Xml.Serialization.XmlElementAttribute("feeder_selection_mode")]
        public FEEDER_SELECTION_MODE_TYPE[] feeder_selection_mode {
            get {
                return this.feeder_selection_modeField;
            }
            set {
                this.feeder_selection_modeField = value;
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
}
