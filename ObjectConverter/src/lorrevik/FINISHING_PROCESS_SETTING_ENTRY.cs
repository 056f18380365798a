namespace lorrevik {

/// <remarks/>
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.cydalio.com/ws/km-wsdl/setting/panel_setting")]
[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
public partial class FINISHING_PROCESS_SETTING_ENTRY {
    
    private ON_OFF_TYPE collateField;
    
    private bool collateFieldSpecified;
    
    private OFFSET_TYPE offsetField;
    
    private bool offsetFieldSpecified;
    
    private STAPLE_POSITION_TYPE stapleField;
    
    private bool stapleFieldSpecified;
    
    private PUNCH_MODE_TYPE punchField;
    
    private bool punchFieldSpecified;
    
    private PUNCH_POSITION_TYPE punch_positionField;
    
    private bool punch_positionFieldSpecified;
    
    private FOLD_TYPE foldField;
    
    private bool foldFieldSpecified;
    
    private THREE_FOLD_SETTING_ENTRY three_fold_settingField;
    
    private TWO_FOLD_SETTING_ENTRY two_fold_settingField;

    /// <remarks/>
    public ON_OFF_TYPE collate {
        get {
            return this.collateField;
        }
        set {
            this.collateField = value;
        }
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool collateSpecified {
        get {
            return this.collateFieldSpecified;
        }
        set {
            this.collateFieldSpecified = value;
        }
    }

    /// <remarks/>
    public OFFSET_TYPE offset {
        get {
            return this.offsetField;
        }
        set {
            this.offsetField = value;
        }
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool offsetSpecified {
        get {
            return this.offsetFieldSpecified;
        }
        set {
            this.offsetFieldSpecified = value;
        }
    }

    /// <remarks/>
    public STAPLE_POSITION_TYPE staple {
        get {
            return this.stapleField;
        }
        set {
            this.stapleField = value;
        }
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool stapleSpecified {
        get {
            return this.stapleFieldSpecified;
        }
        set {
            this.stapleFieldSpecified = value;
        }
    }

    /// <remarks/>
    public PUNCH_MODE_TYPE punch {
        get {
            return this.punchField;
        }
        set {
            this.punchField = value;
        }
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool punchSpecified {
        get {
            return this.punchFieldSpecified;
        }
        set {
            this.punchFieldSpecified = value;
        }
    }

    /// <remarks/>
    public PUNCH_POSITION_TYPE punch_position {
        get {
            return this.punch_positionField;
        }
        set {
            this.punch_positionField = value;
        }
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool punch_positionSpecified {
        get {
            return this.punch_positionFieldSpecified;
        }
        set {
            this.punch_positionFieldSpecified = value;
        }
    }

    /// <remarks/>
    public FOLD_TYPE fold {
        get {
            return this.foldField;
        }
        set {
            this.foldField = value;
        }
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool foldSpecified {
        get {
            return this.foldFieldSpecified;
        }
        set {
            this.foldFieldSpecified = value;
        }
    }

    /// <remarks/>
    public THREE_FOLD_SETTING_ENTRY three_fold_setting {
        get {
            return this.three_fold_settingField;
        }
        set {
            this.three_fold_settingField = value;
        }
    }

    /// <remarks/>
    public TWO_FOLD_SETTING_ENTRY two_fold_setting {
        get {
            return this.two_fold_settingField;
        }
        set {
            this.two_fold_settingField = value;
        }
    }
}
}
