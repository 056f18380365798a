namespace lorrevik {

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.cydalio.com/ws/km-wsdl/setting/panel_setting")]
    public class ONE_TOUGH_QUALITY_SETTING_ENTRY {
        
        private ONE_TOUGH_QUALITY_ADJUSTMENT_TYPE adjustmentField;
        
        private bool adjustmentFieldSpecified;
        
        private ONE_TOUGH_QUALITY_DETAIL_TYPE detailField;
        
        private bool detailFieldSpecified;
        
        public ONE_TOUGH_QUALITY_ADJUSTMENT_TYPE adjustment {
            get {
                return this.adjustmentField;
            }
            set {
                this.adjustmentField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool adjustmentSpecified {
            get {
                return this.adjustmentFieldSpecified;
            }
            set {
                this.adjustmentFieldSpecified = value;
            }
        }
        
        public ONE_TOUGH_QUALITY_DETAIL_TYPE detail {
            get {
                return this.detailField;
            }
            set {
                this.detailField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool detailSpecified {
            get {
                return this.detailFieldSpecified;
            }
            set {
                this.detailFieldSpecified = value;
            }
        }
    }
}
