namespace fennero {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.cydalio.com/ws/km-wsdl/setting/device_setting")]
    public class IPP_PIN_PRINT_SETTING_ENTRY {
        
        private ON_OFF_TYPE stored_data_deletion_settingField;
        
        private bool stored_data_deletion_settingFieldSpecified;
        
        public ON_OFF_TYPE stored_data_deletion_setting {
            get {
                return this.stored_data_deletion_settingField;
            }
            set {
                this.stored_data_deletion_settingField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool stored_data_deletion_settingSpecified {
            get {
                return this.stored_data_deletion_settingFieldSpecified;
            }
            set {
                this.stored_data_deletion_settingFieldSpecified = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.cydalio.com/ws/km-wsdl/setting/device_setting")]
    public class APL_FILTER_CONVERSION_STRING_ENTRY {
        
        private string startField;
        
        private string endField;
        
        public string start {
            get {
                return this.startField;
            }
            set {
                this.startField = value;
            }
        }
        
        public string end {
            get {
                return this.endField;
            }
            set {
                this.endField = value;
            }
        }
    }
}
