namespace zennofen {
    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.cydalio.com/ws/km-wsdl/setting/user_list")]
    public class SHORTCUT_INFORMATION_ENTRY {
        
        private SHORTCUT_TYPE shortcut_typeField;
        
        private PANEL_SHORTCUT_SETTING_ENTRY private_shortcut_informationField;
        
        /// <remarks/>
        public SHORTCUT_TYPE shortcut_type {
            get {
                return this.shortcut_typeField;
            }
            set {
                this.shortcut_typeField = value;
            }
        }
        
        /// <remarks/>
        public PANEL_SHORTCUT_SETTING_ENTRY private_shortcut_information {
            get {
                return this.private_shortcut_informationField;
            }
            set {
                this.private_shortcut_informationField = value;
            }
        }
    }
}
