namespace fennero {
    using System.Xml.Serialization;
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.cydalio.com/ws/km-wsdl/setting/device_setting")]
    public partial class KEY_BOARD_SETTING_ENTRY {
        
        private FULL_KEY_BOARD_SETTING_TYPE full_key_boardField;
        
        private bool full_key_boardFieldSpecified;
        
        private USB_KEY_BOARD_MODE_TYPE usb_key_boardField;
        
        private bool usb_key_boardFieldSpecified;
        
        private KEY_BOARD_INPUT_TYPE key_board_input_typeField;
        
        private bool key_board_input_typeFieldSpecified;
        
        /// <remarks/>
        public FULL_KEY_BOARD_SETTING_TYPE full_key_board {
            get {
                return this.full_key_boardField;
            }
            set {
                this.full_key_boardField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool full_key_boardSpecified {
            get {
                return this.full_key_boardFieldSpecified;
            }
            set {
                this.full_key_boardFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public USB_KEY_BOARD_MODE_TYPE usb_key_board {
            get {
                return this.usb_key_boardField;
            }
            set {
                this.usb_key_boardField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool usb_key_boardSpecified {
            get {
                return this.usb_key_boardFieldSpecified;
            }
            set {
                this.usb_key_boardFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public KEY_BOARD_INPUT_TYPE key_board_input_type {
            get {
                return this.key_board_input_typeField;
            }
            set {
                this.key_board_input_typeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool key_board_input_typeSpecified {
            get {
                return this.key_board_input_typeFieldSpecified;
            }
            set {
                this.key_board_input_typeFieldSpecified = value;
            }
        }
    }
}
