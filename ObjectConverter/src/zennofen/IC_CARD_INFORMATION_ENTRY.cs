namespace zennofen {
    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.cydalio.com/ws/km-wsdl/setting/user_list")]
    public class IC_CARD_INFORMATION_ENTRY {
        
        private string unique_idField;
        
        private string detail_informationField;
        
        /// <remarks/>
        public string unique_id {
            get {
                return this.unique_idField;
            }
            set {
                this.unique_idField = value;
            }
        }
        
        /// <remarks/>
        public string detail_information {
            get {
                return this.detail_informationField;
            }
            set {
                this.detail_informationField = value;
            }
        }
    }
}
