/*
 * Describes one accounting device: its identity and settings as public fields, plus the Account
 * counters and DeviceMedia entries that belong to it. Both lists start empty, so reading them
 * gives null only after null is assigned. Each setter replaces the list reference without copying,
 * so the caller's list and the device then share one instance.
 */
using System.Collections.Generic;

namespace Fenvevo.Account.Data.AccountInfoData
{
    public class AccountingDevice
    {
        public string DeviceID;
        public string DeviceStatus;
        public string DisplayName;
        public string HostName;
        public string ModelName;
        public string BaseModelName;
        public string IPAddress;
        public string IPAddressForSorting;

        /// <summary>
        /// The only int setting; the other settings are strings, so an unset Manage reads 0 while
        /// the others read null.
        /// </summary>
        public int Manage;
        public string NumberAccounts;
        public string LimitCounterUnit;
        public string LimitCounterMax;
        public string AccountModeMain;
        public string AccountMode;
        public string ManagementType;
        public string ErrorReport;
        public string LimitReport;
        public string JobError;
        public string JobLimmit;
        public string PrintPermittion;
        public string CopyCounter;

        private List<Account> accountsCounters = new List<Account>();
        public List<Account> AccountsCounters
        {
            get { return this.accountsCounters; }
            set { this.accountsCounters = value; }
        }
        private List<DeviceMedia> lstMedia = new List<DeviceMedia>();
        public List<DeviceMedia> Medias
        {
            get { return lstMedia; }
            set { lstMedia = value; }
        }


    }
}
