namespace weldatro {
    using System.Xml.Serialization;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true, Namespace = "http://www.cydalio.com/ws/km-wsdl/setting/account_management")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace = "http://www.cydalio.com/ws/km-wsdl/setting/account_management", IsNullable = false)]
    public class clear_all_counterRequest {
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true, Namespace = "http://www.cydalio.com/ws/km-wsdl/setting/account_management")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace = "http://www.cydalio.com/ws/km-wsdl/setting/account_management", IsNullable = false)]
    public class delete_all_account_informationRequest {
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true, Namespace = "http://www.cydalio.com/ws/km-wsdl/setting/account_management")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace = "http://www.cydalio.com/ws/km-wsdl/setting/account_management", IsNullable = false)]
    public class clear_counterRequest {
        private string codeField;

        public string code {
            get {
                return this.codeField;
            }
            set {
                this.codeField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true, Namespace = "http://www.cydalio.com/ws/km-wsdl/setting/account_management")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace = "http://www.cydalio.com/ws/km-wsdl/setting/account_management", IsNullable = false)]
    public class clear_all_counterResponse {
        private RESULT_CODE_TYPE resultField;

        public RESULT_CODE_TYPE result {
            get {
                return this.resultField;
            }
            set {
                this.resultField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true, Namespace = "http://www.cydalio.com/ws/km-wsdl/setting/account_management")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace = "http://www.cydalio.com/ws/km-wsdl/setting/account_management", IsNullable = false)]
    public class delete_all_account_informationResponse {
        private RESULT_CODE_TYPE resultField;

        private ACCOUNT_ERROR_INFORMATION_ENTRY[] error_informationField;

        public RESULT_CODE_TYPE result {
            get {
                return this.resultField;
            }
            set {
                this.resultField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("error_information")]
        public ACCOUNT_ERROR_INFORMATION_ENTRY[] error_information {
            get {
                return this.error_informationField;
            }
            set {
                this.error_informationField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true, Namespace = "http://www.cydalio.com/ws/km-wsdl/setting/account_management")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace = "http://www.cydalio.com/ws/km-wsdl/setting/account_management", IsNullable = false)]
    public class clear_counterResponse {
        private RESULT_CODE_TYPE resultField;

        public RESULT_CODE_TYPE result {
            get {
                return this.resultField;
            }
            set {
                this.resultField = value;
            }
        }
    }
}
