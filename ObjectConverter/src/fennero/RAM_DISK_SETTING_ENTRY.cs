using System.Xml.Serialization;

namespace fennero
{
	
	
	[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
	[System.SerializableAttribute()]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.cydalio.com/ws/km-wsdl/setting/device_setting")]
	public class RAM_DISK_SETTING_ENTRY
	{
		
		private ON_OFF_TYPE ram_disk_modeField;
		
		private bool ram_disk_modeFieldSpecified;
		
		private int ram_disk_sizeField;
		
		private bool ram_disk_sizeFieldSpecified;
		
		public ON_OFF_TYPE ram_disk_mode
		{
			get
			{
				return this.ram_disk_modeField;
			}
			set
			{
				this.ram_disk_modeField = value;
			}
		}
		
		[XmlIgnoreAttribute()]
		public bool ram_disk_modeSpecified
		{
			get
			{
				return this.ram_disk_modeFieldSpecified;
			}
			set
			{
				this.ram_disk_modeFieldSpecified = value;
			}
		}
		
		public int ram_disk_size
		{
			get
			{
				return this.ram_disk_sizeField;
			}
			set
			{
				this.ram_disk_sizeField = value;
			}
		}
		
		[XmlIgnoreAttribute()]
		public bool ram_disk_sizeSpecified
		{
			get
			{
				return this.ram_disk_sizeFieldSpecified;
			}
			set
			{
				this.ram_disk_sizeFieldSpecified = value;
			}
		}
	}
}
