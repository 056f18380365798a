namespace fennero {
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.cydalio.com/ws/km-wsdl/setting/device_setting")]
    public partial class COPY_SETTING_ENTRY {
        private int maximum_number_of_recopyField;
        
        private bool maximum_number_of_recopyFieldSpecified;
        
        private ON_OFF_TYPE reserve_next_priorityField;
        
        private bool reserve_next_priorityFieldSpecified;
        
        private OUTPUT_FACE_TYPE face_up_print_out_settingField;
        
        private bool face_up_print_out_settingFieldSpecified;
        
        private SMALL_SIZE_COPY_PRINTING_PAPER_TYPE printing_paper_selection_in_the_small_size_copyField;
        
        private bool printing_paper_selection_in_the_small_size_copyFieldSpecified;
        
        private CUSTOM_IMAGE_QUALITY_ENTRY custom_image_quality_settingField;
        
        public int maximum_number_of_recopy {
            get {
                return this.maximum_number_of_recopyField;
            }
            set {
                this.maximum_number_of_recopyField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool maximum_number_of_recopySpecified {
            get {
                return this.maximum_number_of_recopyFieldSpecified;
            }
            set {
                this.maximum_number_of_recopyFieldSpecified = value;
            }
        }
        
        public ON_OFF_TYPE reserve_next_priority {
            get {
                return this.reserve_next_priorityField;
            }
            set {
                this.reserve_next_priorityField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool reserve_next_prioritySpecified {
            get {
                return this.reserve_next_priorityFieldSpecified;
            }
            set {
                this.reserve_next_priorityFieldSpecified = value;
            }
        }
        
        public OUTPUT_FACE_TYPE face_up_print_out_setting {
            get {
                return this.face_up_print_out_settingField;
            }
            set {
                this.face_up_print_out_settingField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool face_up_print_out_settingSpecified {
            get {
                return this.face_up_print_out_settingFieldSpecified;
            }
            set {
                this.face_up_print_out_settingFieldSpecified = value;
            }
        }
        
        public SMALL_SIZE_COPY_PRINTING_PAPER_TYPE printing_paper_selection_in_the_small_size_copy {
            get {
                return this.printing_paper_selection_in_the_small_size_copyField;
            }
            set {
                this.printing_paper_selection_in_the_small_size_copyField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool printing_paper_selection_in_the_small_size_copySpecified {
            get {
                return this.printing_paper_selection_in_the_small_size_copyFieldSpecified;
            }
            set {
                this.printing_paper_selection_in_the_small_size_copyFieldSpecified = value;
            }
        }
        
        public CUSTOM_IMAGE_QUALITY_ENTRY custom_image_quality_setting {
            get {
                return this.custom_image_quality_settingField;
            }
            set {
                this.custom_image_quality_settingField = value;
            }
        }
    }
}
