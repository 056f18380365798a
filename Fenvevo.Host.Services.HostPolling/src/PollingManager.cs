/*
 * Polls remote hosts on a thread pool, gathers each host's name, IP address, OS data, printer
 * drivers and print queues through HostController, and publishes each result as an asynchronous
 * global event. A caller first gets a session key from StartPollingSession, sets it on each
 * PollingParam, and passes each one to StartPolling. StartPolling raises the session's job count
 * for discovery, refresh and refresh-export jobs and queues HandleThreadPoolCallback. The callback
 * runs PollHost, lowers the count (firing a finished event when it falls below 1) or drops the
 * session for other job types, then fires a response event when a response exists. When RPC,
 * authorization or system-info calls fail, PollHost falls back to the given name or DNS data and
 * marks the host Disconnected.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Net;

using Fenvevo.Core.Common.Util;
using Fenvevo.Core.Security.Protection;
using Fenvevo.Core.Services.Messaging;
using Fenvevo.Host.Data.HostInfoData;
using Fenvevo.Host.HostController;
using log4net;
using Amib.Threading;

namespace Fenvevo.Host.Services.HostPolling
{
    /// <summary>
    /// Lazily created shared instance that holds one thread pool and one session table. The
    /// constructor is public, so other instances with their own pool and table can also be created.
    /// </summary>
    public class PollingManager
    {
        private static PollingManager instance;

        public static PollingManager Instance
        {
            get
            {
                // The instance is built on the first read of Instance and reused after that.
                if (instance == null)
                {
                    instance = new PollingManager();
                }
                return instance;
            }
        }

        /// <summary>
        /// Event name for a single host result. Its arguments carry the keys "host", "driver-list",
        /// "queue-list" and "session".
        /// </summary>
        public const string EVENT_HOST_POLLING_RESPONSE = "HOST_POLLING_RESPONSE";
        /// <summary>
        /// Event name fired once a session's count of counted jobs drops below 1. Its arguments
        /// carry only "session".
        /// </summary>
        public const string EVENT_HOST_POLLING_FINISHED = "HOST_POLLING_FINISHED";

        private Amib.Threading.SmartThreadPool smartThreadPool;

        private ILog logger = LogManager.GetLogger("fenvevo.log");

        /// <summary>
        /// Maps a session key to the int number of counted jobs still pending for it. Every update
        /// locks on the table itself. A key that is missing means the session was never started or
        /// has been stopped.
        /// </summary>
        private Hashtable ongoingTasks = new Hashtable();

        public PollingManager()
        {
           
            // Amib SmartThreadPool built with a 60000 ms idle timeout, at most 30 worker threads
            // and at least 5.
            smartThreadPool = new SmartThreadPool(60000, 30, 5);

        }


        /// <summary>
        /// Only raises the count of a session that is already in the table. A job for an unknown or
        /// stopped session is still queued, but it does not recreate the session entry.
        /// </summary>
        private void IncreasePollingCount(PollingParam param)
        {
            lock (ongoingTasks)
            {
                if (ongoingTasks.ContainsKey(param.Session))
                {
                    ongoingTasks[param.Session] = (int)ongoingTasks[param.Session] + 1;
                    if (logger.IsDebugEnabled)
                    {
                        logger.Debug("HostPolling " + param.Session + " increase count to " + ongoingTasks[param.Session]);
                    }
                }
            }
        }

        /// <summary>
        /// Lowers the session count and fires the finished event when it goes below 1. The event is
        /// fired while the lock is still held. Example: two counted jobs raise the count to 2. The
        /// first completion lowers it to 1, and the second lowers it to 0 and fires the event. The
        /// entry stays in the table at 0 until StopPollingSession removes it.
        /// </summary>
        private void DecreasePollingCount(PollingParam param)
        {
            lock (ongoingTasks)
            {
                if (ongoingTasks.ContainsKey(param.Session))
                {
                    ongoingTasks[param.Session] = (int)ongoingTasks[param.Session] - 1;
                    if (logger.IsDebugEnabled)
                    {
                        logger.Debug("HostPolling " + param.Session + " decrease count to " + ongoingTasks[param.Session]);
                    }
                    if ((int)ongoingTasks[param.Session] < 1)
                    {
                        GlobalEventArgs eventArg = new GlobalEventArgs(EVENT_HOST_POLLING_FINISHED);
                        eventArg["session"] = param.Session;
                        EventManagerFactory.GetEventManager().FireAsynchronizedEvent(EVENT_HOST_POLLING_FINISHED, this, eventArg);
                    }
                }
            }
        }

        /// <summary>
        /// Returns true only for a known session whose count is above 0. Unknown and stopped
        /// sessions return false.
        /// </summary>
        public bool HasOngoingPolling(string session)
        {
            lock (ongoingTasks)
            {
                if (ongoingTasks.ContainsKey(session))
                {
                    return (int)ongoingTasks[session] > 0;
                }
            }
            return false;
        }

        /// <summary>
        /// The returned key must be set as PollingParam.Session on every job.
        /// HandleThreadPoolCallback skips any job whose session is not in the table.
        /// </summary>
        public string StartPollingSession()
        {
            // Session IDs are the current tick count as a string. The count starts at 0 and rises
            // when a job of the session is queued.
            string session = DateTime.Now.Ticks.ToString();

            lock (ongoingTasks)
            {
                // The indexer adds the key, or resets it to 0 if the same key is already present.
                ongoingTasks[session] = 0;
            }

            if (logger.IsDebugEnabled)
            {
                logger.Debug("HostPolling " + session + " started");
            }

            return session;
        }

        /// <summary>
        /// Removing the key makes HandleThreadPoolCallback skip any of the session's jobs that have
        /// not started yet. It also stops count tracking for the session. No finished event is
        /// fired here.
        /// </summary>
        public void StopPollingSession(string session)
        {
            lock (ongoingTasks)
            {
                if (ongoingTasks.ContainsKey(session))
                {
                    ongoingTasks.Remove(session);
                }

                if (logger.IsDebugEnabled)
                {
                    logger.Debug("HostPolling " + session + " stop");
                }
            }
        }

        /// <summary>
        /// Only discovery, refresh and refresh-export jobs are counted, so a refresh-extra job
        /// never holds a session open. The count is raised before queuing so the callback's
        /// decrement cannot run ahead of it. A null param is still queued, and the callback returns
        /// "-1" for it.
        /// </summary>
        public void StartPolling(PollingParam param)
        {
            if (param != null && ((param.PollingType == PollingParam.POLLING_TYPE_DISCOVERY) || (param.PollingType == PollingParam.POLLING_TYPE_REFRESH_EXPORT) || (param.PollingType == PollingParam.POLLING_TYPE_REFRESH)))
            {
                IncreasePollingCount(param);
            }
            smartThreadPool.QueueWorkItem(new WorkItemCallback(HandleThreadPoolCallback), param);
        }

        /// <summary>
        /// Worker-thread entry point. It returns "-1" for a null param, an unknown session, or a
        /// null poll result, and returns "0" after firing the response event.
        /// </summary>
        public object HandleThreadPoolCallback(object state)
        {
            PollingParam param = state as PollingParam;

            if (param == null)
            {
                return "-1";
            }

            // A job whose session was stopped or never started does nothing. It does not change
            // any count either, because the entry is gone.
            if (!ongoingTasks.ContainsKey(param.Session))
            {
                if (logger.IsDebugEnabled)
                {
                    logger.Debug("HostPolling " + param.Session + " not exist, will not start");
                }
                return "-1";
            }

            PollingResponse response = null;

            // An exception from PollHost is only logged and leaves the response null. The count
            // bookkeeping below still runs, so a failed poll can still complete the session.
            try
            {
                response = PollHost(param);
            }
            catch (Exception e)
            {
                logger.Warn("HostPolling fails to poll host... ", e);
            }

            // Counted job types lower the session count. Any other type removes the whole session,
            // so later queued jobs of that session are skipped.
            if ((param.PollingType == PollingParam.POLLING_TYPE_DISCOVERY) || (param.PollingType == PollingParam.POLLING_TYPE_REFRESH_EXPORT) || (param.PollingType == PollingParam.POLLING_TYPE_REFRESH))
            {
                DecreasePollingCount(param);
            }
            else
            {
                StopPollingSession(param.Session);
            }
            // The bookkeeping above has already run, so a null response still counts as a finished
            // job. Only the response event is skipped.
            if (response == null)
            {
                logger.DebugFormat("PollingManager: HandleThreadPoolCallback: response == null. param.HostNameOrIP: \"{0}\"", param.HostNameOrIP);

                return "-1";
            }

            // The host value and both lists are placed in the event arguments as they are, next to
            // the session key.
            GlobalEventArgs eventArg = new GlobalEventArgs(EVENT_HOST_POLLING_RESPONSE);
            eventArg["host"] = response.HostValue;
            eventArg["driver-list"] = response.DriverList;
            eventArg["queue-list"] = response.QueueList;
            eventArg["session"] = param.Session;
            EventManagerFactory.GetEventManager().FireAsynchronizedEvent(EVENT_HOST_POLLING_RESPONSE, this, eventArg);
            return "0";
        }

        /// <summary>
        /// Builds one host's response through a chain of checks: RPC support, then authorization,
        /// then system info, then drivers and printers. Each failed step fills what it can from the
        /// input or DNS and marks the host Disconnected. It returns null when the host is excluded,
        /// or when no usable name or address can be found.
        /// </summary>
        public PollingResponse PollHost(PollingParam param)
        {
            HostController.HostController rh = HostController.HostController.Instance;
            PollingResponse response = new PollingResponse();

            string message =
                $"PollingManager: PollHost: param.HostNameOrIP \"{param.HostNameOrIP}\", param.UserName \"{param.UserName}\", param.Password \"{param.Password}\", param.Domain \"{param.Domain}\"";
            // The message contains the credentials. It is passed through LogProtector.Protect
            // before it is logged.
            logger.Debug(LogProtector.Protect(message));

            HostResult rpcResult = rh.IsServerSupportRPC(param.HostNameOrIP, param.UserName, param.Password, param.Domain);

            // Error code 5 together with a failed status is handled apart from other RPC failures.
            // The host name comes from a DNS lookup and is trimmed at the first dot, and the IP
            // address is chosen by GetIpAddress.
            if (rpcResult.LastErrorCode == 5 && !rpcResult.Status)
            {
                logger.DebugFormat("PollingManager: PollHost: rpcResult.LastErrorCode == 5 && !rpcResult.Status. param.HostNameOrIP: \"{0}\"", param.HostNameOrIP);

                if (HostDataManager.Instance.IsHostExcluded(param.HostNameOrIP))
                {
                    return null;
                }
                // GetHostEntry returns null when DNS can give only a numeric host name for an IP
                // input. In that case no response is produced.
                IPHostEntry hostEntry = GetHostEntry(param);

                if (hostEntry == null)
                {
                    return null;
                }

                response.HostValue.HostName = TrimHostName(hostEntry.HostName);
                response.HostValue.IpAddress = GetIpAddress(hostEntry, param);

                response.HostValue.Status = "Disconnected";

                logger.DebugFormat("PollingManager: PollHost: hostname: \"{0}\"; ip: \"{1}\"", response.HostValue.HostName, response.HostValue.IpAddress);
                logger.DebugFormat("PollingManager: PollHost: Ends. param.HostNameOrIP: \"{0}\"", param.HostNameOrIP);

                return response;
            }

            // Without RPC, no DNS lookup is made. The input is stored as the IP address if it
            // parses as one, otherwise as the host name.
            if (!rpcResult.Status)  // RPC is not supported
            {
                if (logger.IsDebugEnabled)
                {
                    logger.Debug("HostPolling check RPC not support for " + param.HostNameOrIP);
                }
                IPAddress ipAddress;
                if (IPAddress.TryParse(param.HostNameOrIP, out ipAddress))
                {
                    response.HostValue.IpAddress = param.HostNameOrIP;
                }
                else
                {
                    response.HostValue.HostName = param.HostNameOrIP;
                }
                response.HostValue.Status = "Disconnected";
                if (logger.IsDebugEnabled)
                {
                    logger.Debug("HostPolling " + param.HostNameOrIP + " status to not connected");
                }
            }
            else // RPC is supported
            {
                if (logger.IsDebugEnabled)
                {
                    logger.Debug("HostPolling check RPC OK for " + param.HostNameOrIP);
                }
                HostResult authorizedResult = rh.IsAuthorized(param.HostNameOrIP, param.UserName, param.Password, param.Domain);
                if (logger.IsDebugEnabled)
                {
                    logger.Debug("HostPolling checked authorized for " + param.HostNameOrIP);
                }

                if (authorizedResult.Status)
                {
                    if (logger.IsDebugEnabled)
                    {
                        logger.Debug("HostPolling check authorized OK for " + param.HostNameOrIP);
                    }
                    OSINFO osInfo = new OSINFO();
                    // The previous IP address is placed in osInfo before GetSystemInfo runs. The
                    // response IP is read back from osInfo.ipAddress afterwards, so the seeded
                    // value is reported if the call leaves that field unchanged.
                    osInfo.ipAddress = param.PreviousIPaddress;

                    HostResult osResult = rh.GetSystemInfo(param.HostNameOrIP, param.UserName, param.Password, param.Domain, osInfo);

                    // When system info fails, an input that parses as an IP address, or an
                    // excluded host name, yields null. Any other input name is reported as a
                    // Disconnected host with that name.
                    if (!osResult.Status)
                    {
                        logger.DebugFormat("PollingManager: PollHost: GetSystemInfo failed. param.HostNameOrIP \"{0}\"", param.HostNameOrIP);
                        IPAddress maybeIp;
                        if (IPAddress.TryParse(param.HostNameOrIP, out maybeIp))
                        {
                            return null;
                        }
                        if (HostDataManager.Instance.IsHostExcluded(param.HostNameOrIP))
                        {
                            return null;
                        }
                        response.HostValue.HostName = param.HostNameOrIP;
                        response.HostValue.Status = "Disconnected";
                        logger.DebugFormat("PollingManager: PollHost: Ends. param.HostNameOrIP: \"{0}\"", param.HostNameOrIP);
                        return response;
                    }

                    if (logger.IsDebugEnabled)
                    {
                        logger.Debug("HostPolling finished getting system info for " + param.HostNameOrIP);
                    }

                    // This exclusion check uses the host name the remote system reported, not the
                    // name or address that was polled.
                    if (HostDataManager.Instance.IsHostExcluded(osInfo.sHostName))
                    {
                        return null;
                    }

                    response.HostValue.HostName = osInfo.sHostName;
                    response.HostValue.IpAddress = osInfo.ipAddress;

                    // The OS text is the OS description and the service pack joined by one space.
                    response.HostValue.OsInfo = osInfo.osInfo + " " + osInfo.osServicePack;
                    response.HostValue.MacAddress = osInfo.macAddress;
                    response.HostValue.Memory = (int)osInfo.memory;
                    response.HostValue.BitType = ConvertBitType(osInfo.sOsType);

                    response.HostValue.Status = "Connected";
                    if (logger.IsDebugEnabled)
                    {
                        logger.Debug("HostPolling got host value " + response.HostValue.HostName + " " + response.HostValue.IpAddress + " " + response.HostValue.OsInfo + " " + response.HostValue.MacAddress + " " + response.HostValue.Memory + " " + response.HostValue.BitType);
                    }

                    // A connected host with neither a name nor an address is dropped. Its drivers
                    // and queues are not enumerated.
                    if (string.IsNullOrEmpty(response.HostValue.HostName) && string.IsNullOrEmpty(response.HostValue.IpAddress))
                    {
                        return null;
                    }

                    DriverList driverList = new DriverList();
                    // ConvertBitType maps an OS type that contains "86" to "32", which selects x86
                    // drivers here. Any other OS type maps to "64" and selects x64 drivers.
                    if (Is32Bit(response.HostValue.BitType))
                    {
                        rh.EnumDrivers(param.HostNameOrIP, param.UserName, param.Password, param.Domain, HostController.HostController.EEnvironment.x86, ref driverList);
                    }
                    else
                    {
                        rh.EnumDrivers(param.HostNameOrIP, param.UserName, param.Password, param.Domain, HostController.HostController.EEnvironment.x64, ref driverList);
                    }
                    if (logger.IsDebugEnabled)
                    {
                        logger.Debug("HostPolling getting driver list... ");
                    }

                    // Holds driver names already added, so only the first entry for each name is
                    // kept. Example: two entries named "A" with versions 1 and 2 produce a single
                    // DriverValue with version 1.
                    List<string> driverListFound = new List<string>();
                    for (int i = 0; i < driverList.Count; i++)
                    {
                        if (!driverListFound.Contains(driverList[i].DriverName))
                        {
                            DriverValue driverValue = new DriverValue();
                            driverValue.DriverName = driverList[i].DriverName;
                            driverValue.DriverVersion = driverList[i].DisplayVersion;
                            driverValue.HostName = osInfo.sHostName;
                            driverValue.Category = (int)driverList[i].DriverCategory;
                            response.DriverList.Add(driverValue);
                            driverListFound.Add(driverList[i].DriverName);
                            if (logger.IsDebugEnabled)
                            {
                                logger.Debug("HostPolling got driver ... " + driverValue.DriverName + " " + driverValue.DriverVersion + " " + driverValue.HostName + " " + driverValue.Category);
                            }
                        }
                    }

                    // The loop below is driven only by printerList.Count. printerListResult is not
                    // read.
                    PrinterList printerList = new PrinterList();

                    HostResult printerListResult = rh.EnumPrinters(param.HostNameOrIP, param.UserName, param.Password, param.Domain, ref printerList);

                    if (logger.IsDebugEnabled)
                    {
                        logger.Debug("HostPolling getting queue list... ");
                    }

                    for (int i = 0; i < printerList.Count; i++)
                    {
                        QueueValue queueValue = new QueueValue();
                        queueValue.DriverName = printerList[i].DriverName;
                        queueValue.HostName = osInfo.sHostName;
                        queueValue.QueueName = printerList[i].PrinterName;

                        PrinterObject printerObject = new PrinterObject();
                        // The port, comment, default flag and share name are copied from
                        // printerObject whatever printerInfoResult says.
                        HostResult printerInfoResult = rh.GetPrinterInfo(param.HostNameOrIP, param.UserName, param.Password, param.Domain, printerList[i].PrinterName, ref printerObject);

                        queueValue.PortName = printerObject.PortName;
                        queueValue.Comments = printerObject.Comment;
                        queueValue.Default = printerObject.Default;
                        queueValue.ShareName = printerObject.ShareName;

                        // A driver used by a queue but missing from the driver enumeration is
                        // added here. No Category is set for it.
                        if (!driverListFound.Contains(printerList[i].DriverName))
                        {
                            DriverValue driverValue = new DriverValue();
                            driverValue.DriverName = printerList[i].DriverName;
                            driverValue.DriverVersion = printerList[i].DisplayVersion;
                            driverValue.HostName = osInfo.sHostName;
                            response.DriverList.Add(driverValue);
                            driverListFound.Add(printerList[i].DriverName);
                        }
                        // An exception from any plugin query is logged, and the queue is still
                        // added. Flags set before the exception stay set, and the rest stay at
                        // their initial values.
                        try
                        {
                            // Plugins are queried only when the response's driver list has an
                            // entry with this name in the eKX category. Entries added from the
                            // printer list above have no category set.
                            if (IsKxDriver(response.DriverList, printerList[i].DriverName))
                            {
                                if (rh.IsPlugInOn(param.HostNameOrIP, param.UserName, param.Password, param.Domain, printerList[i].PrinterName, HostController.HostController.EPLUGIN.OUTPUT_TO_PDF).Status)
                                {
                                    if (logger.IsDebugEnabled)
                                    {
                                        logger.Debug("HostPolling got plugin output_pdf true for " + queueValue.HostName);
                                    }
                                    queueValue.OutputPdf = true;
                                }

                                if (rh.IsPlugInOn(param.HostNameOrIP, param.UserName, param.Password, param.Domain, printerList[i].PrinterName, HostController.HostController.EPLUGIN.SECURITY_PACKAGE).Status)
                                {
                                    if (logger.IsDebugEnabled)
                                    {
                                        logger.Debug("HostPolling got plugin security_package true for " + queueValue.HostName);
                                    }
                                    queueValue.SecurityPack = true;
                                }
                                if (rh.IsPlugInOn(param.HostNameOrIP, param.UserName, param.Password, param.Domain, printerList[i].PrinterName, HostController.HostController.EPLUGIN.COLOR_OPTIMIZER).Status)
                                {
                                    if (logger.IsDebugEnabled)
                                    {
                                        logger.Debug("HostPolling got plugin color_optimizer true for " + queueValue.HostName);
                                    }
                                    queueValue.ColorOptimizer = true;
                                }
                            }
                        }
                        catch (Exception e)
                        {
                            logger.Error("PollHost exception caught: ", e);
                        }

                        response.QueueList.Add(queueValue);
                        if (logger.IsDebugEnabled)
                        {
                            logger.Debug("HostPolling got queue ... " + queueValue.QueueName + " " + queueValue.HostName + " " + queueValue.DriverName + " " + queueValue.ShareName + " " + queueValue.PortName + " " + queueValue.Comments + " " + queueValue.Default + " " + queueValue.OutputPdf + " " + queueValue.SecurityPack + " " + queueValue.ColorOptimizer);
                        }
                    }
                }
                else // authorized failed
                {
                    // Authorization failed, so the host data comes from DNS instead of the host
                    // itself.
                    logger.Debug("HostPolling check authorized false for " + param.HostNameOrIP);
                    IPHostEntry hostEntry = Dns.GetHostEntry(param.HostNameOrIP);

                    logger.DebugFormat("PollingManager: PollHost: hostEntry.HostName: \"{0}\"", hostEntry == null ? "hostEntry == null" : hostEntry.HostName);
                    if (hostEntry != null)
                    {
                        IPAddress maybeIp;

                        // When DNS returns a numeric host name and the input is an IP address, a
                        // reverse lookup by address is tried. If that still gives a numeric name,
                        // the result is null. When the input is a name, that name is kept.
                        if (IPAddress.TryParse(hostEntry.HostName, out maybeIp))
                        {
                            if (IPAddress.TryParse(param.HostNameOrIP, out maybeIp))
                            {
                                hostEntry = Dns.GetHostEntry(maybeIp);
                                logger.DebugFormat("PollingManager: PollHost: hostEntry.HostName by IP address: \"{0}\"", hostEntry == null ? "hostEntry == null" : hostEntry.HostName);

                                if (hostEntry == null || IPAddress.TryParse(hostEntry.HostName, out maybeIp))
                                {
                                    return null;
                                }
                            }
                            else
                            {
                                hostEntry.HostName = param.HostNameOrIP;
                            }
                        }

                        response.HostValue.HostName = TrimHostName(hostEntry.HostName);
                    }
                    else if (param.PollingType == PollingParam.POLLING_TYPE_REFRESH)
                    {
                        response.HostValue.HostName = param.HostNameOrIP;

                    }
                    else
                    {
                        return null;
                    }

                    if (NetUtil.ValidateIpAddress(param.HostNameOrIP))
                    {
                        response.HostValue.IpAddress = param.HostNameOrIP;
                    }
                    else if (hostEntry != null)
                    {
                        IPAddress maybeIp;
                        bool found = false;
                        if (!string.IsNullOrEmpty(param.PreviousIPaddress) && IPAddress.TryParse(param.PreviousIPaddress, out maybeIp))
                        {
                            foreach (IPAddress address in hostEntry.AddressList)
                            {
                                if (address.Equals(maybeIp))
                                {
                                    response.HostValue.IpAddress = param.PreviousIPaddress;
                                    found = true;
                                    break;
                                }
                            }
                        }
                        if (hostEntry.AddressList.Length > 0 && !found)
                        {
                            response.HostValue.IpAddress = hostEntry.AddressList[0].ToString();
                        }
                    }
                    response.HostValue.Status = "Disconnected";
                }
            }

            logger.DebugFormat("PollingManager: PollHost: Ends. param.HostNameOrIP: \"{0}\"", param.HostNameOrIP);
            return response;
        }

        /// <summary>
        /// True when any driver in the list has exactly this name and the eKX category. An empty
        /// list gives false.
        /// </summary>
        private bool IsKxDriver(List<DriverValue> drivers, string checkedDriverName)
        {
            foreach (DriverValue driver in drivers)
            {
                if (driver.DriverName == checkedDriverName && driver.Category == (int)DriverObject.EDriverCategory.eKX)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Uses the same order as the authorization-failed branch: the input IP, then the previous
        /// IP if it is still in the DNS address list, then the first DNS address. It returns
        /// string.Empty when the entry is null or has no addresses.
        /// </summary>
        private string GetIpAddress(IPHostEntry hostEntry, PollingParam param)
        {
            if (NetUtil.ValidateIpAddress(param.HostNameOrIP))
            {
                return param.HostNameOrIP;
            }

            if (hostEntry != null)
            {
                IPAddress maybeIp;
                if (!string.IsNullOrEmpty(param.PreviousIPaddress) && IPAddress.TryParse(param.PreviousIPaddress, out maybeIp))
                {
                    foreach (IPAddress address in hostEntry.AddressList)
                    {
                        if (address.Equals(maybeIp))
                        {
                            return param.PreviousIPaddress;
                        }
                    }
                }
                if (hostEntry.AddressList.Length > 0)
                {
                    return hostEntry.AddressList[0].ToString();
                }
            }
            return string.Empty;
        }

        /// <summary>
        /// Resolves the input through DNS. A numeric host name from an IP input gets one reverse
        /// lookup through Dns.GetHostByAddress, and null is returned if that is still numeric. A
        /// numeric host name from a name input is replaced by that input name.
        /// </summary>
        private IPHostEntry GetHostEntry(PollingParam param)
        {
            IPHostEntry hostEntry = Dns.GetHostEntry(param.HostNameOrIP);
            logger.DebugFormat("PollingManager: GetHostEntry: hostEntry.HostName: \"{0}\"", hostEntry == null ? "hostEntry == null" : hostEntry.HostName);
            IPAddress maybeIp;

            if (hostEntry != null && IPAddress.TryParse(hostEntry.HostName, out maybeIp))
            {
                if (IPAddress.TryParse(param.HostNameOrIP, out maybeIp))
                {
                    hostEntry = Dns.GetHostByAddress(maybeIp);
                    logger.DebugFormat("PollingManager: GetHostEntry: hostEntry.HostName by IP address: \"{0}\"", hostEntry == null ? "hostEntry == null" : hostEntry.HostName);

                    if (hostEntry != null && IPAddress.TryParse(hostEntry.HostName, out maybeIp))
                    {
                        return null;
                    }
                }
                else
                {
                    // The entry's HostName is overwritten in place, so callers see the name that
                    // was polled instead of a numeric string.
                    hostEntry.HostName = param.HostNameOrIP;
                }
            }
            return hostEntry;
        }

        /// <summary>
        /// A plain substring test. Example: "x86" gives "32". Any value without "86", such as
        /// "x64", gives "64".
        /// </summary>
        private string ConvertBitType(string s)
        {
            if (s.Contains("86"))
            {
                return "32";
            }
            else
            {
                return "64";
            }
        }

        /// <summary>
        /// Exact, case-sensitive match against the "32" that ConvertBitType produces.
        /// </summary>
        private bool Is32Bit(string s)
        {
            return s.Equals("32");
        }

        /// <summary>
        /// Keeps the text before the first dot. Example: "pc01.corp.local" gives "pc01". A name
        /// without a dot is returned unchanged.
        /// </summary>
        private string TrimHostName(string s)
        {
            int index = s.IndexOf('.');
            if (index > -1)
            {
                return s.Substring(0, index);
            }
            else
            {
                return s;
            }
        }

        /// <summary>
        /// Shuts down the pool created in the constructor.
        /// </summary>
        public void Shutdown()
        {
            smartThreadPool.Shutdown();
        }
    }

    /// <summary>
    /// The constructor creates an empty host value and empty lists, so PollHost can set fields and
    /// add items without null checks.
    /// </summary>
    public class PollingResponse
    {
        private HostValue hostValue;
        private System.Collections.Generic.List<DriverValue> driverList;
        private List<QueueValue> queueList;

        public PollingResponse()
        {
            hostValue = new HostValue();
            driverList = new System.Collections.Generic.List<DriverValue>();
            queueList = new System.Collections.Generic.List<QueueValue>();
        }

        public HostValue HostValue
        {
            get { return this.hostValue; }
            set { this.hostValue = value; }
        }

        public System.Collections.Generic.List<DriverValue> DriverList
        {
            get { return this.driverList; }
            set { this.driverList = value; }
        }

        public System.Collections.Generic.List<QueueValue> QueueList
        {
            get { return this.queueList; }
            set { this.queueList = value; }
        }
    }

    /// <summary>
    /// Input for one poll job. Types 1 (discovery), 2 (refresh) and 4 (refresh-export) are counted
    /// against their session. Type 3 is not counted, and it removes its session when it finishes.
    /// </summary>
    public class PollingParam
    {
        public const int POLLING_TYPE_DISCOVERY = 1;
        public const int POLLING_TYPE_REFRESH = 2;
        public const int POLLING_TYPE_REFRESH_EXTRA = 3;
        public const int POLLING_TYPE_REFRESH_EXPORT = 4;

        private string hostNameOrIP;
        private string userName;
        private string password;
        private string domain;
        private int pollingType;
        private string session;
        /// <summary>
        /// Preferred as the reported IP address when DNS still lists it. It also seeds
        /// osInfo.ipAddress before GetSystemInfo runs.
        /// </summary>
        private string previousIPaddress;

        public string HostNameOrIP
        {
            get { return hostNameOrIP; }
            set { hostNameOrIP = value; }
        }

        public string UserName
        {
            get { return userName; }
            set { userName = value; }
        }

        public string Password
        {
            get { return password; }
            set { password = value; }
        }

        public string Domain
        {
            get { return domain; }
            set { domain = value; }
        }

        public int PollingType
        {
            get { return pollingType; }
            set { pollingType = value; }
        }

        public string Session
        {
            get { return session; }
            set { session = value; }
        }

        public string PreviousIPaddress
        {
            get { return previousIPaddress; }
            set { previousIPaddress = value; }
        }

        public PollingParam()
        {
        }
    }
}
