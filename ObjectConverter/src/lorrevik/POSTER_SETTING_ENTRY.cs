namespace lorrevik
{
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://www.cydalio.com/ws/km-wsdl/setting/panel_setting")]
    public class POSTER_SETTING_ENTRY
    {
        private POSTER_MODE_TYPE modeField;

        private bool modeFieldSpecified;

        private POSTER_FINISHING_SIZE_TYPE finishing_sizeField;

        private bool finishing_sizeFieldSpecified;
        
        private int zoomField;

        private bool zoomFieldSpecified;

        private int copiesField;

        private bool copiesFieldSpecified;

        /// <remarks/>
        public POSTER_MODE_TYPE mode
        {
            get
            {
                return this.modeField;
            }
            set
            {
                this.modeField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool modeSpecified
        {
            get
            {
                return this.modeFieldSpecified;
            }
            set
            {
                this.modeFieldSpecified = value;
            }
        }

        /// <remarks/>
        public POSTER_FINISHING_SIZE_TYPE finishing_size
        {
            get
            {
                return this.finishing_sizeField;
            }
            set
            {
                this.finishing_sizeField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool finishing_sizeSpecified
        {
            get
            {
                return this.finishing_sizeFieldSpecified;
            }
            set
            {
                this.finishing_sizeFieldSpecified = value;
            }
        }

        /// <remarks/>
        public int zoom
        {
            get
            {
                return this.zoomField;
            }
            set
            {
                this.zoomField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool zoomSpecified
        {
            get
            {
                return this.zoomFieldSpecified;
            }
            set
            {
                this.zoomFieldSpecified = value;
            }
        }

        /// <remarks/>
        public int copies
        {
            get
            {
                return this.copiesField;
            }
            set
            {
                this.copiesField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool copiesSpecified
        {
            get
            {
                return this.copiesFieldSpecified;
            }
            set
            {
                this.copiesFieldSpecified = value;
            }
        }
    }
}
