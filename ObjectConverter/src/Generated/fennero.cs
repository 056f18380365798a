// Setting types of this namespace that the shipped generated files lack, in the plainest
// form ObjectConverter and XmlSerializer need. An enum with no twin in another 003
// namespace holds one placeholder member, UNSET: its real value list was lost.
using System;
using System.Xml.Serialization;

namespace fennero
{
	internal static class GeneratedNs { internal const string U = "http://www.cydalio.com/ws/km-wsdl/setting/device_setting"; }

	[Serializable, XmlType(Namespace = GeneratedNs.U)]
	public partial class ADJUST_LEVEL_TYPE_CAPABILITY_ENTRY { }
	[Serializable, XmlType(Namespace = GeneratedNs.U)]
	public partial class AFTER_TREATMENT_NOTIFICATION_SETTING_ENTRY { }
	[Serializable, XmlType(Namespace = GeneratedNs.U)]
	public partial class AI_DIAGNOSTIC_SERVICE_SETTING_ENTRY { }
	[Serializable, XmlType(Namespace = GeneratedNs.U)]
	public partial class ALLOWLISTING_SETTING_ENTRY { }
	[Serializable, XmlType(Namespace = GeneratedNs.U)]
	public partial class ASSET_NUMBER_SETTING_ENTRY { }
	[Serializable, XmlType(Namespace = GeneratedNs.U)]
	public partial class AUTO_CLEAR_JOB_SETTING_ENTRY { }
	[Serializable, XmlType(Namespace = GeneratedNs.U)]
	public partial class AUTO_COLOR_SELECT_SETTING_ENTRY { }
	[Serializable, XmlType(Namespace = GeneratedNs.U)]
	public partial class BINARIZATION_METHOD_TYPE_CAPABILITY_ENTRY { }
	[Serializable, XmlType(Namespace = GeneratedNs.U)]
	public partial class BIN_ADJ_FOR_MONO_SCAN_SETTING_CAPABILITY_ENTRY { }
	[Serializable, XmlType(Namespace = GeneratedNs.U)]
	public partial class BIN_ADJ_FOR_MONO_SCAN_SETTING_ENTRY { }
	[Serializable, XmlType(Namespace = GeneratedNs.U)]
	public partial class CERTIFICATE_SIGNATURE_HASH_TYPE_CAPABILITY_ENTRY { [XmlElement("certificate_signature_hash")] public CERTIFICATE_SIGNATURE_HASH_TYPE[] certificate_signature_hash; public READ_WRITE_TYPE read_write; public int max_occurrence; }
	[Serializable, XmlType(Namespace = GeneratedNs.U)]
	public partial class CONFIDENTIAL_DOCUMENT_GUARD_SETTING_ENTRY { }
	[Serializable, XmlType(Namespace = GeneratedNs.U)]
	public partial class COPY_JOB_SETTING_CAPABILITY_ENTRY { }
	[Serializable, XmlType(Namespace = GeneratedNs.U)]
	public partial class CUSTOM_IMAGE_QUALITY_CAPABILITY_ENTRY { }
	[Serializable, XmlType(Namespace = GeneratedNs.U)]
	public partial class DECURL_TYPE_CAPABILITY_ENTRY { }
	[Serializable, XmlType(Namespace = GeneratedNs.U)]
	public partial class DETECT_FOLDED_PAPER_TYPE_CAPABILITY_ENTRY { }
	[Serializable, XmlType(Namespace = GeneratedNs.U)]
	public partial class DIGITAL_SIGNATURE_TYPE_CAPABILITY_ENTRY { }
	[Serializable, XmlType(Namespace = GeneratedNs.U)]
	public partial class DP_REGIST_AND_GUIDE_DISP_MODE_TYPE_CAPABILITY_ENTRY { }
	[Serializable, XmlType(Namespace = GeneratedNs.U)]
	public partial class DSM_CAPABILITY_ENTRY { }
	[Serializable, XmlType(Namespace = GeneratedNs.U)]
	public partial class ENHANCED_WSD_CAPABILITY_ENTRY { }
	[Serializable, XmlType(Namespace = GeneratedNs.U)]
	public partial class ESCLS_CAPABILITY_ENTRY { }
	[Serializable, XmlType(Namespace = GeneratedNs.U)]
	public partial class ESCL_CAPABILITY_ENTRY { }
	[Serializable, XmlType(Namespace = GeneratedNs.U)]
	public partial class EXCLUSIVE_BLACK_AND_WHITE_SETTING_ENTRY { }
	[Serializable, XmlType(Namespace = GeneratedNs.U)]
	public partial class FILE_FORMAT_TYPE_CAPABILITY_ENTRY { }
	[Serializable, XmlType(Namespace = GeneratedNs.U)]
	public partial class FILE_JOB_SETTING_CAPABILITY_ENTRY { }
	[Serializable, XmlType(Namespace = GeneratedNs.U)]
	public partial class FILE_SEPARATION_TYPE_CAPABILITY_ENTRY { }
	[Serializable, XmlType(Namespace = GeneratedNs.U)]
	public partial class FINISH_JOB_SETTING_CAPABILITY_ENTRY { }
	[Serializable, XmlType(Namespace = GeneratedNs.U)]
	public partial class FONT_SETTING_CAPABILITY_ENTRY { }
	[Serializable, XmlType(Namespace = GeneratedNs.U)]
	public partial class FONT_TYPE_CAPABILITY_ENTRY { }
	[Serializable, XmlType(Namespace = GeneratedNs.U)]
	public partial class FTP_SERVER_CAPABILITY_ENTRY { }
	[Serializable, XmlType(Namespace = GeneratedNs.U)]
	public partial class FW_UPDATE_SETTING_ENTRY { }
	[Serializable, XmlType(Namespace = GeneratedNs.U)]
	public partial class GOOGLE_CLOUD_PRINT_CAPABILITY_ENTRY { }
	[Serializable, XmlType(Namespace = GeneratedNs.U)]
	public partial class HIGH_COMPRESS_PDF_QUALITY_TYPE_CAPABILITY_ENTRY { }
	[Serializable, XmlType(Namespace = GeneratedNs.U)]
	public partial class HTTP_CAPABILITY_ENTRY { }
	[Serializable, XmlType(Namespace = GeneratedNs.U)]
	public partial class HTTP_PROXY_CAPABILITY_ENTRY { }
	[Serializable, XmlType(Namespace = GeneratedNs.U)]
	public partial class HUMAN_SENSOR_SETTING_ENTRY { }
	[Serializable, XmlType(Namespace = GeneratedNs.U)]
	public partial class IC_CARD_SETTING_ENTRY { }
	[Serializable, XmlType(Namespace = GeneratedNs.U)]
	public partial class IMAGE_BACKGROUND_DENSITY_ADJUSTMENT_ENTRY { }
	[Serializable, XmlType(Namespace = GeneratedNs.U)]
	public partial class IMAGE_DENSITY_ADJUSTMENT_ENTRY { }
	[Serializable, XmlType(Namespace = GeneratedNs.U)]
	public partial class IMPORT_EXPORT_SETTING_ENTRY { }
	[Serializable, XmlType(Namespace = GeneratedNs.U)]
	public partial class IPP_AUTHENTICATION_CAPABILITY_ENTRY { }
	[Serializable, XmlType(Namespace = GeneratedNs.U)]
	public partial class IPSEC_CAPSULATION_MODE_TYPE_CAPABILITY_ENTRY { }
	[Serializable, XmlType(Namespace = GeneratedNs.U)]
	public partial class IPSEC_IKE_AUTHENTICATION_CAPABILITY_ENTRY { }
	[Serializable, XmlType(Namespace = GeneratedNs.U)]
	public partial class IPSEC_IKE_AUTHENTICATION_REMOTE_CAPABILITY_ENTRY { }
	[Serializable, XmlType(Namespace = GeneratedNs.U)]
	public partial class IPSEC_IKE_MANUAL_KEY_SETTING_CAPABILITY_ENTRY { }
	[Serializable, XmlType(Namespace = GeneratedNs.U)]
	public partial class IPSEC_IKE_PHASE1_CAPABILITY_ENTRY { }
	[Serializable, XmlType(Namespace = GeneratedNs.U)]
	public partial class IPSEC_IKE_PHASE2_CAPABILITY_ENTRY { }
	[Serializable, XmlType(Namespace = GeneratedNs.U)]
	public partial class IPSEC_KEY_MANAGEMENT_TYPE_CAPABILITY_ENTRY { }
	[Serializable, XmlType(Namespace = GeneratedNs.U)]
	public partial class IP_TYPE_CAPABILITY_ENTRY { }
	[Serializable, XmlType(Namespace = GeneratedNs.U)]
	public partial class JOB_ERROR_OPERATION_LIMIT_SETTING_ENTRY { }
	[Serializable, XmlType(Namespace = GeneratedNs.U)]
	public partial class JOB_LOG_SETTING_ENTRY { }
	[Serializable, XmlType(Namespace = GeneratedNs.U)]
	public partial class LDAP_AUTHENTICATION_MODE_TYPE_CAPABILITY_ENTRY { }
	[Serializable, XmlType(Namespace = GeneratedNs.U)]
	public partial class LDAP_DISPLAY_MODE_TYPE_CAPABILITY_ENTRY { }
	[Serializable, XmlType(Namespace = GeneratedNs.U)]
	public partial class LDAP_ENCRYPTION_TYPE_CAPABILITY_ENTRY { }
	[Serializable, XmlType(Namespace = GeneratedNs.U)]
	public partial class LLTD_CAPABILITY_ENTRY { }
	[Serializable, XmlType(Namespace = GeneratedNs.U)]
	public partial class LOW_INK_ALERT_SETTING_CAPABILITY_ENTRY { }
	[Serializable, XmlType(Namespace = GeneratedNs.U)]
	public partial class LOW_INK_ALERT_SETTING_ENTRY { }
	[Serializable, XmlType(Namespace = GeneratedNs.U)]
	public partial class LOW_TONER_DETECT_ENTRY { }
	[Serializable, XmlType(Namespace = GeneratedNs.U)]
	public partial class LPD_CAPABILITY_ENTRY { }
	[Serializable, XmlType(Namespace = GeneratedNs.U)]
	public partial class MAIL_SENDER_INFORMATION_ENTRY { }
	[Serializable, XmlType(Namespace = GeneratedNs.U)]
	public partial class MAINTENANCE_ALERT_SETTING_CAPABILITY_ENTRY { }
	[Serializable, XmlType(Namespace = GeneratedNs.U)]
	public partial class MAINTENANCE_ALERT_SETTING_ENTRY { }
	[Serializable, XmlType(Namespace = GeneratedNs.U)]
	public partial class MAINTENANCE_TIME_SOON_DETECTION_SETTING_CAPABILITY_ENTRY { }
	[Serializable, XmlType(Namespace = GeneratedNs.U)]
	public partial class MAINTENANCE_TIME_SOON_DETECTION_SETTING_ENTRY { }
	[Serializable, XmlType(Namespace = GeneratedNs.U)]
	public partial class MEMORY_ALLOCATION_SETTING_ENTRY { }
	[Serializable, XmlType(Namespace = GeneratedNs.U)]
	public partial class OCCURRENCE_STRING_TYPE_CAPABILITY_ENTRY { public VARIABLE_TYPE_STRING_CAPABILITY_ENTRY variable_type_string_capability; public int max_occurrence; }
	[Serializable, XmlType(Namespace = GeneratedNs.U)]
	public partial class ON_OFF_TYPE_CAPABILITY_ENTRY { [XmlElement("on_off")] public ON_OFF_TYPE[] on_off; public READ_WRITE_TYPE read_write; }
	[Serializable, XmlType(Namespace = GeneratedNs.U)]
	public partial class ORIGINAL_ORIENTATION_CONFIRMATION_SETTING_ENTRY { }
	[Serializable, XmlType(Namespace = GeneratedNs.U)]
	public partial class OUTPUT_FACE_TYPE_CAPABILITY_ENTRY { }
	[Serializable, XmlType(Namespace = GeneratedNs.U)]
	public partial class PAPER_CENTERING_ALIGN_TYPE_CAPABILITY_ENTRY { }
	[Serializable, XmlType(Namespace = GeneratedNs.U)]
	public partial class PAUSE_RESUME_PERMISSION_SETTING_ENTRY { }
	[Serializable, XmlType(Namespace = GeneratedNs.U)]
	public partial class PDF_TYPE_CAPABILITY_ENTRY { }
	[Serializable, XmlType(Namespace = GeneratedNs.U)]
	public partial class PERSONAL_USE_SETTING_ENTRY { }
	[Serializable, XmlType(Namespace = GeneratedNs.U)]
	public partial class PREVIEW_AT_DP_JAM_SETTING_ENTRY { }
	[Serializable, XmlType(Namespace = GeneratedNs.U)]
	public partial class PRINTER_EMULATION_CAPABILITY_ENTRY { }
	[Serializable, XmlType(Namespace = GeneratedNs.U)]
	public partial class PRINTER_PAGE_SET_CAPABILITY_ENTRY { }
	[Serializable, XmlType(Namespace = GeneratedNs.U)]
	public partial class PRINT_JOB_SETTING_CAPABILITY_ENTRY { }
	[Serializable, XmlType(Namespace = GeneratedNs.U)]
	public partial class PRIORITY_NETWORK_CAPABILITY_ENTRY { }
	[Serializable, XmlType(Namespace = GeneratedNs.U)]
	public partial class RAW_CAPABILITY_ENTRY { }
	[Serializable, XmlType(Namespace = GeneratedNs.U)]
	public partial class REMOTE_MAINTENANCE_INTERNET_SETTING_ENTRY { }
	[Serializable, XmlType(Namespace = GeneratedNs.U)]
	public partial class REMOTE_PANEL_SETTING_ENTRY { }
	[Serializable, XmlType(Namespace = GeneratedNs.U)]
	public partial class REST_CAPABILITY_ENTRY { }
	[Serializable, XmlType(Namespace = GeneratedNs.U)]
	public partial class REVOCATION_TYPE_CAPABILITY_ENTRY { [XmlElement("revocation")] public REVOCATION_TYPE[] revocation; public READ_WRITE_TYPE read_write; }
	[Serializable, XmlType(Namespace = GeneratedNs.U)]
	public partial class SEND_DESTINATION_TYPE_CAPABILITY_ENTRY { }
	[Serializable, XmlType(Namespace = GeneratedNs.U)]
	public partial class SEND_JOB_ENCRYPTION_CAPABILITY_ENTRY { }
	[Serializable, XmlType(Namespace = GeneratedNs.U)]
	public partial class SEND_JOB_SETTING_CAPABILITY_ENTRY { }
	[Serializable, XmlType(Namespace = GeneratedNs.U)]
	public partial class SERVER_CERTIFICATE_VALIDATION_SETTING_CAPABILITY_ENTRY { }
	[Serializable, XmlType(Namespace = GeneratedNs.U)]
	public partial class SERVICE_MASTER_SETTING_ENTRY { }
	[Serializable, XmlType(Namespace = GeneratedNs.U)]
	public partial class SMALL_SIZE_COPY_PRINTING_PAPER_TYPE_CAPABILITY_ENTRY { }
	[Serializable, XmlType(Namespace = GeneratedNs.U)]
	public partial class SSFC_JOB_LOG_SETTING_ENTRY { }
	[Serializable, XmlType(Namespace = GeneratedNs.U)]
	public partial class STAMP_ADDITIONAL_INFORMATION_SETTING_CAPABILITY_ENTRY { }
	[Serializable, XmlType(Namespace = GeneratedNs.U)]
	public partial class STAMP_ADDITIONAL_MODE_TYPE_CAPABILITY_ENTRY { }
	[Serializable, XmlType(Namespace = GeneratedNs.U)]
	public partial class STAMP_ORNAMENTAL_STRING_TYPE_CAPABILITY_ENTRY { }
	[Serializable, XmlType(Namespace = GeneratedNs.U)]
	public partial class STAMP_POSITION_TYPE_CAPABILITY_ENTRY { }
	[Serializable, XmlType(Namespace = GeneratedNs.U)]
	public partial class STATUS_INDICATOR_ALERT_SETTING_CAPABILITY_ENTRY { }
	[Serializable, XmlType(Namespace = GeneratedNs.U)]
	public partial class STATUS_INDICATOR_ALERT_SETTING_ENTRY { }
	[Serializable, XmlType(Namespace = GeneratedNs.U)]
	public partial class STORE_SENDING_ORIGINAL_IMAGE_SETTING_ENTRY { }
	[Serializable, XmlType(Namespace = GeneratedNs.U)]
	public partial class THINPRINT_CAPABILITY_ENTRY { }
	[Serializable, XmlType(Namespace = GeneratedNs.U)]
	public partial class VARIABLE_TYPE_NUMERICAL_CAPABILITY_ENTRY { public int min_value; public int max_value; public int step; public READ_WRITE_TYPE read_write; }
	[Serializable, XmlType(Namespace = GeneratedNs.U)]
	public partial class VARIABLE_TYPE_STRING_CAPABILITY_ENTRY { public int min_length; public int max_length; public CHARACTER_INPUT_TYPE character_input_type; public READ_WRITE_TYPE read_write; }
	[Serializable, XmlType(Namespace = GeneratedNs.U)]
	public partial class VARIABLE_TYPE_TIME_CAPABILITY_ENTRY { }
	[Serializable, XmlType(Namespace = GeneratedNs.U)]
	public partial class WASTE_TONER_CONTAINER_NEAR_FULL_DETECT_ENTRY { }
	[Serializable, XmlType(Namespace = GeneratedNs.U)]
	public partial class WIRELESS_LAN_CAPABILITY_ENTRY { }
	[Serializable, XmlType(Namespace = GeneratedNs.U)]
	public partial class WORKFLOW_SOLUTION_SMB_INFORMATION_ENTRY { }
	[Serializable, XmlType(AnonymousType = true, Namespace = GeneratedNs.U), XmlRoot(Namespace = GeneratedNs.U, IsNullable = false)]
	public partial class set_system_settingRequest { public SYSTEM_SETTING_ENTRY_TYPE type; public SYSTEM_SETTING_ENTRY information; }

	[Serializable, XmlType(Namespace = GeneratedNs.U)] public enum A6_HAGAKI_TYPE { UNSET }
	[Serializable, XmlType(Namespace = GeneratedNs.U)] public enum ADJUST_LEVEL_TYPE { UNSET }
	[Serializable, XmlType(Namespace = GeneratedNs.U)] public enum ATTACHMENT_IMAGE_SETTING_TYPE { UNSET }
	[Serializable, XmlType(Namespace = GeneratedNs.U)] public enum ATTACHMENT_PAGE_SETTING_TYPE { UNSET }
	[Serializable, XmlType(Namespace = GeneratedNs.U)] public enum AUTO_CALIBRATION_TYPE { UNSET }
	[Serializable, XmlType(Namespace = GeneratedNs.U)] public enum AUTO_CASS_CHANGE_TIMING_TYPE { UNSET }
	[Serializable, XmlType(Namespace = GeneratedNs.U)] public enum AUTO_DRUM_REFRESH_ACTION_TYPE { UNSET }
	[Serializable, XmlType(Namespace = GeneratedNs.U)] public enum AUTO_ORIENTATION_ACTION_TYPE { UNSET }
	[Serializable, XmlType(Namespace = GeneratedNs.U)] public enum AUTO_PAPER_SELECT_TYPE { UNSET }
	[Serializable, XmlType(Namespace = GeneratedNs.U)] public enum AVAILABLE_NETWORK_TYPE { UNSET }
	[Serializable, XmlType(Namespace = GeneratedNs.U)] public enum BACKGROUND_ADJUST_TYPE { UNSET }
	[Serializable, XmlType(Namespace = GeneratedNs.U)] public enum BACK_BORDER_ERASE_TYPE { UNSET }
	[Serializable, XmlType(Namespace = GeneratedNs.U)] public enum BINARIZATION_METHOD_TYPE { UNSET }
	[Serializable, XmlType(Namespace = GeneratedNs.U)] public enum BLACK_LINE_REDUCTION_TYPE { UNSET }
	[Serializable, XmlType(Namespace = GeneratedNs.U)] public enum BLANK_PAGE_DETECTIVE_LEVEL_TYPE { UNSET }
	[Serializable, XmlType(Namespace = GeneratedNs.U)] public enum BORDER_ERASE_TYPE { UNSET }
	[Serializable, XmlType(Namespace = GeneratedNs.U)] public enum BOUNDARY_LINE_TYPE { UNSET }
	[Serializable, XmlType(Namespace = GeneratedNs.U)] public enum CANCEL_ACTION_SETTING_TYPE { UNSET }
	[Serializable, XmlType(Namespace = GeneratedNs.U)] public enum CARRIAGE_RETURN_TYPE { UNSET }
	[Serializable, XmlType(Namespace = GeneratedNs.U)] public enum CASSETTE_TYPE { UNSET }
	[Serializable, XmlType(Namespace = GeneratedNs.U)] public enum CERTIFICATE_SIGNATURE_HASH_TYPE { UNSET }
	[Serializable, XmlType(Namespace = GeneratedNs.U)] public enum COLOR_MODE_TYPE { UNSET }
	[Serializable, XmlType(Namespace = GeneratedNs.U)] public enum COLOR_TIFF_JPEG_TYPE { UNSET }
	[Serializable, XmlType(Namespace = GeneratedNs.U)] public enum CONTRAST_TYPE { UNSET }
	[Serializable, XmlType(Namespace = GeneratedNs.U)] public enum COPY_MODE_TYPE { UNSET }
	[Serializable, XmlType(Namespace = GeneratedNs.U)] public enum COUNTER_DISPLAY_MODE_TYPE { UNSET }
	[Serializable, XmlType(Namespace = GeneratedNs.U)] public enum DATA_OVERWRITE_METHOD_TYPE { UNSET }
	[Serializable, XmlType(Namespace = GeneratedNs.U)] public enum DECURL_TYPE { UNSET }
	[Serializable, XmlType(Namespace = GeneratedNs.U)] public enum DESTINATION_INDICATION_RULE_TYPE { UNSET }
	[Serializable, XmlType(Namespace = GeneratedNs.U)] public enum DETECT_FOLDED_PAPER_TYPE { OFF, ON_CONFIRM_EACH_TIME }
	[Serializable, XmlType(Namespace = GeneratedNs.U)] public enum DEVICE_CERTIFICATION_TYPE { UNSET }
	[Serializable, XmlType(Namespace = GeneratedNs.U)] public enum DIGITAL_SIGNATURE_CERTIFICATION_TYPE { UNSET }
	[Serializable, XmlType(Namespace = GeneratedNs.U)] public enum DIGITAL_SIGNATURE_HASH_TYPE { UNSET }
	[Serializable, XmlType(Namespace = GeneratedNs.U)] public enum DIGITAL_SIGNATURE_TYPE { UNSET }
	[Serializable, XmlType(Namespace = GeneratedNs.U)] public enum DISPLAY_LANGUAGE_TYPE { ENGLISH, RUSSIAN, DUTCH, FRENCH, SPAINISH, HUNGARIAN, ITALIAN, DANISH, SWEDISH, NORWEGIAN, GERMAN, PORTUGUESE_BRAZILIAN, JAPANESE, ROMANIA, THAI, GREEK, POLISH, TURKISH, HINDI, PORTUGUESE, FINNISH, LITHUANIAN, CZECH, KOREAN, SIMPLIFIED_CHINESE, TRADITIONAL_CHINESE, ARABIC, HEBREW, CATALONIA, VIETNAMESE, CROATIAN, SLOVENIAN, SLOVAK, BULGARIAN, LATVIAN, ESTHONIAN, WELSH }
	[Serializable, XmlType(Namespace = GeneratedNs.U)] public enum DNS_OVER_TLS_TYPE { UNSET }
	[Serializable, XmlType(Namespace = GeneratedNs.U)] public enum DOCUMENT_PROCESSOR_COPY_MODE_TYPE { QUALITY_PRIORITY, SPEED_PRIORITY }
	[Serializable, XmlType(Namespace = GeneratedNs.U)] public enum DP_REGIST_AND_GUIDE_DISP_MODE_TYPE { UNSET }
	[Serializable, XmlType(Namespace = GeneratedNs.U)] public enum DSM_CLIENT_CERTIFICATE_TYPE { UNSET }
	[Serializable, XmlType(Namespace = GeneratedNs.U)] public enum DUPLEX_BINDING_TYPE { UNSET }
	[Serializable, XmlType(Namespace = GeneratedNs.U)] public enum DUPLEX_PRINT_TYPE { UNSET }
	[Serializable, XmlType(Namespace = GeneratedNs.U)] public enum EMAIL_ATTACHMENT_METHOD_TYPE { ALL_FILES, EACH_FILE }
	[Serializable, XmlType(Namespace = GeneratedNs.U)] public enum EMAIL_DOMAIN_RESTRICTION_TYPE { UNSET }
	[Serializable, XmlType(Namespace = GeneratedNs.U)] public enum EMAIL_SELECT_INFORMATION_TYPE { EMAIL_INFORMATION_1, EMAIL_INFORMATION_2, EMAIL_INFORMATION_3 }
	[Serializable, XmlType(Namespace = GeneratedNs.U)] public enum ENCRYPTION_ALGORITHM_TYPE { UNSET }
	[Serializable, XmlType(Namespace = GeneratedNs.U)] public enum ENCRYPTION_PDF_LEVEL_TYPE { NONE, ACROBAT_3_0_AFTER, ACROBAT_5_0_AFTER }
	[Serializable, XmlType(Namespace = GeneratedNs.U)] public enum ENCRYPT_PDF_CHANGES_ALLOWED_TYPE { NOT_ALLOWED, INSERTING_DELETING_ROTATING_PAGES_ALLOWED, COMMENTING_ALLOWED, ANY_EXCEPT_EXTRACTING_PAGES_ALLOWED, PAGE_LAYOUT_EXCEPT_EXTRACTING_PAGES_ALLOWED }
	[Serializable, XmlType(Namespace = GeneratedNs.U)] public enum ENCRYPT_PDF_PRINTING_ALLOWED_TYPE { NOT_ALLOWED, LOW_RESOLUTION_ONLY_ALLOWED, ALLOWED }
	[Serializable, XmlType(Namespace = GeneratedNs.U)] public enum ENERGY_SAVING_ACTION_RETRY_RULE_TYPE { UNSET }
	[Serializable, XmlType(Namespace = GeneratedNs.U)] public enum ENHANCED_WSD_AUTHENTICATION_TYPE { UNSET }
	[Serializable, XmlType(Namespace = GeneratedNs.U)] public enum ENLARGE_REDUCE_TYPE { UNSET }
	[Serializable, XmlType(Namespace = GeneratedNs.U)] public enum ETHER_MODE_TYPE { UNSET }
	[Serializable, XmlType(Namespace = GeneratedNs.U)] public enum FAX_SENDING_REPORT_TYPE { UNSET }
	[Serializable, XmlType(Namespace = GeneratedNs.U)] public enum FAX_SERVER_ADDRESS_BOOK_TYPE { UNSET }
	[Serializable, XmlType(Namespace = GeneratedNs.U)] public enum FEEDER_SELECTION_MODE_TYPE { UNSET }
	[Serializable, XmlType(Namespace = GeneratedNs.U)] public enum FILE_FORMAT_TYPE { JPEG, TIFF, PDF, HIGH_COMPRESSION_PDF, RGB, XPS, OPEN_XPS, DOCX, XLSX, PPTX }
	[Serializable, XmlType(Namespace = GeneratedNs.U)] public enum FILE_SEPARATION_TYPE { OFF, EACH_PAGE, ON }
	[Serializable, XmlType(Namespace = GeneratedNs.U)] public enum FIPS140_2_MODE_TYPE { UNSET }
	[Serializable, XmlType(Namespace = GeneratedNs.U)] public enum FIRMWARE_UPDATE_INTERVAL_TYPE { UNSET }
	[Serializable, XmlType(Namespace = GeneratedNs.U)] public enum FIRST_PRINT_POSITION_TYPE { UNSET }
	[Serializable, XmlType(Namespace = GeneratedNs.U)] public enum FONT_BACKGROUND_TYPE { NONE, WHITE, TRANSPARENT }
	[Serializable, XmlType(Namespace = GeneratedNs.U)] public enum FONT_COLOR_TYPE { BLACK, CYAN, MAGENTA, YELLOW, RED, GREEN, BLUE, WHITE }
	[Serializable, XmlType(Namespace = GeneratedNs.U)] public enum FONT_SIZE_TYPE { SIZE_1, SIZE_2, SIZE_3 }
	[Serializable, XmlType(Namespace = GeneratedNs.U)] public enum FONT_STYLE_TYPE { NONE, BOLD, ITALIC }
	[Serializable, XmlType(Namespace = GeneratedNs.U)] public enum FONT_TYPE { LETTER_GOTHIC, COURIER, MINCHO, GOTHIC }
	[Serializable, XmlType(Namespace = GeneratedNs.U)] public enum FREQUENCY_BAND_TYPE { UNSET }
	[Serializable, XmlType(Namespace = GeneratedNs.U)] public enum FULL_KEY_BOARD_SETTING_TYPE { UNSET }
	[Serializable, XmlType(Namespace = GeneratedNs.U)] public enum HASH_ALGORITHM_TYPE { UNSET }
	[Serializable, XmlType(Namespace = GeneratedNs.U)] public enum HIGHLANDS_MODE_TYPE { UNSET }
	[Serializable, XmlType(Namespace = GeneratedNs.U)] public enum HIGH_COMPRESSION_PDF_MODE_TYPE { UNSET }
	[Serializable, XmlType(Namespace = GeneratedNs.U)] public enum HIGH_COMPRESS_PDF_QUALITY_TYPE { LOW_QUALITY, MIDDLE_QUALITY, HIGH_QUALITY }
	[Serializable, XmlType(Namespace = GeneratedNs.U)] public enum ID_CARD_COPY_LAYOUT_TYPE { UNSET }
	[Serializable, XmlType(Namespace = GeneratedNs.U)] public enum ID_CARD_COPY_ORIGINAL_SIZE_TYPE { UNSET }
	[Serializable, XmlType(Namespace = GeneratedNs.U)] public enum IEEE_802_1X_AUTHENTICATION_TYPE { UNSET }
	[Serializable, XmlType(Namespace = GeneratedNs.U)] public enum IEEE_802_1X_COMMON_NAME_CHECK_TYPE { UNSET }
	[Serializable, XmlType(Namespace = GeneratedNs.U)] public enum IEEE_802_1X_INNER_PROTOCOL_TYPE { UNSET }
	[Serializable, XmlType(Namespace = GeneratedNs.U)] public enum IMAGE_RESOLUTION_TYPE { _200X100, _200X200, _200X400, _300X300, _400X400, _600X600, _1200X1200, _FIT_600 }
	[Serializable, XmlType(Namespace = GeneratedNs.U)] public enum INPUT_INCH_CENTIMETER_TYPE { UNSET }
	[Serializable, XmlType(Namespace = GeneratedNs.U)] public enum IPSEC_CAPSULATION_MODE_TYPE { UNSET }
	[Serializable, XmlType(Namespace = GeneratedNs.U)] public enum IPSEC_IKE_AUTHENTICATION_ID_TYPE { UNSET }
	[Serializable, XmlType(Namespace = GeneratedNs.U)] public enum IPSEC_IKE_AUTHENTICATION_TYPE { UNSET }
	[Serializable, XmlType(Namespace = GeneratedNs.U)] public enum IPSEC_IKE_DIFFIE_HELLMAN_TYPE { UNSET }
	[Serializable, XmlType(Namespace = GeneratedNs.U)] public enum IPSEC_IKE_ENCRYPTION_MANUAL_TYPE { UNSET }
	[Serializable, XmlType(Namespace = GeneratedNs.U)] public enum IPSEC_IKE_ENCRYPTION_TYPE { UNSET }
	[Serializable, XmlType(Namespace = GeneratedNs.U)] public enum IPSEC_IKE_HASH_TYPE { UNSET }
	[Serializable, XmlType(Namespace = GeneratedNs.U)] public enum IPSEC_IKE_MANUAL_KEY_FORMAT_TYPE { UNSET }
	[Serializable, XmlType(Namespace = GeneratedNs.U)] public enum IPSEC_IKE_PHASE_TYPE { UNSET }
	[Serializable, XmlType(Namespace = GeneratedNs.U)] public enum IPSEC_IKE_PROTOCOL_TYPE { UNSET }
	[Serializable, XmlType(Namespace = GeneratedNs.U)] public enum IPSEC_IKE_SPI_FORMAT_TYPE { UNSET }
	[Serializable, XmlType(Namespace = GeneratedNs.U)] public enum IPSEC_KEY_MANAGEMENT_TYPE { UNSET }
	[Serializable, XmlType(Namespace = GeneratedNs.U)] public enum IPSEC_RESTRICTION_TYPE { UNSET }
	[Serializable, XmlType(Namespace = GeneratedNs.U)] public enum IPV4_FILTER_PROTOCOL_TYPE { UNSET }
	[Serializable, XmlType(Namespace = GeneratedNs.U)] public enum IPV6_FILTER_PROTOCOL_TYPE { UNSET }
	[Serializable, XmlType(Namespace = GeneratedNs.U)] public enum IP_FILTER_TYPE { UNSET }
	[Serializable, XmlType(Namespace = GeneratedNs.U)] public enum IP_TYPE { UNSET }
	[Serializable, XmlType(Namespace = GeneratedNs.U)] public enum I_FAX_SEND_RESOLUTION_TYPE { UNSET }
	[Serializable, XmlType(Namespace = GeneratedNs.U)] public enum JOB_ACCOUNTING_MODE_TYPE { UNSET }
	[Serializable, XmlType(Namespace = GeneratedNs.U)] public enum JOB_ADD_INFORMATION_TYPE { UNSET }
	[Serializable, XmlType(Namespace = GeneratedNs.U)] public enum JOB_DIVISION_SETTING_TYPE { UNSET }
	[Serializable, XmlType(Namespace = GeneratedNs.U)] public enum JOB_FINISH_SOUND_TYPE { UNSET }
	[Serializable, XmlType(Namespace = GeneratedNs.U)] public enum JOB_LOG_DISPLAY_MODE_TYPE { UNSET }
	[Serializable, XmlType(Namespace = GeneratedNs.U)] public enum JOB_RETENTION_DATA_STORAGE_TYPE { UNSET }
	[Serializable, XmlType(Namespace = GeneratedNs.U)] public enum JPEG_PRINTING_TYPE { UNSET }
	[Serializable, XmlType(Namespace = GeneratedNs.U)] public enum KEY_BOARD_INPUT_TYPE { UNSET }
	[Serializable, XmlType(Namespace = GeneratedNs.U)] public enum LCD_BACKLIGHT_TYPE { UNSET }
	[Serializable, XmlType(Namespace = GeneratedNs.U)] public enum LDAP_AUTHENTICATION_MODE_TYPE { UNSET }
	[Serializable, XmlType(Namespace = GeneratedNs.U)] public enum LDAP_DISPLAY_MODE_TYPE { UNSET }
	[Serializable, XmlType(Namespace = GeneratedNs.U)] public enum LDAP_ENCRYPTION_TYPE { UNSET }
	[Serializable, XmlType(Namespace = GeneratedNs.U)] public enum LEGAL_OFICIO2_216_X_340_TYPE { UNSET }
	[Serializable, XmlType(Namespace = GeneratedNs.U)] public enum LINE_FEED_ACTION_TYPE { UNSET }
	[Serializable, XmlType(Namespace = GeneratedNs.U)] public enum MAIL_SENDING_INTERVAL_TYPE { UNSET }
	[Serializable, XmlType(Namespace = GeneratedNs.U)] public enum MEDIA_DUPLEX_TYPE { UNSET }
	[Serializable, XmlType(Namespace = GeneratedNs.U)] public enum MEDIA_SIZE_TYPE { UNSET }
	[Serializable, XmlType(Namespace = GeneratedNs.U)] public enum MEDIA_TYPE { UNSET }
	[Serializable, XmlType(Namespace = GeneratedNs.U)] public enum MEDIA_WEIGHT_TYPE { UNSET }
	[Serializable, XmlType(Namespace = GeneratedNs.U)] public enum MEMORY_ALLOCATION_TYPE { UNSET }
	[Serializable, XmlType(Namespace = GeneratedNs.U)] public enum MP_TRAY_FEED_BEHAVIOR_TYPE { UNSET }
	[Serializable, XmlType(Namespace = GeneratedNs.U)] public enum MULTI_FEED_DETECT_TYPE { UNSET }
	[Serializable, XmlType(Namespace = GeneratedNs.U)] public enum NETWARE_FRAME_TYPE { UNSET }
	[Serializable, XmlType(Namespace = GeneratedNs.U)] public enum NONE_AUTO_MANUAL_TYPE { UNSET }
	[Serializable, XmlType(Namespace = GeneratedNs.U)] public enum OFF_MODE_TIMER_TYPE { UNSET }
	[Serializable, XmlType(Namespace = GeneratedNs.U)] public enum ON_OFF_TYPE { OFF, ON }
	[Serializable, XmlType(Namespace = GeneratedNs.U)] public enum OOXML_IMAGE_MODE_TYPE { UNSET }
	[Serializable, XmlType(Namespace = GeneratedNs.U)] public enum ORIENTATION_TYPE { UNSET }
	[Serializable, XmlType(Namespace = GeneratedNs.U)] public enum ORIGINAL_IMAGE_COPY_TYPE { UNSET }
	[Serializable, XmlType(Namespace = GeneratedNs.U)] public enum ORIGINAL_IMAGE_TYPE { UNSET }
	[Serializable, XmlType(Namespace = GeneratedNs.U)] public enum ORIGINAL_ORIENTATION_TYPE { UNSET }
	[Serializable, XmlType(Namespace = GeneratedNs.U)] public enum ORIGINAL_SIZE_TYPE { UNSET }
	[Serializable, XmlType(Namespace = GeneratedNs.U)] public enum OUTPUT_BIN_TYPE { UNSET }
	[Serializable, XmlType(Namespace = GeneratedNs.U)] public enum OUTPUT_FACE_TYPE { UNSET }
	[Serializable, XmlType(Namespace = GeneratedNs.U)] public enum OVERWRITE_FREQUENCY_TYPE { UNSET }
	[Serializable, XmlType(Namespace = GeneratedNs.U)] public enum PAGE_INSERT_FEEDER_TYPE { UNSET }
	[Serializable, XmlType(Namespace = GeneratedNs.U)] public enum PAPER_CATALOG_ADJUST_FEED_DECK_TYPE { UNSET }
	[Serializable, XmlType(Namespace = GeneratedNs.U)] public enum PAPER_CENTERING_ALIGN_TYPE { UNSET }
	[Serializable, XmlType(Namespace = GeneratedNs.U)] public enum PAPER_COLOR_TYPE { UNSET }
	[Serializable, XmlType(Namespace = GeneratedNs.U)] public enum PAPER_SELECT_TYPE { UNSET }
	[Serializable, XmlType(Namespace = GeneratedNs.U)] public enum PAPER_SIZE_TYPE { UNSET }
	[Serializable, XmlType(Namespace = GeneratedNs.U)] public enum PAPER_WEIGHT_TYPE { UNSET }
	[Serializable, XmlType(Namespace = GeneratedNs.U)] public enum PASSWORD_TYPE { UNSET }
	[Serializable, XmlType(Namespace = GeneratedNs.U)] public enum PDF_TYPE { UNSET }
	[Serializable, XmlType(Namespace = GeneratedNs.U)] public enum PEN_COLOR_TYPE { UNSET }
	[Serializable, XmlType(Namespace = GeneratedNs.U)] public enum PERMIT_PROHIBIT_TYPE { UNSET }
	[Serializable, XmlType(Namespace = GeneratedNs.U)] public enum PERMIT_TYPE { UNSET }
	[Serializable, XmlType(Namespace = GeneratedNs.U)] public enum PJL_JOB_NAME_DISPLAY_TYPE { UNSET }
	[Serializable, XmlType(Namespace = GeneratedNs.U)] public enum PRINTER_COLOR_MODE_TYPE { UNSET }
	[Serializable, XmlType(Namespace = GeneratedNs.U)] public enum PRINTER_RESOLUTION_CONVERSION_TYPE { UNSET }
	[Serializable, XmlType(Namespace = GeneratedNs.U)] public enum PRINTER_RESOLUTION_TYPE { UNSET }
	[Serializable, XmlType(Namespace = GeneratedNs.U)] public enum PRINT_JOB_STATUS_DISPLAY_ITEM_TYPE { UNSET }
	[Serializable, XmlType(Namespace = GeneratedNs.U)] public enum PRIORITY_NETWORK_TYPE { UNSET }
	[Serializable, XmlType(Namespace = GeneratedNs.U)] public enum PROXY_MODE_TYPE { UNSET }
	[Serializable, XmlType(Namespace = GeneratedNs.U)] public enum READ_WRITE_TYPE { UNSET }
	[Serializable, XmlType(Namespace = GeneratedNs.U)] public enum RECEIVING_REPORT_TYPE { UNSET }
	[Serializable, XmlType(Namespace = GeneratedNs.U)] public enum RECOVERY_MODE_TYPE { UNSET }
	[Serializable, XmlType(Namespace = GeneratedNs.U)] public enum REMOTE_MAINTENANCE_CONNECT_TYPE { UNSET }
	[Serializable, XmlType(Namespace = GeneratedNs.U)] public enum REMOTE_PANEL_USE_AUTHORITY_TYPE { UNSET }
	[Serializable, XmlType(Namespace = GeneratedNs.U)] public enum REPORT_METHOD_TYPE { UNSET }
	[Serializable, XmlType(Namespace = GeneratedNs.U)] public enum REVOCATION_TYPE { UNSET }
	[Serializable, XmlType(Namespace = GeneratedNs.U)] public enum SCAN_RESOLUTION_TYPE { UNSET }
	[Serializable, XmlType(Namespace = GeneratedNs.U)] public enum SCEP_REVOCATION_CHECK_TYPE { UNSET }
	[Serializable, XmlType(Namespace = GeneratedNs.U)] public enum SEARCHABLE_PDF_MODE_TYPE { UNSET }
	[Serializable, XmlType(Namespace = GeneratedNs.U)] public enum SECURE_PROTOCOLS_HASH_TYPE { UNSET }
	[Serializable, XmlType(Namespace = GeneratedNs.U)] public enum SECURE_PROTOCOLS_TLS_VERSION_TYPE { UNSET }
	[Serializable, XmlType(Namespace = GeneratedNs.U)] public enum SECURITY_POLICY_TYPE { UNSET }
	[Serializable, XmlType(Namespace = GeneratedNs.U)] public enum SENDING_REPORT_TYPE { UNSET }
	[Serializable, XmlType(Namespace = GeneratedNs.U)] public enum SEND_DEFAULT_SCREEN_TYPE { UNSET }
	[Serializable, XmlType(Namespace = GeneratedNs.U)] public enum SEND_DESTINATION_TYPE { UNSET }
	[Serializable, XmlType(Namespace = GeneratedNs.U)] public enum SEND_ENCRYPTION_TYPE { UNSET }
	[Serializable, XmlType(Namespace = GeneratedNs.U)] public enum SEND_JOB_STATUS_DISPLAY_ITEM_TYPE { UNSET }
	[Serializable, XmlType(Namespace = GeneratedNs.U)] public enum SERVER_CERTIFICATION_TYPE { UNSET }
	[Serializable, XmlType(Namespace = GeneratedNs.U)] public enum SERVICE_TYPE { UNSET }
	[Serializable, XmlType(Namespace = GeneratedNs.U)] public enum SHARPNESS_TYPE { UNSET }
	[Serializable, XmlType(Namespace = GeneratedNs.U)] public enum SIGN_CERTIFICATION_TYPE { UNSET }
	[Serializable, XmlType(Namespace = GeneratedNs.U)] public enum SLEEP_ACTION_TYPE { UNSET }
	[Serializable, XmlType(Namespace = GeneratedNs.U)] public enum SMALL_SIZE_COPY_PRINTING_PAPER_TYPE { UNSET }
	[Serializable, XmlType(Namespace = GeneratedNs.U)] public enum SMTP_AUTHENTICATE_AS_TYPE { UNSET }
	[Serializable, XmlType(Namespace = GeneratedNs.U)] public enum SMTP_AUTHENTICATION_PROTOCOL_TYPE { UNSET }
	[Serializable, XmlType(Namespace = GeneratedNs.U)] public enum SNMP_V3_ENCRYPTION_TYPE { UNSET }
	[Serializable, XmlType(Namespace = GeneratedNs.U)] public enum SNMP_V3_HASH_TYPE { UNSET }
	[Serializable, XmlType(Namespace = GeneratedNs.U)] public enum SOUND_TYPE { UNSET }
	[Serializable, XmlType(Namespace = GeneratedNs.U)] public enum SPECIAL_MEDIA_TYPE { UNSET }
	[Serializable, XmlType(Namespace = GeneratedNs.U)] public enum SSL_ENCRYPTION_TYPE { UNSET }
	[Serializable, XmlType(Namespace = GeneratedNs.U)] public enum STAMP_ADDITIONAL_INFORMATION_TYPE { UNSET }
	[Serializable, XmlType(Namespace = GeneratedNs.U)] public enum STAMP_ADDITIONAL_MODE_TYPE { UNSET }
	[Serializable, XmlType(Namespace = GeneratedNs.U)] public enum STAMP_DATE_FORMAT_TYPE { UNSET }
	[Serializable, XmlType(Namespace = GeneratedNs.U)] public enum STAMP_ORNAMENTAL_STRING_TYPE { UNSET }
	[Serializable, XmlType(Namespace = GeneratedNs.U)] public enum STAMP_POSITION_TYPE { UNSET }
	[Serializable, XmlType(Namespace = GeneratedNs.U)] public enum STAPLE_JOB_FINISHER_JAM_RECOVERY_TYPE { UNSET }
	[Serializable, XmlType(Namespace = GeneratedNs.U)] public enum STAPLE_POSITION_TYPE { UNSET }
	[Serializable, XmlType(Namespace = GeneratedNs.U)] public enum STATE_SHIFT_PERMISSION { UNSET }
	[Serializable, XmlType(Namespace = GeneratedNs.U)] public enum STORED_DATA_AUTO_DELETION_TYPE { UNSET }
	[Serializable, XmlType(Namespace = GeneratedNs.U)] public enum STORE_JOB_STATUS_DISPLAY_ITEM_TYPE { UNSET }
	[Serializable, XmlType(Namespace = GeneratedNs.U)] public enum STORE_SENDING_ORIGINAL_IMAGE_STORE_METHOD_TYPE { UNSET }
	[Serializable, XmlType(Namespace = GeneratedNs.U)] public enum SYSLOG_PROTOCOL_TYPE { UNSET }
	[Serializable, XmlType(Namespace = GeneratedNs.U)] public enum SYSTEM_SETTING_ENTRY_TYPE { JOB_ACCOUNTING }
	[Serializable, XmlType(Namespace = GeneratedNs.U)] public enum TABLE_COPY_MODE_TYPE { UNSET }
	[Serializable, XmlType(Namespace = GeneratedNs.U)] public enum TIME_DISPLAY_TYPE { UNSET }
	[Serializable, XmlType(Namespace = GeneratedNs.U)] public enum TIME_ZONE_TYPE { UNSET }
	[Serializable, XmlType(Namespace = GeneratedNs.U)] public enum TONE_TYPE { UNSET }
	[Serializable, XmlType(Namespace = GeneratedNs.U)] public enum TRAPPING_LEVEL_TYPE { UNSET }
	[Serializable, XmlType(Namespace = GeneratedNs.U)] public enum USB_KEY_BOARD_MODE_TYPE { UNSET }
	[Serializable, XmlType(Namespace = GeneratedNs.U)] public enum USER_CERTIFICATION_TYPE { UNSET }
	[Serializable, XmlType(Namespace = GeneratedNs.U)] public enum WEEK_TYPE { UNSET }
	[Serializable, XmlType(Namespace = GeneratedNs.U)] public enum WIFI_DIRECT_ENCRYPTION_ALGORITHM_TYPE { UNSET }
	[Serializable, XmlType(Namespace = GeneratedNs.U)] public enum WIFI_DIRECT_PASSWORD_TYPE { UNSET }
	[Serializable, XmlType(Namespace = GeneratedNs.U)] public enum WIFI_DIRECT_SECURITY_TYPE { UNSET }
	[Serializable, XmlType(Namespace = GeneratedNs.U)] public enum WIRELESS_LAN_AUTHENTICATION_TYPE { UNSET }
	[Serializable, XmlType(Namespace = GeneratedNs.U)] public enum WIRELESS_LAN_ENCRYPTION_ALGORITHM_TYPE { UNSET }
	[Serializable, XmlType(Namespace = GeneratedNs.U)] public enum WIRELESS_LAN_ENCRYPTION_TYPE { UNSET }
	[Serializable, XmlType(Namespace = GeneratedNs.U)] public enum WIRELESS_LAN_IEEE_802_1X_AUTHENTICATION_TYPE { UNSET }
	[Serializable, XmlType(Namespace = GeneratedNs.U)] public enum WIRELESS_LAN_IEEE_802_1X_COMMON_NAME_CHECK_TYPE { UNSET }
	[Serializable, XmlType(Namespace = GeneratedNs.U)] public enum WIRELESS_LAN_IEEE_802_1X_INNER_PROTOCOL_TYPE { UNSET }
	[Serializable, XmlType(Namespace = GeneratedNs.U)] public enum WIRELESS_LAN_WEP_KEY_INDEX_TYPE { UNSET }
	[Serializable, XmlType(Namespace = GeneratedNs.U)] public enum ZOOM_OUT_OUTPUT_PAPER_SIZE_TYPE { UNSET }
	[Serializable, XmlType(Namespace = GeneratedNs.U)] public enum ZOOM_OUT_TYPE { UNSET }
	[Serializable, XmlType(Namespace = GeneratedNs.U)] public enum _2_IN_1_LAYOUT_TYPE { UNSET }
	[Serializable, XmlType(Namespace = GeneratedNs.U)] public enum _4_IN_1_LAYOUT_TYPE { UNSET }
	[Serializable, XmlType(Namespace = GeneratedNs.U)] public enum CHARACTER_INPUT_TYPE { UNSET }
}
