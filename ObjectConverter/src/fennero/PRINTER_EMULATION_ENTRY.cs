namespace fennero {
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.cydalio.com/ws/km-wsdl/setting/device_setting")]
    public partial class PRINTER_EMULATION_ENTRY {
        
        private int emulation_settingField;
        
        private bool emulation_settingFieldSpecified;
        
        private KPDL_ENTRY kpdlField;
        
        private KC_GL_ENTRY kc_glField;
        
        public int emulation_setting {
            get {
                return this.emulation_settingField;
            }
            set {
                this.emulation_settingField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool emulation_settingSpecified {
            get {
                return this.emulation_settingFieldSpecified;
            }
            set {
                this.emulation_settingFieldSpecified = value;
            }
        }
        
        public KPDL_ENTRY kpdl {
            get {
                return this.kpdlField;
            }
            set {
                this.kpdlField = value;
            }
        }
        
        public KC_GL_ENTRY kc_gl {
            get {
                return this.kc_glField;
            }
            set {
                this.kc_glField = value;
            }
        }
    }
}
