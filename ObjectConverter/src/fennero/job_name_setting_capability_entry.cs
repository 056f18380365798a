namespace fennero {
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.cydalio.com/ws/km-wsdl/setting/device_setting")]
    public class JOB_NAME_SETTING_CAPABILITY_ENTRY {
        
        private VARIABLE_TYPE_STRING_CAPABILITY_ENTRY job_nameField;
        
        private JOB_ADD_INFORMATION_TYPE_CAPABILITY_ENTRY job_add_informationField;
        
        public VARIABLE_TYPE_STRING_CAPABILITY_ENTRY job_name {
            get {
                return this.job_nameField;
            }
            set {
                this.job_nameField = value;
            }
        }
        
        public JOB_ADD_INFORMATION_TYPE_CAPABILITY_ENTRY job_add_information {
            get {
                return this.job_add_informationField;
            }
            set {
                this.job_add_informationField = value;
            }
        }
    }
}
