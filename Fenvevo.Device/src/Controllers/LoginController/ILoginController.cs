using Fenvevo.Core.Services.Soap.AuthenticationAuthorization;

namespace Fenvevo.Device.Controllers.LoginController
{
	/// <summary>Opens and closes a SOAP session on a device.</summary>
	public interface ILoginController
	{
		/// <summary>Logs in; the result carries the session token on success. Transport failures (WebException) are thrown.</summary>
		LoginResult Login(bool useUserAccessLogin);

		void Logout(USERTOKEN_ENTRY userToken);
	}
}
