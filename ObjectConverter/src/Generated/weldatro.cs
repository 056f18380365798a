// Setting types of this namespace that the shipped generated files lack, in the plainest
// form ObjectConverter and XmlSerializer need. An enum with no twin in another 003
// namespace holds one placeholder member, UNSET: its real value list was lost.
using System;
using System.Xml.Serialization;

namespace weldatro
{
	internal static class GeneratedNs { internal const string U = "http://www.cydalio.com/ws/km-wsdl/setting/account_management"; }

	[Serializable, XmlType(Namespace = GeneratedNs.U)]
	public partial class ACCOUNT_ERROR_INFORMATION_ENTRY { }
	[Serializable, XmlType(Namespace = GeneratedNs.U)]
	public partial class ACCOUNT_INFORMATION_ENTRY { }
	[Serializable, XmlType(Namespace = GeneratedNs.U)]
	public partial class ACCOUNT_MANAGEMENT_ENTRY { }
	[Serializable, XmlType(AnonymousType = true, Namespace = GeneratedNs.U), XmlRoot(Namespace = GeneratedNs.U, IsNullable = false)]
	public partial class add_account_informationRequest { [XmlElement("account_information")] public ACCOUNT_INFORMATION_ENTRY[] account_information; }
	[Serializable, XmlType(AnonymousType = true, Namespace = GeneratedNs.U), XmlRoot(Namespace = GeneratedNs.U, IsNullable = false)]
	public partial class set_account_configurationRequest { public ACCOUNT_MANAGEMENT_ENTRY account_management; }
}
