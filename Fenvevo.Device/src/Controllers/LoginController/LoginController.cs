using Fenvevo.Core.Adaptors;
using Fenvevo.Core.Services.Soap.AuthenticationAuthorization;
using log4net;

namespace Fenvevo.Device.Controllers.LoginController
{
	/// <summary>
	/// Logs in to a device over its SOAP login service with the credentials of its AdaptorParams.
	/// </summary>
	public class LoginController : ILoginController
	{
		/// <summary>Which credentials a login uses. UsrAcLogin: the user access login for accounting.</summary>
		public enum LoginLevel
		{
			UsrAcLogin
		}

		private static readonly ILog Log = LogManager.GetLogger("fenvevo.log");

		private readonly AdaptorParams adaptorParams;
		private readonly string modelName;
		private readonly string deviceId;

		private LoginController(AdaptorParams adaptorParams, string modelName, string deviceId)
		{
			this.adaptorParams = adaptorParams;
			this.modelName = modelName;
			this.deviceId = deviceId;
		}

		public static LoginController GetLoginController(AdaptorParams adaptorParams, string modelName, string deviceId)
		{
			return new LoginController(adaptorParams, modelName, deviceId);
		}

		/// <summary>
		/// Logs in with the user access login for accounting, or, when useUserAccessLogin is false,
		/// without a user name.
		/// </summary>
		public LoginResult Login(bool useUserAccessLogin)
		{
			LoginParams login = adaptorParams.AdaptorLoginParams;
			loginRequest request = new loginRequest();
			if (useUserAccessLogin)
			{
				request.user_name = login.UserAccessLoginForAccounting;
				request.password = login.UserAccessPasswordForAccounting;
			}
			request.local_authentication = login.IsLocalAuthentication;

			loginResponse response = CreateService().login(request);
			Log.DebugFormat("LoginController.Login: device {0} ({1}) answered {2}", deviceId, modelName, response.result);
			switch (response.result)
			{
				case RESULT_CODE_TYPE.result_success:
					if (string.IsNullOrEmpty(response.token))
					{
						return new LoginResult(LoginResult.LoginResultCodeType.FailByUnknowError, null);
					}
					USERTOKEN_ENTRY token = new USERTOKEN_ENTRY();
					token.token = response.token;
					return new LoginResult(LoginResult.LoginResultCodeType.Success, token);
				case RESULT_CODE_TYPE.authentication_failure:
					return new LoginResult(LoginResult.LoginResultCodeType.FailByPwd, null);
				default:
					return new LoginResult(LoginResult.LoginResultCodeType.FailByUnknowError, null);
			}
		}

		/// <summary>
		/// Checks that the device accepts the login: over SOAP it opens a session at wsdlLoginLevel
		/// and closes it again. A device reached over SNMP only has no session to open; its SNMP
		/// operations unlock with the same credentials themselves, so this gives true.
		/// </summary>
		public bool Login(LoginLevel loginLevel, LoginLevel wsdlLoginLevel)
		{
			if (!adaptorParams.AdaptorSoapParams.IsUseSoap)
			{
				Log.DebugFormat("LoginController.Login: device {0} is reached over SNMP only; no session ({1})", deviceId, loginLevel);
				return true;
			}
			LoginResult result = Login(wsdlLoginLevel == LoginLevel.UsrAcLogin);
			if (result.ResultCode != LoginResult.LoginResultCodeType.Success)
			{
				return false;
			}
			Logout(result.UserToken);
			return true;
		}

		public void Logout(USERTOKEN_ENTRY userToken)
		{
			AuthenticationAuthorizationService service = CreateService();
			service.UserToken = userToken;
			service.logout(new logoutRequest());
		}

		private AuthenticationAuthorizationService CreateService()
		{
			AuthenticationAuthorizationService service = new AuthenticationAuthorizationService();
			service.Url = service.Url.Replace("http://127.0.0.1:9090", adaptorParams.AdaptorSoapParams.Uri);
			service.Timeout = adaptorParams.AdaptorSoapParams.SoapTimeout;
			return service;
		}
	}
}
