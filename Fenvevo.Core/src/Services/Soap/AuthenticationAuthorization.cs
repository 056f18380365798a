using System.Web.Services;
using System.Web.Services.Description;
using System.Web.Services.Protocols;
using System.Xml.Serialization;

namespace Fenvevo.Core.Services.Soap.AuthenticationAuthorization
{
	/// <summary>
	/// The session token a device hands out at login. The proxies send it as the SOAP header
	/// "user_token" of every call; logout ends the session.
	/// </summary>
	[XmlType(Namespace = AuthenticationAuthorizationService.Ns)]
	[XmlRoot("user_token", Namespace = AuthenticationAuthorizationService.Ns)]
	public class USERTOKEN_ENTRY : SoapHeader
	{
		public string token;
	}

	public enum RESULT_CODE_TYPE
	{
		result_success,
		authentication_failure
	}

	[XmlType(Namespace = AuthenticationAuthorizationService.Ns)]
	public class loginRequest
	{
		public string user_name;
		public string password;
		/// <summary>True: the device checks the login against its own users, not a network server.</summary>
		public bool local_authentication;
	}

	[XmlType(Namespace = AuthenticationAuthorizationService.Ns)]
	public class loginResponse
	{
		public RESULT_CODE_TYPE result;
		public string token;
	}

	[XmlType(Namespace = AuthenticationAuthorizationService.Ns)]
	public class logoutRequest
	{
	}

	[XmlType(Namespace = AuthenticationAuthorizationService.Ns)]
	public class logoutResponse
	{
		public RESULT_CODE_TYPE result;
	}

	/// <summary>SOAP proxy of the device's login service.</summary>
	[WebServiceBinding(Name = "AuthenticationAuthorizationBinding", Namespace = Ns)]
	public class AuthenticationAuthorizationService : SoapHttpClientProtocol
	{
		public const string Ns = "http://www.cydalio.com/ws/km-wsdl/security/authentication_authorization";

		public USERTOKEN_ENTRY UserToken;

		public AuthenticationAuthorizationService()
		{
			Url = "http://127.0.0.1:9090/ws/km-wsdl/security/authentication_authorization";
		}

		[SoapDocumentMethod(Ns + "/login", Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Bare)]
		[return: XmlElement("loginResponse", Namespace = Ns)]
		public loginResponse login([XmlElement("loginRequest", Namespace = Ns)] loginRequest request)
		{
			return (loginResponse)Invoke("login", new object[] { request })[0];
		}

		[SoapHeader("UserToken")]
		[SoapDocumentMethod(Ns + "/logout", Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Bare)]
		[return: XmlElement("logoutResponse", Namespace = Ns)]
		public logoutResponse logout([XmlElement("logoutRequest", Namespace = Ns)] logoutRequest request)
		{
			return (logoutResponse)Invoke("logout", new object[] { request })[0];
		}
	}
}
