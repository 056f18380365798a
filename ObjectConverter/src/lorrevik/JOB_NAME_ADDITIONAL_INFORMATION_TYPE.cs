namespace lorrevik {
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.cydalio.com/ws/km-wsdl/setting/panel_setting")]
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    public enum JOB_NAME_ADDITIONAL_INFORMATION_TYPE {
        
        NONE,
        
        JOB_NUMBER,
        
        DATE_TIME,
        
        JOB_NUMBER_AND_DATE_TIME,
        
        DATE_TIME_AND_JOB_NUMBER,
    }
}
