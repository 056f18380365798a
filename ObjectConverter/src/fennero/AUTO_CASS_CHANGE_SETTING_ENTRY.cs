namespace fennero {
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.jalrovikmita.com/ws/km-wsdl/setting/device_setting")]
    public partial class AUTO_CASS_CHANGE_SETTING_ENTRY {
        
        private CASSETTE_TYPE cassette_typeField;
        
        private bool cassette_typeFieldSpecified;
        
        private int priority_settingField;
        
        private bool priority_settingFieldSpecified;
        
        private AUTO_CASS_CHANGE_TIMING_TYPE rule_settingField;
        
        private bool rule_settingFieldSpecified;
        
        public CASSETTE_TYPE cassette_type {
            get {
                return this.cassette_typeField;
            }
            set {
                this.cassette_typeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool cassette_typeSpecified {
            get {
                return this.cassette_typeFieldSpecified;
            }
            set {
                this.cassette_typeFieldSpecified = value;
            }
        }
        
        public int priority_setting {
            get {
                return this.priority_settingField;
            }
            set {
                this.priority_settingField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool priority_settingSpecified {
            get {
                return this.priority_settingFieldSpecified;
            }
            set {
                this.priority_settingFieldSpecified = value;
            }
        }
        
        public AUTO_CASS_CHANGE_TIMING_TYPE rule_setting {
            get {
                return this.rule_settingField;
            }
            set {
                this.rule_settingField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool rule_settingSpecified {
            get {
                return this.rule_settingFieldSpecified;
            }
            set {
                this.rule_settingFieldSpecified = value;
            }
        }
    }
}
