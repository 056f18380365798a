/*
 * Holds a flag saying the UI needs updating; writes to it are made under a private lock object.
 */
namespace Fenvevo.Account.Applications.AccountInfo
{
    internal sealed class UIFlags
    {
        private bool _isUpdateUIRequired;
        public bool IsUpdateUIRequired
        {
            get { return _isUpdateUIRequired; }
            set { lock (_updateUISyncObject) { _isUpdateUIRequired = value; } }
        } 

        #region Private members
        private readonly object _updateUISyncObject = new object();
        #endregion
    }
}
