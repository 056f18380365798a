namespace lorrevik {
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.cydalio.com/ws/km-wsdl/setting/panel_setting")]
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    public enum ENCRYPT_PDF_PRINTING_ALLOWED_TYPE {
        
        NOT_ALLOWED,
        
        LOW_RESOLUTION_ONLY_ALLOWED,
        
        ALLOWED,
    }
}
