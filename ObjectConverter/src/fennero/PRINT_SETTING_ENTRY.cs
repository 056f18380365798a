namespace fennero {
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.cydalio.com/ws/km-wsdl/setting/device_setting")]
    public partial class PRINT_SETTING_ENTRY {
        
        private COPY_SETTING_ENTRY copy_settingField;
        
        private PRINTER_EMULATION_ENTRY printer_emulationField;
        
        private PRINTER_PAGE_SET_ENTRY printer_page_setField;
        
        private PRINTER_SYSTEM_ENTRY printer_systemField;
        
        public COPY_SETTING_ENTRY copy_setting {
            get {
                return this.copy_settingField;
            }
            set {
                this.copy_settingField = value;
            }
        }
        
        public PRINTER_EMULATION_ENTRY printer_emulation {
            get {
                return this.printer_emulationField;
            }
            set {
                this.printer_emulationField = value;
            }
        }
        
        public PRINTER_PAGE_SET_ENTRY printer_page_set {
            get {
                return this.printer_page_setField;
            }
            set {
                this.printer_page_setField = value;
            }
        }
        
        public PRINTER_SYSTEM_ENTRY printer_system {
            get {
                return this.printer_systemField;
            }
            set {
                this.printer_systemField = value;
            }
        }
    }
}
