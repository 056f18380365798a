namespace zennofen {
    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.cydalio.com/ws/km-wsdl/setting/user_list")]
    public class EXCHANGE_ONLINE_INFORMATION_ENTRY {
        
        private PROXY_AUTHENTICATION_SETTING_ENTRY proxy_authentication_settingField;
        
        /// <remarks/>
        public PROXY_AUTHENTICATION_SETTING_ENTRY proxy_authentication_setting {
            get {
                return this.proxy_authentication_settingField;
            }
            set {
                this.proxy_authentication_settingField = value;
            }
        }
    }
}
