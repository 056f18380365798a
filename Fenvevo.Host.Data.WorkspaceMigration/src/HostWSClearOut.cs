/*
 * Empties the four host tables, then has the in-memory host data read again and announces host,
 * driver and queue updates so listeners reload. All four statements go to one RunSQL call. The
 * refresh and events follow only if that call returns without throwing, and any exception is
 * passed on to the caller.
 */
using System;

using Fenvevo.Core.Workspace.ExtensionPoints;
using Fenvevo.Core.Workspace.Migration;
using Fenvevo.Core.Services.Messaging;
using Fenvevo.Host.Data.HostInfoData;

namespace Fenvevo.Host.Data.WorkspaceMigration
{
    public class HostWSClearOut : IWSClearOut, IWSFeature
    {
        public void ClearOutWSData()
        {
            // The tables that name hosts by HOST_NAME are emptied before HOST_HOST_INFO itself.
            string[] strSQL = {
                              "delete from HOST_EXCLUDED_HOST",
                              "delete from HOST_QUEUE_INFO",
                              "delete from HOST_DRIVER_INFO",
                              "delete from HOST_HOST_INFO"
                              };
            try
            {
                UpdateDatabase updateDatabase = new UpdateDatabase();
                updateDatabase.RunSQL(strSQL);
                // The host data kept in memory is read again from the emptied tables, and the host
                // views are told, as after a host update.
                HostDataManager.Instance.HostDataSource.Refresh();
                // Each of the three event types is fired asynchronously with this object as
                // sender, so the clear-out does not wait for handlers.
                foreach (string eventType in new string[] { HostDataManager.EVENT_HOST_UPDATE_HOST, HostDataManager.EVENT_HOST_UPDATE_DRIVER, HostDataManager.EVENT_HOST_UPDATE_QUEUE })
                    EventManagerFactory.GetEventManager().FireAsynchronizedEvent(eventType, this, new GlobalEventArgs(eventType));
            }
            catch (System.Exception ex)
            {
                throw ex;
            }
        }

        #region IWSFeature Members
        /// <summary>
        /// Stored for IWSFeature and null until assigned.
        /// </summary>
        string featureName;
        public string FeatureName
        {
            get
            {
                return featureName;
            }
            set
            {
                featureName = value;
            }
        }
        #endregion
    }
}
