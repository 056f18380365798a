namespace lorrevik {

/// <remarks/>
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.cydalio.com/ws/km-wsdl/setting/panel_setting")]
[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
public partial class THREE_FOLD_SETTING_ENTRY {
    
    private THREE_FOLD_FACE_TYPE faceField;
    
    private bool faceFieldSpecified;
    
    private THREE_FOLD_MODE_TYPE modeField;
    
    private bool modeFieldSpecified;
    
    private MULTI_SHEET_FOLD_TYPE multi_sheet_fold_modeField;
    
    private bool multi_sheet_fold_modeFieldSpecified;

    /// <remarks/>
    public THREE_FOLD_FACE_TYPE face {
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

    /// <remarks/>
    public THREE_FOLD_MODE_TYPE mode {
        get {
            return this.modeField;
        }
        set {
            this.modeField = value;
        }
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool modeSpecified {
        get {
            return this.modeFieldSpecified;
        }
        set {
            this.modeFieldSpecified = value;
        }
    }

    /// <remarks/>
    public MULTI_SHEET_FOLD_TYPE multi_sheet_fold_mode {
        get {
            return this.multi_sheet_fold_modeField;
        }
        set {
            this.multi_sheet_fold_modeField = value;
        }
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool multi_sheet_fold_modeSpecified {
        get {
            return this.multi_sheet_fold_modeFieldSpecified;
        }
        set {
            this.multi_sheet_fold_modeFieldSpecified = value;
        }
    }
}
}
