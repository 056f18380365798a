using System;
using System.Xml.Serialization;

namespace weldatro {

	/// <remarks/>
	[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
	[System.SerializableAttribute()]
	[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.cydalio.com/ws/km-wsdl/setting/account_management")]
	public enum ACCOUNT_MEDIA_TYPE {
		
		/// <remarks/>
		ALL,
		
		/// <remarks/>
		PLAIN,
		
		/// <remarks/>
		TRANSPARENCY,
		
		/// <remarks/>
		PREPRINTED,
		
		/// <remarks/>
		LABELS,
		
		/// <remarks/>
		BOND,
		
		/// <remarks/>
		RECYCLE,
		
		/// <remarks/>
		VELLUM,
		
		/// <remarks/>
		ROUGH,
		
		/// <remarks/>
		LETTERHEAD,
		
		/// <remarks/>
		COLOR,
		
		/// <remarks/>
		PREPUNCHED,
		
		/// <remarks/>
		ENVELOPE,
		
		/// <remarks/>
		CARDSTOCK,
		
		/// <remarks/>
		COATED,
		
		/// <remarks/>
		_2ND_SIDE,
		
		/// <remarks/>
		THICK,
		
		/// <remarks/>
		HIGH_QUALITY,
		
		/// <remarks/>
		CUSTOM1,
		
		/// <remarks/>
		CUSTOM2,
		
		/// <remarks/>
		CUSTOM3,
		
		/// <remarks/>
		CUSTOM4,
		
		/// <remarks/>
		CUSTOM5,
		
		/// <remarks/>
		CUSTOM6,
		
		/// <remarks/>
		CUSTOM7,
		
		/// <remarks/>
		CUSTOM8,
		
		/// <remarks/>
		INDEX_TAB_DIVIDERS,
		
		/// <remarks/>
		INKJET_PAPER,
		
		/// <remarks/>
		INKJET_MATTE_PAPER,
		
		/// <remarks/>
		THIN_PAPER,
	}

	/// <remarks/>
	[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
	[System.SerializableAttribute()]
	[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.cydalio.com/ws/km-wsdl/setting/account_management")]
	public enum ACCOUNT_PAPER_SIZE_TYPE {
		
		/// <remarks/>
		NONE,
		
		/// <remarks/>
		A3,
		
		/// <remarks/>
		A4,
		
		/// <remarks/>
		A5,
		
		/// <remarks/>
		B4,
		
		/// <remarks/>
		B5,
		
		/// <remarks/>
		LEDGER,
		
		/// <remarks/>
		LETTER,
		
		/// <remarks/>
		LEGAL,
		
		/// <remarks/>
		STATEMENT,
		
		/// <remarks/>
		FOLIO,
	}

	/// <remarks/>
	[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
	[System.SerializableAttribute()]
	[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.cydalio.com/ws/km-wsdl/setting/account_management")]
	public enum COUNTER_KIND_TYPE {
		
		/// <remarks/>
		TOTAL_PRINT,
		
		/// <remarks/>
		TOTAL_FULL_COLOR,
		
		/// <remarks/>
		TOTAL_SINGLE_COLOR,
		
		/// <remarks/>
		COPY_TOTAL,
		
		/// <remarks/>
		COPY_FULL_COLOR,
		
		/// <remarks/>
		COPY_SINGLE_COLOR,
		
		/// <remarks/>
		COPY_BLACK_AND_WHITE,
		
		/// <remarks/>
		PRINTER_TOTAL,
		
		/// <remarks/>
		PRINTER_COLOR,
		
		/// <remarks/>
		PRINTER_BLACK_AND_WHITE,
		
		/// <remarks/>
		SCAN_COPY,
		
		/// <remarks/>
		SCAN_FAX,
		
		/// <remarks/>
		SCAN_OTHER,
		
		/// <remarks/>
		FAX_PRINT,
		
		/// <remarks/>
		FAX_SEND,
		
		/// <remarks/>
		DUPLEX_PRINT,
		
		/// <remarks/>
		SIMPLEX_PRINT,
		
		/// <remarks/>
		NON_NUP_PRINT,
		
		/// <remarks/>
		TWO_IN_ONE_PRINT,
		
		/// <remarks/>
		FOUR_IN_ONE_PRINT,
		
		/// <remarks/>
		MEDIA_COUNTER_1,
		
		/// <remarks/>
		MEDIA_COUNTER_2,
		
		/// <remarks/>
		MEDIA_COUNTER_3,
		
		/// <remarks/>
		MEDIA_COUNTER_4,
		
		/// <remarks/>
		MEDIA_COUNTER_5,
		
		/// <remarks/>
		MEDIA_COUNTER_OTHER,
		
		/// <remarks/>
		FAX_SEND_TIME,
		
		/// <remarks/>
		COPY_FULL_COLOR_LEVEL1,
		
		/// <remarks/>
		COPY_FULL_COLOR_LEVEL2,
		
		/// <remarks/>
		COPY_FULL_COLOR_LEVEL3,
		
		/// <remarks/>
		PRINTER_COLOR_LEVEL1,
		
		/// <remarks/>
		PRINTER_COLOR_LEVEL2,
		
		/// <remarks/>
		PRINTER_COLOR_LEVEL3,
		
		/// <remarks/>
		TOTAL_COPY_PAPER,
		
		/// <remarks/>
		TOTAL_PRINT_PAPER,
		
		/// <remarks/>
		TOTAL_FAX_PAPER,
	}

	/// <remarks/>
	[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
	[System.SerializableAttribute()]
	[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.cydalio.com/ws/km-wsdl/setting/account_management")]
	public enum COUNTER_UNIT_TYPE {
		
		/// <remarks/>
		PAGE,
		
		/// <remarks/>
		SECOND,
		
		/// <remarks/>
		PAPER,
	}

	/// <remarks/>
	[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
	[System.SerializableAttribute()]
	[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.cydalio.com/ws/km-wsdl/setting/account_management")]
	public enum LIMIT_FAX_PORT_TYPE {
		
		/// <remarks/>
		NONE,
		
		/// <remarks/>
		PORT_1_ONLY,
		
		/// <remarks/>
		PORT_2_ONLY,
	}

	/// <remarks/>
	[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
	[System.SerializableAttribute()]
	[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.cydalio.com/ws/km-wsdl/setting/account_management")]
	public enum LIMIT_SHEET_OVER_CANCEL_TYPE {
		
		/// <remarks/>
		WARNING,
		
		/// <remarks/>
		STOP_NEXT_JOB,
		
		/// <remarks/>
		STOP_NOW,
	}

	/// <remarks/>
	[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
	[System.SerializableAttribute()]
	[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.cydalio.com/ws/km-wsdl/setting/account_management")]
	public enum LIMIT_TYPE {
		
		/// <remarks/>
		NONE,
		
		/// <remarks/>
		LIMIT,
		
		/// <remarks/>
		PROHIBIT,
	}

	/// <remarks/>
	[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
	[System.SerializableAttribute()]
	[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.cydalio.com/ws/km-wsdl/setting/account_management")]
	public enum ON_OFF_TYPE {
		
		/// <remarks/>
		OFF,
		
		/// <remarks/>
		ON,
	}

	/// <remarks/>
	[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
	[System.SerializableAttribute()]
	[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.cydalio.com/ws/km-wsdl/setting/account_management")]
	public enum PRINT_COUNTER_MODE_TYPE {
		
		/// <remarks/>
		COPY_EACH_PRINT,
		
		/// <remarks/>
		COPY_AND_PRINT,
	}

	/// <remarks/>
	[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
	[System.SerializableAttribute()]
	[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.cydalio.com/ws/km-wsdl/setting/account_management")]
	public enum RESULT_CODE_TYPE {
		
		/// <remarks/>
		SUCCESS,
		
		/// <remarks/>
		INTERNAL_ERROR,
		
		/// <remarks/>
		INVALID_VALUE_ERROR,
		
		/// <remarks/>
		OVERLAPED_CODE_ERROR,
		
		/// <remarks/>
		MAXIMUM_ACCOUNT_INFORMATION_ERROR,
		
		/// <remarks/>
		ACCOUNT_INFORMATION_NOT_FOUND_ERROR,
		
		/// <remarks/>
		INDIVIDUAL_ERROR,
		
		/// <remarks/>
		PREPARING_NOW,
		
		/// <remarks/>
		ALL_GET_COMPLETE,
		
		/// <remarks/>
		CAPABILITY_ERROR,
		
		/// <remarks/>
		SYSTEM_BUSY_ERROR,
		
		/// <remarks/>
		ACCESS_ERROR,
		
		/// <remarks/>
		NOT_SUPPORTED_ERROR,
		
		/// <remarks/>
		DEEP_SLEEP_NOW_ERROR,
	}
}
