using System.Xml.Serialization;

namespace fennero {

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.cydalio.com/ws/km-wsdl/setting/device_setting")]
    public class LAYOUT_SETTING_ENTRY {
        
        private _2_IN_1_LAYOUT_TYPE _2in_1_layoutField;
        
        private bool _2in_1_layoutFieldSpecified;
        
        private _4_IN_1_LAYOUT_TYPE _4in_1_layoutField;
        
        private bool _4in_1_layoutFieldSpecified;
        
        private BOUNDARY_LINE_TYPE boundary_lineField;
        
        private bool boundary_lineFieldSpecified;
        
        public _2_IN_1_LAYOUT_TYPE _2in_1_layout {
            get {
                return this._2in_1_layoutField;
            }
            set {
                this._2in_1_layoutField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool _2in_1_layoutSpecified {
            get {
                return this._2in_1_layoutFieldSpecified;
            }
            set {
                this._2in_1_layoutFieldSpecified = value;
            }
        }
        
        public _4_IN_1_LAYOUT_TYPE _4in_1_layout {
            get {
                return this._4in_1_layoutField;
            }
            set {
                this._4in_1_layoutField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool _4in_1_layoutSpecified {
            get {
                return this._4in_1_layoutFieldSpecified;
            }
            set {
                this._4in_1_layoutFieldSpecified = value;
            }
        }
        
        public BOUNDARY_LINE_TYPE boundary_line {
            get {
                return this.boundary_lineField;
            }
            set {
                this.boundary_lineField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool boundary_lineSpecified {
            get {
                return this.boundary_lineFieldSpecified;
            }
            set {
                this.boundary_lineFieldSpecified = value;
            }
        }
    }
}
