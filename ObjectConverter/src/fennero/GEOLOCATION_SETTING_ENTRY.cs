using System.Xml.Serialization;

namespace fennero
{
	
	
	[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
	[System.SerializableAttribute()]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.cydalio.com/ws/km-wsdl/setting/device_setting")]
	public class GEOLOCATION_SETTING_ENTRY
	{
		
		private ON_OFF_TYPE geolocation_enableField;
		
		private bool geolocation_enableFieldSpecified;
		
		private int latitudeField;
		
		private bool latitudeFieldSpecified;
		
		private int longitudeField;
		
		private bool longitudeFieldSpecified;
		
		private int altitudeField;
		
		private bool altitudeFieldSpecified;
		
		public ON_OFF_TYPE geolocation_enable
		{
			get
			{
				return this.geolocation_enableField;
			}
			set
			{
				this.geolocation_enableField = value;
			}
		}
		
		[XmlIgnoreAttribute()]
		public bool geolocation_enableSpecified
		{
			get
			{
				return this.geolocation_enableFieldSpecified;
			}
			set
			{
				this.geolocation_enableFieldSpecified = value;
			}
		}
		
		public int latitude
		{
			get
			{
				return this.latitudeField;
			}
			set
			{
				this.latitudeField = value;
			}
		}
		
		[XmlIgnoreAttribute()]
		public bool latitudeSpecified
		{
			get
			{
				return this.latitudeFieldSpecified;
			}
			set
			{
				this.latitudeFieldSpecified = value;
			}
		}
		
		public int longitude
		{
			get
			{
				return this.longitudeField;
			}
			set
			{
				this.longitudeField = value;
			}
		}
		
		[XmlIgnoreAttribute()]
		public bool longitudeSpecified
		{
			get
			{
				return this.longitudeFieldSpecified;
			}
			set
			{
				this.longitudeFieldSpecified = value;
			}
		}
		
		public int altitude
		{
			get
			{
				return this.altitudeField;
			}
			set
			{
				this.altitudeField = value;
			}
		}
		
		[XmlIgnoreAttribute()]
		public bool altitudeSpecified
		{
			get
			{
				return this.altitudeFieldSpecified;
			}
			set
			{
				this.altitudeFieldSpecified = value;
			}
		}
	}
}
