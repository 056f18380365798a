// Setting types of this namespace that the shipped generated files lack, in the plainest
// form ObjectConverter and XmlSerializer need. An enum with no twin in another 003
// namespace holds one placeholder member, UNSET: its real value list was lost.
using System;
using System.Xml.Serialization;

namespace lorrevik
{
	internal static class GeneratedNs { internal const string U = "http://www.cydalio.com/ws/km-wsdl/setting/panel_setting"; }

	[Serializable, XmlType(Namespace = GeneratedNs.U)]
	public partial class BACKGROUND_EXPOSURE_SETTING_ENTRY { }
	[Serializable, XmlType(Namespace = GeneratedNs.U)]
	public partial class BORDER_ERASE_INDIVIDUAL_ENTRY { }
	[Serializable, XmlType(Namespace = GeneratedNs.U)]
	public partial class FAX_QUICK_SETUP_ENTRY { }
	[Serializable, XmlType(Namespace = GeneratedNs.U)]
	public partial class IMAGE_DETECT_DETECTION_SETTING_ENTRY { }
	[Serializable, XmlType(Namespace = GeneratedNs.U)]
	public partial class INDIVIDUAL_ADDRESS_ONE_TOUCH_KEY_ENTRY { }
	[Serializable, XmlType(Namespace = GeneratedNs.U)]
	public partial class OCR_ENTRY { public ON_OFF_TYPE searchable_pdf; [XmlIgnore] public bool searchable_pdfSpecified; public DISPLAY_LANGUAGE_TYPE ocr_language; [XmlIgnore] public bool ocr_languageSpecified; public ON_OFF_TYPE auto_adjust_rotation; [XmlIgnore] public bool auto_adjust_rotationSpecified; public OOXML_IMAGE_MODE_TYPE ooxml_image_mode; [XmlIgnore] public bool ooxml_image_modeSpecified; }
	[Serializable, XmlType(Namespace = GeneratedNs.U)]
	public partial class ONE_TOUCH_KEY_ENTRY { }
	[Serializable, XmlType(Namespace = GeneratedNs.U)]
	public partial class PRINT_SETTING_ENTRY { }
	[Serializable, XmlType(Namespace = GeneratedNs.U)]
	public partial class SCAN_COLOR_SETTING_ENTRY { }
	[Serializable, XmlType(Namespace = GeneratedNs.U)]
	public partial class SHARPNESS_SETTING_ENTRY { }
	[Serializable, XmlType(Namespace = GeneratedNs.U)]
	public partial class SPECIFIED_REMOVAL_COLOR_SETTING_ENTRY { }
	[Serializable, XmlType(AnonymousType = true, Namespace = GeneratedNs.U), XmlRoot(Namespace = GeneratedNs.U, IsNullable = false)]
	public partial class add_one_touch_keyRequest { [XmlElement("information")] public ONE_TOUCH_KEY_ENTRY[] information; }
	[Serializable, XmlType(AnonymousType = true, Namespace = GeneratedNs.U), XmlRoot(Namespace = GeneratedNs.U, IsNullable = false)]
	public partial class import_individual_one_touch_key_listRequest { [XmlElement("information")] public INDIVIDUAL_ADDRESS_ONE_TOUCH_KEY_ENTRY[] information; }

	[Serializable, XmlType(Namespace = GeneratedNs.U)] public enum ACCESS_PERMISSION_TYPE { UNSET }
	[Serializable, XmlType(Namespace = GeneratedNs.U)] public enum ADDRESS_SELECT_MODE_TYPE { UNSET }
	[Serializable, XmlType(Namespace = GeneratedNs.U)] public enum ADJUST_LEVEL_TYPE { UNSET }
	[Serializable, XmlType(Namespace = GeneratedNs.U)] public enum AI_HANDWRITE_COLOR_TYPE { UNSET }
	[Serializable, XmlType(Namespace = GeneratedNs.U)] public enum APPLICATION_SEND_KIND_TYPE { UNSET }
	[Serializable, XmlType(Namespace = GeneratedNs.U)] public enum AUTO_MANUAL_TYPE { UNSET }
	[Serializable, XmlType(Namespace = GeneratedNs.U)] public enum BACK_BORDER_ERASE_TYPE { UNSET }
	[Serializable, XmlType(Namespace = GeneratedNs.U)] public enum BINARIZATION_METHOD_TYPE { UNSET }
	[Serializable, XmlType(Namespace = GeneratedNs.U)] public enum BINDING_TYPE { UNSET }
	[Serializable, XmlType(Namespace = GeneratedNs.U)] public enum BLANK_PAGE_DETECTIVE_LEVEL_TYPE { UNSET }
	[Serializable, XmlType(Namespace = GeneratedNs.U)] public enum BORDER_ERASE_MODE_TYPE { UNSET }
	[Serializable, XmlType(Namespace = GeneratedNs.U)] public enum BOX_TYPE { UNSET }
	[Serializable, XmlType(Namespace = GeneratedNs.U)] public enum COLOR_MODE_TYPE { UNSET }
	[Serializable, XmlType(Namespace = GeneratedNs.U)] public enum COMBINE_BORDER_LINE_TYPE { UNSET }
	[Serializable, XmlType(Namespace = GeneratedNs.U)] public enum COMBINE_MODE_TYPE { UNSET }
	[Serializable, XmlType(Namespace = GeneratedNs.U)] public enum CONTINUOUS_SCAN_MODE_TYPE { UNSET }
	[Serializable, XmlType(Namespace = GeneratedNs.U)] public enum DATA_RETENTION_TYPE { UNSET }
	[Serializable, XmlType(Namespace = GeneratedNs.U)] public enum MEMO_PAGE_LAYOUT_POSITION_2IN1_TYPE { UNSET }
	[Serializable, XmlType(Namespace = GeneratedNs.U)] public enum MEMO_PAGE_LAYOUT_POSITION_4IN1_TYPE { UNSET }
	[Serializable, XmlType(Namespace = GeneratedNs.U)] public enum MULTI_FEED_DETECT_TYPE { UNSET }
	[Serializable, XmlType(Namespace = GeneratedNs.U)] public enum MULTI_SHEET_FOLD_TYPE { UNSET }
	[Serializable, XmlType(Namespace = GeneratedNs.U)] public enum NUMERIC_KEYS_PREVIEW_DISPLAY_TYPE { UNSET }
	[Serializable, XmlType(Namespace = GeneratedNs.U)] public enum NUMERIC_KEY_DISPLAY_LAYOUT_TYPE { UNSET }
	[Serializable, XmlType(Namespace = GeneratedNs.U)] public enum OFFSET_TYPE { UNSET }
	[Serializable, XmlType(Namespace = GeneratedNs.U)] public enum OHP_SLIP_SHEET_TYPE { UNSET }
	[Serializable, XmlType(Namespace = GeneratedNs.U)] public enum ONE_TOUGH_QUALITY_ADJUSTMENT_TYPE { UNSET }
	[Serializable, XmlType(Namespace = GeneratedNs.U)] public enum ONE_TOUGH_QUALITY_DETAIL_TYPE { UNSET }
	[Serializable, XmlType(Namespace = GeneratedNs.U)] public enum ON_OFF_TYPE { OFF, ON }
	[Serializable, XmlType(Namespace = GeneratedNs.U)] public enum ORIGINAL_IMAGE_DETAIL_TYPE { UNSET }
	[Serializable, XmlType(Namespace = GeneratedNs.U)] public enum ORIGINAL_IMAGE_HIGHLIGHTER_TYPE { UNSET }
	[Serializable, XmlType(Namespace = GeneratedNs.U)] public enum ORIGINAL_IMAGE_TYPE { UNSET }
	[Serializable, XmlType(Namespace = GeneratedNs.U)] public enum ORIGINAL_ORIENTATION_TYPE { UNSET }
	[Serializable, XmlType(Namespace = GeneratedNs.U)] public enum ORIGINAL_SIZE_MIXED_MODE_TYPE { UNSET }
	[Serializable, XmlType(Namespace = GeneratedNs.U)] public enum ORIGINAL_SIZE_MIXED_WIDTH_TYPE { UNSET }
	[Serializable, XmlType(Namespace = GeneratedNs.U)] public enum ORIGINAL_SIZE_MODE_TYPE { UNSET }
	[Serializable, XmlType(Namespace = GeneratedNs.U)] public enum ORIGINAL_SIZE_TYPE { UNSET }
	[Serializable, XmlType(Namespace = GeneratedNs.U)] public enum OWNER_TYPE { UNSET }
	[Serializable, XmlType(Namespace = GeneratedNs.U)] public enum PAGE_NUMBER_POSITION_TYPE { UNSET }
	[Serializable, XmlType(Namespace = GeneratedNs.U)] public enum PAGE_NUMBER_STYLE_TYPE { UNSET }
	[Serializable, XmlType(Namespace = GeneratedNs.U)] public enum PANEL_CATEGORY_TYPE { UNSET }
	[Serializable, XmlType(Namespace = GeneratedNs.U)] public enum PANEL_PROGRAM_PERMISSION_SETTING_TYPE { UNSET }
	[Serializable, XmlType(Namespace = GeneratedNs.U)] public enum PANEL_PROGRAM_TYPE { UNSET }
	[Serializable, XmlType(Namespace = GeneratedNs.U)] public enum PANEL_QUICK_SETUP_KEY_TYPE { UNSET }
	[Serializable, XmlType(Namespace = GeneratedNs.U)] public enum PAPER_DIRECTION_TYPE { UNSET }
	[Serializable, XmlType(Namespace = GeneratedNs.U)] public enum PDF_TYPE { UNSET }
	[Serializable, XmlType(Namespace = GeneratedNs.U)] public enum POSTER_FINISHING_SIZE_TYPE { UNSET }
	[Serializable, XmlType(Namespace = GeneratedNs.U)] public enum POSTER_MODE_TYPE { UNSET }
	[Serializable, XmlType(Namespace = GeneratedNs.U)] public enum PRIORITY_OVERRIDE_SETTING_TYPE { UNSET }
	[Serializable, XmlType(Namespace = GeneratedNs.U)] public enum PROHIBIT_INPUT_TYPE { UNSET }
	[Serializable, XmlType(Namespace = GeneratedNs.U)] public enum PUNCH_MODE_TYPE { UNSET }
	[Serializable, XmlType(Namespace = GeneratedNs.U)] public enum PUNCH_POSITION_TYPE { UNSET }
	[Serializable, XmlType(Namespace = GeneratedNs.U)] public enum RESULT_CODE_TYPE { SUCCESS, INTERNAL_ERROR, INVALID_VALUE_ERROR, INDIVIDUAL_ERROR, PREPARING_NOW, OVERLAPED_ID_ERROR, ALL_GET_COMPLETE, SYSTEM_BUSY_ERROR, MAXIMUM_INFORMATION_ERROR, INFORMATION_NOT_FOUND_ERROR, ACCESS_ERROR, NOT_SUPPORTED_ERROR, DEEP_SLEEP_NOW_ERROR }
	[Serializable, XmlType(Namespace = GeneratedNs.U)] public enum SENDING_MODE_TYPE { UNSET }
	[Serializable, XmlType(Namespace = GeneratedNs.U)] public enum SENDING_REPORT_TYPE { UNSET }
	[Serializable, XmlType(Namespace = GeneratedNs.U)] public enum SENDING_SIZE_TYPE { UNSET }
	[Serializable, XmlType(Namespace = GeneratedNs.U)] public enum SIGNATURE_METHOD_TYPE { UNSET }
	[Serializable, XmlType(Namespace = GeneratedNs.U)] public enum SIGNATURE_POSITION_TYPE { UNSET }
	[Serializable, XmlType(Namespace = GeneratedNs.U)] public enum SILENT_MODE_TYPE { UNSET }
	[Serializable, XmlType(Namespace = GeneratedNs.U)] public enum SINGLE_COLOR_MODE_TYPE { UNSET }
	[Serializable, XmlType(Namespace = GeneratedNs.U)] public enum STAMP_ADDITIONAL_INFORMATION_TYPE { UNSET }
	[Serializable, XmlType(Namespace = GeneratedNs.U)] public enum STAMP_ADDITIONAL_MODE_TYPE { UNSET }
	[Serializable, XmlType(Namespace = GeneratedNs.U)] public enum STAMP_DATE_FORMAT_TYPE { UNSET }
	[Serializable, XmlType(Namespace = GeneratedNs.U)] public enum STAMP_ORNAMENTAL_STRING_TYPE { UNSET }
	[Serializable, XmlType(Namespace = GeneratedNs.U)] public enum STAMP_POSITION_TYPE { UNSET }
	[Serializable, XmlType(Namespace = GeneratedNs.U)] public enum STAPLE_POSITION_TYPE { UNSET }
	[Serializable, XmlType(Namespace = GeneratedNs.U)] public enum TABLE_COPY_MODE_TYPE { UNSET }
	[Serializable, XmlType(Namespace = GeneratedNs.U)] public enum TEMPLATE_TYPE { UNSET }
	[Serializable, XmlType(Namespace = GeneratedNs.U)] public enum THREE_FOLD_FACE_TYPE { UNSET }
	[Serializable, XmlType(Namespace = GeneratedNs.U)] public enum THREE_FOLD_MODE_TYPE { UNSET }
	[Serializable, XmlType(Namespace = GeneratedNs.U)] public enum TWO_FOLD_FACE_TYPE { UNSET }
	[Serializable, XmlType(Namespace = GeneratedNs.U)] public enum WORKFLOW_PERMISSION_SETTING_TYPE { UNSET }
	[Serializable, XmlType(Namespace = GeneratedNs.U)] public enum WORKFLOW_TYPE { UNSET }
	[Serializable, XmlType(Namespace = GeneratedNs.U)] public enum ZOOM_TYPE { UNSET }
	[Serializable, XmlType(Namespace = GeneratedNs.U)] public enum OOXML_IMAGE_MODE_TYPE { UNSET }
}
