namespace lorrevik {
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.cydalio.com/ws/km-wsdl/setting/panel_setting")]
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    public enum DEFAULT_SCREEN_TYPE {
        
        COPY,
        
        SEND,
        
        FAX,
        
        BOX,
        
        PROGRAM,
        
        STATUS,
        
        INTERNET_BROWSER,
        
        ACCESSIBILITY_COPY,
        
        ACCESSIBILITY_SEND,
        
        APPLICATION,
        
        APPLICATION_EXEC,
        
        ACCESSIBILITY_FAX,
        
        MAIN_MENU,
        
        ACCESSIBILITY_MAIN_MENU,
        
        USER_BOX,
        
        JOB_BOX,
        
        EASY_BOX,
        
        FAX_BOX,
        
        FIERY,
        
        FAX_POLLING_BOX,
        
        FAX_CONFIRMATION_BOX,
        
        DEVICE_INFORMATION,
        
        CLOUD_INTERFACE,
    }
}
