using System.Xml.Serialization;

namespace fennero {

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.cydalio.com/ws/km-wsdl/setting/device_setting")]
    public class SEND_JOB_SETTING_ENTRY {
        
        private I_FAX_SEND_RESOLUTION_TYPE i_fax_send_resolutionField;
        
        private bool i_fax_send_resolutionFieldSpecified;
        
        private string e_mail_subjectField;

        private string i_fax_subjectField;

        private string e_mail_bodyField;

        private string i_fax_bodyField;

        private ON_OFF_TYPE secure_sendField;

        private bool secure_sendFieldSpecified;

        private EMAIL_ATTACHMENT_METHOD_TYPE email_attachment_methodField;

        private bool email_attachment_methodFieldSpecified;

        public I_FAX_SEND_RESOLUTION_TYPE i_fax_send_resolution {
            get {
                return this.i_fax_send_resolutionField;
            }
            set {
                this.i_fax_send_resolutionField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool i_fax_send_resolutionSpecified {
            get {
                return this.i_fax_send_resolutionFieldSpecified;
            }
            set {
                this.i_fax_send_resolutionFieldSpecified = value;
            }
        }

        public string e_mail_subject {
            get {
                return this.e_mail_subjectField;
            }
            set {
                this.e_mail_subjectField = value;
            }
        }

        public string i_fax_subject {
            get {
                return this.i_fax_subjectField;
            }
            set {
                this.i_fax_subjectField = value;
            }
        }

        public string e_mail_body {
            get {
                return this.e_mail_bodyField;
            }
            set {
                this.e_mail_bodyField = value;
            }
        }

        public string i_fax_body {
            get {
                return this.i_fax_bodyField;
            }
            set {
                this.i_fax_bodyField = value;
            }
        }

        public ON_OFF_TYPE secure_send {
            get {
                return this.secure_sendField;
            }
            set {
                this.secure_sendField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool secure_sendSpecified {
            get {
                return this.secure_sendFieldSpecified;
            }
            set {
                this.secure_sendFieldSpecified = value;
            }
        }

        public EMAIL_ATTACHMENT_METHOD_TYPE email_attachment_method {
            get {
                return this.email_attachment_methodField;
            }
            set {
                this.email_attachment_methodField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool email_attachment_methodSpecified {
            get {
                return this.email_attachment_methodFieldSpecified;
            }
            set {
                this.email_attachment_methodFieldSpecified = value;
            }
        }
    }
}
