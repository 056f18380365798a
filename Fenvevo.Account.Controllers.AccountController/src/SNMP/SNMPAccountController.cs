using System;
using System.Collections.Generic;
using System.IO;
using System.Text.RegularExpressions;
using System.Xml;
using Fenvevo.Core.Adaptors;
using Fenvevo.Core.Adaptors.Snmp;
using Fenvevo.Core.Adaptors.Tcp;
using Fenvevo.Account.Controllers.AccountController.ModelHandling;
using Fenvevo.Account.Controllers.AccountController.SNMP.Operators;
using Fenvevo.Account.Controllers.AccountController.ValueObjects;

namespace Fenvevo.Account.Controllers.AccountController.SNMP
{
    /// <summary>
    /// Account controller for devices reached over SNMP. It loads the key-to-OID map
    /// (Conf\AccountMib.xml beside the assembly), aims an SnmpTarget and TcpParams at the device
    /// and hands every operation to DeviceSettingOp (device settings) or AccountCodesOp (accounts).
    /// </summary>
    public class SNMPAccountController : AccountController
    {
        private const string MIB_FILENAME = "AccountMib.xml";

        private static readonly object mibLock = new object();
        private static Dictionary<string, string> mibDictionary;

        private readonly DeviceSettingOp deviceSettingOp;
        private readonly AccountCodesOp accountCodesOp;

        internal static SNMPAccountController GetController(AdaptorParams adaptorParams, string modelName, string deviceID)
        {
            return new SNMPAccountController(adaptorParams, modelName, deviceID);
        }

        private SNMPAccountController(AdaptorParams adaptorParams, string modelName, string deviceID)
            : base(adaptorParams, modelName)
        {
            Dictionary<string, string> mib = GetMibDictionary();
            SnmpTarget target = new SnmpTarget(adaptorParams.AdaptorSnmpParams);
            TcpParams tcpParams = new TcpParams();
            tcpParams.Address = string.IsNullOrEmpty(adaptorParams.AdaptorTcpParams.Address) ? adaptorParams.AdaptorSnmpParams.Address : adaptorParams.AdaptorTcpParams.Address;
            tcpParams.Port = adaptorParams.AdaptorTcpParams.Port;
            tcpParams.Timeout = adaptorParams.AdaptorTcpParams.Timeout;

            deviceSettingOp = new DeviceSettingOp(this, mib, accountMdoel, deviceID);
            deviceSettingOp.Target = target;
            deviceSettingOp.TcpParams = tcpParams;
            accountCodesOp = new AccountCodesOp(deviceSettingOp, this, mib, accountMdoel, deviceID);
            accountCodesOp.Target = target;
            accountCodesOp.TcpParams = tcpParams;
            Log.Debug("SNMPAccountController created.");
        }

        /// <summary>
        /// The key-to-OID map, read once. Entries carry an "oid" attribute, or a "value" attribute
        /// holding text with C# escapes (the TCP wake command).
        /// </summary>
        private static Dictionary<string, string> GetMibDictionary()
        {
            lock (mibLock)
            {
                if (mibDictionary == null)
                {
                    string folder = Path.GetDirectoryName(typeof(SNMPAccountController).Assembly.Location);
                    XmlDocument document = new XmlDocument();
                    document.Load(Path.Combine(Path.Combine(folder, "Conf"), MIB_FILENAME));
                    Dictionary<string, string> map = new Dictionary<string, string>();
                    foreach (XmlElement entry in document.SelectNodes("/mib-map/entry"))
                    {
                        string oid = entry.GetAttribute("oid");
                        map[entry.GetAttribute("key")] = oid.Length != 0 ? oid : Regex.Unescape(entry.GetAttribute("value"));
                    }
                    mibDictionary = map;
                }
                return mibDictionary;
            }
        }

        #region Device settings

        public override AccountsDeviceValue GetDeviceAccountSettings()
        {
            return deviceSettingOp.GetDeviceAccountSettings();
        }

        public override void EditDeviceAccountSettings(AccountsDeviceValue value)
        {
            deviceSettingOp.EditDeviceAccountSettings(value);
        }

        public override void ChangeAdministratorCode(string oldAdminCode, string newAdminCode)
        {
            deviceSettingOp.ChangeAdministratorCode(oldAdminCode, newAdminCode);
        }

        public override int GetAccountCount()
        {
            return deviceSettingOp.GetAccountCount();
        }

        public override AccountModel GetModelInfo()
        {
            return accountMdoel;
        }

        public bool IsMfpModel()
        {
            return deviceSettingOp.IsMfpModel();
        }

        public int GetFaxPortNum()
        {
            return deviceSettingOp.GetFaxPortNum();
        }

        public bool GetJapanMetric()
        {
            return deviceSettingOp.getJapan_Metric();
        }

        public int CountLimitBase()
        {
            return deviceSettingOp.CountLimit_Base();
        }

        public int CountLimitMax()
        {
            return deviceSettingOp.CountLimit_Max();
        }

        public List<string> GetMediaNameList()
        {
            return deviceSettingOp.GetMediaNameList();
        }

        public List<string> GetMediaTypeList()
        {
            return deviceSettingOp.GetMediaTypeList();
        }

        #endregion

        #region Accounts

        public override AccountsListValue GetAccountList()
        {
            return accountCodesOp.GetAccountList();
        }

        public override AccountsValue GetAccount(string AccountCode)
        {
            return accountCodesOp.GetAccount(AccountCode);
        }

        public override void AddAccount(AccountsValue account)
        {
            accountCodesOp.AddAccount(account);
        }

        public override void AddAccounts(AccountsValue[] accounts)
        {
            accountCodesOp.AddAccounts(accounts);
        }

        public override void EditAccount(AccountsValue account)
        {
            accountCodesOp.EditAccount(account);
        }

        public override void EditAccounts(AccountsValue[] accounts)
        {
            accountCodesOp.EditAccounts(accounts);
        }

        public override void RemoveAccount(AccountsValue account)
        {
            accountCodesOp.RemoveAccount(account);
        }

        public override void RemoveAccounts(AccountsValue[] accounts)
        {
            accountCodesOp.RemoveAccounts(accounts);
        }

        public override void RemoveAllAccounts()
        {
            accountCodesOp.RemoveAllAccounts();
        }

        public override void ResetAccountCounter(AccountsValue account)
        {
            accountCodesOp.ResetAccountCounter(account);
        }

        public override void ResetAllAccountCounters()
        {
            accountCodesOp.ResetAllAccountCounters();
        }

        public override bool UnlockSecurity()
        {
            return accountCodesOp.UnlockSecurity();
        }

        public override bool LockSecurity()
        {
            return accountCodesOp.LockSecurity();
        }

        /// <summary>
        /// Hides the counters the device does not keep: under the balance pattern, without fax
        /// ports, without a scanner and for unset media slots.
        /// </summary>
        public AccountsValue Counteradjust(AccountsValue value, balancePatterns pattern, int faxNum, List<string> mediaSizeList, bool scanInstalled)
        {
            return accountCodesOp.counteradjust(value, pattern, faxNum, mediaSizeList, scanInstalled);
        }

        #endregion
    }
}
