/*
 * Wraps the list of discovered host names or address strings that DiscoverHosts returns.
 */
using System.Collections.Generic;

namespace Fenvevo.Host.Services.HostDiscovery
{
    /// <summary>
    /// The discovery result to be return
    /// </summary>
    public class DiscoveryResult
    {
        /// <summary>
        /// Stays null until set; DiscoverHosts always assigns it before returning.
        /// </summary>
        private List<string> discoveredHostList;

        public List<string> DiscoveredHostList
        {
            set
            {
                discoveredHostList = value; 
            }
            get
            {
                return discoveredHostList; 
            }
        }
    }
}
