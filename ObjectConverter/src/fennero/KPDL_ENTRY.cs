namespace fennero {
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.cydalio.com/ws/km-wsdl/setting/device_setting")]
    public partial class KPDL_ENTRY {
        
        private ON_OFF_TYPE error_notificationField;
        
        private bool error_notificationFieldSpecified;
        
        private int alternative_emulationField;
        
        private bool alternative_emulationFieldSpecified;
        
        public ON_OFF_TYPE error_notification {
            get {
                return this.error_notificationField;
            }
            set {
                this.error_notificationField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool error_notificationSpecified {
            get {
                return this.error_notificationFieldSpecified;
            }
            set {
                this.error_notificationFieldSpecified = value;
            }
        }
        
        public int alternative_emulation {
            get {
                return this.alternative_emulationField;
            }
            set {
                this.alternative_emulationField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool alternative_emulationSpecified {
            get {
                return this.alternative_emulationFieldSpecified;
            }
            set {
                this.alternative_emulationFieldSpecified = value;
            }
        }
    }
}
