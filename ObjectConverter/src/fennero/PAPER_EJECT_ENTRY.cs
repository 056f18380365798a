using System.Xml.Serialization;

namespace fennero {

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.cydalio.com/ws/km-wsdl/setting/device_setting")]
    public class PAPER_EJECT_ENTRY {
        
        private OUTPUT_BIN_TYPE output_binField;
        
        private bool output_binFieldSpecified;
        
        private OUTPUT_FACE_TYPE output_faceField;
        
        private bool output_faceFieldSpecified;
        
        public OUTPUT_BIN_TYPE output_bin {
            get {
                return this.output_binField;
            }
            set {
                this.output_binField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool output_binSpecified {
            get {
                return this.output_binFieldSpecified;
            }
            set {
                this.output_binFieldSpecified = value;
            }
        }
        
        public OUTPUT_FACE_TYPE output_face {
            get {
                return this.output_faceField;
            }
            set {
                this.output_faceField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool output_faceSpecified {
            get {
                return this.output_faceFieldSpecified;
            }
            set {
                this.output_faceFieldSpecified = value;
            }
        }
    }
}
