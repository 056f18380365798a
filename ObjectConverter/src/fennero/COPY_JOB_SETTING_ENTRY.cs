using System.Xml.Serialization;

namespace fennero {

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.cydalio.com/ws/km-wsdl/setting/device_setting")]
    public class COPY_JOB_SETTING_ENTRY {
        
        private COPY_MODE_TYPE copy_modeField;
        
        private bool copy_modeFieldSpecified;
        
        private ON_OFF_TYPE auto_orientationField;
        
        private bool auto_orientationFieldSpecified;
        
        private ON_OFF_TYPE recopy_reservationField;
        
        private bool recopy_reservationFieldSpecified;

        private AUTO_ORIENTATION_ACTION_TYPE auto_orientation_actionField;

        private bool auto_orientation_actionFieldSpecified;

        private DOCUMENT_PROCESSOR_COPY_MODE_TYPE document_processor_copy_modeField;

        private bool document_processor_copy_modeFieldSpecified;

        private TABLE_COPY_MODE_TYPE table_copy_modeField;

        private bool table_copy_modeFieldSpecified;

        private PAGE_INSERT_FEEDER_TYPE page_insert_feederField;

        private bool page_insert_feederFieldSpecified;

        private ID_CARD_COPY_LAYOUT_TYPE id_card_copy_layoutField;

        private bool id_card_copy_layoutFieldSpecified;

        private ID_CARD_COPY_ORIGINAL_SIZE_TYPE id_card_copy_original_sizeField;

        private bool id_card_copy_original_sizeFieldSpecified;

        public COPY_MODE_TYPE copy_mode {
            get {
                return this.copy_modeField;
            }
            set {
                this.copy_modeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool copy_modeSpecified {
            get {
                return this.copy_modeFieldSpecified;
            }
            set {
                this.copy_modeFieldSpecified = value;
            }
        }
        
        public ON_OFF_TYPE auto_orientation {
            get {
                return this.auto_orientationField;
            }
            set {
                this.auto_orientationField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool auto_orientationSpecified {
            get {
                return this.auto_orientationFieldSpecified;
            }
            set {
                this.auto_orientationFieldSpecified = value;
            }
        }
        
        public ON_OFF_TYPE recopy_reservation {
            get {
                return this.recopy_reservationField;
            }
            set {
                this.recopy_reservationField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool recopy_reservationSpecified {
            get {
                return this.recopy_reservationFieldSpecified;
            }
            set {
                this.recopy_reservationFieldSpecified = value;
            }
        }

        public AUTO_ORIENTATION_ACTION_TYPE auto_orientation_action {
            get {
                return this.auto_orientation_actionField;
            }
            set {
                this.auto_orientation_actionField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool auto_orientation_actionSpecified {
            get {
                return this.auto_orientation_actionFieldSpecified;
            }
            set {
                this.auto_orientation_actionFieldSpecified = value;
            }
        }

        public DOCUMENT_PROCESSOR_COPY_MODE_TYPE document_processor_copy_mode {
            get {
                return this.document_processor_copy_modeField;
            }
            set {
                this.document_processor_copy_modeField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool document_processor_copy_modeSpecified {
            get {
                return this.document_processor_copy_modeFieldSpecified;
            }
            set {
                this.document_processor_copy_modeFieldSpecified = value;
            }
        }

        public TABLE_COPY_MODE_TYPE table_copy_mode {
            get {
                return this.table_copy_modeField;
            }
            set {
                this.table_copy_modeField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool table_copy_modeSpecified {
            get {
                return this.table_copy_modeFieldSpecified;
            }
            set {
                this.table_copy_modeFieldSpecified = value;
            }
        }

        public PAGE_INSERT_FEEDER_TYPE page_insert_feeder {
            get {
                return this.page_insert_feederField;
            }
            set {
                this.page_insert_feederField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool page_insert_feederSpecified {
            get {
                return this.page_insert_feederFieldSpecified;
            }
            set {
                this.page_insert_feederFieldSpecified = value;
            }
        }

        public ID_CARD_COPY_LAYOUT_TYPE id_card_copy_layout {
            get {
                return this.id_card_copy_layoutField;
            }
            set {
                this.id_card_copy_layoutField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool id_card_copy_layoutSpecified {
            get {
                return this.id_card_copy_layoutFieldSpecified;
            }
            set {
                this.id_card_copy_layoutFieldSpecified = value;
            }
        }

        public ID_CARD_COPY_ORIGINAL_SIZE_TYPE id_card_copy_original_size {
            get {
                return this.id_card_copy_original_sizeField;
            }
            set {
                this.id_card_copy_original_sizeField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool id_card_copy_original_sizeSpecified {
            get {
                return this.id_card_copy_original_sizeFieldSpecified;
            }
            set {
                this.id_card_copy_original_sizeFieldSpecified = value;
            }
        }
    }
}
