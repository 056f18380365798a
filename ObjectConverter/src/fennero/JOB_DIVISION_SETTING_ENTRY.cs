using System.Xml.Serialization;

namespace fennero
{
	
	
	[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
	[System.SerializableAttribute()]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.cydalio.com/ws/km-wsdl/setting/device_setting")]
	public class JOB_DIVISION_SETTING_ENTRY
	{
		
		private JOB_DIVISION_SETTING_TYPE modeField;
		
		private bool modeFieldSpecified;
		
		public JOB_DIVISION_SETTING_TYPE mode
		{
			get
			{
				return this.modeField;
			}
			set
			{
				this.modeField = value;
			}
		}
		
		[XmlIgnoreAttribute()]
		public bool modeSpecified
		{
			get
			{
				return this.modeFieldSpecified;
			}
			set
			{
				this.modeFieldSpecified = value;
			}
		}
	}
}
