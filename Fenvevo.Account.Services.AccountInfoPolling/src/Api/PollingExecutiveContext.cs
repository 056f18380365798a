/*
 * Tracks, per device, which polling properties are currently running and raises DeviceHasRefreshed
 * when a device's work completes or reports progress. IsExecute is called before a poll starts and
 * merges new properties into the device's recorded set; Finishid clears finished properties and
 * fires the event once none remain. All reads and writes of the dictionary happen under a lock on
 * it, and event handlers run while that lock is held.
 */
using Fenvevo.Account.Services.AccountInfoPolling.Api;
using System.Collections.Generic;

namespace Fenvevo.Account.Services.AccountInfoPolling.Api
{
    delegate void DeviceHasRefreshedHandler(AccountPollingResult result);

    partial class PollingExecutiveContext
    {
        private static PollingExecutiveContext instance;

        public static PollingExecutiveContext Instance
        {
            get
            {
                if (instance == null)
                {
                    instance = new PollingExecutiveContext();
                }
                return instance;
            }
        }

        private PollingExecutiveContext()
        {
            currentExecutiveContext = new Dictionary<string, AccountPolling.AccountPollingProperties>();
        }
    }

    partial class PollingExecutiveContext
    {
        private Dictionary<string, AccountPolling.AccountPollingProperties> currentExecutiveContext;

        /// <summary>
        /// Returns true when the requested flags are already a subset of the recorded ones, e.g.
        /// recorded 6 and request 2 gives 6&amp;2 = 2, a strict subset, so true. Otherwise it
        /// records the union and returns false, e.g. recorded 6 and request 1 becomes 7.
        /// </summary>
        public bool IsExecute(string deviceID, AccountPolling.AccountPollingProperties properties)
        {
            lock (currentExecutiveContext)
            {
                if (!currentExecutiveContext.ContainsKey(deviceID))
                {
                    currentExecutiveContext[deviceID] = properties;
                    return false;
                }
                else
                {
                    AccountPolling.AccountPollingProperties set = currentExecutiveContext[deviceID];
                    if (((set & properties) != set) && ((set & properties) == properties) || (set == properties))
                    {
                        return true;
                    }
                    else
                    {
                        currentExecutiveContext[deviceID] = (set | properties);
                        return false;
                    }
                }
            }
        }

        public void Finishid(AccountPollingResult result, AccountPolling.AccountPollingProperties properties)
        {
            lock (currentExecutiveContext)
            {
                // A device with no record still gets its result delivered, so handlers are
                // notified even if the entry was never added.
                if (!currentExecutiveContext.ContainsKey(result.DeviceID))
                {
                    if (DeviceHasRefreshed != null)
                    {
                        DeviceHasRefreshed(result);
                    }
                }
                else
                {
                    // Bitwise masking clears the finished properties whether or not they are all
                    // still recorded, e.g. recorded 6 (flags 2 and 4), finishing 2 leaves 4.
                    int remaining = (int)currentExecutiveContext[result.DeviceID] & ~(int)properties;
                    // Zero means every recorded flag has finished, so the entry is removed and the
                    // event fires; otherwise the remainder is stored and no event is raised.
                    if (remaining <= 0)
                    {
                        currentExecutiveContext.Remove(result.DeviceID);
                        if (DeviceHasRefreshed != null)
                        {
                            DeviceHasRefreshed(result);
                        }
                    }
                    else
                    {
                        currentExecutiveContext[result.DeviceID] = (AccountPolling.AccountPollingProperties)remaining;
                    }
                }
            }
        }

        public void FireProgressEvent(AccountPollingResult result)
        {
            lock (currentExecutiveContext)
            {
                if (DeviceHasRefreshed != null)
                {
                    DeviceHasRefreshed(result);
                }
            }
        }
    }

    partial class PollingExecutiveContext
    {
        internal event DeviceHasRefreshedHandler DeviceHasRefreshed;
    }
}
