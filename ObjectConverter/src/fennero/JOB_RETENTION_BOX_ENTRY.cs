namespace fennero {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.cydalio.com/ws/km-wsdl/setting/device_setting")]
    public class JOB_RETENTION_BOX_ENTRY {
        
        private int max_quick_copy_jobField;
        
        private bool max_quick_copy_jobFieldSpecified;
        
        private STORED_DATA_AUTO_DELETION_TYPE stored_data_auto_deletionField;
        
        private bool stored_data_auto_deletionFieldSpecified;
        
        private JOB_RETENTION_DATA_STORAGE_TYPE stored_data_destinationField;
        
        private bool stored_data_destinationFieldSpecified;
        
        public int max_quick_copy_job {
            get {
                return this.max_quick_copy_jobField;
            }
            set {
                this.max_quick_copy_jobField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool max_quick_copy_jobSpecified {
            get {
                return this.max_quick_copy_jobFieldSpecified;
            }
            set {
                this.max_quick_copy_jobFieldSpecified = value;
            }
        }
        
        public STORED_DATA_AUTO_DELETION_TYPE stored_data_auto_deletion {
            get {
                return this.stored_data_auto_deletionField;
            }
            set {
                this.stored_data_auto_deletionField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool stored_data_auto_deletionSpecified {
            get {
                return this.stored_data_auto_deletionFieldSpecified;
            }
            set {
                this.stored_data_auto_deletionFieldSpecified = value;
            }
        }
        
        public JOB_RETENTION_DATA_STORAGE_TYPE stored_data_destination {
            get {
                return this.stored_data_destinationField;
            }
            set {
                this.stored_data_destinationField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool stored_data_destinationSpecified {
            get {
                return this.stored_data_destinationFieldSpecified;
            }
            set {
                this.stored_data_destinationFieldSpecified = value;
            }
        }
    }
}
