namespace lorrevik {
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.cydalio.com/ws/km-wsdl/setting/panel_setting")]
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    public enum HOME_MENU_BACKGROUND_IMAGE_TYPE {
        
        TYPE_1,
        
        TYPE_2,
        
        TYPE_3,
        
        TYPE_4,
        
        TYPE_5,
        
        TYPE_6,
        
        TYPE_7,
        
        TYPE_8,
    }
}
