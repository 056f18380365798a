namespace lorrevik {
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.cydalio.com/ws/km-wsdl/setting/panel_setting")]
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    public enum DISPLAY_LANGUAGE_TYPE {
        
        ENGLISH,
        
        RUSSIAN,
        
        DUTCH,
        
        FRENCH,
        
        SPAINISH,
        
        HUNGARIAN,
        
        ITALIAN,
        
        DANISH,
        
        SWEDISH,
        
        NORWEGIAN,
        
        GERMAN,
        
        PORTUGUESE_BRAZILIAN,
        
        JAPANESE,
        
        ROMANIA,
        
        THAI,
        
        GREEK,
        
        POLISH,
        
        TURKISH,
        
        HINDI,
        
        PORTUGUESE,
        
        FINNISH,
        
        LITHUANIAN,
        
        CZECH,
        
        KOREAN,
        
        SIMPLIFIED_CHINESE,
        
        TRADITIONAL_CHINESE,
        
        ARABIC,
        
        HEBREW,
        
        CATALONIA,
        
        VIETNAMESE,
        
        CROATIAN,
        
        SLOVENIAN,
        
        SLOVAK,
        
        BULGARIAN,
        
        LATVIAN,
        
        ESTHONIAN,
        
        WELSH,
    }
}
