using System.Xml.Serialization;

namespace Fenvevo.Core.Services.Soap.DeviceSettingManagement.AccountingManagement
{
	public enum RESULT_CODE_TYPE
	{
		result_success,
		/// <summary>Answer to an enumeration page: this is the last page.</summary>
		partial_result_success,
		/// <summary>Answer to an enumeration page: the list is still being built; ask again.</summary>
		under_generation,
		no_such_entry,
		entry_exist,
		full
	}

	public enum ON_OFF_TYPE
	{
		off,
		on
	}

	public enum PRINT_COUNTER_MODE_TYPE
	{
		total,
		split
	}

	public enum LIMIT_SHEET_OVER_CANCEL_TYPE
	{
		off,
		immediate,
		subsequent
	}

	public enum LIMIT_FAX_PORT_TYPE
	{
		off,
		port1,
		both
	}

	public enum LIMIT_TYPE
	{
		off,
		counter_limit,
		reject_usage
	}

	public enum COUNTER_KIND_TYPE
	{
		total_print,
		full_color_print,
		mono_color_print,
		total_copy,
		full_color_copy,
		full_color_copy_1,
		full_color_copy_2,
		full_color_copy_3,
		mono_color_copy,
		black_white_copy,
		printer_total,
		printer_color,
		printer_color_1,
		printer_color_2,
		printer_color_3,
		printer_black_white,
		scan_copy,
		scan_fax,
		scan_other,
		fax_send,
		fax_receive_print,
		fax_send_time,
		duplex,
		simplex,
		nup_none,
		nup_two_in_one,
		nup_four_in_one,
		media1,
		media2,
		media3,
		media4,
		media5,
		media_other
	}

	/// <summary>Paper sizes by the names the account model file uses.</summary>
	public enum ACCOUNT_PAPER_SIZE_TYPE
	{
		NONE,
		A3,
		A4,
		A5,
		B4,
		B5,
		LEDGER,
		LETTER,
		LEGAL,
		STATEMENT,
		FOLIO
	}

	/// <summary>Media types by the names the account model file uses.</summary>
	public enum ACCOUNT_MEDIA_TYPE
	{
		ALL,
		PLAIN,
		TRANSPARENCY,
		PREPRINTED,
		LABELS,
		BOND,
		RECYCLE,
		VELLUM,
		ROUGH,
		LETTERHEAD,
		COLOR,
		PREPUNCHED,
		ENVELOPE,
		CARDSTOCK,
		COATED,
		INDEX_TAB_DIVIDERS,
		_2ND_SIDE,
		THICK,
		HIGH_QUALITY,
		CUSTOM1,
		CUSTOM2,
		CUSTOM3,
		CUSTOM4,
		CUSTOM5,
		CUSTOM6,
		CUSTOM7,
		CUSTOM8,
		THIN_PAPER
	}

	[XmlType(Namespace = AccountManagementService.Ns)]
	public class ACCOUNT_MEDIA_COUNTER_SETTING_ENTRY
	{
		public COUNTER_KIND_TYPE kind;
		public ACCOUNT_PAPER_SIZE_TYPE paper_size;
		public ACCOUNT_MEDIA_TYPE paper_type;
		[XmlIgnore]
		public bool paper_typeSpecified;
	}

	[XmlType(Namespace = AccountManagementService.Ns)]
	public class LIMIT_SHEET_DEFAULT_SETTING_ENTRY
	{
	}

	[XmlType(Namespace = AccountManagementService.Ns)]
	public class ACCOUNT_MANAGEMENT_ENTRY
	{
		public ON_OFF_TYPE account_mode;
		[XmlIgnore]
		public bool account_modeSpecified;
		public PRINT_COUNTER_MODE_TYPE print_counter_mode;
		[XmlIgnore]
		public bool print_counter_modeSpecified;
		[XmlElement("media_counter_setting")]
		public ACCOUNT_MEDIA_COUNTER_SETTING_ENTRY[] media_counter_setting;
		public LIMIT_SHEET_OVER_CANCEL_TYPE limit_sheet_over_cancel;
		[XmlIgnore]
		public bool limit_sheet_over_cancelSpecified;
		public ON_OFF_TYPE unknown_code_print_permission;
		[XmlIgnore]
		public bool unknown_code_print_permissionSpecified;
		[XmlElement("limit_sheet_default_setting")]
		public LIMIT_SHEET_DEFAULT_SETTING_ENTRY[] limit_sheet_default_setting;
	}

	[XmlType(Namespace = AccountManagementService.Ns)]
	public class ACCOUNT_GROUP_ENTRY
	{
		public string code;
		public string name;
		public string furigana;
	}

	[XmlType(Namespace = AccountManagementService.Ns)]
	public class RESTRICTION_SETTING_ENTRY
	{
		public COUNTER_KIND_TYPE kind;
		public LIMIT_TYPE mode;
		public uint count;
	}

	[XmlType(Namespace = AccountManagementService.Ns)]
	public class ACCOUNT_RESTRICTION_SETTING_ENTRY
	{
		public LIMIT_FAX_PORT_TYPE limit_fax_port;
		[XmlIgnore]
		public bool limit_fax_portSpecified;
		[XmlElement("limit_setting")]
		public RESTRICTION_SETTING_ENTRY[] limit_setting;
	}

	[XmlType(Namespace = AccountManagementService.Ns)]
	public class ACCOUNT_INFORMATION_ENTRY
	{
		public ACCOUNT_GROUP_ENTRY group;
		public ACCOUNT_RESTRICTION_SETTING_ENTRY limit;
	}

	[XmlType(Namespace = AccountManagementService.Ns)]
	public class ACCOUNT_COUNTER_ENTRY
	{
		public COUNTER_KIND_TYPE kind;
		public uint count;
	}

	[XmlType(Namespace = AccountManagementService.Ns)]
	public class get_account_configurationRequest
	{
	}

	[XmlType(Namespace = AccountManagementService.Ns)]
	public class get_account_configurationResponse
	{
		public RESULT_CODE_TYPE result;
		public ACCOUNT_MANAGEMENT_ENTRY account_management;
	}

	[XmlType(Namespace = AccountManagementService.Ns)]
	public class set_account_configurationRequest
	{
		public ACCOUNT_MANAGEMENT_ENTRY account_management;
	}

	[XmlType(Namespace = AccountManagementService.Ns)]
	public class set_account_configurationResponse
	{
		public RESULT_CODE_TYPE result;
	}

	/// <summary>Opens a paged listing of the accounts; number is the page size.</summary>
	[XmlType(Namespace = AccountManagementService.Ns)]
	public class create_account_information_enumerationRequest
	{
		public int number;
	}

	[XmlType(Namespace = AccountManagementService.Ns)]
	public class create_account_information_enumerationResponse
	{
		public RESULT_CODE_TYPE result;
		public string enumeration;
	}

	[XmlType(Namespace = AccountManagementService.Ns)]
	public class get_account_information_listRequest
	{
		public string enumeration;
	}

	[XmlType(Namespace = AccountManagementService.Ns)]
	public class get_account_information_listResponse
	{
		public RESULT_CODE_TYPE result;
		[XmlElement("account_information")]
		public ACCOUNT_INFORMATION_ENTRY[] account_information;
	}

	[XmlType(Namespace = AccountManagementService.Ns)]
	public class destroy_account_information_enumerationRequest
	{
		public string enumeration;
	}

	[XmlType(Namespace = AccountManagementService.Ns)]
	public class destroy_account_information_enumerationResponse
	{
		public RESULT_CODE_TYPE result;
	}

	[XmlType(Namespace = AccountManagementService.Ns)]
	public class search_account_information_by_codeRequest
	{
		public string code;
	}

	[XmlType(Namespace = AccountManagementService.Ns)]
	public class search_account_information_by_codeResponse
	{
		public RESULT_CODE_TYPE result;
		public ACCOUNT_INFORMATION_ENTRY account_information;
	}

	[XmlType(Namespace = AccountManagementService.Ns)]
	public class get_counterRequest
	{
		public string code;
	}

	[XmlType(Namespace = AccountManagementService.Ns)]
	public class get_counterResponse
	{
		public RESULT_CODE_TYPE result;
		[XmlElement("counter")]
		public ACCOUNT_COUNTER_ENTRY[] counter;
	}

	[XmlType(Namespace = AccountManagementService.Ns)]
	public class clear_counterRequest
	{
		public string code;
	}

	[XmlType(Namespace = AccountManagementService.Ns)]
	public class clear_counterResponse
	{
		public RESULT_CODE_TYPE result;
	}

	[XmlType(Namespace = AccountManagementService.Ns)]
	public class clear_all_counterRequest
	{
	}

	[XmlType(Namespace = AccountManagementService.Ns)]
	public class clear_all_counterResponse
	{
		public RESULT_CODE_TYPE result;
	}

	[XmlType(Namespace = AccountManagementService.Ns)]
	public class delete_all_account_informationRequest
	{
	}

	[XmlType(Namespace = AccountManagementService.Ns)]
	public class delete_all_account_informationResponse
	{
		public RESULT_CODE_TYPE result;
	}

	/// <summary>
	/// Answer of the calls that take a plain list (add/update/delete_account_information): the
	/// result element itself, its text being the code.
	/// </summary>
	[XmlType(Namespace = AccountManagementService.Ns)]
	public class account_information_changeResponse
	{
		[XmlText]
		public RESULT_CODE_TYPE result;
	}
}
