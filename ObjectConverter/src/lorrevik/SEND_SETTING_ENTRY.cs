namespace lorrevik {

/// <remarks/>
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.cydalio.com/ws/km-wsdl/setting/panel_setting")]
[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
public partial class SEND_SETTING_ENTRY {
    
    private SEND_SCAN_RESOLUTION_ENTRY send_scan_resolutionField;
    
    private SENDING_SIZE_TYPE send_size_selectionField;
    
    private bool send_size_selectionFieldSpecified;
    
    private MAIL_INFORMATION_ENTRY mail_informationField;
    
    private ON_OFF_TYPE secure_sendField;
    
    private bool secure_sendFieldSpecified;
    
    private FAX_DIRECT_TRANSMISSION_MODE_TYPE fax_direct_transmissionField;
    
    private bool fax_direct_transmissionFieldSpecified;
    
    private ON_OFF_TYPE banner_sendingField;
    
    private bool banner_sendingFieldSpecified;
    
    private EMAIL_ATTACHMENT_METHOD_TYPE email_attachment_methodField;
    
    private bool email_attachment_methodFieldSpecified;
    
    private ON_OFF_TYPE s_mime_encryption_modeField;
    
    private bool s_mime_encryption_modeFieldSpecified;
    
    private ON_OFF_TYPE s_mime_signature_modeField;
    
    private bool s_mime_signature_modeFieldSpecified;

    /// <remarks/>
    public SEND_SCAN_RESOLUTION_ENTRY send_scan_resolution {
        get {
            return this.send_scan_resolutionField;
        }
        set {
            this.send_scan_resolutionField = value;
        }
    }

    /// <remarks/>
    public SENDING_SIZE_TYPE send_size_selection {
        get {
            return this.send_size_selectionField;
        }
        set {
            this.send_size_selectionField = value;
        }
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool send_size_selectionSpecified {
        get {
            return this.send_size_selectionFieldSpecified;
        }
        set {
            this.send_size_selectionFieldSpecified = value;
        }
    }

    /// <remarks/>
    public MAIL_INFORMATION_ENTRY mail_information {
        get {
            return this.mail_informationField;
        }
        set {
            this.mail_informationField = value;
        }
    }

    /// <remarks/>
    public ON_OFF_TYPE secure_send {
        get {
            return this.secure_sendField;
        }
        set {
            this.secure_sendField = value;
        }
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool secure_sendSpecified {
        get {
            return this.secure_sendFieldSpecified;
        }
        set {
            this.secure_sendFieldSpecified = value;
        }
    }

    /// <remarks/>
    public FAX_DIRECT_TRANSMISSION_MODE_TYPE fax_direct_transmission {
        get {
            return this.fax_direct_transmissionField;
        }
        set {
            this.fax_direct_transmissionField = value;
        }
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool fax_direct_transmissionSpecified {
        get {
            return this.fax_direct_transmissionFieldSpecified;
        }
        set {
            this.fax_direct_transmissionFieldSpecified = value;
        }
    }

    /// <remarks/>
    public ON_OFF_TYPE banner_sending {
        get {
            return this.banner_sendingField;
        }
        set {
            this.banner_sendingField = value;
        }
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool banner_sendingSpecified {
        get {
            return this.banner_sendingFieldSpecified;
        }
        set {
            this.banner_sendingFieldSpecified = value;
        }
    }

    /// <remarks/>
    public EMAIL_ATTACHMENT_METHOD_TYPE email_attachment_method {
        get {
            return this.email_attachment_methodField;
        }
        set {
            this.email_attachment_methodField = value;
        }
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool email_attachment_methodSpecified {
        get {
            return this.email_attachment_methodFieldSpecified;
        }
        set {
            this.email_attachment_methodFieldSpecified = value;
        }
    }

    /// <remarks/>
    public ON_OFF_TYPE s_mime_encryption_mode {
        get {
            return this.s_mime_encryption_modeField;
        }
        set {
            this.s_mime_encryption_modeField = value;
        }
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool s_mime_encryption_modeSpecified {
        get {
            return this.s_mime_encryption_modeFieldSpecified;
        }
        set {
            this.s_mime_encryption_modeFieldSpecified = value;
        }
    }

    /// <remarks/>
    public ON_OFF_TYPE s_mime_signature_mode {
        get {
            return this.s_mime_signature_modeField;
        }
        set {
            this.s_mime_signature_modeField = value;
        }
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool s_mime_signature_modeSpecified {
        get {
            return this.s_mime_signature_modeFieldSpecified;
        }
        set {
            this.s_mime_signature_modeFieldSpecified = value;
        }
    }
}
}
