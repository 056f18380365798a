namespace fennero {
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.device-vendor.example/ws/dev-wsdl/setting/device_setting")]
    public partial class IPSEC_RULE_CAPABILITY_ENTRY {
        
        private IPSEC_POLICY_CAPABILITY_ENTRY policyField;
        
        private IPSEC_IKE_PHASE1_CAPABILITY_ENTRY ike_phase1Field;
        
        private IPSEC_IKE_PHASE2_CAPABILITY_ENTRY ike_phase2Field;
        
        private IPSEC_IKE_AUTHENTICATION_CAPABILITY_ENTRY ike_authenticationField;
        
        private IPSEC_IKE_MANUAL_KEY_SETTING_CAPABILITY_ENTRY ike_manual_key_settingsField;
        
        private IPSEC_IKE_AUTHENTICATION_REMOTE_CAPABILITY_ENTRY ike_authentication_remoteField;
        
        private int max_occurrenceField;
        
        /// <remarks/>
        public IPSEC_POLICY_CAPABILITY_ENTRY policy {
            get {
                return this.policyField;
            }
            set {
                this.policyField = value;
            }
        }
        
        /// <remarks/>
        public IPSEC_IKE_PHASE1_CAPABILITY_ENTRY ike_phase1 {
            get {
                return this.ike_phase1Field;
            }
            set {
                this.ike_phase1Field = value;
            }
        }
        
        /// <remarks/>
        public IPSEC_IKE_PHASE2_CAPABILITY_ENTRY ike_phase2 {
            get {
                return this.ike_phase2Field;
            }
            set {
                this.ike_phase2Field = value;
            }
        }
        
        /// <remarks/>
        public IPSEC_IKE_AUTHENTICATION_CAPABILITY_ENTRY ike_authentication {
            get {
                return this.ike_authenticationField;
            }
            set {
                this.ike_authenticationField = value;
            }
        }
        
        /// <remarks/>
        public IPSEC_IKE_MANUAL_KEY_SETTING_CAPABILITY_ENTRY ike_manual_key_settings {
            get {
                return this.ike_manual_key_settingsField;
            }
            set {
                this.ike_manual_key_settingsField = value;
            }
        }
        
        /// <remarks/>
        public IPSEC_IKE_AUTHENTICATION_REMOTE_CAPABILITY_ENTRY ike_authentication_remote {
            get {
                return this.ike_authentication_remoteField;
            }
            set {
                this.ike_authentication_remoteField = value;
            }
        }
        
        /// <remarks/>
        public int max_occurrence {
            get {
                return this.max_occurrenceField;
            }
            set {
                this.max_occurrenceField = value;
            }
        }
    }
}
