/*
 * Checks an account ID typed into a text box: it runs the base character-set check, rejects blank
 * input, and then looks for a clash either in a list of device IDs or in an accounts table. The
 * constructor used decides which source is searched. CheckValue records why it rejected the input
 * in three flags, and ValueDescription reads those flags, so CheckValue must run before the
 * message is read.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using Fenvevo.Account.Controllers.AccountController;
using Fenvevo.Account.Controllers.AccountController.ModelHandling;
using Fenvevo.Account.Data.AccountInfoData;
using Fenvevo.Device.Applications.CommonDeviceProperties;
using Fenvevo.Device.Data.DeviceInfoData;
using Netviewer;

namespace Fenvevo.Account.Applications.AccountInfo
{
    class AccountIdTextBoxValueChecker : TextBoxValueCharSetChecker
    {
        /// <summary>
        /// A null list leaves both sources null, so only the base check and the blank check apply.
        /// </summary>
        public AccountIdTextBoxValueChecker(List<string> devices) : base("A2")
        {
            if (null == devices)
            {
                return;
            }

            this.devices = devices;
        }

        public AccountIdTextBoxValueChecker(DataTable accountsTable) : base("A2")
        {
            if (null == accountsTable)
            {
                return;
            }

            this.accountsTable = accountsTable;
        }

        public override bool CheckValue(string s)
        {
            bool checkable = base.CheckValue(s);

            // Returning here leaves the other two flags from the previous call, but
            // ValueDescription tests isEmpty first, so they are never shown.
            isEmpty = s.Trim().Length == 0;
            if (isEmpty)
            {
                return false;
            }

            accountAlreadyExists = false;
            isDevicesFull = false;
            // The device list takes precedence when a list was given.
            if (null != devices)
            {
                foreach (string deviceId in devices)
                {
                    int accounts = AccountInfoMemoryDB.GetAccountsCount(deviceId);
                    var connectModeDeviceKey = DeviceInfoMemoryDB.GetCorrectModelName(deviceId);
                    // A device with no model name gets neither the capacity check nor the
                    // duplicate check.
                    if (connectModeDeviceKey == null)
                    {
                        continue;
                    }
                    
                    AccountModel model = AccountController.GetDeviceModel(connectModeDeviceKey);
                    // A missing model or a non-positive limit also counts as full. For example,
                    // with MaxAccount 8, a device holding 8 accounts is full.
                    if (null == model || model.MaxAccount <= 0 || accounts >= model.MaxAccount)
                    {
                        isDevicesFull = true;
                    }
                    // The first full device stops the loop, so later devices are not searched for
                    // the ID.
                    if (isDevicesFull)
                    {
                        break;
                    }
                    accountAlreadyExists = AccountInfoMemoryDB.IsAccountExistOnDevice(deviceId, s.Trim());
                    if (accountAlreadyExists)
                    {
                        break;
                    }
                }
            }
            else if (null != accountsTable)
            {
                foreach (DataRow row in accountsTable.Rows)
                {
                    object objAccountId = row["ACCOUNT_ID"];
                    // The trimmed IDs are compared case-sensitively.
                    if (null != objAccountId && objAccountId.ToString().Trim().Equals(s.Trim()))
                    {
                        accountAlreadyExists = true;
                        break;
                    }
                }
            }

            if (accountAlreadyExists || isDevicesFull)
            {
                return false;
            }

            // isEmpty is always false here, so this returns the base result.
            return checkable && !isEmpty;
        }

        /// <summary>
        /// Messages are chosen in priority order: blank, full, duplicate, then the base message.
        /// </summary>
        public override string ValueDescription
        {
            get
            {
                if (isEmpty)
                {
                    return LocalizeManager.GetLocalized("StringCannotBeEmpty");
                }

                if (isDevicesFull)
                {
                    return LocalizeManager.GetLocalized("selected_devices_already_have_maximum_accounts");
                }

                if (accountAlreadyExists)
                {
                    // In accounts-table mode the message does not mention devices.
                    if (null == devices)
                    {
                        return LocalizeManager.GetLocalized("account_already_exists");
                    }

                    if (devices.Count <= 1)
                    {
                        return LocalizeManager.GetLocalized("account_already_exists_on_selected_device");
                    }

                    return LocalizeManager.GetLocalized("account_already_exists_on_selected_devices");
                }

                return base.ValueDescription;
            }
        }

        /// <summary>
        /// These flags are set by CheckValue and read by ValueDescription.
        /// </summary>
        private bool isEmpty;
        private bool accountAlreadyExists;
        private bool isDevicesFull;

        private readonly DataTable accountsTable;
        private readonly List<string> devices;
    }
}
