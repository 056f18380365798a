namespace lorrevik {
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.cydalio.com/ws/km-wsdl/setting/panel_setting")]
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    public enum FTP_ENCRYPT_TYPE {
        
        AES_128,
        
        DES_56,
        
        _3DES_168,
        
        ALL,
        
        ARCFOUR,
        
        AES_GCM,
    }
}
