namespace lorrevik {
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.cydalio.com/ws/km-wsdl/setting/panel_setting")]
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    public enum IFAX_SENDING_SIZE_TYPE {
        
        A4_LETTER,
        
        B4,
        
        A3_LEDGER,
        
        A4_LETTER_OR_B4,
        
        A4_LETTER_OR_A3_LEDGER,
        
        A4_LETTER_OR_B4_OR_A3_LEDGER,
        
        B4_OR_A3_LEDGER,
    }
}
