namespace lorrevik
{
    using System.Xml.Serialization;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.cydalio.com/ws/km-wsdl/setting/panel_setting")]
    public partial class DESTINATION_ENTRY
    {
        private JOB_CHILD_ELEMENT_SMB_ENTRY smb_settingsField;

        private JOB_CHILD_ELEMENT_FTP_ENTRY ftp_settingsField;

        public JOB_CHILD_ELEMENT_SMB_ENTRY smb_settings
        {
            get
            {
                return this.smb_settingsField;
            }
            set
            {
                this.smb_settingsField = value;
            }
        }

        public JOB_CHILD_ELEMENT_FTP_ENTRY ftp_settings
        {
            get
            {
                return this.ftp_settingsField;
            }
            set
            {
                this.ftp_settingsField = value;
            }
        }
    }
}
