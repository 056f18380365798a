/*
 * Empties the account workspace tables, then has the in-memory account data reloaded and tells
 * listeners. ClearOutWSData passes a fixed list of DELETE statements to UpdateDatabase.RunSQL.
 * Only after that call returns does it mark AccountInfoMemoryDB stale and fire the accounting
 * event asynchronously.
 */
using System;
using System.Linq;
using Fenvevo.Account.Data.AccountInfoData;
using Fenvevo.Core.Services.Messaging;
using Fenvevo.Core.Workspace.ExtensionPoints;
using Fenvevo.Core.Workspace.Migration;
using System.Data.OleDb;

namespace Fenvevo.Account.Data.WorkspaceMigration
{
    public class AccountWSClearOut : IWSClearOut
    {
        #region IWSFeature ?????
        private string featureName;
        public string FeatureName
        {
            get { return featureName; }
            set { featureName = value; }
        }
        #endregion

        #region IWSClearOut ?????
        public void ClearOutWSData()
        {
            // None of the statements has a WHERE clause, so every listed table loses all its rows.
            // ACC_DEVICE comes last in the array.
            string[] sql ={   
                              "delete from ACC_RESTRICTIONS",
                              "delete from ACC_REPORT_SETTINGS",
                              "delete from ACC_POLLING_ENTRY",
                              "delete from ACC_NOTIF_SETTINGS",
                              "delete from ACC_MEDIA_LIST",
                              "delete from ACC_MEDIA",
                              "delete from ACC_COUNTERS",
                              "delete from ACC_DEVICE"
            };

            // If RunSQL throws, the caches are not marked stale, no event is fired, and the
            // exception reaches the caller.
            try
            {
                UpdateDatabase migrateDatabase = new UpdateDatabase();
                migrateDatabase.RunSQL(sql);
                // The account lists kept in memory are read again, and the account views are told.
                AccountInfoMemoryDB.MarkCachesStale();
                EventManagerFactory.GetEventManager().FireAsynchronizedEvent("EVENT_ACCOUNTING_DATA_ALL_OPERATIONS", this, new GlobalEventArgs("EVENT_ACCOUNTING_DATA_ALL_OPERATIONS"));
            }
            catch (Exception e)
            {
                throw e;
            }
        }
        #endregion
    }
}
