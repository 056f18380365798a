using System;

using Fenvevo.Core.Workspace.ExtensionPoints;
using Fenvevo.Core.Workspace.Migration;

namespace Fenvevo.Host.Data.WorkspaceMigration
{
    public class HostWSClearOut : IWSClearOut, IWSFeature
    {
        public void ClearOutWSData()
        {
            // Child tables are emptied before HOST_HOST_INFO, which is listed last, so rows naming
            // a host are gone before the host rows themselves.
            string[] strSQL = {
                              "delete from HOST_EXCLUDED_HOST",
                              "delete from HOST_QUEUE_INFO",
                              "delete from HOST_DRIVER_INFO",
                              "delete from HOST_HOST_INFO"
                              };
            try
            {
                UpdateDatabase updateDatabase = new UpdateDatabase();
                // All four statements go to RunSQL together in the order listed; the order above
                // must be kept if tables are added.
                updateDatabase.RunSQL(strSQL);
            }
            catch (System.Exception ex)
            {
                throw ex;
            }
        }

        #region IWSFeature Members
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
