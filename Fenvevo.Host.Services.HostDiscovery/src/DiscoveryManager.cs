/*
 * Turns a DiscoveryParam into a DiscoveryResult holding host names or IP address strings, and
 * separately lists the current domain plus its trusted domains. DiscoverHosts picks one of four
 * sources by the integer mode: a directory search for computer objects (SearchEntry), a copy of
 * the caller's address list, or an expansion of start/end address pairs through RangeFinder.
 * Callers share one lazily created instance through Instance, though the public constructor also
 * allows separate instances.
 */
using System;
using System.Collections.Generic;
using System.DirectoryServices;
using System.DirectoryServices.ActiveDirectory;
using System.Net;
using System.Net.Sockets;

namespace Fenvevo.Host.Services.HostDiscovery
{
    /// <summary>
    /// Manager for discovering hosts
    /// </summary>
	public class DiscoveryManager
	{
        /// <summary>
        /// Mode codes compared against DiscoveryParam.DiscoveryMode; any other value matches no
        /// branch and yields an empty host list.
        /// </summary>
        public const int DISCOVERY_MODE_CURRENT_DOMAIN = 1;
        public const int DISCOVERY_MODE_ACTIVE_DIRECTORY = 2;
        public const int DISCOVERY_MODE_IP_RANGE = 3;
        public const int DISCOVERY_MODE_IP_ADDRESS = 4;

        log4net.ILog logger = log4net.LogManager.GetLogger("fenvevo.log");

        private static DiscoveryManager instance;

        /// <summary>
        /// Created on first read and reused afterwards; the null check has no locking.
        /// </summary>
        public static DiscoveryManager Instance
        {
            get
            {
                if (instance == null)
                {
                    instance = new DiscoveryManager();
                }
                return instance;
            }
        }

        /// <summary>
        /// Constructor
        /// </summary>
        public DiscoveryManager()
        {
        }

        /// <summary>
        /// Find all network domains
        /// </summary>
        public List<string> FindDomains()
        {
            if (logger.IsDebugEnabled)
            {
                logger.Debug("HostDiscovery start to find domains...");
            }

            List<string> domainList = new List<string>();


            // Set once the current domain has been added, so the catch block knows how far
            // retrieval got before the failure.
            bool forestFound = false;

            try
            {
                Domain thisDomain = Domain.GetCurrentDomain();

                domainList.Add(thisDomain.Name);
                forestFound = true;

                // Each trust adds its target domain name after the current domain, so the current
                // domain is always first in the list when it was found.
                TrustRelationshipInformationCollection trusts =
                  thisDomain.GetAllTrustRelationships();

                foreach (TrustRelationshipInformation tri in trusts)
                {
                    domainList.Add(tri.TargetName);
                    if (logger.IsDebugEnabled)
                    {
                        logger.Debug("HostDiscovery found domain " + tri.TargetName);
                    }
                }
            }
            catch (Exception ex)
            {
                logger.Error("Domain dicovery error at: "+ex.StackTrace);
                logger.Error(ex.Message);
                // Failures are logged rather than rethrown, so a caller receives whatever domains
                // were collected, possibly an empty list.
                if (forestFound)
                {
                    logger.Error("Error during current domain or forest retrieval");
                    
                }
                else
                {
                    logger.Error("Error during find network trust relationships");
                }

                logger.Error("Domains found:");
                foreach (string domain in domainList)
                {
                    logger.Error(domain);
                }
            }

            return domainList;
        }

        /// <summary>
        /// Discover hosts based criteria specified in DiscoveryParam
        /// </summary>
        /// <param name="param">Discovery parameter</param>
        /// <returns>Discoveried result</returns>
        public DiscoveryResult DiscoverHosts(DiscoveryParam param)
        {
            if (logger.IsDebugEnabled)
            {
                logger.Debug("HostDiscovery start to discover hosts...");
            }

            // DiscoveredHostList is always set, even to an empty list, when no branch matches or
            // nothing is found.
            DiscoveryResult discoveryResult = new DiscoveryResult();

            List<string> discoveredHostList = new List<string>();

            RangeFinder rangeFinder = new RangeFinder();

            if (param.DiscoveryMode == DISCOVERY_MODE_CURRENT_DOMAIN)
            {
                if (logger.IsDebugEnabled)
                {
                    logger.Debug("HostDiscovery discover hosts by current domain...");
                }

                // A DirectoryEntry with no path lets the search run from the default domain of the
                // current security context.
                DirectoryEntry dEntry = new DirectoryEntry();
                SearchEntry(dEntry, discoveredHostList);
            }
            else if (param.DiscoveryMode == DISCOVERY_MODE_ACTIVE_DIRECTORY)
            {
                if (logger.IsDebugEnabled)
                {
                    logger.Debug("HostDiscovery discover hosts by active directory...");
                }

                // SelectedAdGroup is used as the directory path, so only computers under that
                // container or group are returned.
                DirectoryEntry dEntry = new DirectoryEntry(param.SelectedAdGroup);
                SearchEntry(dEntry, discoveredHostList);
            }
            else if (param.DiscoveryMode == DISCOVERY_MODE_IP_ADDRESS)
            {
                if (logger.IsDebugEnabled)
                {
                    logger.Debug("HostDiscovery discover hosts by ip address...");
                }
                // Entries are copied as given, without parsing or validation.
                foreach (object obj in param.IpAddressList)
                {
                    discoveredHostList.Add(obj.ToString());
                }
            }
            else if (param.DiscoveryMode == DISCOVERY_MODE_IP_RANGE)
            {
                if (logger.IsDebugEnabled)
                {
                    logger.Debug("HostDiscovery discover hosts by ip range...");
                }
                for (int i = 0; i < param.IpRangeList.Count; i += 2)
                {
                    IPAddress startAddress;
                    IPAddress endAddress;
                    // If either address of a pair does not parse, the whole pair is logged and
                    // skipped and the remaining pairs are still processed.
                    if (!IPAddress.TryParse(param.IpRangeList[i].ToString(), out startAddress)
                        || !IPAddress.TryParse(param.IpRangeList[i + 1].ToString(), out endAddress))
                    {
                        logger.Error("HostDiscovery: invalid ip range entry skipped");
                        continue;
                    }

                    foreach(string address in rangeFinder.GetIPRange(startAddress, endAddress))
                    {
                        discoveredHostList.Add(address);
                    }
                }
            }
            logger.DebugFormat("HostDiscovery: discovered list count: {0}", discoveredHostList.Count);
            discoveryResult.DiscoveredHostList = discoveredHostList;

            return discoveryResult;
        }

        /// <summary>
        /// Takes ownership of dEntry and disposes it, so callers must not reuse the entry
        /// afterwards; found names are appended to hostList.
        /// </summary>
        private void SearchEntry(DirectoryEntry dEntry, List<string> hostList)
        {
            using (dEntry)
            using (DirectorySearcher dSearch = new DirectorySearcher(dEntry))
            {
                dSearch.Filter = "(objectClass=computer)";
                // A nonzero PageSize makes the searcher request paged results, so searches are not
                // capped at the server's single-response size limit.
                dSearch.PageSize = 1000;

                using (SearchResultCollection results = dSearch.FindAll())
                {
                    foreach (SearchResult sr in results)
                    {
                        // Takes the first value of each computer's name attribute, which is a
                        // short name rather than a fully qualified host name.
                        string hostName = sr.Properties["name"][0].ToString();
                        hostList.Add(hostName);
                    }
                }
            }
        }

	}
}
