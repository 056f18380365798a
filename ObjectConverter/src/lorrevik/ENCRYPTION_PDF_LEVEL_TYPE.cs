namespace lorrevik {
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.cydalio.com/ws/km-wsdl/setting/panel_setting")]
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    public enum ENCRYPTION_PDF_LEVEL_TYPE {
        
        NONE,
        
        ACROBAT_3_0_AFTER,
        
        ACROBAT_5_0_AFTER,
    }
}
