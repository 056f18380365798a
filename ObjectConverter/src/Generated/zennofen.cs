// Setting types of this namespace that the shipped generated files lack, in the plainest
// form ObjectConverter and XmlSerializer need. An enum with no twin in another 003
// namespace holds one placeholder member, UNSET: its real value list was lost.
using System;
using System.Xml.Serialization;

namespace zennofen
{
	internal static class GeneratedNs { internal const string U = "http://www.cydalio.com/ws/km-wsdl/setting/user_list"; }

	[Serializable, XmlType(Namespace = GeneratedNs.U)] public enum ACCESS_LEVEL_TYPE { UNSET }
	[Serializable, XmlType(Namespace = GeneratedNs.U)] public enum AUTHENTICATION_INFORMATION_TYPE { UNSET }
	[Serializable, XmlType(Namespace = GeneratedNs.U)] public enum AUTHENTICATION_STATUS_TYPE { UNSET }
	[Serializable, XmlType(Namespace = GeneratedNs.U)] public enum COMBINE_PERMIT_PROHIBIT_TYPE { UNSET }
	[Serializable, XmlType(Namespace = GeneratedNs.U)] public enum DEFAULT_ADDRESS_BOOK_TYPE { MACHINE_ADDRESS_BOOK, EXTERNAL_ADDRESS_BOOK, DEVICE_SHARED_ADDRESS_BOOK, INDIVIDUAL_ADDRESS_BOOK }
	[Serializable, XmlType(Namespace = GeneratedNs.U)] public enum DEFAULT_EXTERNAL_ADDRESS_BOOK_TYPE { ADDRESS_BOOK_1, ADDRESS_BOOK_2, ADDRESS_BOOK_3, ADDRESS_BOOK_4 }
	[Serializable, XmlType(Namespace = GeneratedNs.U)] public enum DEFAULT_KEYBOARD_DISPLAY_TYPE { UNSET }
	[Serializable, XmlType(Namespace = GeneratedNs.U)] public enum DEFAULT_SCREEN_TYPE { COPY, SEND, FAX, BOX, PROGRAM, STATUS, INTERNET_BROWSER, ACCESSIBILITY_COPY, ACCESSIBILITY_SEND, APPLICATION, APPLICATION_EXEC, ACCESSIBILITY_FAX, MAIN_MENU, ACCESSIBILITY_MAIN_MENU, USER_BOX, JOB_BOX, EASY_BOX, FAX_BOX, FIERY, FAX_POLLING_BOX, FAX_CONFIRMATION_BOX, DEVICE_INFORMATION, CLOUD_INTERFACE }
	[Serializable, XmlType(Namespace = GeneratedNs.U)] public enum DISPLAY_LANGUAGE_TYPE { ENGLISH, RUSSIAN, DUTCH, FRENCH, SPAINISH, HUNGARIAN, ITALIAN, DANISH, SWEDISH, NORWEGIAN, GERMAN, PORTUGUESE_BRAZILIAN, JAPANESE, ROMANIA, THAI, GREEK, POLISH, TURKISH, HINDI, PORTUGUESE, FINNISH, LITHUANIAN, CZECH, KOREAN, SIMPLIFIED_CHINESE, TRADITIONAL_CHINESE, ARABIC, HEBREW, CATALONIA, VIETNAMESE, CROATIAN, SLOVENIAN, SLOVAK, BULGARIAN, LATVIAN, ESTHONIAN, WELSH }
	[Serializable, XmlType(Namespace = GeneratedNs.U)] public enum DUPLEX_PERMIT_PROHIBIT_TYPE { UNSET }
	[Serializable, XmlType(Namespace = GeneratedNs.U)] public enum ECOPRINT_PERMIT_PROHIBIT_TYPE { UNSET }
	[Serializable, XmlType(Namespace = GeneratedNs.U)] public enum ON_OFF_TYPE { OFF, ON }
	[Serializable, XmlType(Namespace = GeneratedNs.U)] public enum PERMIT_PROHIBIT_TYPE { UNSET }
	[Serializable, XmlType(Namespace = GeneratedNs.U)] public enum RESULT_CODE_TYPE { SUCCESS, INTERNAL_ERROR, INVALID_VALUE_ERROR, INDIVIDUAL_ERROR, PREPARING_NOW, OVERLAPED_ID_ERROR, ALL_GET_COMPLETE, SYSTEM_BUSY_ERROR, MAXIMUM_INFORMATION_ERROR, INFORMATION_NOT_FOUND_ERROR, ACCESS_ERROR, NOT_SUPPORTED_ERROR, DEEP_SLEEP_NOW_ERROR }
	[Serializable, XmlType(Namespace = GeneratedNs.U)] public enum SEND_DEFAULT_SCREEN_TYPE { UNSET }
	[Serializable, XmlType(Namespace = GeneratedNs.U)] public enum SHORTCUT_FUNCTION_TYPE { UNSET }
	[Serializable, XmlType(Namespace = GeneratedNs.U)] public enum SHORTCUT_TYPE { UNSET }
	[Serializable, XmlType(Namespace = GeneratedNs.U)] public enum SYSTEM_SETTING_TYPE { UNSET }
	[Serializable, XmlType(Namespace = GeneratedNs.U)] public enum USER_INFORMATION_FILTER_TYPE { UNSET }
	[Serializable, XmlType(Namespace = GeneratedNs.U)] public enum USER_TYPE { UNSET }
}
