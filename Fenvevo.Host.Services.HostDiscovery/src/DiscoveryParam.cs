/*
 * Carries the inputs for DiscoveryManager.DiscoverHosts: the mode chooses which of the other
 * values are read, SelectedAdGroup for the directory mode, IpAddressList for single addresses and
 * IpRangeList for ranges.
 */
using System.Collections.Generic;

namespace Fenvevo.Host.Services.HostDiscovery
{
    public class DiscoveryParam
    {
        /// <summary>
        /// Defaults to the current-domain search when the caller never sets a mode.
        /// </summary>
        private int discoveryMode = DiscoveryManager.DISCOVERY_MODE_CURRENT_DOMAIN;
        private string selectedAdGroup;
        private List<string> ipAddressList;
        /// <summary>
        /// Read in pairs as start address then end address, so a well-formed list has an even
        /// count.
        /// </summary>
        private List<string> ipRangeList;
        /// <summary>
        /// Schedule, JobId and PollingSession are not read by DiscoverHosts and only travel with
        /// the request.
        /// </summary>
        private string schedule;
        private string jobId;
        private string pollingSession;

        /// <summary>
        /// Both lists start empty so the address modes can iterate them without the caller having
        /// to create lists first.
        /// </summary>
        public DiscoveryParam()
        {
            ipAddressList = new List<string>();
            ipRangeList = new List<string>();
        }

        public int DiscoveryMode
        {
            set
            {
                discoveryMode = value;
            }
            get
            {
                return discoveryMode;
            }
        }

        public string SelectedAdGroup
        {
            set
            {
                selectedAdGroup = value;
            }
            get
            {
                return selectedAdGroup;
            }
        }

        /// <summary>
        /// The setter replaces the list reference instead of copying entries, so later changes by
        /// the caller show through.
        /// </summary>
        public List<string> IpAddressList
        {
            set
            {
                ipAddressList = value;
            }
            get
            {
                return ipAddressList;
            }
        }

        public List<string> IpRangeList
        {
            set
            {
                ipRangeList = value;
            }
            get
            {
                return ipRangeList;
            }
        }

        public string Schedule
        {
            set
            {
                schedule = value;
            }
            get
            {
                return schedule;
            }
        }

        public string JobId
        {
            set
            {
                jobId = value;
            }
            get
            {
                return jobId;
            }
        }

        public string PollingSession
        {
            set
            {
                pollingSession = value;
            }
            get
            {
                return pollingSession;
            }
        }
    }
}
