namespace lorrevik {

/// <remarks/>
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.cydalio.com/ws/km-wsdl/setting/panel_setting")]
[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
public partial class SEND_SCAN_RESOLUTION_ENTRY {
    
    private IMAGE_RESOLUTION_TYPE fax_resolutionField;
    
    private bool fax_resolutionFieldSpecified;

    /// <remarks/>
    public IMAGE_RESOLUTION_TYPE fax_resolution {
        get {
            return this.fax_resolutionField;
        }
        set {
            this.fax_resolutionField = value;
        }
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool fax_resolutionSpecified {
        get {
            return this.fax_resolutionFieldSpecified;
        }
        set {
            this.fax_resolutionFieldSpecified = value;
        }
    }
}
}
