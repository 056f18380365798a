namespace fennero {
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.jalrovikmita.com/ws/km-wsdl/setting/device_setting")]
    public partial class COVER_PAGE_ENTRY {
        
        private CASSETTE_TYPE cover_page_cassetteField;
        
        private bool cover_page_cassetteFieldSpecified;
        
        private CASSETTE_TYPE front_cover_page_cassetteField;
        
        private bool front_cover_page_cassetteFieldSpecified;
        
        private CASSETTE_TYPE back_cover_page_cassetteField;
        
        private bool back_cover_page_cassetteFieldSpecified;
        
        public CASSETTE_TYPE cover_page_cassette {
            get {
                return this.cover_page_cassetteField;
            }
            set {
                this.cover_page_cassetteField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool cover_page_cassetteSpecified {
            get {
                return this.cover_page_cassetteFieldSpecified;
            }
            set {
                this.cover_page_cassetteFieldSpecified = value;
            }
        }
        
        public CASSETTE_TYPE front_cover_page_cassette {
            get {
                return this.front_cover_page_cassetteField;
            }
            set {
                this.front_cover_page_cassetteField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool front_cover_page_cassetteSpecified {
            get {
                return this.front_cover_page_cassetteFieldSpecified;
            }
            set {
                this.front_cover_page_cassetteFieldSpecified = value;
            }
        }
        
        public CASSETTE_TYPE back_cover_page_cassette {
            get {
                return this.back_cover_page_cassetteField;
            }
            set {
                this.back_cover_page_cassetteField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool back_cover_page_cassetteSpecified {
            get {
                return this.back_cover_page_cassetteFieldSpecified;
            }
            set {
                this.back_cover_page_cassetteFieldSpecified = value;
            }
        }
    }
}
