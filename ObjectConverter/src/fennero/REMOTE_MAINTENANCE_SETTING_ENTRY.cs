using System.Xml.Serialization;

namespace fennero
{
	
	
	[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
	[System.SerializableAttribute()]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.cydalio.com/ws/km-wsdl/setting/device_setting")]
	public class REMOTE_MAINTENANCE_SETTING_ENTRY
	{
		
		private ON_OFF_TYPE remote_maintenance_modeField;
		
		private bool remote_maintenance_modeFieldSpecified;
		
		private REMOTE_MAINTENANCE_CONNECT_TYPE connect_modeField;
		
		private bool connect_modeFieldSpecified;
		
		private ON_OFF_TYPE connect_mode_switch_settingField;
		
		private bool connect_mode_switch_settingFieldSpecified;
		
		private int connect_mode_switch_timeField;
		
		private bool connect_mode_switch_timeFieldSpecified;
		
		private REMOTE_PANEL_USE_AUTHORITY_TYPE remote_panel_use_authorityField;
		
		private bool remote_panel_use_authorityFieldSpecified;
		
		private ON_OFF_TYPE http_certificate_validation_modeField;
		
		private bool http_certificate_validation_modeFieldSpecified;
		
		private SERVER_CERTIFICATE_VALIDATION_SETTING_ENTRY certificate_validation_settingField;
		
		public ON_OFF_TYPE remote_maintenance_mode
		{
			get
			{
				return this.remote_maintenance_modeField;
			}
			set
			{
				this.remote_maintenance_modeField = value;
			}
		}
		
		[XmlIgnoreAttribute()]
		public bool remote_maintenance_modeSpecified
		{
			get
			{
				return this.remote_maintenance_modeFieldSpecified;
			}
			set
			{
				this.remote_maintenance_modeFieldSpecified = value;
			}
		}
		
		public REMOTE_MAINTENANCE_CONNECT_TYPE connect_mode
		{
			get
			{
				return this.connect_modeField;
			}
			set
			{
				this.connect_modeField = value;
			}
		}
		
		[XmlIgnoreAttribute()]
		public bool connect_modeSpecified
		{
			get
			{
				return this.connect_modeFieldSpecified;
			}
			set
			{
				this.connect_modeFieldSpecified = value;
			}
		}
		
		public ON_OFF_TYPE connect_mode_switch_setting
		{
			get
			{
				return this.connect_mode_switch_settingField;
			}
			set
			{
				this.connect_mode_switch_settingField = value;
			}
		}
		
		[XmlIgnoreAttribute()]
		public bool connect_mode_switch_settingSpecified
		{
			get
			{
				return this.connect_mode_switch_settingFieldSpecified;
			}
			set
			{
				this.connect_mode_switch_settingFieldSpecified = value;
			}
		}
		
		public int connect_mode_switch_time
		{
			get
			{
				return this.connect_mode_switch_timeField;
			}
			set
			{
				this.connect_mode_switch_timeField = value;
			}
		}
		
		[XmlIgnoreAttribute()]
		public bool connect_mode_switch_timeSpecified
		{
			get
			{
				return this.connect_mode_switch_timeFieldSpecified;
			}
			set
			{
				this.connect_mode_switch_timeFieldSpecified = value;
			}
		}
		
		public REMOTE_PANEL_USE_AUTHORITY_TYPE remote_panel_use_authority
		{
			get
			{
				return this.remote_panel_use_authorityField;
			}
			set
			{
				this.remote_panel_use_authorityField = value;
			}
		}
		
		[XmlIgnoreAttribute()]
		public bool remote_panel_use_authoritySpecified
		{
			get
			{
				return this.remote_panel_use_authorityFieldSpecified;
			}
			set
			{
				this.remote_panel_use_authorityFieldSpecified = value;
			}
		}
		
		public ON_OFF_TYPE http_certificate_validation_mode
		{
			get
			{
				return this.http_certificate_validation_modeField;
			}
			set
			{
				this.http_certificate_validation_modeField = value;
			}
		}
		
		[XmlIgnoreAttribute()]
		public bool http_certificate_validation_modeSpecified
		{
			get
			{
				return this.http_certificate_validation_modeFieldSpecified;
			}
			set
			{
				this.http_certificate_validation_modeFieldSpecified = value;
			}
		}
		
		public SERVER_CERTIFICATE_VALIDATION_SETTING_ENTRY certificate_validation_setting
		{
			get
			{
				return this.certificate_validation_settingField;
			}
			set
			{
				this.certificate_validation_settingField = value;
			}
		}
	}
}
