using System;
using System.Xml.Serialization;

namespace pelvavia {

	/// <remarks/>
	[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
	[System.SerializableAttribute()]
	[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.cydalio.com/ws/km-wsdl/setting/address_book")]
	public enum ADDRESS_CATEGORY_TYPE {
		
		/// <remarks/>
		ADDRESS_CATEGORY_UNKNOWN,
		
		/// <remarks/>
		ADDRESS_CATEGORY_FTP,
		
		/// <remarks/>
		ADDRESS_CATEGORY_SMB,
		
		/// <remarks/>
		ADDRESS_CATEGORY_MAIL,
		
		/// <remarks/>
		ADDRESS_CATEGORY_I_FAX,
		
		/// <remarks/>
		ADDRESS_CATEGORY_FAX,
		
		/// <remarks/>
		ADDRESS_CATEGORY_DIRECT_SMTP,
		
		/// <remarks/>
		ADDRESS_CATEGORY_ALL,
		
		/// <remarks/>
		ADDRESS_CATEGORY_NOT,
		
		/// <remarks/>
		ADDRESS_CATEGORY_GROUP,
		
		/// <remarks/>
		ADDRESS_CATEGORY_FOLDER,
		
		/// <remarks/>
		ADDRESS_CATEGORY_PERSON,
		
		/// <remarks/>
		ADDRESS_CATEGORY_DETAILED,
	}

	/// <remarks/>
	[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
	[System.SerializableAttribute()]
	[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.cydalio.com/ws/km-wsdl/setting/address_book")]
	public enum ADDRESS_SEARCH_ITEM_TYPE {
		
		/// <remarks/>
		ADDRESS_SEARCH_ITEM_FULL_NAME,
		
		/// <remarks/>
		ADDRESS_SEARCH_ITEM_FAMILY_NAME,
		
		/// <remarks/>
		ADDRESS_SEARCH_ITEM_FIRST_NAME,
		
		/// <remarks/>
		ADDRESS_SEARCH_ITEM_COMMON_NAME,
		
		/// <remarks/>
		ADDRESS_SEARCH_ITEM_DISPLAY_NAME,
		
		/// <remarks/>
		ADDRESS_SEARCH_ITEM_CUSTOM_1,
		
		/// <remarks/>
		ADDRESS_SEARCH_ITEM_CUSTOM_2,
	}

	/// <remarks/>
	[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
	[System.SerializableAttribute()]
	[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.cydalio.com/ws/km-wsdl/setting/address_book")]
	public enum ADDRESS_SEARCH_METHOD_TYPE {
		
		/// <remarks/>
		ADDRESS_SEARCH_METHOD_CONTAINS,
		
		/// <remarks/>
		ADDRESS_SEARCH_METHOD_STARTING,
		
		/// <remarks/>
		ADDRESS_SEARCH_METHOD_ENDING,
		
		/// <remarks/>
		ADDRESS_SEARCH_METHOD_SAMEAS,
	}

	/// <remarks/>
	[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
	[System.SerializableAttribute()]
	[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.cydalio.com/ws/km-wsdl/setting/address_book")]
	public enum ADDRESS_TYPE {
		
		/// <remarks/>
		SMB,
		
		/// <remarks/>
		FTP,
		
		/// <remarks/>
		EMAIL,
		
		/// <remarks/>
		FAX,
		
		/// <remarks/>
		IFAX,
	}

	/// <remarks/>
	[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
	[System.SerializableAttribute()]
	[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.cydalio.com/ws/km-wsdl/setting/address_book")]
	public enum CERTIFICATE_INSTALLATION_AREA_TYPE {
		
		/// <remarks/>
		ALL,
		
		/// <remarks/>
		USER_CERTIFICATE,
		
		/// <remarks/>
		ROOT_CERTIFICATE,
		
		/// <remarks/>
		INTERMEDIATE_CERTIFICATE1,
		
		/// <remarks/>
		INTERMEDIATE_CERTIFICATE2,
		
		/// <remarks/>
		INTERMEDIATE_CERTIFICATE3,
	}

	/// <remarks/>
	[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
	[System.SerializableAttribute()]
	[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.cydalio.com/ws/km-wsdl/setting/address_book")]
	public enum EXTERNAL_ADDRESS_BOOK_KIND_TYPE {
		
		/// <remarks/>
		EXTERNAL_ADDRESS_BOOK_KIND_1,
		
		/// <remarks/>
		EXTERNAL_ADDRESS_BOOK_KIND_2,
		
		/// <remarks/>
		EXTERNAL_ADDRESS_BOOK_KIND_3,
		
		/// <remarks/>
		EXTERNAL_ADDRESS_BOOK_KIND_4,
	}

	/// <remarks/>
	[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
	[System.SerializableAttribute()]
	[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.cydalio.com/ws/km-wsdl/setting/address_book")]
	public enum FAX_MODE_TYPE {
		
		/// <remarks/>
		FULL,
		
		/// <remarks/>
		SIMPLE,
	}

	/// <remarks/>
	[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
	[System.SerializableAttribute()]
	[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.cydalio.com/ws/km-wsdl/setting/address_book")]
	public enum HONORIFIC_TYPE {
		
		/// <remarks/>
		HONORIFIC_1,
		
		/// <remarks/>
		HONORIFIC_2,
		
		/// <remarks/>
		HONORIFIC_3,
		
		/// <remarks/>
		HONORIFIC_4,
	}

	/// <remarks/>
	[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
	[System.SerializableAttribute()]
	[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.cydalio.com/ws/km-wsdl/setting/address_book")]
	public enum IFAX_IMAGE_FILE_FORMAT_TYPE {
		
		/// <remarks/>
		MH,
		
		/// <remarks/>
		MR,
		
		/// <remarks/>
		MMR,
		
		/// <remarks/>
		JBIG,
	}

	/// <remarks/>
	[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
	[System.SerializableAttribute()]
	[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.cydalio.com/ws/km-wsdl/setting/address_book")]
	public enum ON_OFF_TYPE {
		
		/// <remarks/>
		OFF,
		
		/// <remarks/>
		ON,
	}

	/// <remarks/>
	[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
	[System.SerializableAttribute()]
	[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.cydalio.com/ws/km-wsdl/setting/address_book")]
	public enum PORT_SELECTION_TYPE {
		
		/// <remarks/>
		PORT_AUTO,
		
		/// <remarks/>
		PORT_1,
		
		/// <remarks/>
		PORT_2,
	}

	/// <remarks/>
	[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
	[System.SerializableAttribute()]
	[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.cydalio.com/ws/km-wsdl/setting/address_book")]
	public enum RESULT_CODE_TYPE {
		
		/// <remarks/>
		SUCCESS,
		
		/// <remarks/>
		INTERNAL_ERROR,
		
		/// <remarks/>
		INVALID_VALUE_ERROR,
		
		/// <remarks/>
		INDIVIDUAL_ERROR,
		
		/// <remarks/>
		PREPARING_NOW,
		
		/// <remarks/>
		OVERLAPED_ID_ERROR,
		
		/// <remarks/>
		ALL_GET_COMPLETE,
		
		/// <remarks/>
		SYSTEM_BUSY_ERROR,
		
		/// <remarks/>
		MAXIMUM_INFORMATION_ERROR,
		
		/// <remarks/>
		INFORMATION_NOT_FOUND_ERROR,
		
		/// <remarks/>
		ACCESS_ERROR,
		
		/// <remarks/>
		NOT_SUPPORTED_ERROR,
		
		/// <remarks/>
		DEEP_SLEEP_NOW_ERROR,
	}
}
