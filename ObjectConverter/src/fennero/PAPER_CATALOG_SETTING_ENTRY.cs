namespace fennero {
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.jalrovikmita.com/ws/km-wsdl/setting/device_setting")]
    public partial class PAPER_CATALOG_SETTING_ENTRY {
        
        private string profile_idField;
        
        private int distance_between_headField;
        
        private bool distance_between_headFieldSpecified;
        
        private int adjust_decurlField;
        
        private bool adjust_decurlFieldSpecified;
        
        private int adjust_paper_timing_1_sideField;
        
        private bool adjust_paper_timing_1_sideFieldSpecified;
        
        private int adjust_paper_timing_2_sideField;
        
        private bool adjust_paper_timing_2_sideFieldSpecified;
        
        private int adjust_centering_1_sideField;
        
        private bool adjust_centering_1_sideFieldSpecified;
        
        private int adjust_centering_2_sideField;
        
        private bool adjust_centering_2_sideFieldSpecified;
        
        private int adjust_paper_loop_amountField;
        
        private bool adjust_paper_loop_amountFieldSpecified;
        
        private int adjust_paper_speed_tipField;
        
        private bool adjust_paper_speed_tipFieldSpecified;
        
        private int adjust_paper_speed_endField;
        
        private bool adjust_paper_speed_endFieldSpecified;
        
        private ON_OFF_TYPE low_feed_modeField;
        
        private bool low_feed_modeFieldSpecified;
        
        private PAPER_CATALOG_ADJUST_FEED_DECK_TYPE adjust_feed_deckField;
        
        private bool adjust_feed_deckFieldSpecified;
        
        private ADJUST_LEVEL_TYPE adjust_decurl_de_unitField;
        
        private bool adjust_decurl_de_unitFieldSpecified;
        
        public string profile_id {
            get {
                return this.profile_idField;
            }
            set {
                this.profile_idField = value;
            }
        }
        
        public int distance_between_head {
            get {
                return this.distance_between_headField;
            }
            set {
                this.distance_between_headField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool distance_between_headSpecified {
            get {
                return this.distance_between_headFieldSpecified;
            }
            set {
                this.distance_between_headFieldSpecified = value;
            }
        }
        
        public int adjust_decurl {
            get {
                return this.adjust_decurlField;
            }
            set {
                this.adjust_decurlField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool adjust_decurlSpecified {
            get {
                return this.adjust_decurlFieldSpecified;
            }
            set {
                this.adjust_decurlFieldSpecified = value;
            }
        }
        
        public int adjust_paper_timing_1_side {
            get {
                return this.adjust_paper_timing_1_sideField;
            }
            set {
                this.adjust_paper_timing_1_sideField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool adjust_paper_timing_1_sideSpecified {
            get {
                return this.adjust_paper_timing_1_sideFieldSpecified;
            }
            set {
                this.adjust_paper_timing_1_sideFieldSpecified = value;
            }
        }
        
        public int adjust_paper_timing_2_side {
            get {
                return this.adjust_paper_timing_2_sideField;
            }
            set {
                this.adjust_paper_timing_2_sideField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool adjust_paper_timing_2_sideSpecified {
            get {
                return this.adjust_paper_timing_2_sideFieldSpecified;
            }
            set {
                this.adjust_paper_timing_2_sideFieldSpecified = value;
            }
        }
        
        public int adjust_centering_1_side {
            get {
                return this.adjust_centering_1_sideField;
            }
            set {
                this.adjust_centering_1_sideField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool adjust_centering_1_sideSpecified {
            get {
                return this.adjust_centering_1_sideFieldSpecified;
            }
            set {
                this.adjust_centering_1_sideFieldSpecified = value;
            }
        }
        
        public int adjust_centering_2_side {
            get {
                return this.adjust_centering_2_sideField;
            }
            set {
                this.adjust_centering_2_sideField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool adjust_centering_2_sideSpecified {
            get {
                return this.adjust_centering_2_sideFieldSpecified;
            }
            set {
                this.adjust_centering_2_sideFieldSpecified = value;
            }
        }
        
        public int adjust_paper_loop_amount {
            get {
                return this.adjust_paper_loop_amountField;
            }
            set {
                this.adjust_paper_loop_amountField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool adjust_paper_loop_amountSpecified {
            get {
                return this.adjust_paper_loop_amountFieldSpecified;
            }
            set {
                this.adjust_paper_loop_amountFieldSpecified = value;
            }
        }
        
        public int adjust_paper_speed_tip {
            get {
                return this.adjust_paper_speed_tipField;
            }
            set {
                this.adjust_paper_speed_tipField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool adjust_paper_speed_tipSpecified {
            get {
                return this.adjust_paper_speed_tipFieldSpecified;
            }
            set {
                this.adjust_paper_speed_tipFieldSpecified = value;
            }
        }
        
        public int adjust_paper_speed_end {
            get {
                return this.adjust_paper_speed_endField;
            }
            set {
                this.adjust_paper_speed_endField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool adjust_paper_speed_endSpecified {
            get {
                return this.adjust_paper_speed_endFieldSpecified;
            }
            set {
                this.adjust_paper_speed_endFieldSpecified = value;
            }
        }
        
        public ON_OFF_TYPE low_feed_mode {
            get {
                return this.low_feed_modeField;
            }
            set {
                this.low_feed_modeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool low_feed_modeSpecified {
            get {
                return this.low_feed_modeFieldSpecified;
            }
            set {
                this.low_feed_modeFieldSpecified = value;
            }
        }
        
        public PAPER_CATALOG_ADJUST_FEED_DECK_TYPE adjust_feed_deck {
            get {
                return this.adjust_feed_deckField;
            }
            set {
                this.adjust_feed_deckField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool adjust_feed_deckSpecified {
            get {
                return this.adjust_feed_deckFieldSpecified;
            }
            set {
                this.adjust_feed_deckFieldSpecified = value;
            }
        }
        
        public ADJUST_LEVEL_TYPE adjust_decurl_de_unit {
            get {
                return this.adjust_decurl_de_unitField;
            }
            set {
                this.adjust_decurl_de_unitField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool adjust_decurl_de_unitSpecified {
            get {
                return this.adjust_decurl_de_unitFieldSpecified;
            }
            set {
                this.adjust_decurl_de_unitFieldSpecified = value;
            }
        }
    }
}
