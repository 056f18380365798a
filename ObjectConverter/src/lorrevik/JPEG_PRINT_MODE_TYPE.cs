namespace lorrevik {
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.cydalio.com/ws/km-wsdl/setting/panel_setting")]
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    public enum JPEG_PRINT_MODE_TYPE {
        
        PAPER_SIZE,
        
        ORIGINAL_SIZE,
        
        OUTPUT_RESOLUTION,
    }
}
