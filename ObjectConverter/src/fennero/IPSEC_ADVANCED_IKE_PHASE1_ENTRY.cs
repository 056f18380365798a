namespace fennero {
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.cydalio.com/ws/km-wsdl/setting/device_setting")]
    public partial class IPSEC_ADVANCED_IKE_PHASE1_ENTRY {
        
        private IPSEC_IKE_HASH_TYPE[] hash_modeField;
        
        private IPSEC_IKE_ENCRYPTION_TYPE[] encryption_modeField;
        
        private IPSEC_IKE_DIFFIE_HELLMAN_TYPE diffie_hellman_modeField;
        
        private bool diffie_hellman_modeFieldSpecified;
        
        private int life_timeField;
        
        private bool life_timeFieldSpecified;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("hash_mode")]
        public IPSEC_IKE_HASH_TYPE[] hash_mode {
            get {
                return this.hash_modeField;
            }
            set {
                this.hash_modeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("encryption_mode")]
        public IPSEC_IKE_ENCRYPTION_TYPE[] encryption_mode {
            get {
                return this.encryption_modeField;
            }
            set {
                this.encryption_modeField = value;
            }
        }
        
        /// <remarks/>
        public IPSEC_IKE_DIFFIE_HELLMAN_TYPE diffie_hellman_mode {
            get {
                return this.diffie_hellman_modeField;
            }
            set {
                this.diffie_hellman_modeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool diffie_hellman_modeSpecified {
            get {
                return this.diffie_hellman_modeFieldSpecified;
            }
            set {
                this.diffie_hellman_modeFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public int life_time {
            get {
                return this.life_timeField;
            }
            set {
                this.life_timeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool life_timeSpecified {
            get {
                return this.life_timeFieldSpecified;
            }
            set {
                this.life_timeFieldSpecified = value;
            }
        }
    }
}
