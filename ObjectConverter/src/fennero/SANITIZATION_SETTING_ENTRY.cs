using System.Xml.Serialization;

namespace fennero
{
	
	
	[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
	[System.SerializableAttribute()]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.cydalio.com/ws/km-wsdl/setting/device_setting")]
	public class SANITIZATION_SETTING_ENTRY
	{
		
		private ON_OFF_TYPE reserve_modeField;
		
		private bool reserve_modeFieldSpecified;
		
		private System.DateTime date_time_settingField;
		
		private bool date_time_settingFieldSpecified;
		
		private ON_OFF_TYPE lock_modeField;
		
		private bool lock_modeFieldSpecified;
		
		private DATA_OVERWRITE_METHOD_TYPE data_overwrite_methodField;
		
		private bool data_overwrite_methodFieldSpecified;
		
		public ON_OFF_TYPE reserve_mode
		{
			get
			{
				return this.reserve_modeField;
			}
			set
			{
				this.reserve_modeField = value;
			}
		}
		
		[XmlIgnoreAttribute()]
		public bool reserve_modeSpecified
		{
			get
			{
				return this.reserve_modeFieldSpecified;
			}
			set
			{
				this.reserve_modeFieldSpecified = value;
			}
		}
		
		public System.DateTime date_time_setting
		{
			get
			{
				return this.date_time_settingField;
			}
			set
			{
				this.date_time_settingField = value;
			}
		}
		
		[XmlIgnoreAttribute()]
		public bool date_time_settingSpecified
		{
			get
			{
				return this.date_time_settingFieldSpecified;
			}
			set
			{
				this.date_time_settingFieldSpecified = value;
			}
		}
		
		public ON_OFF_TYPE lock_mode
		{
			get
			{
				return this.lock_modeField;
			}
			set
			{
				this.lock_modeField = value;
			}
		}
		
		[XmlIgnoreAttribute()]
		public bool lock_modeSpecified
		{
			get
			{
				return this.lock_modeFieldSpecified;
			}
			set
			{
				this.lock_modeFieldSpecified = value;
			}
		}
		
		public DATA_OVERWRITE_METHOD_TYPE data_overwrite_method
		{
			get
			{
				return this.data_overwrite_methodField;
			}
			set
			{
				this.data_overwrite_methodField = value;
			}
		}
		
		[XmlIgnoreAttribute()]
		public bool data_overwrite_methodSpecified
		{
			get
			{
				return this.data_overwrite_methodFieldSpecified;
			}
			set
			{
				this.data_overwrite_methodFieldSpecified = value;
			}
		}
	}
}
