namespace fennero {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.cydalio.com/ws/km-wsdl/setting/device_setting")]
    public class PRINTER_PAGE_SET_ENTRY {
        
        private int copiesField;
        
        private bool copiesFieldSpecified;
        
        private ZOOM_OUT_TYPE zoom_outField;
        
        private bool zoom_outFieldSpecified;
        
        private ORIENTATION_TYPE orientationField;
        
        private bool orientationFieldSpecified;
        
        private LINE_FEED_ACTION_TYPE line_feed_actionField;
        
        private bool line_feed_actionFieldSpecified;
        
        private CARRIAGE_RETURN_TYPE carriage_return_actionField;
        
        private bool carriage_return_actionFieldSpecified;
        
        private PAPER_EJECT_ENTRY printer_outputField;
        
        private ON_OFF_TYPE wide_a4Field;
        
        private bool wide_a4FieldSpecified;
        
        private ON_OFF_TYPE paper_feed_fixed_size_type_errorField;
        
        private bool paper_feed_fixed_size_type_errorFieldSpecified;
        
        private PRINT_QUALITY_ENTRY print_qualityField;
        
        private PAPER_ENTRY paperField;
        
        private COLOR_PRINT_ENTRY color_printField;
        
        private MP_TRAY_FEED_BEHAVIOR_TYPE mp_tray_feed_actionField;
        
        private bool mp_tray_feed_actionFieldSpecified;
        
        private ZOOM_OUT_OUTPUT_PAPER_SIZE_TYPE zoom_out_output_paper_sizeField;
        
        private bool zoom_out_output_paper_sizeFieldSpecified;
        
        private FEEDER_SELECTION_MODE_TYPE feeder_selection_modeField;
        
        private bool feeder_selection_modeFieldSpecified;
        
        private ON_OFF_TYPE auto_feeder_switching_modeField;
        
        private bool auto_feeder_switching_modeFieldSpecified;
        
        public int copies {
            get {
                return this.copiesField;
            }
            set {
                this.copiesField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool copiesSpecified {
            get {
                return this.copiesFieldSpecified;
            }
            set {
                this.copiesFieldSpecified = value;
            }
        }
        
        public ZOOM_OUT_TYPE zoom_out {
            get {
                return this.zoom_outField;
            }
            set {
                this.zoom_outField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool zoom_outSpecified {
            get {
                return this.zoom_outFieldSpecified;
            }
            set {
                this.zoom_outFieldSpecified = value;
            }
        }
        
        public ORIENTATION_TYPE orientation {
            get {
                return this.orientationField;
            }
            set {
                this.orientationField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool orientationSpecified {
            get {
                return this.orientationFieldSpecified;
            }
            set {
                this.orientationFieldSpecified = value;
            }
        }
        
        public LINE_FEED_ACTION_TYPE line_feed_action {
            get {
                return this.line_feed_actionField;
            }
            set {
                this.line_feed_actionField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool line_feed_actionSpecified {
            get {
                return this.line_feed_actionFieldSpecified;
            }
            set {
                this.line_feed_actionFieldSpecified = value;
            }
        }
        
        public CARRIAGE_RETURN_TYPE carriage_return_action {
            get {
                return this.carriage_return_actionField;
            }
            set {
                this.carriage_return_actionField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool carriage_return_actionSpecified {
            get {
                return this.carriage_return_actionFieldSpecified;
            }
            set {
                this.carriage_return_actionFieldSpecified = value;
            }
        }
        
        public PAPER_EJECT_ENTRY printer_output {
            get {
                return this.printer_outputField;
            }
            set {
                this.printer_outputField = value;
            }
        }
        
        public ON_OFF_TYPE wide_a4 {
            get {
                return this.wide_a4Field;
            }
            set {
                this.wide_a4Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool wide_a4Specified {
            get {
                return this.wide_a4FieldSpecified;
            }
            set {
                this.wide_a4FieldSpecified = value;
            }
        }
        
        public ON_OFF_TYPE paper_feed_fixed_size_type_error {
            get {
                return this.paper_feed_fixed_size_type_errorField;
            }
            set {
                this.paper_feed_fixed_size_type_errorField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool paper_feed_fixed_size_type_errorSpecified {
            get {
                return this.paper_feed_fixed_size_type_errorFieldSpecified;
            }
            set {
                this.paper_feed_fixed_size_type_errorFieldSpecified = value;
            }
        }
        
        public PRINT_QUALITY_ENTRY print_quality {
            get {
                return this.print_qualityField;
            }
            set {
                this.print_qualityField = value;
            }
        }
        
        public PAPER_ENTRY paper {
            get {
                return this.paperField;
            }
            set {
                this.paperField = value;
            }
        }
        
        public COLOR_PRINT_ENTRY color_print {
            get {
                return this.color_printField;
            }
            set {
                this.color_printField = value;
            }
        }
        
        public MP_TRAY_FEED_BEHAVIOR_TYPE mp_tray_feed_action {
            get {
                return this.mp_tray_feed_actionField;
            }
            set {
                this.mp_tray_feed_actionField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool mp_tray_feed_actionSpecified {
            get {
                return this.mp_tray_feed_actionFieldSpecified;
            }
            set {
                this.mp_tray_feed_actionFieldSpecified = value;
            }
        }
        
        public ZOOM_OUT_OUTPUT_PAPER_SIZE_TYPE zoom_out_output_paper_size {
            get {
                return this.zoom_out_output_paper_sizeField;
            }
            set {
                this.zoom_out_output_paper_sizeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool zoom_out_output_paper_sizeSpecified {
            get {
                return this.zoom_out_output_paper_sizeFieldSpecified;
            }
            set {
                this.zoom_out_output_paper_sizeFieldSpecified = value;
            }
        }
        
        public FEEDER_SELECTION_MODE_TYPE feeder_selection_mode {
            get {
                return this.feeder_selection_modeField;
            }
            set {
                this.feeder_selection_modeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool feeder_selection_modeSpecified {
            get {
                return this.feeder_selection_modeFieldSpecified;
            }
            set {
                this.feeder_selection_modeFieldSpecified = value;
            }
        }
        
        public ON_OFF_TYPE auto_feeder_switching_mode {
            get {
                return this.auto_feeder_switching_modeField;
            }
            set {
                this.auto_feeder_switching_modeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool auto_feeder_switching_modeSpecified {
            get {
                return this.auto_feeder_switching_modeFieldSpecified;
            }
            set {
                this.auto_feeder_switching_modeFieldSpecified = value;
            }
        }
    }
}
