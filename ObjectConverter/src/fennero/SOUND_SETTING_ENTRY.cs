namespace fennero {
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.cydalio.com/ws/km-wsdl/setting/device_setting")]
    public partial class SOUND_SETTING_ENTRY {
        
        private int volumeField;
        
        private bool volumeFieldSpecified;
        
        private ON_OFF_TYPE key_confirmationField;
        
        private bool key_confirmationFieldSpecified;
        
        private JOB_FINISH_SOUND_TYPE job_finishField;
        
        private bool job_finishFieldSpecified;
        
        private ON_OFF_TYPE readyField;
        
        private bool readyFieldSpecified;
        
        private ON_OFF_TYPE warningField;
        
        private bool warningFieldSpecified;
        
        private ON_OFF_TYPE usb_key_board_key_confirmationField;
        
        private bool usb_key_board_key_confirmationFieldSpecified;
        
        private SOUND_TYPE sound_typeField;
        
        private bool sound_typeFieldSpecified;
        
        /// <remarks/>
        public int volume {
            get {
                return this.volumeField;
            }
            set {
                this.volumeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool volumeSpecified {
            get {
                return this.volumeFieldSpecified;
            }
            set {
                this.volumeFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public ON_OFF_TYPE key_confirmation {
            get {
                return this.key_confirmationField;
            }
            set {
                this.key_confirmationField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool key_confirmationSpecified {
            get {
                return this.key_confirmationFieldSpecified;
            }
            set {
                this.key_confirmationFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public JOB_FINISH_SOUND_TYPE job_finish {
            get {
                return this.job_finishField;
            }
            set {
                this.job_finishField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool job_finishSpecified {
            get {
                return this.job_finishFieldSpecified;
            }
            set {
                this.job_finishFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public ON_OFF_TYPE ready {
            get {
                return this.readyField;
            }
            set {
                this.readyField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool readySpecified {
            get {
                return this.readyFieldSpecified;
            }
            set {
                this.readyFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public ON_OFF_TYPE warning {
            get {
                return this.warningField;
            }
            set {
                this.warningField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool warningSpecified {
            get {
                return this.warningFieldSpecified;
            }
            set {
                this.warningFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public ON_OFF_TYPE usb_key_board_key_confirmation {
            get {
                return this.usb_key_board_key_confirmationField;
            }
            set {
                this.usb_key_board_key_confirmationField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool usb_key_board_key_confirmationSpecified {
            get {
                return this.usb_key_board_key_confirmationFieldSpecified;
            }
            set {
                this.usb_key_board_key_confirmationFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public SOUND_TYPE sound_type {
            get {
                return this.sound_typeField;
            }
            set {
                this.sound_typeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool sound_typeSpecified {
            get {
                return this.sound_typeFieldSpecified;
            }
            set {
                this.sound_typeFieldSpecified = value;
            }
        }
    }
}
