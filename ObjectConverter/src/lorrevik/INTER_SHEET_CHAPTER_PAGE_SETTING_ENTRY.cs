namespace lorrevik {

/// <remarks/>
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.cydalio.com/ws/km-wsdl/setting/panel_setting")]
[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
public partial class INTER_SHEET_CHAPTER_PAGE_SETTING_ENTRY {
    
    private INTER_SHEET_CHAPTER_PAGE_KIND_TYPE page_kindField;
    
    private bool page_kindFieldSpecified;
    
    private int page_copiesField;
    
    private bool page_copiesFieldSpecified;
    
    private FEEDER_TYPE page_feederField;
    
    private bool page_feederFieldSpecified;

    /// <remarks/>
    public INTER_SHEET_CHAPTER_PAGE_KIND_TYPE page_kind {
        get {
            return this.page_kindField;
        }
        set {
            this.page_kindField = value;
        }
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool page_kindSpecified {
        get {
            return this.page_kindFieldSpecified;
        }
        set {
            this.page_kindFieldSpecified = value;
        }
    }

    /// <remarks/>
    public int page_copies {
        get {
            return this.page_copiesField;
        }
        set {
            this.page_copiesField = value;
        }
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool page_copiesSpecified {
        get {
            return this.page_copiesFieldSpecified;
        }
        set {
            this.page_copiesFieldSpecified = value;
        }
    }

    /// <remarks/>
    public FEEDER_TYPE page_feeder {
        get {
            return this.page_feederField;
        }
        set {
            this.page_feederField = value;
        }
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool page_feederSpecified {
        get {
            return this.page_feederFieldSpecified;
        }
        set {
            this.page_feederFieldSpecified = value;
        }
    }
}
}
