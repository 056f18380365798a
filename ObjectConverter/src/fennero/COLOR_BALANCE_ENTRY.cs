using System.Xml.Serialization;

namespace fennero {

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.cydalio.com/ws/km-wsdl/setting/device_setting")]
    public class COLOR_BALANCE_ENTRY {
        
        private int cyanField;
        
        private bool cyanFieldSpecified;
        
        private int magentaField;
        
        private bool magentaFieldSpecified;
        
        private int yellowField;
        
        private bool yellowFieldSpecified;
        
        private int blackField;
        
        private bool blackFieldSpecified;
        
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
    }
}
