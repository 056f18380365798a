namespace fennero {
    using System.Xml.Serialization;
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.cydalio.com/ws/km-wsdl/setting/device_setting")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class REVOCATION_CHECK_CAPABILITY_ENTRY {
        
        private VARIABLE_TYPE_NUMERICAL_CAPABILITY_ENTRY revocation_cache_timeField;
        
        private OCSP_SETTING_CAPABILITY_ENTRY ocsp_settingField;
        
        private CRL_SETTING_CAPABILITY_ENTRY crl_settingField;
        
        public VARIABLE_TYPE_NUMERICAL_CAPABILITY_ENTRY revocation_cache_time {
            get {
                return this.revocation_cache_timeField;
            }
            set {
                this.revocation_cache_timeField = value;
            }
        }
        
        public OCSP_SETTING_CAPABILITY_ENTRY ocsp_setting {
            get {
                return this.ocsp_settingField;
            }
            set {
                this.ocsp_settingField = value;
            }
        }
        
        public CRL_SETTING_CAPABILITY_ENTRY crl_setting {
            get {
                return this.crl_settingField;
            }
            set {
                this.crl_settingField = value;
            }
        }
    }
}
