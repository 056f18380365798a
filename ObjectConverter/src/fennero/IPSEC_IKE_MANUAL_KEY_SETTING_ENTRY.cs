namespace fennero {
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.cydalio.com/ws/km-wsdl/setting/device_setting")]
    public partial class IPSEC_IKE_MANUAL_KEY_SETTING_ENTRY {
        
        private IPSEC_IKE_PROTOCOL_TYPE protocol_modeField;
        
        private bool protocol_modeFieldSpecified;
        
        private IPSEC_IKE_HASH_TYPE hash_modeField;
        
        private bool hash_modeFieldSpecified;
        
        private IPSEC_IKE_ENCRYPTION_MANUAL_TYPE encryption_modeField;
        
        private bool encryption_modeFieldSpecified;
        
        private IPSEC_IKE_SPI_FORMAT_TYPE spi_formatField;
        
        private bool spi_formatFieldSpecified;
        
        private int spi_for_inboundField;
        
        private bool spi_for_inboundFieldSpecified;
        
        private int spi_for_outboundField;
        
        private bool spi_for_outboundFieldSpecified;
        
        private IPSEC_IKE_MANUAL_KEY_FORMAT_TYPE key_formatField;
        
        private bool key_formatFieldSpecified;
        
        private string authentication_key_for_inboundField;
        
        private string authentication_key_for_outboundField;
        
        private string encryption_key_for_inboundField;
        
        private string encryption_key_for_outboundField;
        
        /// <remarks/>
        public IPSEC_IKE_PROTOCOL_TYPE protocol_mode {
            get {
                return this.protocol_modeField;
            }
            set {
                this.protocol_modeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool protocol_modeSpecified {
            get {
                return this.protocol_modeFieldSpecified;
            }
            set {
                this.protocol_modeFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public IPSEC_IKE_HASH_TYPE hash_mode {
            get {
                return this.hash_modeField;
            }
            set {
                this.hash_modeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool hash_modeSpecified {
            get {
                return this.hash_modeFieldSpecified;
            }
            set {
                this.hash_modeFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public IPSEC_IKE_ENCRYPTION_MANUAL_TYPE encryption_mode {
            get {
                return this.encryption_modeField;
            }
            set {
                this.encryption_modeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool encryption_modeSpecified {
            get {
                return this.encryption_modeFieldSpecified;
            }
            set {
                this.encryption_modeFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public IPSEC_IKE_SPI_FORMAT_TYPE spi_format {
            get {
                return this.spi_formatField;
            }
            set {
                this.spi_formatField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool spi_formatSpecified {
            get {
                return this.spi_formatFieldSpecified;
            }
            set {
                this.spi_formatFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public int spi_for_inbound {
            get {
                return this.spi_for_inboundField;
            }
            set {
                this.spi_for_inboundField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool spi_for_inboundSpecified {
            get {
                return this.spi_for_inboundFieldSpecified;
            }
            set {
                this.spi_for_inboundFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public int spi_for_outbound {
            get {
                return this.spi_for_outboundField;
            }
            set {
                this.spi_for_outboundField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool spi_for_outboundSpecified {
            get {
                return this.spi_for_outboundFieldSpecified;
            }
            set {
                this.spi_for_outboundFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public IPSEC_IKE_MANUAL_KEY_FORMAT_TYPE key_format {
            get {
                return this.key_formatField;
            }
            set {
                this.key_formatField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool key_formatSpecified {
            get {
                return this.key_formatFieldSpecified;
            }
            set {
                this.key_formatFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public string authentication_key_for_inbound {
            get {
                return this.authentication_key_for_inboundField;
            }
            set {
                this.authentication_key_for_inboundField = value;
            }
        }
        
        /// <remarks/>
        public string authentication_key_for_outbound {
            get {
                return this.authentication_key_for_outboundField;
            }
            set {
                this.authentication_key_for_outboundField = value;
            }
        }
        
        /// <remarks/>
        public string encryption_key_for_inbound {
            get {
                return this.encryption_key_for_inboundField;
            }
            set {
                this.encryption_key_for_inboundField = value;
            }
        }
        
        /// <remarks/>
        public string encryption_key_for_outbound {
            get {
                return this.encryption_key_for_outboundField;
            }
            set {
                this.encryption_key_for_outboundField = value;
            }
        }
    }
}
