namespace fennero {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.cydalio.com/ws/km-wsdl/setting/device_setting")]
    public class PAPER_ENTRY {
        
        private DUPLEX_PRINT_TYPE duplex_printField;
        
        private bool duplex_printFieldSpecified;
        
        private ON_OFF_TYPE override_a4_letterField;
        
        private bool override_a4_letterFieldSpecified;
        
        public DUPLEX_PRINT_TYPE duplex_print {
            get {
                return this.duplex_printField;
            }
            set {
                this.duplex_printField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool duplex_printSpecified {
            get {
                return this.duplex_printFieldSpecified;
            }
            set {
                this.duplex_printFieldSpecified = value;
            }
        }
        
        public ON_OFF_TYPE override_a4_letter {
            get {
                return this.override_a4_letterField;
            }
            set {
                this.override_a4_letterField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool override_a4_letterSpecified {
            get {
                return this.override_a4_letterFieldSpecified;
            }
            set {
                this.override_a4_letterFieldSpecified = value;
            }
        }
    }
}
