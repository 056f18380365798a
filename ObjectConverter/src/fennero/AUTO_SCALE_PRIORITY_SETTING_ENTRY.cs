namespace fennero {
    using System.Xml.Serialization;
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.cydalio.com/ws/km-wsdl/setting/device_setting")]
    public partial class AUTO_SCALE_PRIORITY_SETTING_ENTRY {
        
        private ON_OFF_TYPE auto_scale_priorityField;
        
        private bool auto_scale_priorityFieldSpecified;
        
        /// <remarks/>
        public ON_OFF_TYPE auto_scale_priority {
            get {
                return this.auto_scale_priorityField;
            }
            set {
                this.auto_scale_priorityField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool auto_scale_prioritySpecified {
            get {
                return this.auto_scale_priorityFieldSpecified;
            }
            set {
                this.auto_scale_priorityFieldSpecified = value;
            }
        }
    }
}
