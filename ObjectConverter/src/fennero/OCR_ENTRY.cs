using System.Xml.Serialization;

namespace fennero {

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.cydalio.com/ws/km-wsdl/setting/device_setting")]
    public class OCR_ENTRY {
        
        private ON_OFF_TYPE searchable_pdfField;
        
        private bool searchable_pdfFieldSpecified;
        
        private DISPLAY_LANGUAGE_TYPE ocr_languageField;
        
        private bool ocr_languageFieldSpecified;
        
        private ON_OFF_TYPE auto_adjust_rotationField;
        
        private bool auto_adjust_rotationFieldSpecified;
        
        private OOXML_IMAGE_MODE_TYPE ooxml_image_modeField;
        
        private bool ooxml_image_modeFieldSpecified;
        
        public ON_OFF_TYPE searchable_pdf {
            get {
                return this.searchable_pdfField;
            }
            set {
                this.searchable_pdfField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool searchable_pdfSpecified {
            get {
                return this.searchable_pdfFieldSpecified;
            }
            set {
                this.searchable_pdfFieldSpecified = value;
            }
        }
        
        public DISPLAY_LANGUAGE_TYPE ocr_language {
            get {
                return this.ocr_languageField;
            }
            set {
                this.ocr_languageField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ocr_languageSpecified {
            get {
                return this.ocr_languageFieldSpecified;
            }
            set {
                this.ocr_languageFieldSpecified = value;
            }
        }
        
        public ON_OFF_TYPE auto_adjust_rotation {
            get {
                return this.auto_adjust_rotationField;
            }
            set {
                this.auto_adjust_rotationField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool auto_adjust_rotationSpecified {
            get {
                return this.auto_adjust_rotationFieldSpecified;
            }
            set {
                this.auto_adjust_rotationFieldSpecified = value;
            }
        }
        
        public OOXML_IMAGE_MODE_TYPE ooxml_image_mode {
            get {
                return this.ooxml_image_modeField;
            }
            set {
                this.ooxml_image_modeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ooxml_image_modeSpecified {
            get {
                return this.ooxml_image_modeFieldSpecified;
            }
            set {
                this.ooxml_image_modeFieldSpecified = value;
            }
        }
    }
}
