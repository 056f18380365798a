namespace fennero {
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.cydalio.com/ws/km-wsdl/setting/device_setting")]
    public class BORDER_ERASE_CAPABILITY_ENTRY {
        
        private VARIABLE_TYPE_NUMERICAL_CAPABILITY_ENTRY sheet_border_erase_mmField;
        
        private VARIABLE_TYPE_NUMERICAL_CAPABILITY_ENTRY book_border_erase_mmField;
        
        private VARIABLE_TYPE_NUMERICAL_CAPABILITY_ENTRY sheet_border_erase_1_over_100_mmField;
        
        private VARIABLE_TYPE_NUMERICAL_CAPABILITY_ENTRY book_border_erase_1_over_100_mmField;
        
        public VARIABLE_TYPE_NUMERICAL_CAPABILITY_ENTRY sheet_border_erase_mm {
            get {
                return this.sheet_border_erase_mmField;
            }
            set {
                this.sheet_border_erase_mmField = value;
            }
        }
        
        public VARIABLE_TYPE_NUMERICAL_CAPABILITY_ENTRY book_border_erase_mm {
            get {
                return this.book_border_erase_mmField;
            }
            set {
                this.book_border_erase_mmField = value;
            }
        }
        
        public VARIABLE_TYPE_NUMERICAL_CAPABILITY_ENTRY sheet_border_erase_1_over_100_mm {
            get {
                return this.sheet_border_erase_1_over_100_mmField;
            }
            set {
                this.sheet_border_erase_1_over_100_mmField = value;
            }
        }
        
        public VARIABLE_TYPE_NUMERICAL_CAPABILITY_ENTRY book_border_erase_1_over_100_mm {
            get {
                return this.book_border_erase_1_over_100_mmField;
            }
            set {
                this.book_border_erase_1_over_100_mmField = value;
            }
        }
    }
}
