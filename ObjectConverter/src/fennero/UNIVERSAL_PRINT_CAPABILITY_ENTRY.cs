namespace fennero {
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.cydalio.com/ws/km-wsdl/setting/device_setting")]
    public partial class UNIVERSAL_PRINT_CAPABILITY_ENTRY {
        
        private VARIABLE_TYPE_STRING_CAPABILITY_ENTRY printer_nameField;
        
        private UNIVERSAL_PRINT_PREFERENCE_SETTING_CAPABILITY_ENTRY universal_print_preference_settingField;
        
        public VARIABLE_TYPE_STRING_CAPABILITY_ENTRY printer_name {
            get {
                return this.printer_nameField;
            }
            set {
                this.printer_nameField = value;
            }
        }
        
        public UNIVERSAL_PRINT_PREFERENCE_SETTING_CAPABILITY_ENTRY universal_print_preference_setting {
            get {
                return this.universal_print_preference_settingField;
            }
            set {
                this.universal_print_preference_settingField = value;
            }
        }
    }
}
