namespace lorrevik {
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.cydalio.com/ws/km-wsdl/setting/panel_setting")]
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    public enum FILE_FORMAT_TYPE {
        
        JPEG,
        
        TIFF,
        
        PDF,
        
        HIGH_COMPRESSION_PDF,
        
        RGB,
        
        XPS,
        
        OPEN_XPS,
        
        DOCX,
        
        XLSX,
        
        PPTX,
    }
}
