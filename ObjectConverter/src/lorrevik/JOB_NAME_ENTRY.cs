namespace lorrevik
{
    using System.Xml.Serialization;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.cydalio.com/ws/km-wsdl/setting/panel_setting")]
    public partial class JOB_NAME_ENTRY
    {
        private string job_nameField;

        private JOB_NAME_ADDITIONAL_INFORMATION_TYPE additional_informationField;

        private bool additional_informationFieldSpecified;

        public string job_name
        {
            get
            {
                return this.job_nameField;
            }
            set
            {
                this.job_nameField = value;
            }
        }

        public JOB_NAME_ADDITIONAL_INFORMATION_TYPE additional_information
        {
            get
            {
                return this.additional_informationField;
            }
            set
            {
                this.additional_informationField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool additional_informationSpecified
        {
            get
            {
                return this.additional_informationFieldSpecified;
            }
            set
            {
                this.additional_informationFieldSpecified = value;
            }
        }
    }
}
