namespace fennero {
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.cydalio.com/ws/km-wsdl/setting/device_setting")]
    public class SCAN_JOB_SETTING_CAPABILITY_ENTRY {
        
        private ENLARGE_REDUCE_TYPE_CAPABILITY_ENTRY enlarge_reduceField;
        
        private ORIGINAL_SIZE_TYPE_CAPABILITY_ENTRY original_size_selectionField;
        
        private ORIGINAL_ORIENTATION_TYPE_CAPABILITY_ENTRY original_orientationField;
        
        private DUPLEX_BINDING_TYPE_CAPABILITY_ENTRY duplex_bindingField;
        
        private SCAN_RESOLUTION_TYPE_CAPABILITY_ENTRY scan_resolutionField;
        
        private ORIGINAL_IMAGE_TYPE_CAPABILITY_ENTRY original_imageField;
        
        private COLOR_MODE_TYPE_CAPABILITY_ENTRY color_modeField;
        
        private ON_OFF_TYPE_CAPABILITY_ENTRY continuous_scanField;
        
        private BORDER_ERASE_CAPABILITY_ENTRY border_eraseField;
        
        private BACK_BORDER_ERASE_TYPE_CAPABILITY_ENTRY back_border_eraseField;
        
        private ORIGINAL_IMAGE_COPY_TYPE_CAPABILITY_ENTRY original_image_for_copyField;
        
        private ON_OFF_TYPE_CAPABILITY_ENTRY continuous_scan_for_faxField;
        
        private BACKGROUND_ADJUST_TYPE_CAPABILITY_ENTRY background_adjustField;
        
        private BACKGROUND_ADJUST_TYPE_CAPABILITY_ENTRY background_adjust_for_sendingField;
        
        private ON_OFF_TYPE_CAPABILITY_ENTRY prevent_bleed_throughField;
        
        private ON_OFF_TYPE_CAPABILITY_ENTRY prevent_bleed_through_for_sendingField;
        
        private ON_OFF_TYPE_CAPABILITY_ENTRY blank_page_skipField;
        
        private ON_OFF_TYPE_CAPABILITY_ENTRY blank_page_skip_for_sendingField;
        
        private ON_OFF_TYPE_CAPABILITY_ENTRY continuous_scan_for_sendingField;
        
        private BLANK_PAGE_DETECTIVE_LEVEL_TYPE_CAPABILITY_ENTRY blank_page_detective_levelField;
        
        private BLANK_PAGE_DETECTIVE_LEVEL_TYPE_CAPABILITY_ENTRY blank_page_detective_level_for_sendingField;
        
        private ORIGINAL_ORIENTATION_TYPE_CAPABILITY_ENTRY original_orientation_for_sendingField;
        
        private ON_OFF_TYPE_CAPABILITY_ENTRY clipping_outside_eraseField;
        
        private ON_OFF_TYPE_CAPABILITY_ENTRY outside_erase_for_copyField;
        
        private ON_OFF_TYPE_CAPABILITY_ENTRY outside_erase_for_sendingField;
        
        private ON_OFF_TYPE_CAPABILITY_ENTRY outside_erase_for_storingField;
        
        private MULTI_FEED_DETECT_TYPE_CAPABILITY_ENTRY multi_feed_detectField;
        
        private ON_OFF_TYPE_CAPABILITY_ENTRY staple_detectField;
        
        private BORDER_ERASE_TYPE_CAPABILITY_ENTRY border_erace_mode_for_copyField;
        
        private BORDER_ERASE_TYPE_CAPABILITY_ENTRY border_erace_mode_for_sending_storingField;
        
        private BORDER_ERASE_TYPE_CAPABILITY_ENTRY border_erace_mode_for_faxField;
        
        private ON_OFF_TYPE_CAPABILITY_ENTRY dp_auto_cropping_for_copyField;
        
        private ON_OFF_TYPE_CAPABILITY_ENTRY dp_auto_cropping_for_sending_storingField;
        
        private DETECT_FOLDED_PAPER_TYPE_CAPABILITY_ENTRY detect_folded_paperField;
        
        private BINARIZATION_METHOD_TYPE_CAPABILITY_ENTRY binarization_methodField;
        
        public ENLARGE_REDUCE_TYPE_CAPABILITY_ENTRY enlarge_reduce {
            get {
                return this.enlarge_reduceField;
            }
            set {
                this.enlarge_reduceField = value;
            }
        }
        
        public ORIGINAL_SIZE_TYPE_CAPABILITY_ENTRY original_size_selection {
            get {
                return this.original_size_selectionField;
            }
            set {
                this.original_size_selectionField = value;
            }
        }
        
        public ORIGINAL_ORIENTATION_TYPE_CAPABILITY_ENTRY original_orientation {
            get {
                return this.original_orientationField;
            }
            set {
                this.original_orientationField = value;
            }
        }
        
        public DUPLEX_BINDING_TYPE_CAPABILITY_ENTRY duplex_binding {
            get {
                return this.duplex_bindingField;
            }
            set {
                this.duplex_bindingField = value;
            }
        }
        
        public SCAN_RESOLUTION_TYPE_CAPABILITY_ENTRY scan_resolution {
            get {
                return this.scan_resolutionField;
            }
            set {
                this.scan_resolutionField = value;
            }
        }
        
        public ORIGINAL_IMAGE_TYPE_CAPABILITY_ENTRY original_image {
            get {
                return this.original_imageField;
            }
            set {
                this.original_imageField = value;
            }
        }
        
        public COLOR_MODE_TYPE_CAPABILITY_ENTRY color_mode {
            get {
                return this.color_modeField;
            }
            set {
                this.color_modeField = value;
            }
        }
        
        public ON_OFF_TYPE_CAPABILITY_ENTRY continuous_scan {
            get {
                return this.continuous_scanField;
            }
            set {
                this.continuous_scanField = value;
            }
        }
        
        public BORDER_ERASE_CAPABILITY_ENTRY border_erase {
            get {
                return this.border_eraseField;
            }
            set {
                this.border_eraseField = value;
            }
        }
        
        public BACK_BORDER_ERASE_TYPE_CAPABILITY_ENTRY back_border_erase {
            get {
                return this.back_border_eraseField;
            }
            set {
                this.back_border_eraseField = value;
            }
        }
        
        public ORIGINAL_IMAGE_COPY_TYPE_CAPABILITY_ENTRY original_image_for_copy {
            get {
                return this.original_image_for_copyField;
            }
            set {
                this.original_image_for_copyField = value;
            }
        }
        
        public ON_OFF_TYPE_CAPABILITY_ENTRY continuous_scan_for_fax {
            get {
                return this.continuous_scan_for_faxField;
            }
            set {
                this.continuous_scan_for_faxField = value;
            }
        }
        
        public BACKGROUND_ADJUST_TYPE_CAPABILITY_ENTRY background_adjust {
            get {
                return this.background_adjustField;
            }
            set {
                this.background_adjustField = value;
            }
        }
        
        public BACKGROUND_ADJUST_TYPE_CAPABILITY_ENTRY background_adjust_for_sending {
            get {
                return this.background_adjust_for_sendingField;
            }
            set {
                this.background_adjust_for_sendingField = value;
            }
        }
        
        public ON_OFF_TYPE_CAPABILITY_ENTRY prevent_bleed_through {
            get {
                return this.prevent_bleed_throughField;
            }
            set {
                this.prevent_bleed_throughField = value;
            }
        }
        
        public ON_OFF_TYPE_CAPABILITY_ENTRY prevent_bleed_through_for_sending {
            get {
                return this.prevent_bleed_through_for_sendingField;
            }
            set {
                this.prevent_bleed_through_for_sendingField = value;
            }
        }
        
        public ON_OFF_TYPE_CAPABILITY_ENTRY blank_page_skip {
            get {
                return this.blank_page_skipField;
            }
            set {
                this.blank_page_skipField = value;
            }
        }
        
        public ON_OFF_TYPE_CAPABILITY_ENTRY blank_page_skip_for_sending {
            get {
                return this.blank_page_skip_for_sendingField;
            }
            set {
                this.blank_page_skip_for_sendingField = value;
            }
        }
        
        public ON_OFF_TYPE_CAPABILITY_ENTRY continuous_scan_for_sending {
            get {
                return this.continuous_scan_for_sendingField;
            }
            set {
                this.continuous_scan_for_sendingField = value;
            }
        }
        
        public BLANK_PAGE_DETECTIVE_LEVEL_TYPE_CAPABILITY_ENTRY blank_page_detective_level {
            get {
                return this.blank_page_detective_levelField;
            }
            set {
                this.blank_page_detective_levelField = value;
            }
        }
        
        public BLANK_PAGE_DETECTIVE_LEVEL_TYPE_CAPABILITY_ENTRY blank_page_detective_level_for_sending {
            get {
                return this.blank_page_detective_level_for_sendingField;
            }
            set {
                this.blank_page_detective_level_for_sendingField = value;
            }
        }
        
        public ORIGINAL_ORIENTATION_TYPE_CAPABILITY_ENTRY original_orientation_for_sending {
            get {
                return this.original_orientation_for_sendingField;
            }
            set {
                this.original_orientation_for_sendingField = value;
            }
        }
        
        public ON_OFF_TYPE_CAPABILITY_ENTRY clipping_outside_erase {
            get {
                return this.clipping_outside_eraseField;
            }
            set {
                this.clipping_outside_eraseField = value;
            }
        }
        
        public ON_OFF_TYPE_CAPABILITY_ENTRY outside_erase_for_copy {
            get {
                return this.outside_erase_for_copyField;
            }
            set {
                this.outside_erase_for_copyField = value;
            }
        }
        
        public ON_OFF_TYPE_CAPABILITY_ENTRY outside_erase_for_sending {
            get {
                return this.outside_erase_for_sendingField;
            }
            set {
                this.outside_erase_for_sendingField = value;
            }
        }
        
        public ON_OFF_TYPE_CAPABILITY_ENTRY outside_erase_for_storing {
            get {
                return this.outside_erase_for_storingField;
            }
            set {
                this.outside_erase_for_storingField = value;
            }
        }
        
        public MULTI_FEED_DETECT_TYPE_CAPABILITY_ENTRY multi_feed_detect {
            get {
                return this.multi_feed_detectField;
            }
            set {
                this.multi_feed_detectField = value;
            }
        }
        
        public ON_OFF_TYPE_CAPABILITY_ENTRY staple_detect {
            get {
                return this.staple_detectField;
            }
            set {
                this.staple_detectField = value;
            }
        }
        
        public BORDER_ERASE_TYPE_CAPABILITY_ENTRY border_erace_mode_for_copy {
            get {
                return this.border_erace_mode_for_copyField;
            }
            set {
                this.border_erace_mode_for_copyField = value;
            }
        }
        
        public BORDER_ERASE_TYPE_CAPABILITY_ENTRY border_erace_mode_for_sending_storing {
            get {
                return this.border_erace_mode_for_sending_storingField;
            }
            set {
                this.border_erace_mode_for_sending_storingField = value;
            }
        }
        
        public BORDER_ERASE_TYPE_CAPABILITY_ENTRY border_erace_mode_for_fax {
            get {
                return this.border_erace_mode_for_faxField;
            }
            set {
                this.border_erace_mode_for_faxField = value;
            }
        }
        
        public ON_OFF_TYPE_CAPABILITY_ENTRY dp_auto_cropping_for_copy {
            get {
                return this.dp_auto_cropping_for_copyField;
            }
            set {
                this.dp_auto_cropping_for_copyField = value;
            }
        }
        
        public ON_OFF_TYPE_CAPABILITY_ENTRY dp_auto_cropping_for_sending_storing {
            get {
                return this.dp_auto_cropping_for_sending_storingField;
            }
            set {
                this.dp_auto_cropping_for_sending_storingField = value;
            }
        }
        
        public DETECT_FOLDED_PAPER_TYPE_CAPABILITY_ENTRY detect_folded_paper {
            get {
                return this.detect_folded_paperField;
            }
            set {
                this.detect_folded_paperField = value;
            }
        }
        
        public BINARIZATION_METHOD_TYPE_CAPABILITY_ENTRY binarization_method {
            get {
                return this.binarization_methodField;
            }
            set {
                this.binarization_methodField = value;
            }
        }
    }
}
