using System.Xml.Serialization;

namespace fennero
{
	
	
	[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
	[System.SerializableAttribute()]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.cydalio.com/ws/km-wsdl/setting/device_setting")]
	public class NFC_SETTING_ENTRY
	{
		
		private ON_OFF_TYPE nfc_modeField;
		
		private bool nfc_modeFieldSpecified;
		
		public ON_OFF_TYPE nfc_mode
		{
			get
			{
				return this.nfc_modeField;
			}
			set
			{
				this.nfc_modeField = value;
			}
		}
		
		[XmlIgnoreAttribute()]
		public bool nfc_modeSpecified
		{
			get
			{
				return this.nfc_modeFieldSpecified;
			}
			set
			{
				this.nfc_modeFieldSpecified = value;
			}
		}
	}
}
