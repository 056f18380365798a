namespace lorrevik {
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.cydalio.com/ws/km-wsdl/setting/panel_setting")]
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    public enum HOME_MENU_MAIN_FUNCTIONALITY_ITEM_TYPE {
        
        COPY,
        
        SEND,
        
        FAX,
        
        USER_BOX,
        
        JOB_BOX,
        
        EASY_BOX,
        
        FAX_BOX,
        
        PROGRAM,
        
        APPLICATION,
        
        INTERNET,
        
        FIERY,
        
        PULL_PRINT,
        
        SCAN_TO_ME_EMAIL,
        
        SCAN_TO_ME_SMB,
        
        BOX_TO_ME_EMAIL,
        
        BOX_TO_ME_SMB,
        
        FAX_POLLING_BOX,
        
        WIZARD,
        
        SCENARIO,
        
        FAX_SERVER,
        
        FAX_CONFIRMATION_BOX,
        
        UNIVERSAL_PRINT,
        
        CLOUDLINK,
    }
}
