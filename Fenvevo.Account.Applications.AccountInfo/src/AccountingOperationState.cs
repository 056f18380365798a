namespace Fenvevo.Account.Applications.AccountInfo
{
    /// <summary>
    /// Описывает состояние учетной операции.
    /// </summary>
    sealed class AccountingOperationState
    {
        /// <summary>
        /// Kept private so no code outside this class can take this lock and contend with the
        /// setter.
        /// </summary>
        private readonly object _lockObject = new object();

        private bool _isManageUnmanageOperationPerformed = false;
        /// <summary>
        /// Возвращает или задает флаг, указывающий, была ли выполнена операция перевода устройств в управляемое или неуправляемое состояние.
        /// </summary>
        public bool IsManageUnmanageOperationPerformed
        {
            get
            {
                return _isManageUnmanageOperationPerformed;
            }
            set
            {
                // Writes go through _lockObject, while the getter reads the field directly; a bool
                // read is atomic in .NET, so readers see either the old or new value.
                lock(_lockObject)
                {
                    _isManageUnmanageOperationPerformed = value;
                }
            }
        }

    }
}
