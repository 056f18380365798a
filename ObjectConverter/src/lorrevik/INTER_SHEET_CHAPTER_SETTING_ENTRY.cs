namespace lorrevik {

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.cydalio.com/ws/km-wsdl/setting/panel_setting")]
    public class INTER_SHEET_CHAPTER_SETTING_ENTRY {
        
        private INTER_SHEET_CHAPTER_INSERT_MODE_TYPE insert_modeField;
        
        private bool insert_modeFieldSpecified;
        
        private INTER_SHEET_CHAPTER_PAGE_SETTING_ENTRY[] inter_sheet_chapter_page_settingField;
        
        public INTER_SHEET_CHAPTER_INSERT_MODE_TYPE insert_mode {
            get {
                return this.insert_modeField;
            }
            set {
                this.insert_modeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool insert_modeSpecified {
            get {
                return this.insert_modeFieldSpecified;
            }
            set {
                this.insert_modeFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("inter_sheet_chapter_page_setting")]
        public INTER_SHEET_CHAPTER_PAGE_SETTING_ENTRY[] inter_sheet_chapter_page_setting {
            get {
                return this.inter_sheet_chapter_page_settingField;
            }
            set {
                this.inter_sheet_chapter_page_settingField = value;
            }
        }
    }
}
