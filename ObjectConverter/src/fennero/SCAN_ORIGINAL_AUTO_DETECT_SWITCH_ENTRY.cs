namespace fennero {
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.cydalio.com/ws/km-wsdl/setting/device_setting")]
    public partial class SCAN_ORIGINAL_AUTO_DETECT_SWITCH_ENTRY {
        
        private ON_OFF_TYPE _11_x_15Field;
        
        private bool _11_x_15FieldSpecified;
        
        private ON_OFF_TYPE folioField;
        
        private bool folioFieldSpecified;
        
        private A6_HAGAKI_TYPE a6_hagakiField;
        
        private bool a6_hagakiFieldSpecified;
        
        private LEGAL_OFICIO2_216_X_340_TYPE legal_oficio2_216_x_340Field;
        
        private bool legal_oficio2_216_x_340FieldSpecified;
        
        /// <remarks/>
        public ON_OFF_TYPE _11_x_15 {
            get {
                return this._11_x_15Field;
            }
            set {
                this._11_x_15Field = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool _11_x_15Specified {
            get {
                return this._11_x_15FieldSpecified;
            }
            set {
                this._11_x_15FieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public ON_OFF_TYPE folio {
            get {
                return this.folioField;
            }
            set {
                this.folioField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool folioSpecified {
            get {
                return this.folioFieldSpecified;
            }
            set {
                this.folioFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public A6_HAGAKI_TYPE a6_hagaki {
            get {
                return this.a6_hagakiField;
            }
            set {
                this.a6_hagakiField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool a6_hagakiSpecified {
            get {
                return this.a6_hagakiFieldSpecified;
            }
            set {
                this.a6_hagakiFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public LEGAL_OFICIO2_216_X_340_TYPE legal_oficio2_216_x_340 {
            get {
                return this.legal_oficio2_216_x_340Field;
            }
            set {
                this.legal_oficio2_216_x_340Field = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool legal_oficio2_216_x_340Specified {
            get {
                return this.legal_oficio2_216_x_340FieldSpecified;
            }
            set {
                this.legal_oficio2_216_x_340FieldSpecified = value;
            }
        }
    }
}
