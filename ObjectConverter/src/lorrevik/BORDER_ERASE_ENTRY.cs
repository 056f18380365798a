namespace lorrevik {
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.cydalio.com/ws/km-wsdl/setting/panel_setting")]
    public partial class BORDER_ERASE_ENTRY {
        
        private BORDER_ERASE_MODE_TYPE modeField;
        
        private bool modeFieldSpecified;
        
        private BORDER_ERASE_SIZE_ENTRY erase_sizeField;
        
        private BACK_BORDER_ERASE_TYPE back_border_eraseField;
        
        private bool back_border_eraseFieldSpecified;
        
        public BORDER_ERASE_MODE_TYPE mode {
            get {
                return this.modeField;
            }
            set {
                this.modeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool modeSpecified {
            get {
                return this.modeFieldSpecified;
            }
            set {
                this.modeFieldSpecified = value;
            }
        }
        
        public BORDER_ERASE_SIZE_ENTRY erase_size {
            get {
                return this.erase_sizeField;
            }
            set {
                this.erase_sizeField = value;
            }
        }
        
        public BACK_BORDER_ERASE_TYPE back_border_erase {
            get {
                return this.back_border_eraseField;
            }
            set {
                this.back_border_eraseField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool back_border_eraseSpecified {
            get {
                return this.back_border_eraseFieldSpecified;
            }
            set {
                this.back_border_eraseFieldSpecified = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.cydalio.com/ws/km-wsdl/setting/panel_setting")]
    public partial class BORDER_ERASE_SIZE_ENTRY {
        
        private int sheetField;
        
        private bool sheetFieldSpecified;
        
        private int bookField;
        
        private bool bookFieldSpecified;
        
        private BORDER_ERASE_INDIVIDUAL_ENTRY individualField;
        
        private int sheet_1_over_100_mmField;
        
        private bool sheet_1_over_100_mmFieldSpecified;
        
        private int book_1_over_100_mmField;
        
        private bool book_1_over_100_mmFieldSpecified;
        
        public int sheet {
            get {
                return this.sheetField;
            }
            set {
                this.sheetField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool sheetSpecified {
            get {
                return this.sheetFieldSpecified;
            }
            set {
                this.sheetFieldSpecified = value;
            }
        }
        
        public int book {
            get {
                return this.bookField;
            }
            set {
                this.bookField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool bookSpecified {
            get {
                return this.bookFieldSpecified;
            }
            set {
                this.bookFieldSpecified = value;
            }
        }
        
        public BORDER_ERASE_INDIVIDUAL_ENTRY individual {
            get {
                return this.individualField;
            }
            set {
                this.individualField = value;
            }
        }
        
        public int sheet_1_over_100_mm {
            get {
                return this.sheet_1_over_100_mmField;
            }
            set {
                this.sheet_1_over_100_mmField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool sheet_1_over_100_mmSpecified {
            get {
                return this.sheet_1_over_100_mmFieldSpecified;
            }
            set {
                this.sheet_1_over_100_mmFieldSpecified = value;
            }
        }
        
        public int book_1_over_100_mm {
            get {
                return this.book_1_over_100_mmField;
            }
            set {
                this.book_1_over_100_mmField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool book_1_over_100_mmSpecified {
            get {
                return this.book_1_over_100_mmFieldSpecified;
            }
            set {
                this.book_1_over_100_mmFieldSpecified = value;
            }
        }
    }
}
