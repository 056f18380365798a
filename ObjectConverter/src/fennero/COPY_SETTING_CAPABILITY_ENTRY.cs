namespace fennero {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.cydalio.com/ws/km-wsdl/setting/device_setting")]
    public class COPY_SETTING_CAPABILITY_ENTRY {
        
        private VARIABLE_TYPE_NUMERICAL_CAPABILITY_ENTRY maximum_number_of_recopyField;
        
        private ON_OFF_TYPE_CAPABILITY_ENTRY reserve_next_priorityField;
        
        private OUTPUT_FACE_TYPE_CAPABILITY_ENTRY face_up_print_out_settingField;
        
        private SMALL_SIZE_COPY_PRINTING_PAPER_TYPE_CAPABILITY_ENTRY printing_paper_selection_in_the_small_size_copyField;
        
        private CUSTOM_IMAGE_QUALITY_CAPABILITY_ENTRY custom_image_quality_settingField;
        
        public VARIABLE_TYPE_NUMERICAL_CAPABILITY_ENTRY maximum_number_of_recopy {
            get {
                return this.maximum_number_of_recopyField;
            }
            set {
                this.maximum_number_of_recopyField = value;
            }
        }
        
        public ON_OFF_TYPE_CAPABILITY_ENTRY reserve_next_priority {
            get {
                return this.reserve_next_priorityField;
            }
            set {
                this.reserve_next_priorityField = value;
            }
        }
        
        public OUTPUT_FACE_TYPE_CAPABILITY_ENTRY face_up_print_out_setting {
            get {
                return this.face_up_print_out_settingField;
            }
            set {
                this.face_up_print_out_settingField = value;
            }
        }
        
        public SMALL_SIZE_COPY_PRINTING_PAPER_TYPE_CAPABILITY_ENTRY printing_paper_selection_in_the_small_size_copy {
            get {
                return this.printing_paper_selection_in_the_small_size_copyField;
            }
            set {
                this.printing_paper_selection_in_the_small_size_copyField = value;
            }
        }
        
        public CUSTOM_IMAGE_QUALITY_CAPABILITY_ENTRY custom_image_quality_setting {
            get {
                return this.custom_image_quality_settingField;
            }
            set {
                this.custom_image_quality_settingField = value;
            }
        }
    }
}
