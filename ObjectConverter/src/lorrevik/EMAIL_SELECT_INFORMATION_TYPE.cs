namespace lorrevik {
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.cydalio.com/ws/km-wsdl/setting/panel_setting")]
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    public enum EMAIL_SELECT_INFORMATION_TYPE {
        
        EMAIL_INFORMATION_1,
        
        EMAIL_INFORMATION_2,
        
        EMAIL_INFORMATION_3,
    }
}
