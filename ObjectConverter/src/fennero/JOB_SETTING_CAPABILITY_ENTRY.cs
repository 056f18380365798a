using System.Xml.Serialization;

namespace fennero
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://www.cydalio.com/ws/km-wsdl/setting/device_setting")]
    public class JOB_SETTING_CAPABILITY_ENTRY
    {

        private JOB_NAME_SETTING_CAPABILITY_ENTRY job_name_setting_entryField;

        private SCAN_JOB_SETTING_CAPABILITY_ENTRY scan_setting_entryField;

        private PRINT_JOB_SETTING_CAPABILITY_ENTRY print_setting_entryField;

        private FILE_JOB_SETTING_CAPABILITY_ENTRY file_setting_entryField;

        private COPY_JOB_SETTING_CAPABILITY_ENTRY copy_setting_entryField;

        private FINISH_JOB_SETTING_CAPABILITY_ENTRY finish_setting_entryField;

        private SEND_JOB_SETTING_CAPABILITY_ENTRY send_setting_entryField;

        private SEND_JOB_ENCRYPTION_CAPABILITY_ENTRY send_encryption_entryField;

        public JOB_NAME_SETTING_CAPABILITY_ENTRY job_name_setting_entry
        {
            get
            {
                return this.job_name_setting_entryField;
            }
            set
            {
                this.job_name_setting_entryField = value;
            }
        }

        public SCAN_JOB_SETTING_CAPABILITY_ENTRY scan_setting_entry
        {
            get
            {
                return this.scan_setting_entryField;
            }
            set
            {
                this.scan_setting_entryField = value;
            }
        }

        public PRINT_JOB_SETTING_CAPABILITY_ENTRY print_setting_entry
        {
            get
            {
                return this.print_setting_entryField;
            }
            set
            {
                this.print_setting_entryField = value;
            }
        }

        public FILE_JOB_SETTING_CAPABILITY_ENTRY file_setting_entry
        {
            get
            {
                return this.file_setting_entryField;
            }
            set
            {
                this.file_setting_entryField = value;
            }
        }

        public COPY_JOB_SETTING_CAPABILITY_ENTRY copy_setting_entry
        {
            get
            {
                return this.copy_setting_entryField;
            }
            set
            {
                this.copy_setting_entryField = value;
            }
        }

        public FINISH_JOB_SETTING_CAPABILITY_ENTRY finish_setting_entry
        {
            get
            {
                return this.finish_setting_entryField;
            }
            set
            {
                this.finish_setting_entryField = value;
            }
        }

        public SEND_JOB_SETTING_CAPABILITY_ENTRY send_setting_entry
        {
            get
            {
                return this.send_setting_entryField;
            }
            set
            {
                this.send_setting_entryField = value;
            }
        }

        public SEND_JOB_ENCRYPTION_CAPABILITY_ENTRY send_encryption_entry
        {
            get
            {
                return this.send_encryption_entryField;
            }
            set
            {
                this.send_encryption_entryField = value;
            }
        }
    }
}
