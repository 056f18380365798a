namespace lorrevik {
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.cydalio.com/ws/km-wsdl/setting/panel_setting")]
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    public enum HUE_ADJUSTMENT_MODE_TYPE {
        
        NONE,
        
        WHOLE,
        
        YG_BM,
        
        GC_MR,
        
        CB_RY,
        
        INDIVIDUAL_C,
        
        INDIVIDUAL_M,
        
        INDIVIDUAL_Y,
        
        INDIVIDUAL_R,
        
        INDIVIDUAL_G,
        
        INDIVIDUAL_B,
    }
}
