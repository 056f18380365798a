/*
 * Public enums for model, area, colour, function category, file kind, header setting and analysis
 * and conversion results. FILE_TYPE values carry their CATEGORY_TYPE in the bits above the low
 * byte: GROUP_ADDRESS 0x102 shifted right by 8 gives 0x01, ADDRESS, and BOX 0xE02 gives 0x0E,
 * DOC_BOX; this pattern holds for every listed file type.
 */
namespace ObjectConverter {

	/// <summary>
	/// 機種区分
	/// </summary>
	public enum MODEL_TYPE
	{
		/// <summary>
		/// Zero is UNKNOWN here and in the next enums, so an unassigned field of these types reads
		/// as UNKNOWN.
		/// </summary>
		UNKNOWN		= 0,
		MFP_3IN1	= 1,
		MFP_4IN1	= 2,
		MFP_PRINTER	= 3
	};

	/// <summary>
	/// 地区コード
	/// </summary>
	public enum AREA_CODE
	{
		UNKNOWN		= 0,
		EUROPE		= 1,
		N_AMERICA	= 2,
		ASIA		= 3,
		JAPAN		= 4,
		AUSTRALIA	= 5,
		CHINA		= 6,
		KOREA		= 7
	};

	/// <summary>
	/// カラー機能
	/// </summary>
	public enum COLOR_TYPE
	{
		UNKNOWN		= 0,
		COLOR		= 1,
		MONOCHROME	= 2
	};

	/// <summary>
	/// 機能区分
	/// </summary>
	public enum CATEGORY_TYPE
	{
		UNKNOWN		= 0,
		ADDRESS		= 0x01,
		ONE_TOUCH	= 0x02,
		USER		= 0x03,
		PROGRAM		= 0x04,
		FAX_FWD		= 0x05,
		SYS_SETTING	= 0x06,
		NW_SETTING	= 0x07,
		DEPARTMENT	= 0x08,
		SHORTCUT	= 0x09,
		JOB_SETTING	= 0x0A,
		FAX_SETTING	= 0x0B,
		PRT_SETTING	= 0x0C,
		PNL_SETTING	= 0x0D,
		DOC_BOX		= 0x0E
	};

	/// <summary>
	/// ファイル区分
	/// </summary>
	public enum FILE_TYPE
	{
		/// <summary>
		/// 0x000 shifts down to category 0, UNKNOWN, matching the pattern of the other values.
		/// </summary>
		UNKNOWN									= 0x000,

		// ADDRESS
		PERSONAL_ADDRESS						= 0x101,
		/// <summary>
		/// The low byte numbers files within one category starting at 1.
		/// </summary>
		GROUP_ADDRESS							= 0x102,
		INDIVIDUAL_ADDRESS_BOOK					= 0x103,

		// ONE_TOUCH
		ONE_TOUCH								= 0x201,

		// USER
		USER_INFORMATION						= 0x301,
		USER_AUTHENTICATION_CONFIGURATION		= 0x302,
		NETWORK_USER_PROPERTY_CONFIGURATION		= 0x303,
		GROUP_AUTHORIZATION_CONFIGURATION		= 0x304,
		SIMPLE_LOGIN_CONFIGURATION				= 0x305,
		EACH_FUNCTION_LOGIN_CONFIGURATION		= 0x306,
		GROUP_AUTHORIZATION_INFORMATION			= 0x307,
		SIMPLE_LOGIN_INFORMATION				= 0x308,

		// DEPARTMENT
		ACCOUNT_CONFIGURATION					= 0x801,
		ACCOUNT_INFORMATION						= 0x802,

		// BOX
		BOX_CONFIGURATION						= 0xE01,
		BOX										= 0xE02,
		POLLINGBOX_INFORMATION					= 0xE03,

		// PROGRAM
		PANEL_PROGRAM							= 0x401,

		// FAX_FWD
		FAX_FORWARD								= 0x501,

		// SYS_SETTING
		SYSTEM_SETTING							= 0x601,

		// NW_SETTING
		NETWORK_SETTING							= 0x701,

		// SHORTCUT
		PANEL_SHORTCUT_SETTING					= 0x901,

		// JOB_SETTING
		JOB_SETTING								= 0xA01,

		// FAX_SETTING
		FAX_SETTING								= 0xB01,
		IFAX_SETTING							= 0xB02,

		// PRT_SETTING
		PRINTER_SETTING							= 0xC01,
		
		// PNL_SETTING
		PANEL_CONFIGURATION						= 0xD01,
		PANEL_QUICK_SETUP_REGISTRATION			= 0xD02,
		DIGITAL_NOTE							= 0xD03,
		PANEL_HOME_MENU_ITEM					= 0xD04
	};

	/// <summary>KCFGヘッダ設定</summary>
	public enum KCFG_HEADER_SETTING
	{
		/// <summary>
		/// NONE is 0, the default for an unassigned value.
		/// </summary>
		NONE	= 0,
		IC_CARD	= 1
	}

	/// <summary>
	/// 解析結果コード
	/// </summary>
	public enum ANALYZE_RESULT
	{
		/// <summary>
		/// Unnumbered members count up from here, so ERROR_OTHER is 4.
		/// </summary>
		SUCCESS = 0,
		ERROR_FILE_ACCESS,				// ファイルアクセスエラー
		ERROR_FILE_FORMAT,				// ファイル形式エラー
		ERROR_NOT_SUPPORT_VERSION,		// 非対応バージョンエラー
		ERROR_OTHER,					// その他エラー(ファイル内容破損含む)
	};

	/// <summary>
	/// 変換結果コード
	/// </summary>
	public enum CONVERT_RESULT
	{
		/// <summary>
		/// The first five names and values match ANALYZE_RESULT; ERROR_BADPASSWORD, 5, has no
		/// counterpart there.
		/// </summary>
		SUCCESS = 0,
		ERROR_FILE_ACCESS,				// ファイルアクセスエラー
		ERROR_FILE_FORMAT,				// ファイル形式エラー
		ERROR_NOT_SUPPORT_VERSION,		// 非対応バージョンエラー
		ERROR_OTHER,					// その他エラー(ファイル内容破損含む)
		ERROR_BADPASSWORD,				// パスワードエラー
	}
}
