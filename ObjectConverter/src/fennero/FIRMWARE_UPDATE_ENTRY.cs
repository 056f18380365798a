namespace fennero {
    using System.Xml.Serialization;


    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.cydalio.com/ws/km-wsdl/setting/device_setting")]
    public class FIRMWARE_UPDATE_ENTRY {
        
        private ON_OFF_TYPE modeField;
        
        private bool modeFieldSpecified;
        
        private ON_OFF_TYPE auto_confirmation_modeField;
        
        private bool auto_confirmation_modeFieldSpecified;
        
        private System.DateTime auto_confirmation_timeField;
        
        private bool auto_confirmation_timeFieldSpecified;
        
        private FIRMWARE_UPDATE_INTERVAL_TYPE auto_confirmation_intervalField;
        
        private bool auto_confirmation_intervalFieldSpecified;
        
        private string server_addressField;
        
        private System.DateTime reservation_timeField;
        
        private bool reservation_timeFieldSpecified;
        
        public ON_OFF_TYPE mode {
            get {
                return this.modeField;
            }
            set {
                this.modeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool modeSpecified {
            get {
                return this.modeFieldSpecified;
            }
            set {
                this.modeFieldSpecified = value;
            }
        }
        
        public ON_OFF_TYPE auto_confirmation_mode {
            get {
                return this.auto_confirmation_modeField;
            }
            set {
                this.auto_confirmation_modeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool auto_confirmation_modeSpecified {
            get {
                return this.auto_confirmation_modeFieldSpecified;
            }
            set {
                this.auto_confirmation_modeFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="time")]
        public System.DateTime auto_confirmation_time {
            get {
                return this.auto_confirmation_timeField;
            }
            set {
                this.auto_confirmation_timeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool auto_confirmation_timeSpecified {
            get {
                return this.auto_confirmation_timeFieldSpecified;
            }
            set {
                this.auto_confirmation_timeFieldSpecified = value;
            }
        }
        
        public FIRMWARE_UPDATE_INTERVAL_TYPE auto_confirmation_interval {
            get {
                return this.auto_confirmation_intervalField;
            }
            set {
                this.auto_confirmation_intervalField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool auto_confirmation_intervalSpecified {
            get {
                return this.auto_confirmation_intervalFieldSpecified;
            }
            set {
                this.auto_confirmation_intervalFieldSpecified = value;
            }
        }
        
        public string server_address {
            get {
                return this.server_addressField;
            }
            set {
                this.server_addressField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="time")]
        public System.DateTime reservation_time {
            get {
                return this.reservation_timeField;
            }
            set {
                this.reservation_timeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool reservation_timeSpecified {
            get {
                return this.reservation_timeFieldSpecified;
            }
            set {
                this.reservation_timeFieldSpecified = value;
            }
        }
    }
}
