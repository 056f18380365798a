namespace fennero {
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.kyoceramita.com/ws/km-wsdl/setting/device_setting")]
    public partial class BORDER_ERASE_ENTRY {
        
        private int sheet_border_erase_mmField;
        
        private bool sheet_border_erase_mmFieldSpecified;
        
        private int book_border_erase_mmField;
        
        private bool book_border_erase_mmFieldSpecified;
        
        private int sheet_border_erase_1_over_100_mmField;
        
        private bool sheet_border_erase_1_over_100_mmFieldSpecified;
        
        private int book_border_erase_1_over_100_mmField;
        
        private bool book_border_erase_1_over_100_mmFieldSpecified;
        
        /// <remarks/>
        public int sheet_border_erase_mm {
            get {
                return this.sheet_border_erase_mmField;
            }
            set {
                this.sheet_border_erase_mmField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool sheet_border_erase_mmSpecified {
            get {
                return this.sheet_border_erase_mmFieldSpecified;
            }
            set {
                this.sheet_border_erase_mmFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public int book_border_erase_mm {
            get {
                return this.book_border_erase_mmField;
            }
            set {
                this.book_border_erase_mmField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool book_border_erase_mmSpecified {
            get {
                return this.book_border_erase_mmFieldSpecified;
            }
            set {
                this.book_border_erase_mmFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public int sheet_border_erase_1_over_100_mm {
            get {
                return this.sheet_border_erase_1_over_100_mmField;
            }
            set {
                this.sheet_border_erase_1_over_100_mmField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool sheet_border_erase_1_over_100_mmSpecified {
            get {
                return this.sheet_border_erase_1_over_100_mmFieldSpecified;
            }
            set {
                this.sheet_border_erase_1_over_100_mmFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public int book_border_erase_1_over_100_mm {
            get {
                return this.book_border_erase_1_over_100_mmField;
            }
            set {
                this.book_border_erase_1_over_100_mmField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool book_border_erase_1_over_100_mmSpecified {
            get {
                return this.book_border_erase_1_over_100_mmFieldSpecified;
            }
            set {
                this.book_border_erase_1_over_100_mmFieldSpecified = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.kyoceramita.com/ws/km-wsdl/setting/device_setting")]
    public partial class SCAN_JOB_SETTING_ENTRY {
        
        private ENLARGE_REDUCE_TYPE enlarge_reduceField;
        
        private bool enlarge_reduceFieldSpecified;
        
        private ORIGINAL_SIZE_TYPE original_size_selectionField;
        
        private bool original_size_selectionFieldSpecified;
        
        private ORIGINAL_ORIENTATION_TYPE original_orientationField;
        
        private bool original_orientationFieldSpecified;
        
        private DUPLEX_BINDING_TYPE duplex_bindingField;
        
        private bool duplex_bindingFieldSpecified;
        
        private SCAN_RESOLUTION_TYPE scan_resolutionField;
        
        private bool scan_resolutionFieldSpecified;
        
        private ORIGINAL_IMAGE_TYPE original_imageField;
        
        private bool original_imageFieldSpecified;
        
        private COLOR_MODE_TYPE color_modeField;
        
        private bool color_modeFieldSpecified;
        
        private ON_OFF_TYPE continuous_scanField;
        
        private bool continuous_scanFieldSpecified;
        
        private BORDER_ERASE_ENTRY border_eraseField;
        
        private BACK_BORDER_ERASE_TYPE back_border_eraseField;
        
        private bool back_border_eraseFieldSpecified;
        
        private ORIGINAL_IMAGE_COPY_TYPE original_image_for_copyField;
        
        private bool original_image_for_copyFieldSpecified;
        
        private ON_OFF_TYPE continuous_scan_for_faxField;
        
        private bool continuous_scan_for_faxFieldSpecified;
        
        private BACKGROUND_ADJUST_TYPE background_adjustField;
        
        private bool background_adjustFieldSpecified;
        
        private BACKGROUND_ADJUST_TYPE background_adjust_for_sendingField;
        
        private bool background_adjust_for_sendingFieldSpecified;
        
        private ON_OFF_TYPE prevent_bleed_throughField;
        
        private bool prevent_bleed_throughFieldSpecified;
        
        private ON_OFF_TYPE prevent_bleed_through_for_sendingField;
        
        private bool prevent_bleed_through_for_sendingFieldSpecified;
        
        private ON_OFF_TYPE blank_page_skipField;
        
        private bool blank_page_skipFieldSpecified;
        
        private ON_OFF_TYPE blank_page_skip_for_sendingField;
        
        private bool blank_page_skip_for_sendingFieldSpecified;
        
        private ON_OFF_TYPE continuous_scan_for_sendingField;
        
        private bool continuous_scan_for_sendingFieldSpecified;
        
        private BLANK_PAGE_DETECTIVE_LEVEL_TYPE blank_page_detective_levelField;
        
        private bool blank_page_detective_levelFieldSpecified;
        
        private BLANK_PAGE_DETECTIVE_LEVEL_TYPE blank_page_detective_level_for_sendingField;
        
        private bool blank_page_detective_level_for_sendingFieldSpecified;
        
        private ORIGINAL_ORIENTATION_TYPE original_orientation_for_sendingField;
        
        private bool original_orientation_for_sendingFieldSpecified;
        
        private ON_OFF_TYPE clipping_outside_eraseField;
        
        private bool clipping_outside_eraseFieldSpecified;
        
        private ON_OFF_TYPE outside_erase_for_copyField;
        
        private bool outside_erase_for_copyFieldSpecified;
        
        private ON_OFF_TYPE outside_erase_for_sendingField;
        
        private bool outside_erase_for_sendingFieldSpecified;
        
        private ON_OFF_TYPE outside_erase_for_storingField;
        
        private bool outside_erase_for_storingFieldSpecified;
        
        private MULTI_FEED_DETECT_TYPE multi_feed_detectField;
        
        private bool multi_feed_detectFieldSpecified;
        
        private ON_OFF_TYPE staple_detectField;
        
        private bool staple_detectFieldSpecified;
        
        private BORDER_ERASE_TYPE border_erace_mode_for_copyField;
        
        private bool border_erace_mode_for_copyFieldSpecified;
        
        private BORDER_ERASE_TYPE border_erace_mode_for_sending_storingField;
        
        private bool border_erace_mode_for_sending_storingFieldSpecified;
        
        private BORDER_ERASE_TYPE border_erace_mode_for_faxField;
        
        private bool border_erace_mode_for_faxFieldSpecified;
        
        private ON_OFF_TYPE dp_auto_cropping_for_copyField;
        
        private bool dp_auto_cropping_for_copyFieldSpecified;
        
        private ON_OFF_TYPE dp_auto_cropping_for_sending_storingField;
        
        private bool dp_auto_cropping_for_sending_storingFieldSpecified;
        
        private DETECT_FOLDED_PAPER_TYPE detect_folded_paperField;
        
        private bool detect_folded_paperFieldSpecified;
        
        private BINARIZATION_METHOD_TYPE binarization_methodField;
        
        private bool binarization_methodFieldSpecified;
        
        /// <remarks/>
        public ENLARGE_REDUCE_TYPE enlarge_reduce {
            get {
                return this.enlarge_reduceField;
            }
            set {
                this.enlarge_reduceField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool enlarge_reduceSpecified {
            get {
                return this.enlarge_reduceFieldSpecified;
            }
            set {
                this.enlarge_reduceFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public ORIGINAL_SIZE_TYPE original_size_selection {
            get {
                return this.original_size_selectionField;
            }
            set {
                this.original_size_selectionField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool original_size_selectionSpecified {
            get {
                return this.original_size_selectionFieldSpecified;
            }
            set {
                this.original_size_selectionFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public ORIGINAL_ORIENTATION_TYPE original_orientation {
            get {
                return this.original_orientationField;
            }
            set {
                this.original_orientationField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool original_orientationSpecified {
            get {
                return this.original_orientationFieldSpecified;
            }
            set {
                this.original_orientationFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public DUPLEX_BINDING_TYPE duplex_binding {
            get {
                return this.duplex_bindingField;
            }
            set {
                this.duplex_bindingField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool duplex_bindingSpecified {
            get {
                return this.duplex_bindingFieldSpecified;
            }
            set {
                this.duplex_bindingFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public SCAN_RESOLUTION_TYPE scan_resolution {
            get {
                return this.scan_resolutionField;
            }
            set {
                this.scan_resolutionField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool scan_resolutionSpecified {
            get {
                return this.scan_resolutionFieldSpecified;
            }
            set {
                this.scan_resolutionFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public ORIGINAL_IMAGE_TYPE original_image {
            get {
                return this.original_imageField;
            }
            set {
                this.original_imageField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool original_imageSpecified {
            get {
                return this.original_imageFieldSpecified;
            }
            set {
                this.original_imageFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public COLOR_MODE_TYPE color_mode {
            get {
                return this.color_modeField;
            }
            set {
                this.color_modeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool color_modeSpecified {
            get {
                return this.color_modeFieldSpecified;
            }
            set {
                this.color_modeFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public ON_OFF_TYPE continuous_scan {
            get {
                return this.continuous_scanField;
            }
            set {
                this.continuous_scanField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool continuous_scanSpecified {
            get {
                return this.continuous_scanFieldSpecified;
            }
            set {
                this.continuous_scanFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public BORDER_ERASE_ENTRY border_erase {
            get {
                return this.border_eraseField;
            }
            set {
                this.border_eraseField = value;
            }
        }
        
        /// <remarks/>
        public BACK_BORDER_ERASE_TYPE back_border_erase {
            get {
                return this.back_border_eraseField;
            }
            set {
                this.back_border_eraseField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool back_border_eraseSpecified {
            get {
                return this.back_border_eraseFieldSpecified;
            }
            set {
                this.back_border_eraseFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public ORIGINAL_IMAGE_COPY_TYPE original_image_for_copy {
            get {
                return this.original_image_for_copyField;
            }
            set {
                this.original_image_for_copyField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool original_image_for_copySpecified {
            get {
                return this.original_image_for_copyFieldSpecified;
            }
            set {
                this.original_image_for_copyFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public ON_OFF_TYPE continuous_scan_for_fax {
            get {
                return this.continuous_scan_for_faxField;
            }
            set {
                this.continuous_scan_for_faxField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool continuous_scan_for_faxSpecified {
            get {
                return this.continuous_scan_for_faxFieldSpecified;
            }
            set {
                this.continuous_scan_for_faxFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public BACKGROUND_ADJUST_TYPE background_adjust {
            get {
                return this.background_adjustField;
            }
            set {
                this.background_adjustField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool background_adjustSpecified {
            get {
                return this.background_adjustFieldSpecified;
            }
            set {
                this.background_adjustFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public BACKGROUND_ADJUST_TYPE background_adjust_for_sending {
            get {
                return this.background_adjust_for_sendingField;
            }
            set {
                this.background_adjust_for_sendingField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool background_adjust_for_sendingSpecified {
            get {
                return this.background_adjust_for_sendingFieldSpecified;
            }
            set {
                this.background_adjust_for_sendingFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public ON_OFF_TYPE prevent_bleed_through {
            get {
                return this.prevent_bleed_throughField;
            }
            set {
                this.prevent_bleed_throughField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool prevent_bleed_throughSpecified {
            get {
                return this.prevent_bleed_throughFieldSpecified;
            }
            set {
                this.prevent_bleed_throughFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public ON_OFF_TYPE prevent_bleed_through_for_sending {
            get {
                return this.prevent_bleed_through_for_sendingField;
            }
            set {
                this.prevent_bleed_through_for_sendingField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool prevent_bleed_through_for_sendingSpecified {
            get {
                return this.prevent_bleed_through_for_sendingFieldSpecified;
            }
            set {
                this.prevent_bleed_through_for_sendingFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public ON_OFF_TYPE blank_page_skip {
            get {
                return this.blank_page_skipField;
            }
            set {
                this.blank_page_skipField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool blank_page_skipSpecified {
            get {
                return this.blank_page_skipFieldSpecified;
            }
            set {
                this.blank_page_skipFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public ON_OFF_TYPE blank_page_skip_for_sending {
            get {
                return this.blank_page_skip_for_sendingField;
            }
            set {
                this.blank_page_skip_for_sendingField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool blank_page_skip_for_sendingSpecified {
            get {
                return this.blank_page_skip_for_sendingFieldSpecified;
            }
            set {
                this.blank_page_skip_for_sendingFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public ON_OFF_TYPE continuous_scan_for_sending {
            get {
                return this.continuous_scan_for_sendingField;
            }
            set {
                this.continuous_scan_for_sendingField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool continuous_scan_for_sendingSpecified {
            get {
                return this.continuous_scan_for_sendingFieldSpecified;
            }
            set {
                this.continuous_scan_for_sendingFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public BLANK_PAGE_DETECTIVE_LEVEL_TYPE blank_page_detective_level {
            get {
                return this.blank_page_detective_levelField;
            }
            set {
                this.blank_page_detective_levelField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool blank_page_detective_levelSpecified {
            get {
                return this.blank_page_detective_levelFieldSpecified;
            }
            set {
                this.blank_page_detective_levelFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public BLANK_PAGE_DETECTIVE_LEVEL_TYPE blank_page_detective_level_for_sending {
            get {
                return this.blank_page_detective_level_for_sendingField;
            }
            set {
                this.blank_page_detective_level_for_sendingField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool blank_page_detective_level_for_sendingSpecified {
            get {
                return this.blank_page_detective_level_for_sendingFieldSpecified;
            }
            set {
                this.blank_page_detective_level_for_sendingFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public ORIGINAL_ORIENTATION_TYPE original_orientation_for_sending {
            get {
                return this.original_orientation_for_sendingField;
            }
            set {
                this.original_orientation_for_sendingField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool original_orientation_for_sendingSpecified {
            get {
                return this.original_orientation_for_sendingFieldSpecified;
            }
            set {
                this.original_orientation_for_sendingFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public ON_OFF_TYPE clipping_outside_erase {
            get {
                return this.clipping_outside_eraseField;
            }
            set {
                this.clipping_outside_eraseField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool clipping_outside_eraseSpecified {
            get {
                return this.clipping_outside_eraseFieldSpecified;
            }
            set {
                this.clipping_outside_eraseFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public ON_OFF_TYPE outside_erase_for_copy {
            get {
                return this.outside_erase_for_copyField;
            }
            set {
                this.outside_erase_for_copyField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool outside_erase_for_copySpecified {
            get {
                return this.outside_erase_for_copyFieldSpecified;
            }
            set {
                this.outside_erase_for_copyFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public ON_OFF_TYPE outside_erase_for_sending {
            get {
                return this.outside_erase_for_sendingField;
            }
            set {
                this.outside_erase_for_sendingField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool outside_erase_for_sendingSpecified {
            get {
                return this.outside_erase_for_sendingFieldSpecified;
            }
            set {
                this.outside_erase_for_sendingFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public ON_OFF_TYPE outside_erase_for_storing {
            get {
                return this.outside_erase_for_storingField;
            }
            set {
                this.outside_erase_for_storingField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool outside_erase_for_storingSpecified {
            get {
                return this.outside_erase_for_storingFieldSpecified;
            }
            set {
                this.outside_erase_for_storingFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public MULTI_FEED_DETECT_TYPE multi_feed_detect {
            get {
                return this.multi_feed_detectField;
            }
            set {
                this.multi_feed_detectField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool multi_feed_detectSpecified {
            get {
                return this.multi_feed_detectFieldSpecified;
            }
            set {
                this.multi_feed_detectFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public ON_OFF_TYPE staple_detect {
            get {
                return this.staple_detectField;
            }
            set {
                this.staple_detectField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool staple_detectSpecified {
            get {
                return this.staple_detectFieldSpecified;
            }
            set {
                this.staple_detectFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public BORDER_ERASE_TYPE border_erace_mode_for_copy {
            get {
                return this.border_erace_mode_for_copyField;
            }
            set {
                this.border_erace_mode_for_copyField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool border_erace_mode_for_copySpecified {
            get {
                return this.border_erace_mode_for_copyFieldSpecified;
            }
            set {
                this.border_erace_mode_for_copyFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public BORDER_ERASE_TYPE border_erace_mode_for_sending_storing {
            get {
                return this.border_erace_mode_for_sending_storingField;
            }
            set {
                this.border_erace_mode_for_sending_storingField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool border_erace_mode_for_sending_storingSpecified {
            get {
                return this.border_erace_mode_for_sending_storingFieldSpecified;
            }
            set {
                this.border_erace_mode_for_sending_storingFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public BORDER_ERASE_TYPE border_erace_mode_for_fax {
            get {
                return this.border_erace_mode_for_faxField;
            }
            set {
                this.border_erace_mode_for_faxField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool border_erace_mode_for_faxSpecified {
            get {
                return this.border_erace_mode_for_faxFieldSpecified;
            }
            set {
                this.border_erace_mode_for_faxFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public ON_OFF_TYPE dp_auto_cropping_for_copy {
            get {
                return this.dp_auto_cropping_for_copyField;
            }
            set {
                this.dp_auto_cropping_for_copyField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool dp_auto_cropping_for_copySpecified {
            get {
                return this.dp_auto_cropping_for_copyFieldSpecified;
            }
            set {
                this.dp_auto_cropping_for_copyFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public ON_OFF_TYPE dp_auto_cropping_for_sending_storing {
            get {
                return this.dp_auto_cropping_for_sending_storingField;
            }
            set {
                this.dp_auto_cropping_for_sending_storingField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool dp_auto_cropping_for_sending_storingSpecified {
            get {
                return this.dp_auto_cropping_for_sending_storingFieldSpecified;
            }
            set {
                this.dp_auto_cropping_for_sending_storingFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public DETECT_FOLDED_PAPER_TYPE detect_folded_paper {
            get {
                return this.detect_folded_paperField;
            }
            set {
                this.detect_folded_paperField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool detect_folded_paperSpecified {
            get {
                return this.detect_folded_paperFieldSpecified;
            }
            set {
                this.detect_folded_paperFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public BINARIZATION_METHOD_TYPE binarization_method {
            get {
                return this.binarization_methodField;
            }
            set {
                this.binarization_methodField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool binarization_methodSpecified {
            get {
                return this.binarization_methodFieldSpecified;
            }
            set {
                this.binarization_methodFieldSpecified = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.kyoceramita.com/ws/km-wsdl/setting/device_setting")]
    public partial class JOB_NAME_SETTING_ENTRY {
        
        private string job_nameField;
        
        private JOB_ADD_INFORMATION_TYPE job_add_informationField;
        
        private bool job_add_informationFieldSpecified;
        
        /// <remarks/>
        public string job_name {
            get {
                return this.job_nameField;
            }
            set {
                this.job_nameField = value;
            }
        }
        
        /// <remarks/>
        public JOB_ADD_INFORMATION_TYPE job_add_information {
            get {
                return this.job_add_informationField;
            }
            set {
                this.job_add_informationField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool job_add_informationSpecified {
            get {
                return this.job_add_informationFieldSpecified;
            }
            set {
                this.job_add_informationFieldSpecified = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.kyoceramita.com/ws/km-wsdl/setting/device_setting")]
    public partial class JOB_SETTING_ENTRY {
        
        private JOB_NAME_SETTING_ENTRY job_name_setting_entryField;
        
        private SCAN_JOB_SETTING_ENTRY scan_setting_entryField;
        
        private PRINT_JOB_SETTING_ENTRY print_setting_entryField;
        
        private FILE_JOB_SETTING_ENTRY file_setting_entryField;
        
        private COPY_JOB_SETTING_ENTRY copy_setting_entryField;
        
        private FINISH_JOB_SETTING_ENTRY finish_setting_entryField;
        
        private SEND_JOB_SETTING_ENTRY send_setting_entryField;
        
        private SEND_ENCRYPTION_TYPE[] send_encryption_entryField;
        
        /// <remarks/>
        public JOB_NAME_SETTING_ENTRY job_name_setting_entry {
            get {
                return this.job_name_setting_entryField;
            }
            set {
                this.job_name_setting_entryField = value;
            }
        }
        
        /// <remarks/>
        public SCAN_JOB_SETTING_ENTRY scan_setting_entry {
            get {
                return this.scan_setting_entryField;
            }
            set {
                this.scan_setting_entryField = value;
            }
        }
        
        /// <remarks/>
        public PRINT_JOB_SETTING_ENTRY print_setting_entry {
            get {
                return this.print_setting_entryField;
            }
            set {
                this.print_setting_entryField = value;
            }
        }
        
        /// <remarks/>
        public FILE_JOB_SETTING_ENTRY file_setting_entry {
            get {
                return this.file_setting_entryField;
            }
            set {
                this.file_setting_entryField = value;
            }
        }
        
        /// <remarks/>
        public COPY_JOB_SETTING_ENTRY copy_setting_entry {
            get {
                return this.copy_setting_entryField;
            }
            set {
                this.copy_setting_entryField = value;
            }
        }
        
        /// <remarks/>
        public FINISH_JOB_SETTING_ENTRY finish_setting_entry {
            get {
                return this.finish_setting_entryField;
            }
            set {
                this.finish_setting_entryField = value;
            }
        }
        
        /// <remarks/>
        public SEND_JOB_SETTING_ENTRY send_setting_entry {
            get {
                return this.send_setting_entryField;
            }
            set {
                this.send_setting_entryField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("send_encryption", IsNullable=false)]
        public SEND_ENCRYPTION_TYPE[] send_encryption_entry {
            get {
                return this.send_encryption_entryField;
            }
            set {
                this.send_encryption_entryField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.kyoceramita.com/ws/km-wsdl/setting/device_setting")]
    public partial class MEMORY_ALLOCATION_TYPE_CAPABILITY_ENTRY {
        
        private MEMORY_ALLOCATION_TYPE[] memory_allocationField;
        
        private READ_WRITE_TYPE read_writeField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("memory_allocation")]
        public MEMORY_ALLOCATION_TYPE[] memory_allocation {
            get {
                return this.memory_allocationField;
            }
            set {
                this.memory_allocationField = value;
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
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.kyoceramita.com/ws/km-wsdl/setting/device_setting")]
    public partial class MEMORY_ALLOCATION_SETTING_CAPABILITY_ENTRY {
        
        private MEMORY_ALLOCATION_TYPE_CAPABILITY_ENTRY mode_with_expanded_memoryField;
        
        /// <remarks/>
        public MEMORY_ALLOCATION_TYPE_CAPABILITY_ENTRY mode_with_expanded_memory {
            get {
                return this.mode_with_expanded_memoryField;
            }
            set {
                this.mode_with_expanded_memoryField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.kyoceramita.com/ws/km-wsdl/setting/device_setting")]
    public partial class ALLOWLISTING_SETTING_CAPABILITY_ENTRY {
        
        private ON_OFF_TYPE_CAPABILITY_ENTRY modeField;
        
        /// <remarks/>
        public ON_OFF_TYPE_CAPABILITY_ENTRY mode {
            get {
                return this.modeField;
            }
            set {
                this.modeField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.kyoceramita.com/ws/km-wsdl/setting/device_setting")]
    public partial class IMPORT_EXPORT_SETTING_CAPABILITY_ENTRY {
        
        private PERMIT_TYPE_CAPABILITY_ENTRY permit_settingField;
        
        /// <remarks/>
        public PERMIT_TYPE_CAPABILITY_ENTRY permit_setting {
            get {
                return this.permit_settingField;
            }
            set {
                this.permit_settingField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.kyoceramita.com/ws/km-wsdl/setting/device_setting")]
    public partial class PERMIT_TYPE_CAPABILITY_ENTRY {
        
        private PERMIT_TYPE[] permitField;
        
        private READ_WRITE_TYPE read_writeField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("permit")]
        public PERMIT_TYPE[] permit {
            get {
                return this.permitField;
            }
            set {
                this.permitField = value;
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
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.kyoceramita.com/ws/km-wsdl/setting/device_setting")]
    public partial class AI_DIAGNOSTIC_SERVICE_SETTING_CAPABILITY_ENTRY {
        
        private ON_OFF_TYPE_CAPABILITY_ENTRY modeField;
        
        /// <remarks/>
        public ON_OFF_TYPE_CAPABILITY_ENTRY mode {
            get {
                return this.modeField;
            }
            set {
                this.modeField = value;
            }
        }
    }
}
