namespace lorrevik {
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.cydalio.com/ws/km-wsdl/setting/panel_setting")]
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    public enum HOME_MENU_UTILITY_ITEM_TYPE {
        
        STATUS,
        
        HELP,
        
        LANGUAGE,
        
        ACCESSIBILITY,
        
        PROGRAM,
        
        DIGITAL_NOTE,
        
        SYSTEM,
        
        REFERENCE,
        
        PAPER_CONFIRMATION,
        
        WIFI_DIRECT,
        
        FAX_RECEPTION_HISTORY,
        
        FAX_TRANSMISSION_HISTORY,
        
        NONE,
        
        COUNTER,
        
        NUMERIC_KEYPAD,
        
        USER_PROPERTY,
        
        PROFESSIONAL_MODE,
        
        NETWORK_SETTING,
        
        QUIET_MODE,
    }
}
