using System.Xml.Serialization;

namespace fennero
{
	
	
	[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
	[System.SerializableAttribute()]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.cydalio.com/ws/km-wsdl/setting/device_setting")]
	public class EXTERNAL_ADDRESS_BOOK_DETAIL_ENTRY
	{
		
		private string item_nameField;
		
		private string ldap_parameterField;
		
		public string item_name
		{
			get
			{
				return this.item_nameField;
			}
			set
			{
				this.item_nameField = value;
			}
		}
		
		public string ldap_parameter
		{
			get
			{
				return this.ldap_parameterField;
			}
			set
			{
				this.ldap_parameterField = value;
			}
		}
	}
}
