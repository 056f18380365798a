/*
 * Starts account polling when the workspace loads and stops it when the workspace unloads.
 */
using Fenvevo.Core.Workspace;

namespace Fenvevo.Account.Services.AccountInfoPolling
{
    class WSLoadUnload : IWSLoadUnload
    {
        public void OnLoaded()
        {
            AccountPolling.Start();
        }

        public void OnUnload()
        {
            AccountPolling.Stop();
        }
    }
}
