// Setting types of this namespace that the shipped generated files lack, in the plainest
// form ObjectConverter and XmlSerializer need. An enum with no twin in another 003
// namespace holds one placeholder member, UNSET: its real value list was lost.
using System;
using System.Xml.Serialization;

namespace pelvavia
{
	internal static class GeneratedNs { internal const string U = "http://www.cydalio.com/ws/km-wsdl/setting/address_book"; }

	[Serializable, XmlType(Namespace = GeneratedNs.U)]
	public partial class GROUP_ADDRESS_ENTRY { }
	[Serializable, XmlType(Namespace = GeneratedNs.U)]
	public partial class INDIVIDUAL_ADDRESS_ACCOUNT_ENTRY { }
	[Serializable, XmlType(Namespace = GeneratedNs.U)]
	public partial class PERSONAL_ADDRESS_ENTRY { }
	[Serializable, XmlType(AnonymousType = true, Namespace = GeneratedNs.U), XmlRoot(Namespace = GeneratedNs.U, IsNullable = false)]
	public partial class add_group_addressRequest { [XmlElement("group_address")] public GROUP_ADDRESS_ENTRY[] group_address; }
	[Serializable, XmlType(AnonymousType = true, Namespace = GeneratedNs.U), XmlRoot(Namespace = GeneratedNs.U, IsNullable = false)]
	public partial class add_individual_address_book_account_informationRequest { [XmlElement("individual_address_book_account_information")] public INDIVIDUAL_ADDRESS_ACCOUNT_ENTRY[] individual_address_book_account_information; }
	[Serializable, XmlType(AnonymousType = true, Namespace = GeneratedNs.U), XmlRoot(Namespace = GeneratedNs.U, IsNullable = false)]
	public partial class add_personal_addressRequest { [XmlElement("personal_address")] public PERSONAL_ADDRESS_ENTRY[] personal_address; }
}
