namespace fennero {
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.cydalio.com/ws/km-wsdl/setting/device_setting")]
    public partial class AUTO_MEDIA_TYPE_ENTRY {
        
        private MEDIA_TYPE full_color_auto_media_typeField;
        
        private bool full_color_auto_media_typeFieldSpecified;
        
        private MEDIA_TYPE monochrome_auto_media_typeField;
        
        private bool monochrome_auto_media_typeFieldSpecified;
        
        /// <remarks/>
        public MEDIA_TYPE full_color_auto_media_type {
            get {
                return this.full_color_auto_media_typeField;
            }
            set {
                this.full_color_auto_media_typeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool full_color_auto_media_typeSpecified {
            get {
                return this.full_color_auto_media_typeFieldSpecified;
            }
            set {
                this.full_color_auto_media_typeFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public MEDIA_TYPE monochrome_auto_media_type {
            get {
                return this.monochrome_auto_media_typeField;
            }
            set {
                this.monochrome_auto_media_typeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool monochrome_auto_media_typeSpecified {
            get {
                return this.monochrome_auto_media_typeFieldSpecified;
            }
            set {
                this.monochrome_auto_media_typeFieldSpecified = value;
            }
        }
    }
}
