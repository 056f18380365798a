using System.Xml.Serialization;

namespace fennero {

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.cydalio.com/ws/km-wsdl/setting/device_setting")]
    public class BINDING_MARGIN_ENTRY {
        
        private int binding_margin_right_and_left_mmField;
        
        private bool binding_margin_right_and_left_mmFieldSpecified;
        
        private int binding_margin_top_and_bottom_mmField;
        
        private bool binding_margin_top_and_bottom_mmFieldSpecified;
        
        private int binding_margin_right_and_left_1_over_100_mmField;
        
        private bool binding_margin_right_and_left_1_over_100_mmFieldSpecified;
        
        private int binding_margin_top_and_bottom_1_over_100_mmField;
        
        private bool binding_margin_top_and_bottom_1_over_100_mmFieldSpecified;
        
        public int binding_margin_right_and_left_mm {
            get {
                return this.binding_margin_right_and_left_mmField;
            }
            set {
                this.binding_margin_right_and_left_mmField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool binding_margin_right_and_left_mmSpecified {
            get {
                return this.binding_margin_right_and_left_mmFieldSpecified;
            }
            set {
                this.binding_margin_right_and_left_mmFieldSpecified = value;
            }
        }
        
        public int binding_margin_top_and_bottom_mm {
            get {
                return this.binding_margin_top_and_bottom_mmField;
            }
            set {
                this.binding_margin_top_and_bottom_mmField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool binding_margin_top_and_bottom_mmSpecified {
            get {
                return this.binding_margin_top_and_bottom_mmFieldSpecified;
            }
            set {
                this.binding_margin_top_and_bottom_mmFieldSpecified = value;
            }
        }
        
        public int binding_margin_right_and_left_1_over_100_mm {
            get {
                return this.binding_margin_right_and_left_1_over_100_mmField;
            }
            set {
                this.binding_margin_right_and_left_1_over_100_mmField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool binding_margin_right_and_left_1_over_100_mmSpecified {
            get {
                return this.binding_margin_right_and_left_1_over_100_mmFieldSpecified;
            }
            set {
                this.binding_margin_right_and_left_1_over_100_mmFieldSpecified = value;
            }
        }
        
        public int binding_margin_top_and_bottom_1_over_100_mm {
            get {
                return this.binding_margin_top_and_bottom_1_over_100_mmField;
            }
            set {
                this.binding_margin_top_and_bottom_1_over_100_mmField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool binding_margin_top_and_bottom_1_over_100_mmSpecified {
            get {
                return this.binding_margin_top_and_bottom_1_over_100_mmFieldSpecified;
            }
            set {
                this.binding_margin_top_and_bottom_1_over_100_mmFieldSpecified = value;
            }
        }
    }
}
