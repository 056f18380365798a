namespace lorrevik {

/// <remarks/>
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.cydalio.com/ws/km-wsdl/setting/panel_setting")]
[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
public partial class TWO_FOLD_SETTING_ENTRY {
    
    private TWO_FOLD_FACE_TYPE faceField;
    
    private bool faceFieldSpecified;

    /// <remarks/>
    public TWO_FOLD_FACE_TYPE face {
        get {
            return this.faceField;
        }
        set {
            this.faceField = value;
        }
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool faceSpecified {
        get {
            return this.faceFieldSpecified;
        }
        set {
            this.faceFieldSpecified = value;
        }
    }
}
}
