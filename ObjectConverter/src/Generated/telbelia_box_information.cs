// Setting types of this namespace that the shipped generated files lack, in the plainest
// form ObjectConverter and XmlSerializer need. An enum with no twin in another 003
// namespace holds one placeholder member, UNSET: its real value list was lost.
using System;
using System.Xml.Serialization;

namespace telbelia_box_information
{
	internal static class GeneratedNs { internal const string U = "http://www.cydalio.com/ws/km-wsdl/setting/box_information"; }

	[Serializable, XmlType(Namespace = GeneratedNs.U)]
	public partial class BOX_INFORMATION_ENTRY { }
	[Serializable, XmlType(Namespace = GeneratedNs.U)]
	public partial class BOX_SETTING_ENTRY { }
	[Serializable, XmlType(Namespace = GeneratedNs.U)]
	public partial class POLLINGBOX_INFORMATION_ENTRY { }
	[Serializable, XmlType(AnonymousType = true, Namespace = GeneratedNs.U), XmlRoot(Namespace = GeneratedNs.U, IsNullable = false)]
	public partial class add_boxRequest { public BOX_TYPE type; [XmlElement("information")] public BOX_INFORMATION_ENTRY[] information; }
	[Serializable, XmlType(AnonymousType = true, Namespace = GeneratedNs.U), XmlRoot(Namespace = GeneratedNs.U, IsNullable = false)]
	public partial class set_box_configurationRequest { public BOX_SETTING_ENTRY setting; }
	[Serializable, XmlType(AnonymousType = true, Namespace = GeneratedNs.U), XmlRoot(Namespace = GeneratedNs.U, IsNullable = false)]
	public partial class update_pollingbox_informationRequest { public POLLINGBOX_INFORMATION_ENTRY information; }

	[Serializable, XmlType(Namespace = GeneratedNs.U)] public enum BOX_TYPE { USER, FAX_CONFIDENTIAL_RX, EASY }
}
