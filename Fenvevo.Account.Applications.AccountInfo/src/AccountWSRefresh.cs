/*
 * Adds to the accounting feature every device in the cached DEV_DEVICE_INFO table that it does not
 * know yet, and reports progress through a background worker. Each missing device is announced as
 * an EVENT_TYPE_ADD_EXISTING_DEVICE event carrying its device-info entry, and the event's handlers
 * do the actual adding.
 */
using System.ComponentModel;
using System.Data;


using Fenvevo.Core.Workspace.ExtensionPoints;
using Fenvevo.Core.Workspace.Migration;
using Fenvevo.Core.Services.Messaging;

using Fenvevo.Device.Data.DeviceInfoData;

namespace Fenvevo.Account.Applications.AccountInfo
{
    class AccountWSRefresh : IWSRefresh
    {
        string featureName = "";
        public string FeatureName
        {
            get { return this.featureName; }
            set { this.featureName = value; }
        }

        public void RefreshWSData(RefreshBackgroundWorker bgwImport, int nStartProgress, int nEndProgress)
        {
            DataTable dt = DeviceInfoMemoryDB.CacheDataSet.Tables["DEV_DEVICE_INFO"];


            ((BackgroundWorker)bgwImport).ReportProgress(nStartProgress);
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                // Cancellation is honoured at the start of each row and returns without reporting
                // nEndProgress.
                if (((BackgroundWorker)bgwImport).CancellationPending)
                {
                    return;
                }

                string deviceId = (string)dt.Rows[i]["DEVICE_ID"];

                //devices not yet known to the accounting feature are added to it
                if (AccountInfo.Instance.GetDataRow(deviceId) == null)
                {
                    ObjectEntry deviceEntry = DeviceInfoMemoryDB.GetDeviceInfoEntry(deviceId);
                    GlobalEventArgs e = new GlobalEventArgs("EVENT_TYPE_ADD_EXISTING_DEVICE");
                    e["DeviceInfoDataNewValue"] = deviceEntry;
                    EventManagerFactory.GetEventManager().FireEvent(e.EventType, null, e);
                }

                
                ((BackgroundWorker)bgwImport).ReportProgress(nStartProgress + ((nEndProgress - nStartProgress) * (i + 1) / dt.Rows.Count));
            }

            ((BackgroundWorker)bgwImport).ReportProgress(nEndProgress);
        }
    }
}
