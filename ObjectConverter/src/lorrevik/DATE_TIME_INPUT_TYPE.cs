namespace lorrevik {
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.cydalio.com/ws/km-wsdl/setting/panel_setting")]
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    public enum DATE_TIME_INPUT_TYPE {
        
        MONTH_DAY_YEAR,
        
        YEAR_MONTH_DAY,
        
        DAY_MONTH_YEAR,
        
        MONTH_DAY_YEAR_AND_HOUR_MINUTE,
        
        YEAR_MONTH_DAY_AND_HOUR_MINUTE,
        
        DAY_MONTH_YEAR_AND_HOUR_MINUTE,
    }
}
