using System;
using System.Windows.Forms;
using Fenvevo.Device.Controllers.LoginController;
using Fenvevo.Device.Services.DeviceConnection;
using Fenvevo.Device.Services.DeviceConnection.ValueObjects;
using log4net;

namespace Fenvevo.Device.Applications.CommonDeviceProperties
{
	/// <summary>
	/// Logs in to a device from a routine running in a LoadingWindow, asking the user for other
	/// credentials in a LoginDialog while the device refuses them.
	/// </summary>
	public static class GuiCheckLogin
	{
		public const string SUCCESS_STATE = "Success";
		public const string FAILED_STATE = "Failed";

		static readonly ILog logger = LogManager.GetLogger("fenvevo.log");

		public enum LoginLevel
		{
			Admin,
			Administrator,
			DeviceAdmin,
			DeviceAdministrator,
			Manager,
			/// <summary>The caller reports a failure itself: no dialog is shown.</summary>
			SuppressErrorMessage,
			UnLockAndLock
		}

		/// <summary>
		/// True once the device accepts the login. On false, sender.Result tells why:
		/// DialogResult.Cancel when the user gave up in the dialog, an Exception when the device
		/// could not be reached, otherwise the text of the refusal.
		/// </summary>
		public static bool Login(IProgressSender sender, string deviceId, LoginLevel level)
		{
			string login = null;
			string password = null;
			while (true)
			{
				try
				{
					if (LoginToDevice(deviceId, level, login, password))
						return true;
				}
				catch (Exception ex)
				{
					logger.Error("GuiCheckLogin.Login: device " + deviceId, ex);
					sender.Result = ex;
					return false;
				}
				if (level == LoginLevel.SuppressErrorMessage || sender.IsCanceled)
				{
					sender.Result = LocalizeManager.GetLocalized("authenticationError");
					return false;
				}
				LoginDialog dialog = null;
				string lastLogin = login;
				DialogResult answer = (DialogResult)sender.InvokeMethod(new Func<DialogResult>(delegate
				{
					dialog = new LoginDialog();
					dialog.HeaderText = LocalizeManager.GetLocalized("authenticationError");
					dialog.Login = lastLogin;
					return dialog.ShowDialog();
				}));
				if (answer != DialogResult.OK)
				{
					sender.Result = DialogResult.Cancel;
					return false;
				}
				login = dialog.Login;
				password = dialog.Password;
			}
		}

		/// <summary>
		/// Logs in to the device at the level, with the given credentials or, when they are null,
		/// the ones its connection keeps; false when the device refuses them. Throws when the
		/// device cannot be reached.
		/// </summary>
		static bool LoginToDevice(string deviceId, LoginLevel level, string login, string password)
		{
			ConnectionInfo connInfo = DeviceConnection.Instance.GetPrimaryConnection(deviceId);
			if (connInfo == null)
				throw new ConnectException("No connection to device " + deviceId);
			if (login != null)
			{
				connInfo.Login.UserAccessLogin = login;
				connInfo.Login.UserAccessPassword = password;
			}
			LoginController controller = LoginController.GetLoginController(connInfo.GetAdaptorParams(), connInfo.ModelName, deviceId);
			bool accepted = controller.Login(LoginController.LoginLevel.UsrAcLogin, LoginController.LoginLevel.UsrAcLogin);
			logger.DebugFormat("GuiCheckLogin: device {0} ({1}) {2} the login", deviceId, level, accepted ? "accepted" : "refused");
			if (accepted && login != null)
			{
				connInfo.FirePimaryNicChangedEvanent = false;
				DeviceConnection.Instance.UpdateConnection(connInfo);
			}
			return accepted;
		}
	}
}
