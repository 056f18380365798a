namespace lorrevik {
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.cydalio.com/ws/km-wsdl/setting/panel_setting")]
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    public enum DEFAULT_ADDRESS_BOOK_TYPE {
        
        MACHINE_ADDRESS_BOOK,
        
        EXTERNAL_ADDRESS_BOOK,
        
        DEVICE_SHARED_ADDRESS_BOOK,
        
        INDIVIDUAL_ADDRESS_BOOK,
    }
}
