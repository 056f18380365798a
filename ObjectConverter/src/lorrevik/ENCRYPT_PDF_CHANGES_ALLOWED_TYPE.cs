namespace lorrevik {
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.cydalio.com/ws/km-wsdl/setting/panel_setting")]
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    public enum ENCRYPT_PDF_CHANGES_ALLOWED_TYPE {
        
        NOT_ALLOWED,
        
        INSERTING_DELETING_ROTATING_PAGES_ALLOWED,
        
        COMMENTING_ALLOWED,
        
        ANY_EXCEPT_EXTRACTING_PAGES_ALLOWED,
        
        PAGE_LAYOUT_EXCEPT_EXTRACTING_PAGES_ALLOWED,
    }
}
