namespace fennero {
    using System.Xml.Serialization;
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.cydalio.com/ws/km-wsdl/setting/device_setting")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class SCEP_SETTING_CAPABILITY_ENTRY {
        
        private SCEP_SERVER_SETTING_CAPABILITY_ENTRY certificate_2Field;
        
        private SCEP_SERVER_SETTING_CAPABILITY_ENTRY certificate_3Field;
        
        private SCEP_SERVER_SETTING_CAPABILITY_ENTRY certificate_4Field;
        
        private SCEP_SERVER_SETTING_CAPABILITY_ENTRY certificate_5Field;
        
        public SCEP_SERVER_SETTING_CAPABILITY_ENTRY certificate_2 {
            get {
                return this.certificate_2Field;
            }
            set {
                this.certificate_2Field = value;
            }
        }
        
        public SCEP_SERVER_SETTING_CAPABILITY_ENTRY certificate_3 {
            get {
                return this.certificate_3Field;
            }
            set {
                this.certificate_3Field = value;
            }
        }
        
        public SCEP_SERVER_SETTING_CAPABILITY_ENTRY certificate_4 {
            get {
                return this.certificate_4Field;
            }
            set {
                this.certificate_4Field = value;
            }
        }
        
        public SCEP_SERVER_SETTING_CAPABILITY_ENTRY certificate_5 {
            get {
                return this.certificate_5Field;
            }
            set {
                this.certificate_5Field = value;
            }
        }
    }
}
