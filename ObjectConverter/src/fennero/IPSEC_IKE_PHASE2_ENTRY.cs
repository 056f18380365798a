namespace fennero {
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.cydalio.com/ws/km-wsdl/setting/device_setting")]
    public partial class IPSEC_IKE_PHASE2_ENTRY {
        
        private IPSEC_IKE_PHASE_TYPE ike_phase2_modeField;
        
        private bool ike_phase2_modeFieldSpecified;
        
        private IPSEC_IKE_ADVANCED_PHASE2_ENTRY advanced_ike_phase2_modeField;
        
        /// <remarks/>
        public IPSEC_IKE_PHASE_TYPE ike_phase2_mode {
            get {
                return this.ike_phase2_modeField;
            }
            set {
                this.ike_phase2_modeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ike_phase2_modeSpecified {
            get {
                return this.ike_phase2_modeFieldSpecified;
            }
            set {
                this.ike_phase2_modeFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public IPSEC_IKE_ADVANCED_PHASE2_ENTRY advanced_ike_phase2_mode {
            get {
                return this.advanced_ike_phase2_modeField;
            }
            set {
                this.advanced_ike_phase2_modeField = value;
            }
        }
    }
}
