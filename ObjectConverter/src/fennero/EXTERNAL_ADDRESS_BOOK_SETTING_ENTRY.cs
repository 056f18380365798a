using System.Xml.Serialization;

namespace fennero
{
	
	
	[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
	[System.SerializableAttribute()]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.cydalio.com/ws/km-wsdl/setting/device_setting")]
	public class EXTERNAL_ADDRESS_BOOK_SETTING_ENTRY
	{
		
		private LDAP_DISPLAY_MODE_TYPE display_modeField;
		
		private bool display_modeFieldSpecified;
		
		private EXTERNAL_ADDRESS_BOOK_SEARCH_ENTRY[] search_information_settingField;
		
		private EXTERNAL_ADDRESS_BOOK_DETAIL_ENTRY[] detail_information_settingField;
		
		public LDAP_DISPLAY_MODE_TYPE display_mode
		{
			get
			{
				return this.display_modeField;
			}
			set
			{
				this.display_modeField = value;
			}
		}
		
		[XmlIgnoreAttribute()]
		public bool display_modeSpecified
		{
			get
			{
				return this.display_modeFieldSpecified;
			}
			set
			{
				this.display_modeFieldSpecified = value;
			}
		}
		
		[System.Xml.Serialization.XmlElementAttribute("search_information_setting")]
		public EXTERNAL_ADDRESS_BOOK_SEARCH_ENTRY[] search_information_setting
		{
			get
			{
				return this.search_information_settingField;
			}
			set
			{
				this.search_information_settingField = value;
			}
		}
		
		[System.Xml.Serialization.XmlElementAttribute("detail_information_setting")]
		public EXTERNAL_ADDRESS_BOOK_DETAIL_ENTRY[] detail_information_setting
		{
			get
			{
				return this.detail_information_settingField;
			}
			set
			{
				this.detail_information_settingField = value;
			}
		}
	}
}
