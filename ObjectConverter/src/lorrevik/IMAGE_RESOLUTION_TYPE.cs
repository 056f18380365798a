namespace lorrevik {
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.cydalio.com/ws/km-wsdl/setting/panel_setting")]
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    public enum IMAGE_RESOLUTION_TYPE {
        
        _200X100,
        
        _200X200,
        
        _200X400,
        
        _300X300,
        
        _400X400,
        
        _600X600,
        
        _1200X1200,
        
        _FIT_600,
    }
}
