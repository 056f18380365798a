using Fenvevo.Account.Controllers.AccountController.ModelHandling;
using Fenvevo.Account.Controllers.AccountController.ValueObjects;

namespace Fenvevo.Account.Controllers.AccountController
{
    /// <summary>
    /// Account operations on one device; AccountController.GetController gives the SOAP or SNMP
    /// implementation.
    /// </summary>
    public interface IAccountController
    {
        AccountsDeviceValue GetDeviceAccountSettings();
        AccountsListValue GetAccountList();
        void EditDeviceAccountSettings(AccountsDeviceValue value);
        void AddAccount(AccountsValue account);
        void EditAccount(AccountsValue account);
        void RemoveAccount(AccountsValue account);
        void RemoveAccounts(AccountsValue[] accounts);
        AccountsValue GetAccount(string AccountCode);
        void AddAccounts(AccountsValue[] accounts);
        void EditAccounts(AccountsValue[] accounts);
        void RemoveAllAccounts();
        void ResetAccountCounter(AccountsValue account);
        void ResetAllAccountCounters();
        void ChangeAdministratorCode(string oldAdminCode, string newAdminCode);
        int GetAccountCount();
        bool UnlockSecurity();
        bool LockSecurity();
        AccountModel GetModelInfo();
        bool CheckSupportModel(string modelName);
    }
}
