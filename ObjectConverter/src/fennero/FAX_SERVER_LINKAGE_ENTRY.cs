using System.Xml.Serialization;

namespace fennero
{
	
	
	[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
	[System.SerializableAttribute()]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.cydalio.com/ws/km-wsdl/setting/device_setting")]
	public class FAX_SERVER_LINKAGE_ENTRY
	{
		
		private ON_OFF_TYPE modeField;
		
		private bool modeFieldSpecified;
		
		private string domain_nameField;
		
		private string prefixField;
		
		private string suffixField;
		
		private string host_nameField;
		
		private int port_numberField;
		
		private bool port_numberFieldSpecified;
		
		private FILE_FORMAT_TYPE file_formatField;
		
		private bool file_formatFieldSpecified;
		
		private EXTERNAL_ADDRESS_BOOK_SETTING_ENTRY[] external_address_book_settingField;
		
		private FAX_SERVER_ADDRESS_BOOK_TYPE default_address_bookField;
		
		private bool default_address_bookFieldSpecified;
		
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
		
		public string domain_name
		{
			get
			{
				return this.domain_nameField;
			}
			set
			{
				this.domain_nameField = value;
			}
		}
		
		public string prefix
		{
			get
			{
				return this.prefixField;
			}
			set
			{
				this.prefixField = value;
			}
		}
		
		public string suffix
		{
			get
			{
				return this.suffixField;
			}
			set
			{
				this.suffixField = value;
			}
		}
		
		public string host_name
		{
			get
			{
				return this.host_nameField;
			}
			set
			{
				this.host_nameField = value;
			}
		}
		
		public int port_number
		{
			get
			{
				return this.port_numberField;
			}
			set
			{
				this.port_numberField = value;
			}
		}
		
		[XmlIgnoreAttribute()]
		public bool port_numberSpecified
		{
			get
			{
				return this.port_numberFieldSpecified;
			}
			set
			{
				this.port_numberFieldSpecified = value;
			}
		}
		
		public FILE_FORMAT_TYPE file_format
		{
			get
			{
				return this.file_formatField;
			}
			set
			{
				this.file_formatField = value;
			}
		}
		
		[XmlIgnoreAttribute()]
		public bool file_formatSpecified
		{
			get
			{
				return this.file_formatFieldSpecified;
			}
			set
			{
				this.file_formatFieldSpecified = value;
			}
		}
		
		[System.Xml.Serialization.XmlElementAttribute("external_address_book_setting")]
		public EXTERNAL_ADDRESS_BOOK_SETTING_ENTRY[] external_address_book_setting
		{
			get
			{
				return this.external_address_book_settingField;
			}
			set
			{
				this.external_address_book_settingField = value;
			}
		}
		
		public FAX_SERVER_ADDRESS_BOOK_TYPE default_address_book
		{
			get
			{
				return this.default_address_bookField;
			}
			set
			{
				this.default_address_bookField = value;
			}
		}
		
		[XmlIgnoreAttribute()]
		public bool default_address_bookSpecified
		{
			get
			{
				return this.default_address_bookFieldSpecified;
			}
			set
			{
				this.default_address_bookFieldSpecified = value;
			}
		}
	}
}
