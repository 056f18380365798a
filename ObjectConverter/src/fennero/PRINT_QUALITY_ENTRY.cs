namespace fennero {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.cydalio.com/ws/km-wsdl/setting/device_setting")]
    public class PRINT_QUALITY_ENTRY {
        
        private TONE_TYPE toneField;
        
        private bool toneFieldSpecified;
        
        private ON_OFF_TYPE kirField;
        
        private bool kirFieldSpecified;
        
        private PRINTER_RESOLUTION_TYPE resolutionField;
        
        private bool resolutionFieldSpecified;
        
        private ON_OFF_TYPE gloss_modeField;
        
        private bool gloss_modeFieldSpecified;
        
        private ECOPRINT_ENTRY ecoprintField;
        
        private PRINTER_RESOLUTION_CONVERSION_TYPE printer_resolution_conversionField;
        
        private bool printer_resolution_conversionFieldSpecified;
        
        public TONE_TYPE tone {
            get {
                return this.toneField;
            }
            set {
                this.toneField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool toneSpecified {
            get {
                return this.toneFieldSpecified;
            }
            set {
                this.toneFieldSpecified = value;
            }
        }
        
        public ON_OFF_TYPE kir {
            get {
                return this.kirField;
            }
            set {
                this.kirField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool kirSpecified {
            get {
                return this.kirFieldSpecified;
            }
            set {
                this.kirFieldSpecified = value;
            }
        }
        
        public PRINTER_RESOLUTION_TYPE resolution {
            get {
                return this.resolutionField;
            }
            set {
                this.resolutionField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool resolutionSpecified {
            get {
                return this.resolutionFieldSpecified;
            }
            set {
                this.resolutionFieldSpecified = value;
            }
        }
        
        public ON_OFF_TYPE gloss_mode {
            get {
                return this.gloss_modeField;
            }
            set {
                this.gloss_modeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool gloss_modeSpecified {
            get {
                return this.gloss_modeFieldSpecified;
            }
            set {
                this.gloss_modeFieldSpecified = value;
            }
        }
        
        public ECOPRINT_ENTRY ecoprint {
            get {
                return this.ecoprintField;
            }
            set {
                this.ecoprintField = value;
            }
        }
        
        public PRINTER_RESOLUTION_CONVERSION_TYPE printer_resolution_conversion {
            get {
                return this.printer_resolution_conversionField;
            }
            set {
                this.printer_resolution_conversionField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool printer_resolution_conversionSpecified {
            get {
                return this.printer_resolution_conversionFieldSpecified;
            }
            set {
                this.printer_resolution_conversionFieldSpecified = value;
            }
        }
    }
}
