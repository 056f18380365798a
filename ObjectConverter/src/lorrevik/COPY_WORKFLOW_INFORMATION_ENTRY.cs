namespace lorrevik
{
    using System.Xml.Serialization;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.cydalio.com/ws/km-wsdl/setting/panel_setting")]
    public partial class COPY_WORKFLOW_INFORMATION_ENTRY
    {

        private PANEL_PROGRAM_JOB_SETTING_ENTRY job_settingsField;

        public PANEL_PROGRAM_JOB_SETTING_ENTRY job_settings
        {
            get
            {
                return this.job_settingsField;
            }
            set
            {
                this.job_settingsField = value;
            }
        }
    }
}
