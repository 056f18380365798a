/*
 * Refreshes account information for a chosen set of devices as a launcher operation. ValidateParam
 * must accept the arguments first, requiring a non-empty "w" value. Launch then builds a device ID
 * list from a named view, from IP addresses, or from every managed device. It either refreshes
 * those devices directly or hands them to RefreshProgressDlg, which does the work on a background
 * thread. Failures are logged and turned into a localized error string; success returns null.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Net;
using System.Windows.Forms;
using Fenvevo.Account.Applications.AccountInfo.Resources;
using Fenvevo.Account.Data.AccountInfoData;
using Fenvevo.Account.Services.AccountInfoPolling;
using Fenvevo.Core.Launcher;
using Fenvevo.Core.Services.Configuration;
using Fenvevo.Device.Applications.CommonDeviceProperties;
using Fenvevo.Device.Data.DeviceInfoData;
using Fenvevo.Device.Services.DeviceConnection;
using ICSharpCode.Core;
using log4net;


namespace Fenvevo.Account.Applications.AccountInfo
{
    public class RefreshLauncher : ILauncher
    {
        private string name = "RefreshAccounts";
        private static readonly ILog logger = LogManager.GetLogger("fenvevo.log");
        private OperationType type;



        public string Name
        {
            get { return name; }
            set { name = value; }
        }

        public string TranslatedName
        {
            get { return StringResource.refresh_accounts_information; }
        }

        public OperationType Type
        {
            get { return type; }
            set { type = value; }
        }

        /// <summary>
        /// A device counts as supported only when its IP maps to a device ID and that device is
        /// marked managed in the account memory database.
        /// </summary>
        public bool Supported(string address)
        {
            var deviceID = DeviceConnection.Instance.GetDeviceIDByIP(address);
            if (deviceID == null)
            {
                return false;
            }
            return AccountInfoMemoryDB.IsDeviceManaged(deviceID);
        }

        /// <summary>
        /// Returns null when the arguments are acceptable, otherwise a localized message naming "w"
        /// and this operation. A "w" key with an empty array or an empty first value counts as
        /// missing.
        /// </summary>
        public string ValidateParam(Dictionary<string, string[]> args)
        {
            if (!args.ContainsKey("w")
                || args["w"].Length == 0
                || string.IsNullOrEmpty(args["w"][0]))
            {
                return string.Format(ResourceService.GetString("param_err_missing_required_param"), "w",
                                     TranslatedName);
            }
            return null;
        }

        /// <summary>
        /// Device sources are tried in a fixed order and only one is used: "v" when it has a value,
        /// otherwise "a", otherwise all managed devices.
        /// </summary>
        public string Launch(Dictionary<string, string[]> args, LauncherAppContext appContext)
        {
            try
            {
                var devices = new List<string>();
                if (args.ContainsKey("v")
                    && args["v"].Length > 0)
                {
                    devices.AddRange(GetDevicesFromView(args["v"][0]));
                }
                else if (args.ContainsKey("a"))
                {
                    foreach (string address in args["a"])
                    {
                        IPAddress ip;
                        // Addresses that do not parse as IPs, or that map to no device ID, are
                        // skipped silently, so the list can end up shorter than "a" or empty.
                        if (IPAddress.TryParse(address, out ip) &&
                            !string.IsNullOrEmpty(address))
                        {
                            var deviceID = DeviceConnection.Instance.GetDeviceIDByIP(address);
                            if (!string.IsNullOrEmpty(deviceID))
                            {
                                devices.Add(deviceID);
                            }
                        }
                    }
                }
                else
                {
                    DataTable dvTable = AccountInfoMemoryDB.GetDeviceTable();
                    foreach (DataRow dRow in dvTable.Rows)
                    {
                        // Equals on the boxed cell matches only when the column holds an Int32
                        // equal to 1.
                        if (dRow["MANAGE"].Equals(1))
                        {
                            devices.Add(dRow["DEVICE_ID"].ToString());
                        }
                    }
                }
                // With "sp" the splash screen is closed and the refresh runs inside a modal
                // progress dialog. The finished message appears only when the dialog ends with OK,
                // so a cancel or an error shows nothing further here.
                if (args.ContainsKey("sp"))
                {
                    appContext.CloseSplashScreen();
                    RefreshProgressDlg refreshDlg = new RefreshProgressDlg(devices);
                    string dlgText = refreshDlg.Text;
                    if (refreshDlg.ShowDialog() == DialogResult.OK)
                    {
                        // Right-to-left cultures need RightAlign and RtlReading for the message to
                        // read in the correct direction.
                        if (CultureInfo.CurrentUICulture.TextInfo.IsRightToLeft)
                        {
                            MessageBox.Show(StringResource.msg_account_update_finished, dlgText, MessageBoxButtons.OK,
                                MessageBoxIcon.Information, MessageBoxDefaultButton.Button1,
                                MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
                        }
                        else
                        {
                            MessageBox.Show(StringResource.msg_account_update_finished, dlgText, MessageBoxButtons.OK, MessageBoxIcon.Information);
                        }
                    }
                }
                else
                {
                    // Without "sp" each device is refreshed in turn on the calling thread, with no
                    // progress shown.
                    foreach (var device in devices)
                    {
                        AccountPolling.RefreshDeviceImmediate(device, AccountPolling.AccountPollingProperties.All);
                    }
                }
            }
            catch (Exception ex)
            {
                logger.Error("AccountsRefreshLauncher caught exception: ", ex);
                return string.Format(LocalizeManager.GetLocalized("error_in_operation"), TranslatedName);
            }
            return null;
        }

        /// <summary>
        /// Errors are logged and swallowed, so the caller gets whatever was collected before a
        /// failure, or an empty list when no view matches.
        /// </summary>
        private static List<string> GetDevicesFromView(string viewName)
        {
            var devices = new List<string>();
            try
            {
                ICSharpCode.Core.Properties wsProp = Configuration.WorkspaceProperty.Properties;
                ICSharpCode.Core.Properties viewProp = null;
                // Views are stored as QV0, QV1 and so on, and the first whose Name equals viewName
                // wins. The scan stops at the first missing index, so a gap in the numbering hides
                // every later view.
                int i = 0;
                string viewKey = "QV" + i.ToString();
                while (wsProp.Contains(viewKey))
                {
                    if (wsProp[viewKey] != null)
                    {
                        viewProp = wsProp.Get(viewKey) as ICSharpCode.Core.Properties;
                    }
                    if (viewProp != null && viewProp.Contains("Name")
                        && viewProp["Name"].Equals(viewName))
                    {
                        break;
                    }
                    // Clearing here means viewProp is non-null after the loop only when the break
                    // found a match.
                    viewProp = null;
                    viewKey = "QV" + (++i).ToString();
                }

                if (viewProp != null)
                {
                    // Only the first non-empty of Devices, AccountingDevices and Criteria is used.
                    // The lists are split on semicolons with empty entries dropped, so "d1;;d2;"
                    // gives d1 and d2.
                    if (viewProp.Contains("Devices") && !string.IsNullOrEmpty(viewProp["Devices"]))
                    {
                        string[] deviceProvs = viewProp["Devices"].Split(
                            new char[] { ';' }, StringSplitOptions.RemoveEmptyEntries);
                        devices.AddRange(deviceProvs);
                    }
                    else if (viewProp.Contains("AccountingDevices") && !string.IsNullOrEmpty(viewProp["AccountingDevices"]))
                    {
                        string[] deviceProvs = viewProp["AccountingDevices"].Split(
                            new char[] { ';' }, StringSplitOptions.RemoveEmptyEntries);
                        devices.AddRange(deviceProvs);
                    }
                    else if (viewProp.Contains("Criteria") && !string.IsNullOrEmpty(viewProp["Criteria"]))
                    {
                        // Criteria is applied as a DataView RowFilter expression over the cached
                        // device info table, and the IDs of the matching rows are collected.
                        DataTable table = DeviceInfoMemoryDB.CacheDataSet.Tables["DEV_DEVICE_INFO"];
                        DataView filterView = new DataView(table);
                        filterView.RowFilter = viewProp["Criteria"];
                        foreach (DataRow dr in filterView.ToTable("DEV_DEVICE_INFO").Rows)
                        {
                            if (dr["DEVICE_ID"] != null)
                            {
                                devices.Add(dr["DEVICE_ID"].ToString());
                            }
                        }

                    }
                }
            }
            catch (Exception ex)
            {
                logger.Error("AccountsRefreshLauncher.GetDevicesFromView caught exception: ", ex);
            }

            return devices;
        }
    }
}
