namespace lorrevik {
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.cydalio.com/ws/km-wsdl/setting/panel_setting")]
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    public enum FEEDER_TYPE {
        
        MP_TRAY,
        
        CASSETTE_1,
        
        CASSETTE_2,
        
        CASSETTE_3,
        
        CASSETTE_4,
        
        CASSETTE_5,
        
        CASSETTE_6,
        
        CASSETTE_7,
        
        ENVELOPE_FEEDER,
        
        BULK_FEEDER,
        
        AUTO,
        
        CASSETTE_8,
        
        OPTION_MP_TRAY,
        
        INSERTER_UPPER_TRAY,
        
        INSERTER_LOWER_TRAY,
    }
}
