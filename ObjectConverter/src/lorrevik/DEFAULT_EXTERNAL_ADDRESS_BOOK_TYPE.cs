namespace lorrevik {
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.cydalio.com/ws/km-wsdl/setting/panel_setting")]
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    public enum DEFAULT_EXTERNAL_ADDRESS_BOOK_TYPE {
        
        ADDRESS_BOOK_1,
        
        ADDRESS_BOOK_2,
        
        ADDRESS_BOOK_3,
        
        ADDRESS_BOOK_4,
    }
}
