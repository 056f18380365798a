/*
 * Holds one lazily created shared instance that owns a single group handler. The first
 * GetModelHandler call builds it, which creates the group handler and calls Init on it. Later
 * calls return the same instance and handler.
 */
namespace Fenvevo.Device.Controllers.BackupRestoreController.ModelHandling
{
    public class ModelHandler
    {
        private static ModelHandler theOnlyOneInstance;
        private BackupRestoreModelGroupHandler BackupRestoreModelGroupHandler;

        private ModelHandler()
        {
            LoadModelsData();
        }

        public static ModelHandler GetModelHandler()
        {
            if (theOnlyOneInstance == null)
            {
                theOnlyOneInstance = new ModelHandler();
            }
            return theOnlyOneInstance;
        }

        private void LoadModelsData()
        {
            this.BackupRestoreModelGroupHandler = new BackupRestoreModelGroupHandler();
            // Runs inside the private constructor, so an exception here escapes the first
            // GetModelHandler call and leaves the shared field null, and the next call tries
            // again.
            this.BackupRestoreModelGroupHandler.Init();
        }

        public BackupRestoreModelGroupHandler GetBackupRestoreModelGroupHandler()
        {
            return this.BackupRestoreModelGroupHandler;
        }

    }
}
