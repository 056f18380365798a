namespace lorrevik {
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.cydalio.com/ws/km-wsdl/setting/panel_setting")]
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    public enum DIGITAL_NOTE_PANEL_DISPLAY_TARGET_TYPE {
        
        MAIN_MENU,
        
        LOGIN_SCREEN,
    }
}
