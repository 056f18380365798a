/*
 * StatusGroup mixes device states with account normal, warning and exceeded levels; AccountType
 * names two views plus Unknown and All.
 */
namespace Fenvevo.Account.Applications.AccountInfo
{

	#region Enums

	public enum StatusGroup { READY, WARNING, ERROR, NOT_CONNECTED, BUSY, UNMANAGED, ACCOUNT_NORMAL, ACCOUNT_WARNING, ACCOUNT_EXCEEDED };

	public enum AccountType { Unknown, AccountingDevicesView, AccountsView, All };

	#endregion
}
