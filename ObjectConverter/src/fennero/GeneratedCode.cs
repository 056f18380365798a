namespace fennero {
    using System.Xml.Serialization;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.cydalio.com/ws/km-wsdl/setting/device_setting")]
    public partial class WASTE_TONER_CONTAINER_NEAR_FULL_DETECT_CAPABILITY_ENTRY {
        
        private ON_OFF_TYPE_CAPABILITY_ENTRY waste_toner_container_near_full_detectField;
        
        private VARIABLE_TYPE_NUMERICAL_CAPABILITY_ENTRY waste_toner_container_near_full_detect_levelField;
        
        private ON_OFF_TYPE_CAPABILITY_ENTRY waste_toner_container_near_full_detect_notificationField;
        
        public ON_OFF_TYPE_CAPABILITY_ENTRY waste_toner_container_near_full_detect {
            get {
                return this.waste_toner_container_near_full_detectField;
            }
            set {
                this.waste_toner_container_near_full_detectField = value;
            }
        }
        
        public VARIABLE_TYPE_NUMERICAL_CAPABILITY_ENTRY waste_toner_container_near_full_detect_level {
            get {
                return this.waste_toner_container_near_full_detect_levelField;
            }
            set {
                this.waste_toner_container_near_full_detect_levelField = value;
            }
        }
        
        public ON_OFF_TYPE_CAPABILITY_ENTRY waste_toner_container_near_full_detect_notification {
            get {
                return this.waste_toner_container_near_full_detect_notificationField;
            }
            set {
                this.waste_toner_container_near_full_detect_notificationField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThrough()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.cydalio.com/ws/km-wsdl/setting/device_setting")]
    public partial class CONTRAST_TYPE_CAPABILITY_ENTRY {
        
        private CONTRAST_TYPE[] contrastField;
        
        private READ_WRITE_TYPE read_writeField;
        
        [System.Xml.Serialization.XmlElementAttribute("contrast")]
        public CONTRAST_TYPE[] contrast {
            get {
                return this.contrastField;
            }
            set {
                this.contrastField = value;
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

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThrough()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.cydalio.com/ws/km-wsdl/setting/device_setting")]
    public partial class SHARPNESS_TYPE_CAPABILITY_ENTRY {
        
        private SHARPNESS_TYPE[] sharpnessField;
        
        private READ_WRITE_TYPE read_writeField;
        
        [System.Xml.Serialization.XmlElementAttribute("sharpness")]
        public SHARPNESS_TYPE[] sharpness {
            get {
                return this.sharpnessField;
            }
            set {
                this.sharpnessField = value;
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

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThrough()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.cydalio.com/ws/km-wsdl/setting/device_setting")]
    public partial class AUTO_DRUM_REFRESH_ACTION_TYPE_CAPABILITY_ENTRY {
        
        private AUTO_DRUM_REFRESH_ACTION_TYPE[] auto_drum_refresh_actionField;
        
        private READ_WRITE_TYPE read_writeField;
        
        [System.Xml.Serialization.XmlElementAttribute("auto_drum_refresh_action")]
        public AUTO_DRUM_REFRESH_ACTION_TYPE[] auto_drum_refresh_action {
            get {
                return this.auto_drum_refresh_actionField;
            }
            set {
                this.auto_drum_refresh_actionField = value;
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

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThrough()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.cydalio.com/ws/km-wsdl/setting/device_setting")]
    public partial class HIGHLANDS_MODE_TYPE_CAPABILITY_ENTRY {
        
        private HIGHLANDS_MODE_TYPE[] highlands_modeField;
        
        private READ_WRITE_TYPE read_writeField;
        
        [System.Xml.Serialization.XmlElementAttribute("highlands_mode")]
        public HIGHLANDS_MODE_TYPE[] highlands_mode {
            get {
                return this.highlands_modeField;
            }
            set {
                this.highlands_modeField = value;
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

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThrough()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.cydalio.com/ws/km-wsdl/setting/device_setting")]
    public partial class LCD_BACKLIGHT_TYPE_CAPABILITY_ENTRY {
        
        private LCD_BACKLIGHT_TYPE[] lcd_backlightField;
        
        private READ_WRITE_TYPE read_writeField;
        
        [System.Xml.Serialization.XmlElementAttribute("lcd_backlight")]
        public LCD_BACKLIGHT_TYPE[] lcd_backlight {
            get {
                return this.lcd_backlightField;
            }
            set {
                this.lcd_backlightField = value;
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

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThrough()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.cydalio.com/ws/km-wsdl/setting/device_setting")]
    public partial class LOW_TONER_DETECT_CAPABILITY_ENTRY {
        
        private ON_OFF_TYPE_CAPABILITY_ENTRY low_toner_detectField;
        
        private VARIABLE_TYPE_NUMERICAL_CAPABILITY_ENTRY low_toner_detect_levelField;
        
        public ON_OFF_TYPE_CAPABILITY_ENTRY low_toner_detect {
            get {
                return this.low_toner_detectField;
            }
            set {
                this.low_toner_detectField = value;
            }
        }
        
        public VARIABLE_TYPE_NUMERICAL_CAPABILITY_ENTRY low_toner_detect_level {
            get {
                return this.low_toner_detect_levelField;
            }
            set {
                this.low_toner_detect_levelField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThrough()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.cydalio.com/ws/km-wsdl/setting/device_setting")]
    public partial class FIRST_PRINT_POSITION_TYPE_CAPABILITY_ENTRY {
        
        private FIRST_PRINT_POSITION_TYPE[] first_print_positionField;
        
        private READ_WRITE_TYPE read_writeField;
        
        [System.Xml.Serialization.XmlElementAttribute("first_print_position")]
        public FIRST_PRINT_POSITION_TYPE[] first_print_position {
            get {
                return this.first_print_positionField;
            }
            set {
                this.first_print_positionField = value;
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

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThrough()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.cydalio.com/ws/km-wsdl/setting/device_setting")]
    public partial class BLACK_LINE_REDUCTION_TYPE_CAPABILITY_ENTRY {
        
        private BLACK_LINE_REDUCTION_TYPE[] black_line_reductionField;
        
        private READ_WRITE_TYPE read_writeField;
        
        [System.Xml.Serialization.XmlElementAttribute("black_line_reduction")]
        public BLACK_LINE_REDUCTION_TYPE[] black_line_reduction {
            get {
                return this.black_line_reductionField;
            }
            set {
                this.black_line_reductionField = value;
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

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThrough()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.cydalio.com/ws/km-wsdl/setting/device_setting")]
    public partial class NONE_AUTO_MANUAL_TYPE_CAPABILITY_ENTRY {
        
        private NONE_AUTO_MANUAL_TYPE[] none_auto_manualField;
        
        private READ_WRITE_TYPE read_writeField;
        
        [System.Xml.Serialization.XmlElementAttribute("none_auto_manual")]
        public NONE_AUTO_MANUAL_TYPE[] none_auto_manual {
            get {
                return this.none_auto_manualField;
            }
            set {
                this.none_auto_manualField = value;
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

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThrough()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.cydalio.com/ws/km-wsdl/setting/device_setting")]
    public partial class IMAGE_BACKGROUND_DENSITY_ADJUSTMENT_CAPABILITY_ENTRY {
        
        private NONE_AUTO_MANUAL_TYPE_CAPABILITY_ENTRY auto_copy_density_adjustment_modeField;
        
        private ADJUST_LEVEL_TYPE_CAPABILITY_ENTRY manual_copy_density_adjustmentField;
        
        private NONE_AUTO_MANUAL_TYPE_CAPABILITY_ENTRY auto_scan_density_adjustment_modeField;
        
        private ADJUST_LEVEL_TYPE_CAPABILITY_ENTRY manual_scan_density_adjustmentField;
        
        public NONE_AUTO_MANUAL_TYPE_CAPABILITY_ENTRY auto_copy_density_adjustment_mode {
            get {
                return this.auto_copy_density_adjustment_modeField;
            }
            set {
                this.auto_copy_density_adjustment_modeField = value;
            }
        }
        
        public ADJUST_LEVEL_TYPE_CAPABILITY_ENTRY manual_copy_density_adjustment {
            get {
                return this.manual_copy_density_adjustmentField;
            }
            set {
                this.manual_copy_density_adjustmentField = value;
            }
        }
        
        public NONE_AUTO_MANUAL_TYPE_CAPABILITY_ENTRY auto_scan_density_adjustment_mode {
            get {
                return this.auto_scan_density_adjustment_modeField;
            }
            set {
                this.auto_scan_density_adjustment_modeField = value;
            }
        }
        
        public ADJUST_LEVEL_TYPE_CAPABILITY_ENTRY manual_scan_density_adjustment {
            get {
                return this.manual_scan_density_adjustmentField;
            }
            set {
                this.manual_scan_density_adjustmentField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThrough()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.cydalio.com/ws/km-wsdl/setting/device_setting")]
    public partial class IMAGE_DENSITY_ADJUSTMENT_CAPABILITY_ENTRY {
        
        private ADJUST_LEVEL_TYPE_CAPABILITY_ENTRY manual_copy_density_adjustmentField;
        
        private ADJUST_LEVEL_TYPE_CAPABILITY_ENTRY manual_scan_density_adjustmentField;
        
        private ADJUST_LEVEL_TYPE_CAPABILITY_ENTRY manual_fax_density_adjustmentField;
        
        public ADJUST_LEVEL_TYPE_CAPABILITY_ENTRY manual_copy_density_adjustment {
            get {
                return this.manual_copy_density_adjustmentField;
            }
            set {
                this.manual_copy_density_adjustmentField = value;
            }
        }
        
        public ADJUST_LEVEL_TYPE_CAPABILITY_ENTRY manual_scan_density_adjustment {
            get {
                return this.manual_scan_density_adjustmentField;
            }
            set {
                this.manual_scan_density_adjustmentField = value;
            }
        }
        
        public ADJUST_LEVEL_TYPE_CAPABILITY_ENTRY manual_fax_density_adjustment {
            get {
                return this.manual_fax_density_adjustmentField;
            }
            set {
                this.manual_fax_density_adjustmentField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThrough()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.cydalio.com/ws/km-wsdl/setting/device_setting")]
    public partial class ADJUSTMENT_SETTING_CAPABILITY_ENTRY {
        
        private IMAGE_DENSITY_ADJUSTMENT_CAPABILITY_ENTRY image_density_adjustment_settingField;
        
        private IMAGE_BACKGROUND_DENSITY_ADJUSTMENT_CAPABILITY_ENTRY image_background_density_adjustment_settingField;
        
        private BLACK_LINE_REDUCTION_TYPE_CAPABILITY_ENTRY black_line_reduction_settingField;
        
        private ADJUST_LEVEL_TYPE_CAPABILITY_ENTRY lcd_density_adjustment_settingField;
        
        private FIRST_PRINT_POSITION_TYPE_CAPABILITY_ENTRY first_print_positionField;
        
        private ON_OFF_TYPE_CAPABILITY_ENTRY silent_mode_settingField;
        
        private ADJUST_LEVEL_TYPE_CAPABILITY_ENTRY print_density_settingField;
        
        private LOW_TONER_DETECT_CAPABILITY_ENTRY low_toner_detect_settingField;
        
        private LCD_BACKLIGHT_TYPE_CAPABILITY_ENTRY lcd_backlight_settingField;
        
        private HIGHLANDS_MODE_TYPE_CAPABILITY_ENTRY highlands_mode_settingField;
        
        private VARIABLE_TYPE_NUMERICAL_CAPABILITY_ENTRY mc_settingField;
        
        private ON_OFF_TYPE_CAPABILITY_ENTRY document_processor_detection_modeField;
        
        private ON_OFF_TYPE_CAPABILITY_ENTRY priority_feeder_automatic_changeField;
        
        private ON_OFF_TYPE_CAPABILITY_ENTRY silent_mode_change_of_each_jobField;
        
        private AUTO_DRUM_REFRESH_ACTION_TYPE_CAPABILITY_ENTRY auto_drum_refresh_actionField;
        
        private ON_OFF_TYPE_CAPABILITY_ENTRY drum_heater_settingField;
        
        private SHARPNESS_TYPE_CAPABILITY_ENTRY copy_sharpnessField;
        
        private SHARPNESS_TYPE_CAPABILITY_ENTRY copy_sharpness_emphasisField;
        
        private SHARPNESS_TYPE_CAPABILITY_ENTRY send_box_sharpnessField;
        
        private SHARPNESS_TYPE_CAPABILITY_ENTRY send_box_sharpness_emphasisField;
        
        private CONTRAST_TYPE_CAPABILITY_ENTRY copy_contrastField;
        
        private CONTRAST_TYPE_CAPABILITY_ENTRY send_box_contrastField;
        
        private ON_OFF_TYPE_CAPABILITY_ENTRY punch_precise_settingField;
        
        private WASTE_TONER_CONTAINER_NEAR_FULL_DETECT_CAPABILITY_ENTRY waste_toner_container_near_full_detect_settingField;
        
        private ON_OFF_TYPE_CAPABILITY_ENTRY dp_skew_correctionField;
        
        private ON_OFF_TYPE_CAPABILITY_ENTRY lamp_out_mode_settingField;
        
        private ON_OFF_TYPE_CAPABILITY_ENTRY mc_cln_settingField;
        
        private DECURL_TYPE_CAPABILITY_ENTRY decurl_settingField;
        
        private ON_OFF_TYPE_CAPABILITY_ENTRY high_print_coverage_settingField;
        
        private PAPER_CENTERING_ALIGN_TYPE_CAPABILITY_ENTRY paper_centering_align_settingField;
        
        private DP_REGIST_AND_GUIDE_DISP_MODE_TYPE_CAPABILITY_ENTRY mixed_loadingField;
        
        private ON_OFF_TYPE_CAPABILITY_ENTRY regist_operation_settingsField;
        
        private ON_OFF_TYPE_CAPABILITY_ENTRY guidance_display_settingsField;
        
        private BIN_ADJ_FOR_MONO_SCAN_SETTING_CAPABILITY_ENTRY bin_adj_for_mono_scan_settingField;
        
        private ON_OFF_TYPE_CAPABILITY_ENTRY eng_toner_low_diaplay_settingField;
        
        private LOW_INK_ALERT_SETTING_CAPABILITY_ENTRY low_ink_alert_settingField;
        
        private ON_OFF_TYPE_CAPABILITY_ENTRY waste_ink_tank_near_full_alert_settingField;
        
        private ON_OFF_TYPE_CAPABILITY_ENTRY low_cleaning_liquid_settingField;
        
        private STATUS_INDICATOR_ALERT_SETTING_CAPABILITY_ENTRY status_indicator_alert_settingField;
        
        private MAINTENANCE_ALERT_SETTING_CAPABILITY_ENTRY maintenance_alert_settingField;
        
        private MAINTENANCE_TIME_SOON_DETECTION_SETTING_CAPABILITY_ENTRY maintenance_time_soon_detection_settingField;
        
        public IMAGE_DENSITY_ADJUSTMENT_CAPABILITY_ENTRY image_density_adjustment_setting {
            get {
                return this.image_density_adjustment_settingField;
            }
            set {
                this.image_density_adjustment_settingField = value;
            }
        }
        
        public IMAGE_BACKGROUND_DENSITY_ADJUSTMENT_CAPABILITY_ENTRY image_background_density_adjustment_setting {
            get {
                return this.image_background_density_adjustment_settingField;
            }
            set {
                this.image_background_density_adjustment_settingField = value;
            }
        }
        
        public BLACK_LINE_REDUCTION_TYPE_CAPABILITY_ENTRY black_line_reduction_setting {
            get {
                return this.black_line_reduction_settingField;
            }
            set {
                this.black_line_reduction_settingField = value;
            }
        }
        
        public ADJUST_LEVEL_TYPE_CAPABILITY_ENTRY lcd_density_adjustment_setting {
            get {
                return this.lcd_density_adjustment_settingField;
            }
            set {
                this.lcd_density_adjustment_settingField = value;
            }
        }
        
        public FIRST_PRINT_POSITION_TYPE_CAPABILITY_ENTRY first_print_position {
            get {
                return this.first_print_positionField;
            }
            set {
                this.first_print_positionField = value;
            }
        }
        
        public ON_OFF_TYPE_CAPABILITY_ENTRY silent_mode_setting {
            get {
                return this.silent_mode_settingField;
            }
            set {
                this.silent_mode_settingField = value;
            }
        }
        
        public ADJUST_LEVEL_TYPE_CAPABILITY_ENTRY print_density_setting {
            get {
                return this.print_density_settingField;
            }
            set {
                this.print_density_settingField = value;
            }
        }
        
        public LOW_TONER_DETECT_CAPABILITY_ENTRY low_toner_detect_setting {
            get {
                return this.low_toner_detect_settingField;
            }
            set {
                this.low_toner_detect_settingField = value;
            }
        }
        
        public LCD_BACKLIGHT_TYPE_CAPABILITY_ENTRY lcd_backlight_setting {
            get {
                return this.lcd_backlight_settingField;
            }
            set {
                this.lcd_backlight_settingField = value;
            }
        }
        
        public HIGHLANDS_MODE_TYPE_CAPABILITY_ENTRY highlands_mode_setting {
            get {
                return this.highlands_mode_settingField;
            }
            set {
                this.highlands_mode_settingField = value;
            }
        }
        
        public VARIABLE_TYPE_NUMERICAL_CAPABILITY_ENTRY mc_setting {
            get {
                return this.mc_settingField;
            }
            set {
                this.mc_settingField = value;
            }
        }
        
        public ON_OFF_TYPE_CAPABILITY_ENTRY document_processor_detection_mode {
            get {
                return this.document_processor_detection_modeField;
            }
            set {
                this.document_processor_detection_modeField = value;
            }
        }
        
        public ON_OFF_TYPE_CAPABILITY_ENTRY priority_feeder_automatic_change {
            get {
                return this.priority_feeder_automatic_changeField;
            }
            set {
                this.priority_feeder_automatic_changeField = value;
            }
        }
        
        public ON_OFF_TYPE_CAPABILITY_ENTRY silent_mode_change_of_each_job {
            get {
                return this.silent_mode_change_of_each_jobField;
            }
            set {
                this.silent_mode_change_of_each_jobField = value;
            }
        }
        
        public AUTO_DRUM_REFRESH_ACTION_TYPE_CAPABILITY_ENTRY auto_drum_refresh_action {
            get {
                return this.auto_drum_refresh_actionField;
            }
            set {
                this.auto_drum_refresh_actionField = value;
            }
        }
        
        public ON_OFF_TYPE_CAPABILITY_ENTRY drum_heater_setting {
            get {
                return this.drum_heater_settingField;
            }
            set {
                this.drum_heater_settingField = value;
            }
        }
        
        public SHARPNESS_TYPE_CAPABILITY_ENTRY copy_sharpness {
            get {
                return this.copy_sharpnessField;
            }
            set {
                this.copy_sharpnessField = value;
            }
        }
        
        public SHARPNESS_TYPE_CAPABILITY_ENTRY copy_sharpness_emphasis {
            get {
                return this.copy_sharpness_emphasisField;
            }
            set {
                this.copy_sharpness_emphasisField = value;
            }
        }
        
        public SHARPNESS_TYPE_CAPABILITY_ENTRY send_box_sharpness {
            get {
                return this.send_box_sharpnessField;
            }
            set {
                this.send_box_sharpnessField = value;
            }
        }
        
        public SHARPNESS_TYPE_CAPABILITY_ENTRY send_box_sharpness_emphasis {
            get {
                return this.send_box_sharpness_emphasisField;
            }
            set {
                this.send_box_sharpness_emphasisField = value;
            }
        }
        
        public CONTRAST_TYPE_CAPABILITY_ENTRY copy_contrast {
            get {
                return this.copy_contrastField;
            }
            set {
                this.copy_contrastField = value;
            }
        }
        
        public CONTRAST_TYPE_CAPABILITY_ENTRY send_box_contrast {
            get {
                return this.send_box_contrastField;
            }
            set {
                this.send_box_contrastField = value;
            }
        }
        
        public ON_OFF_TYPE_CAPABILITY_ENTRY punch_precise_setting {
            get {
                return this.punch_precise_settingField;
            }
            set {
                this.punch_precise_settingField = value;
            }
        }
        
        public WASTE_TONER_CONTAINER_NEAR_FULL_DETECT_CAPABILITY_ENTRY waste_toner_container_near_full_detect_setting {
            get {
                return this.waste_toner_container_near_full_detect_settingField;
            }
            set {
                this.waste_toner_container_near_full_detect_settingField = value;
            }
        }
        
        public ON_OFF_TYPE_CAPABILITY_ENTRY dp_skew_correction {
            get {
                return this.dp_skew_correctionField;
            }
            set {
                this.dp_skew_correctionField = value;
            }
        }
        
        public ON_OFF_TYPE_CAPABILITY_ENTRY lamp_out_mode_setting {
            get {
                return this.lamp_out_mode_settingField;
            }
            set {
                this.lamp_out_mode_settingField = value;
            }
        }
        
        public ON_OFF_TYPE_CAPABILITY_ENTRY mc_cln_setting {
            get {
                return this.mc_cln_settingField;
            }
            set {
                this.mc_cln_settingField = value;
            }
        }
        
        public DECURL_TYPE_CAPABILITY_ENTRY decurl_setting {
            get {
                return this.decurl_settingField;
            }
            set {
                this.decurl_settingField = value;
            }
        }
        
        public ON_OFF_TYPE_CAPABILITY_ENTRY high_print_coverage_setting {
            get {
                return this.high_print_coverage_settingField;
            }
            set {
                this.high_print_coverage_settingField = value;
            }
        }
        
        public PAPER_CENTERING_ALIGN_TYPE_CAPABILITY_ENTRY paper_centering_align_setting {
            get {
                return this.paper_centering_align_settingField;
            }
            set {
                this.paper_centering_align_settingField = value;
            }
        }
        
        public DP_REGIST_AND_GUIDE_DISP_MODE_TYPE_CAPABILITY_ENTRY mixed_loading {
            get {
                return this.mixed_loadingField;
            }
            set {
                this.mixed_loadingField = value;
            }
        }
        
        public ON_OFF_TYPE_CAPABILITY_ENTRY regist_operation_settings {
            get {
                return this.regist_operation_settingsField;
            }
            set {
                this.regist_operation_settingsField = value;
            }
        }
        
        public ON_OFF_TYPE_CAPABILITY_ENTRY guidance_display_settings {
            get {
                return this.guidance_display_settingsField;
            }
            set {
                this.guidance_display_settingsField = value;
            }
        }
        
        public BIN_ADJ_FOR_MONO_SCAN_SETTING_CAPABILITY_ENTRY bin_adj_for_mono_scan_setting {
            get {
                return this.bin_adj_for_mono_scan_settingField;
            }
            set {
                this.bin_adj_for_mono_scan_settingField = value;
            }
        }
        
        public ON_OFF_TYPE_CAPABILITY_ENTRY eng_toner_low_diaplay_setting {
            get {
                return this.eng_toner_low_diaplay_settingField;
            }
            set {
                this.eng_toner_low_diaplay_settingField = value;
            }
        }
        
        public LOW_INK_ALERT_SETTING_CAPABILITY_ENTRY low_ink_alert_setting {
            get {
                return this.low_ink_alert_settingField;
            }
            set {
                this.low_ink_alert_settingField = value;
            }
        }
        
        public ON_OFF_TYPE_CAPABILITY_ENTRY waste_ink_tank_near_full_alert_setting {
            get {
                return this.waste_ink_tank_near_full_alert_settingField;
            }
            set {
                this.waste_ink_tank_near_full_alert_settingField = value;
            }
        }
        
        public ON_OFF_TYPE_CAPABILITY_ENTRY low_cleaning_liquid_setting {
            get {
                return this.low_cleaning_liquid_settingField;
            }
            set {
                this.low_cleaning_liquid_settingField = value;
            }
        }
        
        public STATUS_INDICATOR_ALERT_SETTING_CAPABILITY_ENTRY status_indicator_alert_setting {
            get {
                return this.status_indicator_alert_settingField;
            }
            set {
                this.status_indicator_alert_settingField = value;
            }
        }
        
        public MAINTENANCE_ALERT_SETTING_CAPABILITY_ENTRY maintenance_alert_setting {
            get {
                return this.maintenance_alert_settingField;
            }
            set {
                this.maintenance_alert_settingField = value;
            }
        }
        
        public MAINTENANCE_TIME_SOON_DETECTION_SETTING_CAPABILITY_ENTRY maintenance_time_soon_detection_setting {
            get {
                return this.maintenance_time_soon_detection_settingField;
            }
            set {
                this.maintenance_time_soon_detection_settingField = value;
            }
        }
    }
}
