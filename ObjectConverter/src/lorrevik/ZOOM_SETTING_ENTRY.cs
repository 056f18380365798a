namespace lorrevik {
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.cydalio.com/ws/km-wsdl/setting/panel_setting")]
    public partial class ZOOM_SETTING_ENTRY {
        
        private ZOOM_TYPE zoom_typeField;
        
        private bool zoom_typeFieldSpecified;
        
        private XY_ZOOM_ENTRY xy_zoomField;
        
        public ZOOM_TYPE zoom_type {
            get {
                return this.zoom_typeField;
            }
            set {
                this.zoom_typeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool zoom_typeSpecified {
            get {
                return this.zoom_typeFieldSpecified;
            }
            set {
                this.zoom_typeFieldSpecified = value;
            }
        }
        
        public XY_ZOOM_ENTRY xy_zoom {
            get {
                return this.xy_zoomField;
            }
            set {
                this.xy_zoomField = value;
            }
        }
    }
}
