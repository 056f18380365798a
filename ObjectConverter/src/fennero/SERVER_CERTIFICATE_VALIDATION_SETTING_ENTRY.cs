using System.Xml.Serialization;

namespace fennero
{
	
	
	[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
	[System.SerializableAttribute()]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.cydalio.com/ws/km-wsdl/setting/device_setting")]
	public class SERVER_CERTIFICATE_VALIDATION_SETTING_ENTRY
	{
		
		private CERTIFICATE_SIGNATURE_HASH_TYPE[] certificate_signingField;
		
		private SERVER_CERTIFICATION_TYPE certificate_verificationField;
		
		private bool certificate_verificationFieldSpecified;
		
		private REVOCATION_TYPE user_revocation_modeField;
		
		private bool user_revocation_modeFieldSpecified;
		
		[System.Xml.Serialization.XmlElementAttribute("certificate_signing")]
		public CERTIFICATE_SIGNATURE_HASH_TYPE[] certificate_signing
		{
			get
			{
				return this.certificate_signingField;
			}
			set
			{
				this.certificate_signingField = value;
			}
		}
		
		public SERVER_CERTIFICATION_TYPE certificate_verification
		{
			get
			{
				return this.certificate_verificationField;
			}
			set
			{
				this.certificate_verificationField = value;
			}
		}
		
		[XmlIgnoreAttribute()]
		public bool certificate_verificationSpecified
		{
			get
			{
				return this.certificate_verificationFieldSpecified;
			}
			set
			{
				this.certificate_verificationFieldSpecified = value;
			}
		}
		
		public REVOCATION_TYPE user_revocation_mode
		{
			get
			{
				return this.user_revocation_modeField;
			}
			set
			{
				this.user_revocation_modeField = value;
			}
		}
		
		[XmlIgnoreAttribute()]
		public bool user_revocation_modeSpecified
		{
			get
			{
				return this.user_revocation_modeFieldSpecified;
			}
			set
			{
				this.user_revocation_modeFieldSpecified = value;
			}
		}
	}
}
