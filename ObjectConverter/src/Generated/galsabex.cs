// Setting types of this namespace that the shipped generated files lack, in the plainest
// form ObjectConverter and XmlSerializer need. An enum with no twin in another 003
// namespace holds one placeholder member, UNSET: its real value list was lost.
using System;
using System.Xml.Serialization;

namespace galsabex
{
	internal static class GeneratedNs { internal const string U = "http://www.cydalio.com/ws/km-wsdl/setting/authentication_authorization_setting"; }

	[Serializable, XmlType(Namespace = GeneratedNs.U)]
	public partial class AUTHENTICATION_AUTHORIZATION_SETTING_ENTRY { public USER_AUTHENTICATION_SETTING_ENTRY user_authentication_setting; public NETWORK_USER_PROPERTY_SETTING_ENTRY network_user_property_setting; public GROUP_AUTHORIZATION_SETTING_ENTRY group_authorization_setting; public SIMPLE_LOGIN_SETTING_ENTRY simple_login_setting; public EACH_FUNCTION_LOGIN_SETTING_ENTRY each_function_login_setting; }
	[Serializable, XmlType(Namespace = GeneratedNs.U)]
	public partial class EACH_FUNCTION_LOGIN_SETTING_ENTRY { }
	[Serializable, XmlType(Namespace = GeneratedNs.U)]
	public partial class GROUP_AUTHORIZATION_PROPERTY_ENTRY { }
	[Serializable, XmlType(Namespace = GeneratedNs.U)]
	public partial class JOB_AUTHORIZATION_ENTRY { public PERMIT_PROHIBIT_TYPE print_restriction_black_and_white; [XmlIgnore] public bool print_restriction_black_and_whiteSpecified; public PERMIT_PROHIBIT_TYPE print_restriction_full_color; [XmlIgnore] public bool print_restriction_full_colorSpecified; public PERMIT_PROHIBIT_TYPE copy_restriction_black_and_white; [XmlIgnore] public bool copy_restriction_black_and_whiteSpecified; public PERMIT_PROHIBIT_TYPE copy_restriction_single_color; [XmlIgnore] public bool copy_restriction_single_colorSpecified; public PERMIT_PROHIBIT_TYPE copy_restriction_full_color; [XmlIgnore] public bool copy_restriction_full_colorSpecified; public PERMIT_PROHIBIT_TYPE send_restriction; [XmlIgnore] public bool send_restrictionSpecified; public PERMIT_PROHIBIT_TYPE fax_send_restriction; [XmlIgnore] public bool fax_send_restrictionSpecified; public PERMIT_PROHIBIT_TYPE storing_restriction_in_box; [XmlIgnore] public bool storing_restriction_in_boxSpecified; public PERMIT_PROHIBIT_TYPE storing_restriction_in_memory; [XmlIgnore] public bool storing_restriction_in_memorySpecified; public DUPLEX_PERMIT_PROHIBIT_TYPE copy_print_duplex; [XmlIgnore] public bool copy_print_duplexSpecified; public COMBINE_PERMIT_PROHIBIT_TYPE copy_print_combine; [XmlIgnore] public bool copy_print_combineSpecified; public ECOPRINT_PERMIT_PROHIBIT_TYPE copy_print_ecoprint; [XmlIgnore] public bool copy_print_ecoprintSpecified; }
	[Serializable, XmlType(Namespace = GeneratedNs.U)]
	public partial class SIMPLE_LOGIN_INFORMATION_ENTRY { }
	[Serializable, XmlType(Namespace = GeneratedNs.U)]
	public partial class SIMPLE_LOGIN_SETTING_ENTRY { }
	[Serializable, XmlType(AnonymousType = true, Namespace = GeneratedNs.U), XmlRoot(Namespace = GeneratedNs.U, IsNullable = false)]
	public partial class add_group_authorization_informationRequest { [XmlElement("information")] public GROUP_AUTHORIZATION_PROPERTY_ENTRY[] information; }
	[Serializable, XmlType(AnonymousType = true, Namespace = GeneratedNs.U), XmlRoot(Namespace = GeneratedNs.U, IsNullable = false)]
	public partial class add_simple_login_informationRequest { [XmlElement("information")] public SIMPLE_LOGIN_INFORMATION_ENTRY[] information; }
	[Serializable, XmlType(AnonymousType = true, Namespace = GeneratedNs.U), XmlRoot(Namespace = GeneratedNs.U, IsNullable = false)]
	public partial class set_authentication_authorization_configurationRequest { public AUTHENTICATION_AUTHORIZATION_SETTING_ENTRY_TYPE type; public AUTHENTICATION_AUTHORIZATION_SETTING_ENTRY information; }

	[Serializable, XmlType(Namespace = GeneratedNs.U)] public enum ACCOUNT_LOCK_USER_TYPE { UNSET }
	[Serializable, XmlType(Namespace = GeneratedNs.U)] public enum AUTHENTICATION_AUTHORIZATION_SETTING_ENTRY_TYPE { USER_AUTHENTICATION, NETWORK_USER_PROPERTY, GROUP_AUTHORIZATION, SIMPLE_LOGIN, EACH_FUNCTION_LOGIN }
	[Serializable, XmlType(Namespace = GeneratedNs.U)] public enum AUTHENTICATION_MODE_TYPE { UNSET }
	[Serializable, XmlType(Namespace = GeneratedNs.U)] public enum AUTH_STATUS_AFTER_PRINTING_TYPE { UNSET }
	[Serializable, XmlType(Namespace = GeneratedNs.U)] public enum CERTIFICATE_SIGNATURE_HASH_TYPE { UNSET }
	[Serializable, XmlType(Namespace = GeneratedNs.U)] public enum IC_CARD_LOGIN_METHOD_TYPE { UNSET }
	[Serializable, XmlType(Namespace = GeneratedNs.U)] public enum LDAP_AUTHENTICATION_MODE_TYPE { UNSET }
	[Serializable, XmlType(Namespace = GeneratedNs.U)] public enum LDAP_ENCRYPTION_TYPE { UNSET }
	[Serializable, XmlType(Namespace = GeneratedNs.U)] public enum NETWORK_AUTHENTICATION_SERVER_TYPE { UNSET }
	[Serializable, XmlType(Namespace = GeneratedNs.U)] public enum ON_OFF_TYPE { OFF, ON }
	[Serializable, XmlType(Namespace = GeneratedNs.U)] public enum PASSWORD_RANDOMNESS_TYPE { UNSET }
	[Serializable, XmlType(Namespace = GeneratedNs.U)] public enum PERMIT_PROHIBIT_TYPE { UNSET }
	[Serializable, XmlType(Namespace = GeneratedNs.U)] public enum REVOCATION_TYPE { UNSET }
	[Serializable, XmlType(Namespace = GeneratedNs.U)] public enum SERVER_CERTIFICATION_TYPE { UNSET }
	[Serializable, XmlType(Namespace = GeneratedNs.U)] public enum DUPLEX_PERMIT_PROHIBIT_TYPE { UNSET }
	[Serializable, XmlType(Namespace = GeneratedNs.U)] public enum COMBINE_PERMIT_PROHIBIT_TYPE { UNSET }
	[Serializable, XmlType(Namespace = GeneratedNs.U)] public enum ECOPRINT_PERMIT_PROHIBIT_TYPE { UNSET }
}
