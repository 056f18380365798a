namespace fennero {
    using System.Xml.Serialization;
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.cydalio.com/ws/km-wsdl/setting/device_setting")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class FIRMWARE_UPDATE_CAPABILITY_ENTRY {
        
        private ON_OFF_TYPE_CAPABILITY_ENTRY modeField;
        
        private ON_OFF_TYPE_CAPABILITY_ENTRY auto_confirmation_modeField;
        
        private VARIABLE_TYPE_TIME_CAPABILITY_ENTRY auto_confirmation_timeField;
        
        private FIRMWARE_UPDATE_INTERVAL_TYPE_CAPABILITY_ENTRY auto_confirmation_intervalField;
        
        private VARIABLE_TYPE_STRING_CAPABILITY_ENTRY server_addressField;
        
        private VARIABLE_TYPE_TIME_CAPABILITY_ENTRY reservation_timeField;
        
        public ON_OFF_TYPE_CAPABILITY_ENTRY mode {
            get {
                return this.modeField;
            }
            set {
                this.modeField = value;
            }
        }
        
        public ON_OFF_TYPE_CAPABILITY_ENTRY auto_confirmation_mode {
            get {
                return this.auto_confirmation_modeField;
            }
            set {
                this.auto_confirmation_modeField = value;
            }
        }
        
        public VARIABLE_TYPE_TIME_CAPABILITY_ENTRY auto_confirmation_time {
            get {
                return this.auto_confirmation_timeField;
            }
            set {
                this.auto_confirmation_timeField = value;
            }
        }
        
        public FIRMWARE_UPDATE_INTERVAL_TYPE_CAPABILITY_ENTRY auto_confirmation_interval {
            get {
                return this.auto_confirmation_intervalField;
            }
            set {
                this.auto_confirmation_intervalField = value;
            }
        }
        
        public VARIABLE_TYPE_STRING_CAPABILITY_ENTRY server_address {
            get {
                return this.server_addressField;
            }
            set {
                this.server_addressField = value;
            }
        }
        
        public VARIABLE_TYPE_TIME_CAPABILITY_ENTRY reservation_time {
            get {
                return this.reservation_timeField;
            }
            set {
                this.reservation_timeField = value;
            }
        }
    }
}
