using Fenvevo.Account.Services.AccountInfoPolling.Api;
using Fenvevo.Device.Applications.CommonDeviceProperties;

namespace Fenvevo.Account.Applications.AccountInfo
{
	/// <summary>
	/// Event names the account views listen to and fire; the polling ones are those 022 fires.
	/// </summary>
	internal static class ConstAccount
	{
		public const string ACCOUNT_POLLING_RESULT = AccountPollingResult.ACCOUNT_POLLING_RESULT;
		public const string ACCOUNT_POLLING_CANCLE_EVENT = AccountPollingResult.ACCOUNT_POLLING_CANCLE_EVENT;
		public const string LOADING_WINDOW_CANCELED = LoadingWindow.LOADING_WINDOW_CANCELED;
		public const string AccountListUpdatedEvent = "AccountListUpdatedEvent";
	}
}
