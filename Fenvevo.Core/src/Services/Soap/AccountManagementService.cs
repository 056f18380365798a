using System.Web.Services;
using System.Web.Services.Description;
using System.Web.Services.Protocols;
using System.Xml.Serialization;
using Fenvevo.Core.Services.Soap.AuthenticationAuthorization;

namespace Fenvevo.Core.Services.Soap.DeviceSettingManagement.AccountingManagement
{
	/// <summary>SOAP proxy of the device's account management service (accounts, counters, account configuration).</summary>
	[WebServiceBinding(Name = "AccountManagementBinding", Namespace = Ns)]
	public class AccountManagementService : SoapHttpClientProtocol
	{
		public const string Ns = "http://www.cydalio.com/ws/km-wsdl/setting/account_management";

		public USERTOKEN_ENTRY UserToken;

		public AccountManagementService()
		{
			Url = "http://127.0.0.1:9090/ws/km-wsdl/setting/account_management";
		}

		[SoapHeader("UserToken")]
		[SoapDocumentMethod(Ns + "/get_account_configuration", Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Bare)]
		[return: XmlElement("get_account_configurationResponse", Namespace = Ns)]
		public get_account_configurationResponse get_account_configuration([XmlElement("get_account_configurationRequest", Namespace = Ns)] get_account_configurationRequest request)
		{
			return (get_account_configurationResponse)Invoke("get_account_configuration", new object[] { request })[0];
		}

		[SoapHeader("UserToken")]
		[SoapDocumentMethod(Ns + "/set_account_configuration", Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Bare)]
		[return: XmlElement("set_account_configurationResponse", Namespace = Ns)]
		public set_account_configurationResponse set_account_configuration([XmlElement("set_account_configurationRequest", Namespace = Ns)] set_account_configurationRequest request)
		{
			return (set_account_configurationResponse)Invoke("set_account_configuration", new object[] { request })[0];
		}

		[SoapHeader("UserToken")]
		[SoapDocumentMethod(Ns + "/create_account_information_enumeration", Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Bare)]
		[return: XmlElement("create_account_information_enumerationResponse", Namespace = Ns)]
		public create_account_information_enumerationResponse create_account_information_enumeration([XmlElement("create_account_information_enumerationRequest", Namespace = Ns)] create_account_information_enumerationRequest request)
		{
			return (create_account_information_enumerationResponse)Invoke("create_account_information_enumeration", new object[] { request })[0];
		}

		[SoapHeader("UserToken")]
		[SoapDocumentMethod(Ns + "/get_account_information_list", Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Bare)]
		[return: XmlElement("get_account_information_listResponse", Namespace = Ns)]
		public get_account_information_listResponse get_account_information_list([XmlElement("get_account_information_listRequest", Namespace = Ns)] get_account_information_listRequest request)
		{
			return (get_account_information_listResponse)Invoke("get_account_information_list", new object[] { request })[0];
		}

		[SoapHeader("UserToken")]
		[SoapDocumentMethod(Ns + "/destroy_account_information_enumeration", Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Bare)]
		[return: XmlElement("destroy_account_information_enumerationResponse", Namespace = Ns)]
		public destroy_account_information_enumerationResponse destroy_account_information_enumeration([XmlElement("destroy_account_information_enumerationRequest", Namespace = Ns)] destroy_account_information_enumerationRequest request)
		{
			return (destroy_account_information_enumerationResponse)Invoke("destroy_account_information_enumeration", new object[] { request })[0];
		}

		[SoapHeader("UserToken")]
		[SoapDocumentMethod(Ns + "/search_account_information_by_code", Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Bare)]
		[return: XmlElement("search_account_information_by_codeResponse", Namespace = Ns)]
		public search_account_information_by_codeResponse search_account_information_by_code([XmlElement("search_account_information_by_codeRequest", Namespace = Ns)] search_account_information_by_codeRequest request)
		{
			return (search_account_information_by_codeResponse)Invoke("search_account_information_by_code", new object[] { request })[0];
		}

		[SoapHeader("UserToken")]
		[SoapDocumentMethod(Ns + "/get_counter", Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Bare)]
		[return: XmlElement("get_counterResponse", Namespace = Ns)]
		public get_counterResponse get_counter([XmlElement("get_counterRequest", Namespace = Ns)] get_counterRequest request)
		{
			return (get_counterResponse)Invoke("get_counter", new object[] { request })[0];
		}

		[SoapHeader("UserToken")]
		[SoapDocumentMethod(Ns + "/clear_counter", Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Bare)]
		[return: XmlElement("clear_counterResponse", Namespace = Ns)]
		public clear_counterResponse clear_counter([XmlElement("clear_counterRequest", Namespace = Ns)] clear_counterRequest request)
		{
			return (clear_counterResponse)Invoke("clear_counter", new object[] { request })[0];
		}

		[SoapHeader("UserToken")]
		[SoapDocumentMethod(Ns + "/clear_all_counter", Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Bare)]
		[return: XmlElement("clear_all_counterResponse", Namespace = Ns)]
		public clear_all_counterResponse clear_all_counter([XmlElement("clear_all_counterRequest", Namespace = Ns)] clear_all_counterRequest request)
		{
			return (clear_all_counterResponse)Invoke("clear_all_counter", new object[] { request })[0];
		}

		[SoapHeader("UserToken")]
		[SoapDocumentMethod(Ns + "/delete_all_account_information", Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Bare)]
		[return: XmlElement("delete_all_account_informationResponse", Namespace = Ns)]
		public delete_all_account_informationResponse delete_all_account_information([XmlElement("delete_all_account_informationRequest", Namespace = Ns)] delete_all_account_informationRequest request)
		{
			return (delete_all_account_informationResponse)Invoke("delete_all_account_information", new object[] { request })[0];
		}

		/// <summary>Request add_account_informationRequest holding one information element per entry; answer add_account_informationResponse holding the result.</summary>
		[SoapHeader("UserToken")]
		[SoapDocumentMethod(Ns + "/add_account_information", RequestElementName = "add_account_informationRequest", RequestNamespace = Ns, ResponseElementName = "add_account_informationResponse", ResponseNamespace = Ns, Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
		[return: XmlElement("result")]
		public account_information_changeResponse add_account_information([XmlElement("information")] ACCOUNT_INFORMATION_ENTRY[] information)
		{
			return (account_information_changeResponse)Invoke("add_account_information", new object[] { information })[0];
		}

		/// <summary>Request update_account_informationRequest holding one information element per entry; answer update_account_informationResponse holding the result.</summary>
		[SoapHeader("UserToken")]
		[SoapDocumentMethod(Ns + "/update_account_information", RequestElementName = "update_account_informationRequest", RequestNamespace = Ns, ResponseElementName = "update_account_informationResponse", ResponseNamespace = Ns, Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
		[return: XmlElement("result")]
		public account_information_changeResponse update_account_information([XmlElement("information")] ACCOUNT_INFORMATION_ENTRY[] information)
		{
			return (account_information_changeResponse)Invoke("update_account_information", new object[] { information })[0];
		}

		/// <summary>Request delete_account_informationRequest holding one code element per entry; answer delete_account_informationResponse holding the result.</summary>
		[SoapHeader("UserToken")]
		[SoapDocumentMethod(Ns + "/delete_account_information", RequestElementName = "delete_account_informationRequest", RequestNamespace = Ns, ResponseElementName = "delete_account_informationResponse", ResponseNamespace = Ns, Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
		[return: XmlElement("result")]
		public account_information_changeResponse delete_account_information([XmlElement("code")] string[] code)
		{
			return (account_information_changeResponse)Invoke("delete_account_information", new object[] { code })[0];
		}
	}
}
