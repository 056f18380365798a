namespace lorrevik {

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.cydalio.com/ws/km-wsdl/setting/panel_setting")]
    public class COLOR_BALANCE_SETTING_ENTRY {
        
        private ON_OFF_TYPE modeField;
        
        private bool modeFieldSpecified;
        
        private int cyanField;
        
        private bool cyanFieldSpecified;
        
        private int magentaField;
        
        private bool magentaFieldSpecified;
        
        private int yellowField;
        
        private bool yellowFieldSpecified;
        
        private int blackField;
        
        private bool blackFieldSpecified;
        
        private int cyan_high_densityField;
        
        private bool cyan_high_densityFieldSpecified;
        
        private int cyan_medium_densityField;
        
        private bool cyan_medium_densityFieldSpecified;
        
        private int cyan_low_densityField;
        
        private bool cyan_low_densityFieldSpecified;
        
        private int magenta_high_densityField;
        
        private bool magenta_high_densityFieldSpecified;
        
        private int magenta_medium_densityField;
        
        private bool magenta_medium_densityFieldSpecified;
        
        private int magenta_low_densityField;
        
        private bool magenta_low_densityFieldSpecified;
        
        private int yellow_high_densityField;
        
        private bool yellow_high_densityFieldSpecified;
        
        private int yellow_medium_densityField;
        
        private bool yellow_medium_densityFieldSpecified;
        
        private int yellow_low_densityField;
        
        private bool yellow_low_densityFieldSpecified;
        
        private int black_high_densityField;
        
        private bool black_high_densityFieldSpecified;
        
        private int black_medium_densityField;
        
        private bool black_medium_densityFieldSpecified;
        
        private int black_low_densityField;
        
        private bool black_low_densityFieldSpecified;
        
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
        
        public int cyan {
            get {
                return this.cyanField;
            }
            set {
                this.cyanField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool cyanSpecified {
            get {
                return this.cyanFieldSpecified;
            }
            set {
                this.cyanFieldSpecified = value;
            }
        }
        
        public int magenta {
            get {
                return this.magentaField;
            }
            set {
                this.magentaField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool magentaSpecified {
            get {
                return this.magentaFieldSpecified;
            }
            set {
                this.magentaFieldSpecified = value;
            }
        }
        
        public int yellow {
            get {
                return this.yellowField;
            }
            set {
                this.yellowField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool yellowSpecified {
            get {
                return this.yellowFieldSpecified;
            }
            set {
                this.yellowFieldSpecified = value;
            }
        }
        
        public int black {
            get {
                return this.blackField;
            }
            set {
                this.blackField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool blackSpecified {
            get {
                return this.blackFieldSpecified;
            }
            set {
                this.blackFieldSpecified = value;
            }
        }
        
        public int cyan_high_density {
            get {
                return this.cyan_high_densityField;
            }
            set {
                this.cyan_high_densityField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool cyan_high_densitySpecified {
            get {
                return this.cyan_high_densityFieldSpecified;
            }
            set {
                this.cyan_high_densityFieldSpecified = value;
            }
        }
        
        public int cyan_medium_density {
            get {
                return this.cyan_medium_densityField;
            }
            set {
                this.cyan_medium_densityField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool cyan_medium_densitySpecified {
            get {
                return this.cyan_medium_densityFieldSpecified;
            }
            set {
                this.cyan_medium_densityFieldSpecified = value;
            }
        }
        
        public int cyan_low_density {
            get {
                return this.cyan_low_densityField;
            }
            set {
                this.cyan_low_densityField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool cyan_low_densitySpecified {
            get {
                return this.cyan_low_densityFieldSpecified;
            }
            set {
                this.cyan_low_densityFieldSpecified = value;
            }
        }
        
        public int magenta_high_density {
            get {
                return this.magenta_high_densityField;
            }
            set {
                this.magenta_high_densityField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool magenta_high_densitySpecified {
            get {
                return this.magenta_high_densityFieldSpecified;
            }
            set {
                this.magenta_high_densityFieldSpecified = value;
            }
        }
        
        public int magenta_medium_density {
            get {
                return this.magenta_medium_densityField;
            }
            set {
                this.magenta_medium_densityField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool magenta_medium_densitySpecified {
            get {
                return this.magenta_medium_densityFieldSpecified;
            }
            set {
                this.magenta_medium_densityFieldSpecified = value;
            }
        }
        
        public int magenta_low_density {
            get {
                return this.magenta_low_densityField;
            }
            set {
                this.magenta_low_densityField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool magenta_low_densitySpecified {
            get {
                return this.magenta_low_densityFieldSpecified;
            }
            set {
                this.magenta_low_densityFieldSpecified = value;
            }
        }
        
        public int yellow_high_density {
            get {
                return this.yellow_high_densityField;
            }
            set {
                this.yellow_high_densityField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool yellow_high_densitySpecified {
            get {
                return this.yellow_high_densityFieldSpecified;
            }
            set {
                this.yellow_high_densityFieldSpecified = value;
            }
        }
        
        public int yellow_medium_density {
            get {
                return this.yellow_medium_densityField;
            }
            set {
                this.yellow_medium_densityField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool yellow_medium_densitySpecified {
            get {
                return this.yellow_medium_densityFieldSpecified;
            }
            set {
                this.yellow_medium_densityFieldSpecified = value;
            }
        }
        
        public int yellow_low_density {
            get {
                return this.yellow_low_densityField;
            }
            set {
                this.yellow_low_densityField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool yellow_low_densitySpecified {
            get {
                return this.yellow_low_densityFieldSpecified;
            }
            set {
                this.yellow_low_densityFieldSpecified = value;
            }
        }
        
        public int black_high_density {
            get {
                return this.black_high_densityField;
            }
            set {
                this.black_high_densityField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool black_high_densitySpecified {
            get {
                return this.black_high_densityFieldSpecified;
            }
            set {
                this.black_high_densityFieldSpecified = value;
            }
        }
        
        public int black_medium_density {
            get {
                return this.black_medium_densityField;
            }
            set {
                this.black_medium_densityField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool black_medium_densitySpecified {
            get {
                return this.black_medium_densityFieldSpecified;
            }
            set {
                this.black_medium_densityFieldSpecified = value;
            }
        }
        
        public int black_low_density {
            get {
                return this.black_low_densityField;
            }
            set {
                this.black_low_densityField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool black_low_densitySpecified {
            get {
                return this.black_low_densityFieldSpecified;
            }
            set {
                this.black_low_densityFieldSpecified = value;
            }
        }
    }
}
