namespace fennero {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.cydalio.com/ws/km-wsdl/setting/device_setting")]
    public class APL_FILTER_ENTRY {
        
        private ON_OFF_TYPE usbField;
        
        private bool usbFieldSpecified;
        
        private ON_OFF_TYPE network_logical_printer_1Field;
        
        private bool network_logical_printer_1FieldSpecified;
        
        private ON_OFF_TYPE network_logical_printer_2Field;
        
        private bool network_logical_printer_2FieldSpecified;
        
        private ON_OFF_TYPE network_logical_printer_3Field;
        
        private bool network_logical_printer_3FieldSpecified;
        
        private ON_OFF_TYPE network_logical_printer_4Field;
        
        private bool network_logical_printer_4FieldSpecified;
        
        public ON_OFF_TYPE usb {
            get {
                return this.usbField;
            }
            set {
                this.usbField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool usbSpecified {
            get {
                return this.usbFieldSpecified;
            }
            set {
                this.usbFieldSpecified = value;
            }
        }
        
        public ON_OFF_TYPE network_logical_printer_1 {
            get {
                return this.network_logical_printer_1Field;
            }
            set {
                this.network_logical_printer_1Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool network_logical_printer_1Specified {
            get {
                return this.network_logical_printer_1FieldSpecified;
            }
            set {
                this.network_logical_printer_1FieldSpecified = value;
            }
        }
        
        public ON_OFF_TYPE network_logical_printer_2 {
            get {
                return this.network_logical_printer_2Field;
            }
            set {
                this.network_logical_printer_2Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool network_logical_printer_2Specified {
            get {
                return this.network_logical_printer_2FieldSpecified;
            }
            set {
                this.network_logical_printer_2FieldSpecified = value;
            }
        }
        
        public ON_OFF_TYPE network_logical_printer_3 {
            get {
                return this.network_logical_printer_3Field;
            }
            set {
                this.network_logical_printer_3Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool network_logical_printer_3Specified {
            get {
                return this.network_logical_printer_3FieldSpecified;
            }
            set {
                this.network_logical_printer_3FieldSpecified = value;
            }
        }
        
        public ON_OFF_TYPE network_logical_printer_4 {
            get {
                return this.network_logical_printer_4Field;
            }
            set {
                this.network_logical_printer_4Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool network_logical_printer_4Specified {
            get {
                return this.network_logical_printer_4FieldSpecified;
            }
            set {
                this.network_logical_printer_4FieldSpecified = value;
            }
        }
    }
}
