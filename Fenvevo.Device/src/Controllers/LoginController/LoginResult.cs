using Fenvevo.Core.Services.Soap.AuthenticationAuthorization;

namespace Fenvevo.Device.Controllers.LoginController
{
	/// <summary>The outcome of a device login and, on success, the session token.</summary>
	public class LoginResult
	{
		/// <summary>Callers name the same outcomes in two ways, so each pair shares one value.</summary>
		public enum LoginResultCodeType
		{
			Success = 0,
			OK = Success,
			FailByPwd = 1,
			AUTHENTICATION_FAILURE = FailByPwd,
			FailByUnknowError = 2,
			UNEXPECTED_RESPONSE_FROM_DEVICE = FailByUnknowError
		}

		public LoginResult(LoginResultCodeType resultCode, USERTOKEN_ENTRY userToken)
		{
			ResultCode = resultCode;
			UserToken = userToken;
		}

		public LoginResultCodeType ResultCode { get; private set; }

		public USERTOKEN_ENTRY UserToken { get; private set; }
	}
}
