// Setting types of this namespace that the shipped generated files lack, in the plainest
// form ObjectConverter and XmlSerializer need. An enum with no twin in another 003
// namespace holds one placeholder member, UNSET: its real value list was lost.
using System;
using System.Xml.Serialization;

namespace pritano
{
	internal static class GeneratedNs { internal const string U = "http://www.cydalio.com/ws/km-wsdl/setting/fax_setting"; }

	[Serializable, XmlType(Namespace = GeneratedNs.U)]
	public partial class ACCOUNT_TYPE_ENTRY { }
	[Serializable, XmlType(Namespace = GeneratedNs.U)]
	public partial class DIRECT_SMTP_RECEIVE_SETTING_ENTRY { }
	[Serializable, XmlType(Namespace = GeneratedNs.U)]
	public partial class DIRECT_SMTP_SEND_SETTING_ENTRY { }
	[Serializable, XmlType(Namespace = GeneratedNs.U)]
	public partial class ENCRYPT_PDF_ENTRY { }
	[Serializable, XmlType(Namespace = GeneratedNs.U)]
	public partial class FAX_DETAIL_CAPABILITY_ENTRY { }
	[Serializable, XmlType(Namespace = GeneratedNs.U)]
	public partial class FAX_MEDIA_TYPE_CAPABILITY_ENTRY { }
	[Serializable, XmlType(Namespace = GeneratedNs.U)]
	public partial class FORWARD_CONDITION_ENTRY { }
	[Serializable, XmlType(Namespace = GeneratedNs.U)]
	public partial class FORWARD_DATE_ENTRY { }
	[Serializable, XmlType(Namespace = GeneratedNs.U)]
	public partial class FORWARD_NAME_INFORMATION_ENTRY { }
	[Serializable, XmlType(Namespace = GeneratedNs.U)]
	public partial class IFAX_RECEIVE_SETTING_ENTRY { }
	[Serializable, XmlType(Namespace = GeneratedNs.U)]
	public partial class LOCAL_FAX_NAME_CAPABILITY_ENTRY { }
	[Serializable, XmlType(Namespace = GeneratedNs.U)]
	public partial class LOCAL_FAX_NAME_FOR_COMMUNICATION_CAPABILITY_ENTRY { }
	[Serializable, XmlType(Namespace = GeneratedNs.U)]
	public partial class OCR_ENTRY { public ON_OFF_TYPE searchable_pdf; [XmlIgnore] public bool searchable_pdfSpecified; public DISPLAY_LANGUAGE_TYPE ocr_language; [XmlIgnore] public bool ocr_languageSpecified; public ON_OFF_TYPE auto_adjust_rotation; [XmlIgnore] public bool auto_adjust_rotationSpecified; public OOXML_IMAGE_MODE_TYPE ooxml_image_mode; [XmlIgnore] public bool ooxml_image_modeSpecified; }
	[Serializable, XmlType(Namespace = GeneratedNs.U)]
	public partial class OUTPUT_SETTING_CAPABILITY_ENTRY { }
	[Serializable, XmlType(Namespace = GeneratedNs.U)]
	public partial class PRINT_SETTING_ENTRY { }
	[Serializable, XmlType(Namespace = GeneratedNs.U)]
	public partial class PROXY_AUTHENTICATION_ENTRY { }
	[Serializable, XmlType(Namespace = GeneratedNs.U)]
	public partial class REDUCE_RX_SIZE_TYPE_CAPABILITY_ENTRY { }
	[Serializable, XmlType(Namespace = GeneratedNs.U)]
	public partial class SAVE_FAX_BOX_SETTING_ENTRY { }
	[Serializable, XmlType(Namespace = GeneratedNs.U)]
	public partial class SEND_DOMAIN_RESTRICTION_ENTRY { }
	[Serializable, XmlType(Namespace = GeneratedNs.U)]
	public partial class SERVER_CERTIFICATE_CHECK_ENTRY { }
	[Serializable, XmlType(Namespace = GeneratedNs.U)]
	public partial class TTI_SETTING_CAPABILITY_ENTRY { }

	[Serializable, XmlType(Namespace = GeneratedNs.U)] public enum ADDITIONAL_INFORMATION_TYPE { UNSET }
	[Serializable, XmlType(Namespace = GeneratedNs.U)] public enum ADDRESS_POSITION_TYPE { UNSET }
	[Serializable, XmlType(Namespace = GeneratedNs.U)] public enum CASSETTE_TYPE { UNSET }
	[Serializable, XmlType(Namespace = GeneratedNs.U)] public enum CERTIFICATE_SIGNATURE_HASH_TYPE { UNSET }
	[Serializable, XmlType(Namespace = GeneratedNs.U)] public enum CHARACTER_INPUT_TYPE { UNSET }
	[Serializable, XmlType(Namespace = GeneratedNs.U)] public enum CONNECTION_START_SPEED_TYPE { UNSET }
	[Serializable, XmlType(Namespace = GeneratedNs.U)] public enum DRD_PATTERN_TYPE { UNSET }
	[Serializable, XmlType(Namespace = GeneratedNs.U)] public enum FAX_LINE_TYPE { UNSET }
	[Serializable, XmlType(Namespace = GeneratedNs.U)] public enum FAX_MEDIA_TYPE { UNSET }
	[Serializable, XmlType(Namespace = GeneratedNs.U)] public enum FAX_RECEIVE_RESTRICTION_TYPE { UNSET }
	[Serializable, XmlType(Namespace = GeneratedNs.U)] public enum FAX_SEND_RESTRICTION_TYPE { UNSET }
	[Serializable, XmlType(Namespace = GeneratedNs.U)] public enum FAX_SETTING_ENTRY_TYPE { COMMON_SETTING, FAX_SETTING, FAX_COUNTRY_SETTING, FAX_FORWARD_SETTING, FAX_RESTRICTION_SETTING }
	[Serializable, XmlType(Namespace = GeneratedNs.U)] public enum FAX_VOLUME_TYPE { UNSET }
	[Serializable, XmlType(Namespace = GeneratedNs.U)] public enum FILE_FORMAT_TYPE { JPEG, TIFF, PDF, HIGH_COMPRESSION_PDF, RGB, XPS, OPEN_XPS, DOCX, XLSX, PPTX }
	[Serializable, XmlType(Namespace = GeneratedNs.U)] public enum FILE_SEPARATION_TYPE { OFF, EACH_PAGE, ON }
	[Serializable, XmlType(Namespace = GeneratedNs.U)] public enum FORWARD_REQUIREMENT_TYPE { UNSET }
	[Serializable, XmlType(Namespace = GeneratedNs.U)] public enum IFAX_RECEPTION_AUTHENTICATION_TYPE { UNSET }
	[Serializable, XmlType(Namespace = GeneratedNs.U)] public enum IFAX_SENDING_AVAILABILITY_MODE_TYPE { UNSET }
	[Serializable, XmlType(Namespace = GeneratedNs.U)] public enum IFAX_SETTING_ENTRY_TYPE { UNSET }
	[Serializable, XmlType(Namespace = GeneratedNs.U)] public enum IFAX_SMTP_AUTHENTICATION_PROTOCOL_TYPE { UNSET }
	[Serializable, XmlType(Namespace = GeneratedNs.U)] public enum IFAX_SMTP_POP3_RESTRICTION_TYPE { UNSET }
	[Serializable, XmlType(Namespace = GeneratedNs.U)] public enum NUMBER_DISPLAY_SETTING_TYPE { UNSET }
	[Serializable, XmlType(Namespace = GeneratedNs.U)] public enum ON_OFF_TYPE { OFF, ON }
	[Serializable, XmlType(Namespace = GeneratedNs.U)] public enum OUTPUT_BIN_TYPE { UNSET }
	[Serializable, XmlType(Namespace = GeneratedNs.U)] public enum PBX_PSTN_TYPE { UNSET }
	[Serializable, XmlType(Namespace = GeneratedNs.U)] public enum PBX_TYPE { UNSET }
	[Serializable, XmlType(Namespace = GeneratedNs.U)] public enum PDF_TYPE { UNSET }
	[Serializable, XmlType(Namespace = GeneratedNs.U)] public enum READ_WRITE_TYPE { UNSET }
	[Serializable, XmlType(Namespace = GeneratedNs.U)] public enum RECEIVE_MODE_TYPE { UNSET }
	[Serializable, XmlType(Namespace = GeneratedNs.U)] public enum RECEIVE_PORT_TYPE { UNSET }
	[Serializable, XmlType(Namespace = GeneratedNs.U)] public enum RECEPTION_PRINT_TYPE { UNSET }
	[Serializable, XmlType(Namespace = GeneratedNs.U)] public enum REDUCE_RX_SIZE_TYPE { UNSET }
	[Serializable, XmlType(Namespace = GeneratedNs.U)] public enum REJECT_PERMIT_TYPE { UNSET }
	[Serializable, XmlType(Namespace = GeneratedNs.U)] public enum REQUIREMENT_TYPE { UNSET }
	[Serializable, XmlType(Namespace = GeneratedNs.U)] public enum RESULT_CODE_TYPE { SUCCESS, INTERNAL_ERROR, INVALID_VALUE_ERROR, INDIVIDUAL_ERROR, PREPARING_NOW, OVERLAPED_ID_ERROR, ALL_GET_COMPLETE, SYSTEM_BUSY_ERROR, MAXIMUM_INFORMATION_ERROR, INFORMATION_NOT_FOUND_ERROR, ACCESS_ERROR, NOT_SUPPORTED_ERROR, DEEP_SLEEP_NOW_ERROR }
	[Serializable, XmlType(Namespace = GeneratedNs.U)] public enum REVOCATION_TYPE { UNSET }
	[Serializable, XmlType(Namespace = GeneratedNs.U)] public enum SEARCH_TYPE { UNSET }
	[Serializable, XmlType(Namespace = GeneratedNs.U)] public enum SERVER_CERTIFICATION_TYPE { UNSET }
	[Serializable, XmlType(Namespace = GeneratedNs.U)] public enum SSL_ENCRYPTION_TYPE { UNSET }
	[Serializable, XmlType(Namespace = GeneratedNs.U)] public enum SUBJECT_ADDITIONAL_INFORMATION_TYPE { UNSET }
	[Serializable, XmlType(Namespace = GeneratedNs.U)] public enum TABLE_SCAN_SETTING_TYPE { UNSET }
	[Serializable, XmlType(Namespace = GeneratedNs.U)] public enum TTI_POSITION_TYPE { UNSET }
	[Serializable, XmlType(Namespace = GeneratedNs.U)] public enum DISPLAY_LANGUAGE_TYPE { ENGLISH, RUSSIAN, DUTCH, FRENCH, SPAINISH, HUNGARIAN, ITALIAN, DANISH, SWEDISH, NORWEGIAN, GERMAN, PORTUGUESE_BRAZILIAN, JAPANESE, ROMANIA, THAI, GREEK, POLISH, TURKISH, HINDI, PORTUGUESE, FINNISH, LITHUANIAN, CZECH, KOREAN, SIMPLIFIED_CHINESE, TRADITIONAL_CHINESE, ARABIC, HEBREW, CATALONIA, VIETNAMESE, CROATIAN, SLOVENIAN, SLOVAK, BULGARIAN, LATVIAN, ESTHONIAN, WELSH }
	[Serializable, XmlType(Namespace = GeneratedNs.U)] public enum OOXML_IMAGE_MODE_TYPE { UNSET }
}
