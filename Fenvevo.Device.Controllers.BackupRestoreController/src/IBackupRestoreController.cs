/*
 * Declares the controller contract: two void actions, a model getter, and two operations returning
 * strings.
 */
using System;

namespace Fenvevo.Device.Controllers.BackupRestoreController
{
    public interface IBackupRestoreController
    {
        void Reinitialize();
        void Cancel();
        BackupRestoreModel GetBackupRestore();
        String ExecuteBackupData();
        String CancelBackupData();
    }
}
