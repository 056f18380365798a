using System.Xml.Serialization;

namespace fennero
{
	
	
	[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
	[System.SerializableAttribute()]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.cydalio.com/ws/km-wsdl/setting/device_setting")]
	public class BLUETOOTH_SETTING_ENTRY
	{
		
		private ON_OFF_TYPE bluetooth_modeField;
		
		private bool bluetooth_modeFieldSpecified;
		
		public ON_OFF_TYPE bluetooth_mode
		{
			get
			{
				return this.bluetooth_modeField;
			}
			set
			{
				this.bluetooth_modeField = value;
			}
		}
		
		[XmlIgnoreAttribute()]
		public bool bluetooth_modeSpecified
		{
			get
			{
				return this.bluetooth_modeFieldSpecified;
			}
			set
			{
				this.bluetooth_modeFieldSpecified = value;
			}
		}
	}
}
