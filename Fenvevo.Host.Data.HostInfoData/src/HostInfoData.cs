/*******************************************************************/
/* File: HostInfoData.cs                                           */
/* Date: 21 August 2023                                            */
/* Desc: Utility for info from the host list                       */
/*******************************************************************/
using System;
using System.Collections.Generic;
using System.Data;
using System.Xml.Serialization;
using Fenvevo.Core.CoreServices;

namespace Fenvevo.Host.Data.HostInfoData {
    /// <summary>
    /// Class to store the host info
    /// </summary>
    public class HostValue {
        #region Member Variables
        /// <summary>
        /// All string fields start as empty strings, so a new HostValue returns "" from its string
        /// properties and IsConnected reads false without needing a status.
        /// </summary>
        private string hostName = String.Empty;
        private string ipAddress = String.Empty;
        /// <summary>
        /// The matching property is marked XmlIgnore, so this value is neither written nor read by
        /// XML serialization and has to be filled by code after loading.
        /// </summary>
        private string ipAddressForSort = String.Empty;
        private string osInfo = String.Empty;
        private string bitType = String.Empty;
        private string macAddress = String.Empty;
        private string status = String.Empty;
        private int memory = 0;
        #endregion

        #region Properties

        /// <summary>
        /// Gets or sets the host name
        /// </summary>
        public string HostName {
            get { return hostName; }
            set { hostName = value; }
        }

        /// <summary>
        /// Gets or sets the IP Address
        /// </summary>
        public string IpAddress {
            get { return ipAddress; }
            set { ipAddress = value; } 
        }

        /// <summary>
        /// Gets or sets the IP Address for sort
        /// </summary>
        [XmlIgnore]
        public string IpAddressForSort {
            get { return ipAddressForSort; }
            set { ipAddressForSort = value; } 
        }

        /// <summary>
        /// Gets or sets the OS Info
        /// </summary>
        public string OsInfo {
            get { return osInfo; }
            set { osInfo = value; } 
        }

        /// <summary>
        /// Gets or sets the bit type
        /// </summary>
        public string BitType {
            get { return bitType; }
            set { bitType = value; } 
        }
    
        /// <summary>
        /// Gets or sets the MAC Address
        /// </summary>
        public string MacAddress {
            get { return macAddress; }
            set { macAddress = value; } 
        }

        /// <summary>
        /// Gets or sets the Status
        /// </summary>
        public string Status {
            get { return status; }
            set { status = value; } 
        }

        /// <summary>
        /// Gets or sets the memory
        /// </summary>
        public int Memory {
            get { return memory; }
            set { memory = value; } 
        }

        /// <summary>
        /// Returns true if the host is connected
        /// </summary>
        [XmlIgnore]
        public bool IsConnected {
            // The comparison is exact and case-sensitive, so "connected" or "Connected " gives
            // false.
            get { return status.Equals("Connected"); }
        }

        #endregion
    }

    /// <summary>
    /// Class to store the queue information
    /// </summary>
    public class QueueValue {
        #region Member Variables
        /// <summary>
        /// Each plugin flag is a separate bit, so any mix fits in one int; PLUGIN_ALL is 1 | 2 | 4
        /// = 7.
        /// </summary>
        public const int PLUGIN_OUTPUT_PDF = 1;
        public const int PLUGIN_SECURITY_PACK = 2;
        public const int PLUGIN_COLOR_OPTIMIZER = 4;
        public const int PLUGIN_ALL = PLUGIN_OUTPUT_PDF | PLUGIN_SECURITY_PACK | PLUGIN_COLOR_OPTIMIZER;

        private string queueId;
        private string queueName;
        private string driverName;
        private string hostName;
        private string shareName;
        private string portName;
        private string comments;
        private bool isDefault;
        /// <summary>
        /// Holds the bit set read and written by OutputPdf, SecurityPack and ColorOptimizer; 0
        /// means none is enabled.
        /// </summary>
        private int plugin;
        #endregion

        #region Properties
        /// <summary>
        /// Gets or sets the queue id
        /// </summary>
        [XmlIgnore]
        public string QueueId {
            // QueueId and Default are XmlIgnore, so neither survives an XML round trip.
            get { return queueId; }
            set { queueId = value; }
        }


        /// <summary>
        /// Gets or sets the queue name
        /// </summary>
        public string QueueName {
            get { return queueName; }
            set { queueName = value; }
        }

        /// <summary>
        /// Gets or sets the driver name
        /// </summary>
        public string DriverName {
            get { return driverName; }
            set { driverName = value; }
        }


        /// <summary>
        /// Gets or sets the host name
        /// </summary>
        public string HostName {
            get { return hostName; }
            set { hostName = value; }
        }


        /// <summary>
        /// Gets or sets the share name
        /// </summary>
        public string ShareName {
            get { return shareName; }
            set { shareName = value; }
        }

        /// <summary>
        /// Gets or sets the port name
        /// </summary>
        public string PortName {
            get { return portName; }
            set { portName = value; }
        }

        /// <summary>
        /// Gets or sets the comments
        /// </summary>
        public string Comments {
            get { return comments; }
            set { comments = value; }
        }

        /// <summary>
        /// Gets or sets the default
        /// </summary>
        [XmlIgnore]
        public bool Default {
            get { return isDefault; }
            set { isDefault = value; }
        }

        /// <summary>
        /// Gets or sets the output pdf
        /// </summary>
        public bool OutputPdf {
            get { 
                // Any set bit gives true: with plugin = 5 (1 | 4), OutputPdf and ColorOptimizer
                // read true and SecurityPack reads false.
                return (plugin & PLUGIN_OUTPUT_PDF) > 0; 
            }
        
            set {
                // Setting true ORs the bit in. Setting false masks with PLUGIN_ALL minus this bit,
                // which also drops any bit above 4: plugin 13 (8 | 4 | 1) with OutputPdf set false
                // becomes 4.
                if ( value )
                    plugin = plugin | PLUGIN_OUTPUT_PDF;
                else
                    plugin = plugin & (PLUGIN_ALL & ~PLUGIN_OUTPUT_PDF);
            }
        }

        /// <summary>
        /// Gets or sets the security pack
        /// </summary>
        public bool SecurityPack {
            get { 
                return (plugin & PLUGIN_SECURITY_PACK) > 0; 
            }
        
            set {
                if ( value )
                    plugin = plugin | PLUGIN_SECURITY_PACK;
                else
                    plugin = plugin & (PLUGIN_ALL & ~PLUGIN_SECURITY_PACK);
            }
        }

        /// <summary>
        /// Gets or sets the color optimizer
        /// </summary>
        public bool ColorOptimizer {
            get { 
                return (plugin & PLUGIN_COLOR_OPTIMIZER) > 0; 
            }
        
            set {
                if ( value )
                    plugin = plugin | PLUGIN_COLOR_OPTIMIZER;
                else
                    plugin = plugin & (PLUGIN_ALL & ~PLUGIN_COLOR_OPTIMIZER);
            }
        }

        /// <summary>
        /// Gets or sets the plugin
        /// </summary>
        [XmlIgnore]
        public int Plugin {
            // Raw access to the bit set. It is XmlIgnore, so XML carries only the three boolean
            // properties, and reading XML rebuilds the bits through their setters.
            get { return plugin; }
            set { plugin = value; }
        }
        #endregion
    }

    /// <summary>
    /// Class for the host info data set
    /// </summary>
    public class HostInfoDataSource {
        #region Member Variables
        /// <summary>
        /// Shared by every method here; the refresh methods lock on it first, then on the join
        /// table they rebuild.
        /// </summary>
        private HostInfoDataSet hostDataSet;
        /// <summary>
        /// Built over the same DataSet as hostDataSet. It creates and fills the join tables, using
        /// the relations added in the constructor.
        /// </summary>
        private DataSetHelper helper;
        /// <summary>
        /// Starts as a copy of HostTable. RefreshHostData clears and refills this same instance,
        /// and GetHostViewData hands it out.
        /// </summary>
        private DataTable joinedHostTable;
        private DataTable joinedQueueTable;
        private DataTable joinedDriverTable;
        /// <summary>
        /// Used only as a scratch target for search results in RefreshHostData; it is never
        /// returned to callers.
        /// </summary>
        private DataTable joinedAllTable;
        #endregion

        /// <summary>
        /// Initializes a new instance of the HostInfoDataSource class.
        /// Sets up the data set to read drivers from a dispatched host list
        /// </summary>
        /// <param name="hostDataSet">The host info data set</param>
        public HostInfoDataSource(HostInfoDataSet hostDataSet) {
            // Commands are set up before InitData runs, and both run before the MAC pass, the
            // relations and the joins below, which depend on the loaded tables.
            this.hostDataSet = hostDataSet;

            hostDataSet.InitCommands();
            hostDataSet.InitData();

            // Replace the colons in the mac address with dashes
            foreach (DataRow row in hostDataSet.HostTable.Rows) {
                // For example "00:1A:2B" becomes "00-1A-2B". Only rows present at construction go
                // through this pass; Refresh reloads the rows without it.
                string macAddr = row["MAC_ADDRESS"].ToString();
                if (macAddr.Contains(":"))
                    row["MAC_ADDRESS"] = macAddr.Replace(":", "-");
            }

            DataSet dataSet = hostDataSet.HostDataSet;
            // A property cannot be passed by ref, so the DataSet goes through a local before
            // DataSetHelper receives it.
            this.helper = new DataSetHelper(ref dataSet);

            // Create the relations between the tables
            hostDataSet.HostDataSet.Relations.Add("HostQueue", 
                                                  hostDataSet.HostTable.Columns["HOST_NAME"],
                                                  hostDataSet.QueueTable.Columns["HOST_NAME"]);
            // The Add overload used here creates constraints by default. HOST_NAME must be unique
            // in HostTable, and every queue and driver row must name an existing host. The
            // relation names must also be new, so a second HostInfoDataSource over the same
            // HostInfoDataSet would fail here.
            hostDataSet.HostDataSet.Relations.Add("HostDriver", 
                                                  hostDataSet.HostTable.Columns["HOST_NAME"],
                                                  hostDataSet.DriverTable.Columns["HOST_NAME"]);
            // This two-column relation pairs a queue with the driver of the same name on the same
            // host; a driver of that name on another host does not match.
            hostDataSet.HostDataSet.Relations.Add("DriverQueue", 
                                                  new DataColumn[]{hostDataSet.DriverTable.Columns["DRIVER_NAME"], hostDataSet.DriverTable.Columns["HOST_NAME"]},
                                                  new DataColumn[]{hostDataSet.QueueTable.Columns["DRIVER_NAME"], hostDataSet.QueueTable.Columns["HOST_NAME"]});


            // Create the join table, so we can be more flexible in how we view the data
            joinedQueueTable = helper.CreateJoinTable("JOINED_QUEUE", 
                                                      hostDataSet.QueueTable,
                                                      "QUEUE_NAME, SHARE_NAME, DRIVER_NAME, HOST_NAME, HostQueue.OS_INFO, HostQueue.BIT_TYPE"); 
            // Fields written as "Relation.COLUMN" name parent columns through the relations added
            // above, so those relations have to exist before these calls.
            joinedDriverTable = helper.CreateJoinTable("JOINED_DRIVER",
                                                       hostDataSet.DriverTable,
                                                       "DRIVER_NAME, DRIVER_VERSION, HOST_NAME, HostDriver.OS_INFO, HostDriver.BIT_TYPE");

            // The columns here are queue, driver and host columns together, the shape
            // GetHostsBySearchCriteria fills; the table starts empty.
            joinedAllTable = helper.CreateJoinTable("JOINED_ALL",
                                                    hostDataSet.QueueTable,
                                                    "QUEUE_NAME, SHARE_NAME, DRIVER_NAME, DriverQueue.DRIVER_VERSION, HOST_NAME, HostQueue.OS_INFO, HostQueue.BIT_TYPE, HostQueue.IP_ADDRESS, HostQueue.IP_ADDRESS_FOR_SORT, HostQueue.MAC_ADDRESS, HostQueue.STATUS, HostQueue.MEMORY");
            
            // Copy takes both schema and current rows, so the host view starts with every host,
            // MAC addresses already rewritten.
            joinedHostTable = hostDataSet.HostTable.Copy();

            // Fills the driver and queue join tables once, so their getters return data straight
            // after construction.
            RefreshDriverData();
            RefreshQueueData();
        }

        /// <summary>
        /// Returns the excluded hosts view
        /// </summary>
        /// <returns>The excluded host data view</returns>
        public DataView GetExcludedHostViewData() {
            // DefaultView is a live view over ExcludedHostTable, so it follows Refresh without
            // being fetched again.
            return hostDataSet.ExcludedHostTable.DefaultView;
        }

        /// <summary>
        /// Returns the host data table
        /// </summary>
        /// <returns>The host data</returns>
        public DataTable GetHostViewData() {
            // Every call returns the same instance, and RefreshHostData clears and refills it in
            // place, so bound controls follow the change.
            return joinedHostTable;
        }

        /// <summary>
        /// Returns the queue view
        /// </summary>
        /// <returns>The queue data view</returns>
        public DataTable GetQueueViewData() {
            return joinedQueueTable;
        }

        /// <summary>
        /// Returns the driver view
        /// </summary>
        /// <returns>The driver data view</returns>
        public DataTable GetDriverViewData() {
            return joinedDriverTable;
        }

        /// <summary>
        /// Refresh the data: reads the four tables again from the database (as after a workspace
        /// clear-out); the join tables follow on the next RefreshHostData/Driver/Queue.
        /// </summary>
        public void Refresh() {
            // Uses the same lock as the refresh methods, so a reload never runs alongside a
            // rebuild of the join tables.
            lock (hostDataSet) {
                // Queue and driver rows are the children in the relations, so they are cleared
                // before the host rows they refer to.
                hostDataSet.QueueTable.Rows.Clear();
                hostDataSet.DriverTable.Rows.Clear();
                hostDataSet.HostTable.Rows.Clear();
                hostDataSet.ExcludedHostTable.Rows.Clear();
                hostDataSet.InitData();
            }
        }

        #region Refresh by Searching for Hosts
        /// <summary>
        /// Refresh the host data by the search criteria
        /// </summary>
        /// <param name="searchCriteria">The criteria to search the hosts by</param>
        public void RefreshHostData(string searchCriteria) {
            // Every refresh method takes the hostDataSet lock first and its own join table second;
            // this keeps the lock order the same across all three.
            lock (hostDataSet) lock (joinedHostTable) {

                // If there is no search criteria, just copy all the host data
                if (searchCriteria == null || searchCriteria.Length < 1) {
                    // A null or empty criteria restores every host. ImportRow copies each row's
                    // values into the host view.
                    joinedHostTable.Rows.Clear();
                    foreach (DataRow row in hostDataSet.HostTable.Rows) {
                        joinedHostTable.ImportRow(row); 
                    }
                    return; 
                }

                // joinedAllTable has one row per queue, so a host with three queues comes back
                // three times; this list keeps only the first.
                List<string> addedHosts = new List<string>();

                // Cleared before the search so results from an earlier search do not mix in.
                joinedAllTable.Rows.Clear();
                addedHosts.Clear();
                // Criteria the database refuses leave the hosts shown as they were
                if (!hostDataSet.GetHostsBySearchCriteria(joinedAllTable, searchCriteria))
                    return;
                // The host view is cleared only after the search succeeds, so a refused criteria
                // leaves the old rows in place.
                joinedHostTable.Rows.Clear();

                // Rows (A,q1), (A,q2), (B,q3) give the host rows A and B, each taken from its
                // first search row.
                foreach (DataRow row in joinedAllTable.Rows) {
                    string hostName = row["HOST_NAME"].ToString();

                    if (!addedHosts.Contains(hostName)) {
                        DataRow hostRow = joinedHostTable.NewRow();

                        // Only these eight host columns are copied; any other column of
                        // joinedHostTable keeps its default in the new row.
                        hostRow["HOST_NAME"] = row["HOST_NAME"];
                        hostRow["IP_ADDRESS"] = row["IP_ADDRESS"];
                        hostRow["IP_ADDRESS_FOR_SORT"] = row["IP_ADDRESS_FOR_SORT"];
                        hostRow["MAC_ADDRESS"] = row["MAC_ADDRESS"];
                        hostRow["OS_INFO"] = row["OS_INFO"];
                        hostRow["BIT_TYPE"] = row["BIT_TYPE"];
                        hostRow["MEMORY"] = row["MEMORY"];
                        hostRow["STATUS"] = row["STATUS"];
                        
                        joinedHostTable.Rows.Add(hostRow);
                        addedHosts.Add(hostName);
                    }
                }

            }
        }
        #endregion

        #region Refresh Driver/Queue Data

        /// <summary>
        /// Refresh the driver data
        /// </summary>
        public void RefreshDriverData() {
            // Rebuilds the driver join table from scratch each time with all driver rows, so it
            // reflects HostTable and DriverTable as they are now.
            lock (hostDataSet) lock (joinedDriverTable) {
                // Clear out the old data set data
                joinedDriverTable.Rows.Clear();

                // Insert all the data        
                helper.InsertJoinInto(joinedDriverTable, 
                                      hostDataSet.DriverTable,
                                      "DRIVER_NAME, DRIVER_VERSION, HOST_NAME, HostDriver.OS_INFO, HostDriver.BIT_TYPE",
                                      "",
                                      "");

            }

        }

        /// <summary>
        /// Refresh the queue data
        /// </summary>
        public void RefreshQueueData() {
            // Same rebuild as RefreshDriverData, for queues joined to their host's OS and bit
            // type.
            lock (hostDataSet) lock (joinedQueueTable) {

                joinedQueueTable.Rows.Clear();

                helper.InsertJoinInto(joinedQueueTable, 
                                      hostDataSet.QueueTable,
                                      "QUEUE_NAME, SHARE_NAME, DRIVER_NAME, HOST_NAME, HostQueue.OS_INFO, HostQueue.BIT_TYPE",
                                      "",
                                      "");
            }
        }
        #endregion

        #region Xml Serializing
        /// <summary>
        /// Write the data to an xml file
        /// </summary>
        /// <param name="xmlName">The name of the xml file</param>
        public void WriteXml(string xmlName) {
            // Serialization goes through hostDataSet. The join tables here change only when the
            // Refresh methods rebuild them.
            hostDataSet.WriteXml(xmlName);
        }

        /// <summary>
        /// Read the data from an xml file
        /// </summary>
        /// <param name="xmlName">The name of the xml file</param>
        public void ReadXml(string xmlName) {
            hostDataSet.ReadXml(xmlName);
        }
        #endregion
    }
}
