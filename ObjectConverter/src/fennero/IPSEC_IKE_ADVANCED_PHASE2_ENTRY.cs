namespace fennero {
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.cydalio.com/ws/km-wsdl/setting/device_setting")]
    public partial class IPSEC_IKE_ADVANCED_PHASE2_ENTRY {
        
        private IPSEC_IKE_PROTOCOL_TYPE protocol_modeField;
        
        private bool protocol_modeFieldSpecified;
        
        private IPSEC_IKE_HASH_TYPE[] hash_modeField;
        
        private IPSEC_IKE_ENCRYPTION_TYPE[] encryption_modeField;
        
        private int session_timeField;
        
        private bool session_timeFieldSpecified;
        
        private int session_data_sizeField;
        
        private bool session_data_sizeFieldSpecified;
        
        private ON_OFF_TYPE pfs_modField;
        
        private bool pfs_modFieldSpecified;
        
        private IPSEC_IKE_DIFFIE_HELLMAN_TYPE diffie_hellman_modeField;
        
        private bool diffie_hellman_modeFieldSpecified;
        
        private ON_OFF_TYPE esnField;
        
        private bool esnFieldSpecified;
        
        /// <remarks/>
        public IPSEC_IKE_PROTOCOL_TYPE protocol_mode {
            get {
                return this.protocol_modeField;
            }
            set {
                this.protocol_modeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool protocol_modeSpecified {
            get {
                return this.protocol_modeFieldSpecified;
            }
            set {
                this.protocol_modeFieldSpecified = value;
            }
        }
        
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
        public int session_time {
            get {
                return this.session_timeField;
            }
            set {
                this.session_timeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool session_timeSpecified {
            get {
                return this.session_timeFieldSpecified;
            }
            set {
                this.session_timeFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public int session_data_size {
            get {
                return this.session_data_sizeField;
            }
            set {
                this.session_data_sizeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool session_data_sizeSpecified {
            get {
                return this.session_data_sizeFieldSpecified;
            }
            set {
                this.session_data_sizeFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public ON_OFF_TYPE pfs_mod {
            get {
                return this.pfs_modField;
            }
            set {
                this.pfs_modField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool pfs_modSpecified {
            get {
                return this.pfs_modFieldSpecified;
            }
            set {
                this.pfs_modFieldSpecified = value;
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
        public ON_OFF_TYPE esn {
            get {
                return this.esnField;
            }
            set {
                this.esnField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool esnSpecified {
            get {
                return this.esnFieldSpecified;
            }
            set {
                this.esnFieldSpecified = value;
            }
        }
    }
}
