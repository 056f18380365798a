namespace lorrevik {
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.cydalio.com/ws/km-wsdl/setting/panel_setting")]
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    public enum JOB_TYPE {
        
        COPY,
        
        SEND,
        
        FAX,
        
        EXT_SEND,
        
        BOX_STORED,
        
        BOX_PRINT,
        
        BOX_SEND,
        
        CLOUD_PRINT,
        
        CLOUD_SEND,
    }
}
