using System.Xml.Serialization;

namespace fennero
{
	
	
	[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
	[System.SerializableAttribute()]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.cydalio.com/ws/km-wsdl/setting/device_setting")]
	public class REMOTE_MAINTENANCE_MANAGER_SETTING_ENTRY
	{
		
		private ON_OFF_TYPE modeField;
		
		private bool modeFieldSpecified;
		
		private string server_addressField;
		
		private string access_codeField;
		
		private string user_nameField;
		
		private string passwordField;
		
		private string descriptionField;
		
		public ON_OFF_TYPE mode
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
		
		public string server_address
		{
			get
			{
				return this.server_addressField;
			}
			set
			{
				this.server_addressField = value;
			}
		}
		
		public string access_code
		{
			get
			{
				return this.access_codeField;
			}
			set
			{
				this.access_codeField = value;
			}
		}
		
		public string user_name
		{
			get
			{
				return this.user_nameField;
			}
			set
			{
				this.user_nameField = value;
			}
		}
		
		public string password
		{
			get
			{
				return this.passwordField;
			}
			set
			{
				this.passwordField = value;
			}
		}
		
		public string description
		{
			get
			{
				return this.descriptionField;
			}
			set
			{
				this.descriptionField = value;
			}
		}
	}
}
