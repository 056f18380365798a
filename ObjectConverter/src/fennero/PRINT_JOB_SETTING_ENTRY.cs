using System.Xml.Serialization;

namespace fennero {

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.cydalio.com/ws/km-wsdl/setting/device_setting")]
    public class PRINT_JOB_SETTING_ENTRY {
        
        private BINDING_MARGIN_ENTRY binding_marginField;
        
        private LAYOUT_SETTING_ENTRY layout_settingField;
        
        private JPEG_PRINTING_TYPE jpeg_printingField;
        
        private bool jpeg_printingFieldSpecified;
        
        private ON_OFF_TYPE xps_print_rangeField;
        
        private bool xps_print_rangeFieldSpecified;
        
        private PAPER_EJECT_ENTRY paper_outputField;
        
        private ECOPRINT_ENTRY ecoprintField;
        
        private TRAPPING_LEVEL_TYPE trappingField;
        
        private bool trappingFieldSpecified;
        
        private COLOR_BALANCE_ENTRY color_balanceField;
        
        public BINDING_MARGIN_ENTRY binding_margin {
            get {
                return this.binding_marginField;
            }
            set {
                this.binding_marginField = value;
            }
        }
        
        public LAYOUT_SETTING_ENTRY layout_setting {
            get {
                return this.layout_settingField;
            }
            set {
                this.layout_settingField = value;
            }
        }
        
        public JPEG_PRINTING_TYPE jpeg_printing {
            get {
                return this.jpeg_printingField;
            }
            set {
                this.jpeg_printingField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool jpeg_printingSpecified {
            get {
                return this.jpeg_printingFieldSpecified;
            }
            set {
                this.jpeg_printingFieldSpecified = value;
            }
        }
        
        public ON_OFF_TYPE xps_print_range {
            get {
                return this.xps_print_rangeField;
            }
            set {
                this.xps_print_rangeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool xps_print_rangeSpecified {
            get {
                return this.xps_print_rangeFieldSpecified;
            }
            set {
                this.xps_print_rangeFieldSpecified = value;
            }
        }
        
        public PAPER_EJECT_ENTRY paper_output {
            get {
                return this.paper_outputField;
            }
            set {
                this.paper_outputField = value;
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
        
        public TRAPPING_LEVEL_TYPE trapping {
            get {
                return this.trappingField;
            }
            set {
                this.trappingField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool trappingSpecified {
            get {
                return this.trappingFieldSpecified;
            }
            set {
                this.trappingFieldSpecified = value;
            }
        }
        
        public COLOR_BALANCE_ENTRY color_balance {
            get {
                return this.color_balanceField;
            }
            set {
                this.color_balanceField = value;
            }
        }
    }
}
