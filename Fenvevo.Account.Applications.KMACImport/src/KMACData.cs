/*
 * Imports an accounting export XML into the account and device in-memory stores, then announces
 * each imported device for polling. Deserialize walks the root's children in three passes: device
 * and section records first, then groups, media sizes, media types and counters, then media kinds.
 * The order matters because later passes look up the device IDs, models, limits and section names
 * that earlier passes store in this object's dictionaries. The parse methods only fill those
 * per-device dictionaries. After parsing, each supported device's accounting object is built from
 * them and written to the account store, every device entry goes to the device store, and a
 * new-device event is fired for each device with a parsable IP address. Two static tables, shared
 * by all instances, map counter indices to counter and restriction column names.
 */
using System;
using System.Text;
using System.Reflection;
using System.Net;
using System.Net.Sockets;
using System.Collections;
using System.Collections.Generic;
using System.Xml;
using Fenvevo.Core.Services.Messaging;

using log4net;

using Fenvevo.Account.Controllers.AccountController;
using Fenvevo.Account.Controllers.AccountController.ModelHandling;
using Fenvevo.Account.Data.AccountInfoData;

using Fenvevo.Device.Data.DeviceInfoData;
using Fenvevo.Device.Applications.CommonDeviceProperties;


namespace Fenvevo.Account.Applications.KMACImport
{
    /// <summary>
    /// All import state lives in instance dictionaries that Deserialize fills while parsing and
    /// reads back at its end. Nothing in this class clears them.
    /// </summary>
    internal class KMACData
    {
        // {Index_Sub, {Index_Item, NAME}}
        private static Dictionary<int, Dictionary<int, String>> WiseCoreModelsCountersTable = new Dictionary<int, Dictionary<int, String>>();
        /// <summary>
        /// Same shape as the counters table, {Index_Sub, {Index_Item, NAME}}, but it holds
        /// restriction column names. It has fewer entries, so some counters get no restriction
        /// value.
        /// </summary>
        private static Dictionary<int, Dictionary<int, String>> WiseCoreModelsRestrictionsTable = new Dictionary<int, Dictionary<int, String>>();
        //////////////////////////////////////////////////////////////////////
        #region Xml Tags and Attributes

        //[accountingData]
        //  [DeviceInfo1  DeviceID="100"
        //                IPAddress="203.0.113.25"
        //                IPv6Address=""
        //                Date_Access="2006/01/01 00:23:00"
        //                Result_Access="0"
        //                Date_Counter="2000/01/01 00:00:00"
        //                Name_Host="HOST01" Name_Model="ABCD-000 printer" ID_Vendor=""
        //                Attribute_Key="Laser"
        //                Name_Community="Public"
        //                Key_Serial=""
        //                Key_Asset=""
        //                Number_Entry="100"
        //                Balance_Pattern="1"
        //                Balance_Base="1000"
        //                Balance_Max="1000"
        //                Mode_Account="2"
        //                Flg_Account_Print="0"
        //                Flg_Account_Copy="0"
        //                Flg_Account_Scan="0"
        //                Flg_Account_Fax="0"
        //                Flg_Account_Printer="1"
        //                Flg_Account_IFAX="0"
        //                Flg_Account_Scanner="1"
        //                Flg_Account_FAX="1"
        //                Flg_Access="Code"
        //                Code_Password="000000"
        //                Flg_Access_Pequeno="ID"
        //                Code_UserID="000000"
        //                Code_ID="000000"
        //                Code_Key="000000"
        //                Code_PIN="0000"
        //                Code_Admin="000000"
        //                Flg_AccInfo_Counter="1"
        //                Flg_AccInfo_Balance="1"
        //                Flg_ErrReport_Code="1"
        //                Flg_ErrReport_Over="1"
        //                Flg_ErrCancel_Code="1"
        //                Flg_ErrCancel_Over="1"
        //                Flg_PrintPermission="1" />


        //  DeviceInfoSingle            1
        //  [DeviceInfo1       XI  *]
        private const String ELEMENT_NAME_DEVICEINFO = "DeviceInfo1";
        /// <summary>
        /// The integer key of devices, accountModels, deviceTimestamps and devicesID. Every other
        /// element type carries it to name the device it belongs to.
        /// </summary>
        private const String ATTRIBUTE_DeviceID                 = "DeviceID";             // Number      1 - 999                                      ;[Rec] Index in Printer_Status
        private const String ATTRIBUTE_IPAddress                = "IPAddress";            // String      @Len(15)  First 3[Dig].3[Dig].3[Dig].3[Dig]
        //                                                                                      ;[Rec] IP address last update
        //                                !!!hard coded to yyyy/MM/dd - ShortDatePattern in KMAC3
        private const String ATTRIBUTE_Date_Access              = "Date_Access";          // String      @Len(19)  yyyy/mm/dd hh:mm:ss                      ;[Rec] Last access date
        private const String ATTRIBUTE_Name_Host                = "Name_Host";            // String      @Len(63)                                     ;[Rec] Printer Host Name
        private const String ATTRIBUTE_Name_Model               = "Name_Model";           // String      @Len(63)                                     ;[Rec] Printer model name
        private const String ATTRIBUTE_Name_Community           = "Name_Community";       // String      @Len(31)                                     ;[Rec] Community
        private const String ATTRIBUTE_Key_Serial               = "Key_Serial";           // String      @Len(63)                                     ;[Rec] Machine serial number
        private const String ATTRIBUTE_Key_Asset                = "Key_Asset";            // String      @Len(15)  An alphanumeric 15-digit arbitrary     ;[Rec] Asset number
        private const String ATTRIBUTE_Number_Entry             = "Number_Entry";         // Number      5,10,20,50,100                               ;[Rec] Possible number of registrations
        private const String ATTRIBUTE_Balance_Pattern          = "Balance_Pattern";      // Number      0 - 2                                        ;[Rec] Limit counter by ColorCopy/position
        //                                                                                        1:Square/Tandom 2:Colorcopy 0:No Limit
        private const String ATTRIBUTE_Balance_Base             = "Balance_Base";         // Number      0 - 1,000,000                                ;[Rec] Unit(Basic)
        /// <summary>
        /// Stored as LIMITCOUNTER_MAX, which also supplies the limit for any restriction whose
        /// Counter_Max is -2.
        /// </summary>
        private const String ATTRIBUTE_Balance_Max              = "Balance_Max";          // Number      0 - 1,000,000                                ;[Rec] Unit(Max)
        private const String ATTRIBUTE_Mode_Account             = "Mode_Account";         // Number      0 - 3                                        ;[Rec] Authentication mode
        //                                                                                        0:Don't authentication 1:Only 2:Only 3:and
        private const String ATTRIBUTE_Flg_Account_Printer      = "Flg_Account_Printer"; // Number      0 - 1                                        ;[Rec] Control code
        private const String ATTRIBUTE_Flg_Account_Copy         = "Flg_Account_Copy";     // Number      0 - 1                                        ;[Rec] Control code
        private const String ATTRIBUTE_Flg_Account_Scanner      = "Flg_Account_Scanner";  // Number      0 - 1                                        ;[Rec] Control code
        private const String ATTRIBUTE_Flg_Account_FAX          = "Flg_Account_FAX";      // Number      0 - 1                                        ;[Rec] Control code

        /// <summary>
        /// Bit weights that pack the four 0/1 account flags into one ACCOUNT_MODE value: printer is
        /// bit 0, copy bit 1, scanner bit 2 and fax bit 3.
        /// </summary>
        private const int Flg_Account_Printer_Weight = (1 << 0);
        private const int Flg_Account_Copy_Weight = (1 << 1);
        private const int Flg_Account_Scanner_Weight = (1 << 2);
        private const int Flg_Account_FAX_Weight = (1 << 3);

        private const String ATTRIBUTE_Code_Password            = "Code_Password";        // String      @Len(7)    6[Dig]                               ;[Rec] Access password
        private const String ATTRIBUTE_Code_UserID              = "Code_UserID";          // String      @Len(7)    6[Dig]                               ;[Rec] UserID
        private const String ATTRIBUTE_Code_Admin               = "Code_Admin";           // String      @Len(7)    6[Dig]                               ;[Rec] Administrator password
        private const String ATTRIBUTE_Flg_ErrReport_Code       = "Flg_ErrReport_Code";   // Number      0 - 1                                        ;[Rec] Authentication error report
        private const String ATTRIBUTE_Flg_ErrReport_Over       = "Flg_ErrReport_Over";   // Number      0 - 1                                        ;[Rec] Limit counter error
        private const String ATTRIBUTE_Flg_ErrCancel_Code       = "Flg_ErrCancel_Code";   // Number      0 - 1                                        ;[Rec] Authentication error and cancel print
        private const String ATTRIBUTE_Flg_ErrCancel_Over       = "Flg_ErrCancel_Over";   // Number      0 - 1                                        ;[Rec] Limit counter error and cancel print
        private const String ATTRIBUTE_Flg_PrintPermission      = "Flg_PrintPermission";  // Number      0 - 1                                        ;[Rec] Authentication error print permission
        //  SectionInfoXI                   *
        //  <SectionInfo1                   XI   *
        private const String ELEMENT_NAME_SECTIONINFO = "SectionInfo1";
        private const String ATTRIBUTE_ControlCode  = "ControlCode";   // Number      1-999
        //  AccountNo       XI  AccountNo   O - Other                  ;[Rec] Account no.
        private const String ATTRIBUTE_AccountNo = "AccountNo";    // Number      1-99,99,99   o - Other
        //                                                                                      ;[Rec] Group number, Other = group accumulation
        //  SectionName                     ;[Rec] Group display name (rd line)
        private const String ATTRIBUTE_SectionName = "SectionName"; // String      @Len(31)
        /// <summary>
        /// Its decoded value becomes ACCOUNT_SUBNAME for a KmGroup1 with the same AccountNo whose
        /// Name_Search is empty.
        /// </summary>
        private const String ATTRIBUTE_SectionSearch = "SectionSearch";   // String      @Len(15)                         ;[Rec] Group retrieval name (nd line)

        /// <summary>
        /// One KmGroup1 element per device and account. It creates that account's counters and
        /// restrictions objects.
        /// </summary>
        private const String ELEMENT_NAME_KMGROUP = "KmGroup1";
        // XI   *
        //  KmGroup1
        private const String ATTRIBUTE_Name_Caption             = "Name_Caption";            // String      @Len(31)                         ;[Rec] Name for display
        private const String ATTRIBUTE_Name_Search              = "Name_Search";          // String      @Len(15)                         ;[Rec] Name for retrieval
        private const String ATTRIBUTE_Balance_Type             = "Balance_Type";         // Number      0 - 2                                        ;[Rec] limit counter type
        //                                                                                        0:Own limit 1:Group limit 2:System limit
        private const String ATTRIBUTE_Status                   = "Status";               // Number      0 - 1                                        ;[Rec] Status flag
        /// <summary>
        /// Copied unchanged into the group's FAX_TRANSMISSION_TIME.
        /// </summary>
        private const String ATTRIBUTE_FAXSendTime              = "FAXSendTime";          // Number      0 - 12000                                      [Rec] Fax transmission time
        //  KmMediaSize1                    XI   *
        private const String ELEMENT_NAME_KmMediaSize = "KmMediaSize";
        //  KmMediaType1                    XI   *
        private const String ELEMENT_NAME_KmMediaType = "KmMediaType";
        //  KmMediaKind1                    XI   *
        private const String ELEMENT_NAME_KmMediaKind = "KmMediaKind";
        //  KmCount1                        XI   *
        private const String ELEMENT_NAME_KmCount = "KmCount";
        private const String ATTRIBUTE_MediaSizeID              = "MediaSizeID";          // Number, 0 - 7                                      [Rec] Media sizeID
        private const String ATTRIBUTE_MediaName                = "MediaName";            // String, @Len(15),NONE Only                         [Rec] Media Name
        private const String ATTRIBUTE_MediaTypeID              = "MediaTypeID";          // Number, 0 - 7                                      [Rec] Media TypedID
        /// <summary>
        /// Only MediaID values up to 5 are imported; ParseKMMEDIAKind drops any higher ID.
        /// </summary>
        private const String ATTRIBUTE_MediaID                  = "MediaID"; // Number, 1 - 8 1 - SINGLE COLOR A4_SHIT  2 - SINGLE COLOR A4_OHP 3 - SINGE COLOR A3 4 - FULL COLOR A4_SHIT 5 - FULL COLOR A4_OHP 6 - FULL COLOR A3 7 - OTHER CLOR COPY A4_SHIT 8 - OTHER COLOR COPY A3  [Rec] The ID of item[Media]
        /// <summary>
        /// Index_Sub and Index_Item together select one name in each of the static counter and
        /// restriction tables.
        /// </summary>
        private const String ATTRIBUTE_Index_Sub                = "Index_Sub";            // Number, 1 - 4     1 - PRINT   2 - COPY   3 - SCAN    4 - FAX                 [Rec} Used to distinguish the different function category
        private const String ATTRIBUTE_Index_Item               = "Index_Item";           // Number 1 - 2      1 - TOTAL     2 - ITEM["PRINT"]                  [Rec] Used to distinguish the different item of task
        private const String ATTRIBUTE_Counter_Item = "Counter_Item"; // Number, 1 - 99999999  [Rec] The value of counter of device
        /// <summary>
        /// The value -2 means the account has no limit of its own, and the device's Balance_Max is
        /// used instead.
        /// </summary>
        private const String ATTRIBUTE_Counter_Max              = "Counter_Max";          // Number, -2 - 99999999 -2 - not set 5   [Rec} User counter limit value
        private const String ATTRIBUTE_Flg_Restriction          = "Flg_Restriction";      // Number, 0 - 1     0   [Rec] The flag of using this restriction
        private const String ATTRIBUTE_Flg_BalanceLimit         = "Flg_BalanceLimit";     // Number, 0 - 1     0 - User Limit 1   [Rec] The flag of using the Balance restriction

        #endregion

        //////////////////////////////////////////////////////////////////////
        #region Private Member Variables

        private static ILog logger = LogManager.GetLogger("fenvevo.log");

        /// <summary>
        /// Keyed by the DeviceID attribute. Entries are created on first lookup by
        /// GetAddAccountingDeviceByID, and the Devices property exposes this map.
        /// </summary>
        private Dictionary<int, AccountingDevice> devices = new Dictionary<int, AccountingDevice>();
        /// <summary>
        /// The model looked up by model name for each device, used to turn media size and type IDs
        /// into names. The stored value can be null when the lookup finds no model.
        /// </summary>
        private Dictionary<int, AccountModel> accountModels = new Dictionary<int, AccountModel>();

        /// <summary>
        /// Last access time per device, present only when Date_Access parsed. KmGroup1 reads it as
        /// UPDATED.
        /// </summary>
        private Dictionary<int, DateTime> deviceTimestamps = new Dictionary<int, DateTime>();

        /// <summary>
        /// Maps the DeviceID integer to the string ID built by MakeMOID. Every later element type
        /// resolves its device here, and the final loops of Deserialize walk this map.
        /// </summary>
        private Dictionary<int, String> devicesID = new Dictionary<int, String>();

        /// <summary>
        /// The ACC_DEVICE object per string device ID. Its InnerObjects collect all accounting
        /// objects of the device before it is stored.
        /// </summary>
        private Dictionary<String, ObjectE> devicesObjectE = new Dictionary<String, ObjectE>();
        /// <summary>
        /// Per device, the media size objects keyed by MediaSizeID. They hold the raw MediaName and
        /// are not added to the stored device object.
        /// </summary>
        private Dictionary<String, Dictionary<String, ObjectE>> devicesKmMediaSizeObjectE = new Dictionary<String, Dictionary<String, ObjectE>>();
        private Dictionary<String, Dictionary<String, ObjectE>> devicesKmMediaTypeObjectE = new Dictionary<String, Dictionary<String, ObjectE>>();
        private Dictionary<String, Dictionary<String, ObjectE>> devicesKmMediaKindObjectE = new Dictionary<String, Dictionary<String, ObjectE>>();
        /// <summary>
        /// Per device, the ACC_MEDIA_LIST entries in parse order, including the extra NONE and ALL
        /// entries.
        /// </summary>
        private Dictionary<String, List<ObjectE>> devicesKmMediaListObjectE = new Dictionary<String, List<ObjectE>>();
        /// <summary>
        /// Per device and AccountNo, the ACC_COUNTERS objects. The restrictions map below uses the
        /// same two keys, so both objects of an account line up.
        /// </summary>
        private Dictionary<String, Dictionary<String, ObjectE>> devicesAccountObjectECntr = new Dictionary<String, Dictionary<String, ObjectE>>();
        private Dictionary<String, Dictionary<String, ObjectE>> devicesAccountObjectERestr = new Dictionary<String, Dictionary<String, ObjectE>>();

        /// <summary>
        /// Device store entries with DEV_ properties per string device ID. They are inserted into
        /// the device store after the accounting objects.
        /// </summary>
        private Dictionary<String, ObjectEntry> devicesObjectEntry = new Dictionary<String, ObjectEntry>();
        /// <summary>
        /// Additions happen under a lock on the list itself.
        /// </summary>
        private List<String> devicesIds = new List<String>();

        private Dictionary<String, Credentials> devicesCredentials = new Dictionary<String, Credentials>();// this stores throught the device id, the read community, the serial number and others
        /// <summary>
        /// Model names of devices skipped during import, each listed once. Exposed through
        /// ModelsNotSupported.
        /// </summary>
        private List<String> modelsNotSupported = new List<String>();

        /// <summary>
        /// Per DeviceID, a list of media type IDs seeded with 0 and extended as media types are
        /// parsed.
        /// </summary>
        private Dictionary<int, List<int>> deviceOrderedMediaTypeIDs = new Dictionary<int, List<int>>();
        /// <summary>
        /// SectionInfo1 names per AccountNo. They serve as fallbacks when a KmGroup1 has an empty
        /// caption or search name.
        /// </summary>
        private Dictionary<String, String> dicAccountName = new Dictionary<String, String>();
        private Dictionary<String, String> dicAccountSubname = new Dictionary<String, String>();

        #endregion

        //////////////////////////////////////////////////////////////////////
        #region Retrieving of name corresponding to given indices
        // AddValueToTable() is common for WiseCoreModelsCountersTable and WiseCoreModelsRestrictionsTable
        private static void AddValueToTable(int Index_Sub, int Index_Item, String name, Dictionary<int, Dictionary<int, string>> table)
        {
            // The inner map for a new Index_Sub is created on first use. The indexer then adds or
            // overwrites, so a repeated index pair keeps the last name given.
            Dictionary<int, string> submap = null;
            if (!table.TryGetValue(Index_Sub, out submap))
            {
                table.Add(Index_Sub, submap = new Dictionary<int, string>());
            }
            submap[Index_Item] = name;
        }
        /// <summary>
        /// Runs once, before the first use of the class, and fills both lookup tables. After that
        /// the tables are only read.
        /// </summary>
        static KMACData()
        {
            //++++++++++++++++++++++++++++++++++++++++++++++++++
            // Counters: Base case the first name under Counter[Totalization column]

            AddValueToTable(2, 1, "COPY_TOTAL", WiseCoreModelsCountersTable);      // Copy Total  
            AddValueToTable(2, 2, "COPY_FULLCOLOR", WiseCoreModelsCountersTable);     // Copy Full Color
            AddValueToTable(2, 3, "COPY_SINGLECOLOR", WiseCoreModelsCountersTable);   // Copy Single Color

            AddValueToTable(1, 1, "PRINT_TOTAL", WiseCoreModelsCountersTable);    // Print Total 
            AddValueToTable(1, 2, "PRINT_FULLCOLOR", WiseCoreModelsCountersTable);   // Print Full Color

            AddValueToTable(3, 1, "SCAN_TOTAL", WiseCoreModelsCountersTable);      // Scan Total  
            AddValueToTable(3, 2, "SCAN_COPY", WiseCoreModelsCountersTable);    // Scan Copy
            AddValueToTable(3, 3, "SCAN_OTHER", WiseCoreModelsCountersTable);    // Scan Other

            AddValueToTable(4, 1, "FAX_TRANSMISSION_PAGES", WiseCoreModelsCountersTable);     // FAX Transmission Pages

            AddValueToTable(5, 1, "FAX_RECEIVE", WiseCoreModelsCountersTable);     // FAX Receive

            AddValueToTable(7, 1, "DUPLEX_2_SIDED", WiseCoreModelsCountersTable);         // Duplex: 2 Sided
            AddValueToTable(7, 2, "DUPLEX_1_SIDED", WiseCoreModelsCountersTable);         // Duplex: 1 Sided
            AddValueToTable(7, 3, "COMBINE_NONE", WiseCoreModelsCountersTable);           // Combine: None
            AddValueToTable(7, 4, "COMBINE_2_IN_1", WiseCoreModelsCountersTable);         // Combine: 2-in-1
            AddValueToTable(7, 5, "COMBINE_4_IN_1", WiseCoreModelsCountersTable);         // Combine: 4-in-1

            AddValueToTable(6, 1, "PS_1", WiseCoreModelsCountersTable);          // Page Size: 1
            AddValueToTable(6, 2, "PS_2", WiseCoreModelsCountersTable);          // Page Size: 2
            AddValueToTable(6, 3, "PS_3", WiseCoreModelsCountersTable);          // Page Size: 3
            AddValueToTable(6, 4, "PS_4", WiseCoreModelsCountersTable);          // Page Size: 4
            AddValueToTable(6, 5, "PS_5", WiseCoreModelsCountersTable);          // Page Size: 5
            AddValueToTable(6, 6, "PS_OTHER", WiseCoreModelsCountersTable);          // Page Size: Other

            //++++++++++++++++++++++++++++++++++++++++++++++++++

            // Restrictions

            AddValueToTable(2, 1, "COPY_TOTAL_R", WiseCoreModelsRestrictionsTable);      // Copy Total  
            AddValueToTable(2, 2, "COPY_FULLCOLOR_R", WiseCoreModelsRestrictionsTable);     // Copy Full Color
            AddValueToTable(2, 3, "COPY_SINGLECOLOR_R", WiseCoreModelsRestrictionsTable);   // Copy Single Color

            AddValueToTable(1, 1, "PRINT_TOTAL_R", WiseCoreModelsRestrictionsTable);    // Print Total 
            AddValueToTable(1, 2, "PRINT_FULLCOLOR_R", WiseCoreModelsRestrictionsTable);   // Print Full Color

            // There is no SCAN_COPY restriction, so a count with Index_Sub 3 and Index_Item 2 sets
            // only a counter. Likewise, Index_Sub 5, 6 and 7 have counters but no restrictions.
            AddValueToTable(3, 1, "SCAN_TOTAL_R", WiseCoreModelsRestrictionsTable);      // Scan Total  
            AddValueToTable(3, 3, "SCAN_OTHER_R", WiseCoreModelsRestrictionsTable);    // Scan Other

            AddValueToTable(4, 1, "FAX_TRANSMISSION_R", WiseCoreModelsRestrictionsTable);     // FAX Transmission Pages

        }

        /// <summary>
        /// Returns null when either index is missing from the given table. Example: (2, 3) yields
        /// COPY_SINGLECOLOR from the counters table and COPY_SINGLECOLOR_R from the restrictions
        /// table, while (3, 2) yields SCAN_COPY and then null.
        /// </summary>
        public static String GetNameByIndices(int Index_Sub, int Index_Item, Dictionary<int, Dictionary<int, string>> table)
        {
            String name = null;
            Dictionary<int, string> submap = null;
            if (table.TryGetValue(Index_Sub, out submap) && submap.TryGetValue(Index_Item, out name))
            {
                return name;
            }
            return null;
        }

        #endregion


        //////////////////////////////////////////////////////////////////////
        #region Constructor

        public KMACData()
        {
            // Every new instance registers its own handler with the shared event manager for this
            // event.
            EventManagerFactory.GetEventManager().AddHandler("EVENT_ACCOUNTING_SETTINGS_DATA_NEW_DEVICE",
                new GlobalEventHandler(this.OnDeviceIsAddedToAccountingManagement));
        }

        #endregion


        //////////////////////////////////////////////////////////////////////
        public Dictionary<int, AccountingDevice> Devices
        {
            get { return devices; }
            // Replacing the map sends all later lookups and newly created devices to the given
            // map.
            set { devices = value; }
        }

        //////////////////////////////////////////////////////////////////////
        #region Models Supporetd 
        public List<String> ModelsNotSupported
        {
            get { return modelsNotSupported; }
            set { modelsNotSupported = value; }
        }

        #endregion


        //////////////////////////////////////////////////////////////////////
        #region Parsing
        public void Deserialize(XmlNode node)
        {
            // the Sectioninfo should be processed before ACC_COUNTERS
            foreach (XmlElement deviceElement in node.ChildNodes)
            {
                // First pass. Device records must be read before any other element, because later
                // elements resolve DeviceID through devicesID and media names through
                // accountModels. Section names are collected now so groups can fall back to them.
                if (deviceElement.Name == ELEMENT_NAME_DEVICEINFO)
                {
                    ParseDEVICEINFO(deviceElement);
                }
                else if (deviceElement.Name == ELEMENT_NAME_SECTIONINFO)
                {
                    ParseSECTIONINFO(deviceElement);
                }
            }


            // Second pass. ParseKMCount reads the LIMITCOUNTER_MAX set in the first pass. A count
            // that precedes its group in the XML still works, because both fetch the same
            // per-account objects on demand.
            foreach (XmlElement deviceElement in node.ChildNodes)
            {
                if (deviceElement.Name == ELEMENT_NAME_KMGROUP)
                {
                    ParseKMGROUP(deviceElement);
                }
                else if (deviceElement.Name == ELEMENT_NAME_KmMediaSize)
                {
                    ParseKMMEDIASIZE(deviceElement);
                }
                else if (deviceElement.Name == ELEMENT_NAME_KmMediaType)
                {
                    ParseKMMEDIAType(deviceElement);
                }
                else if (deviceElement.Name == ELEMENT_NAME_KmCount)
                {
                    ParseKMCount(deviceElement);
                }
            }

            // Third pass: media kinds only, after the size and type objects of the second pass
            // exist.
            foreach (XmlElement deviceElement in node.ChildNodes)
            {
                if (deviceElement.Name == ELEMENT_NAME_KmMediaKind)
                {
                    ParseKMMEDIAKind(deviceElement);
                }
            }

            // Builds and stores the accounting object of each device. Unsupported models are
            // skipped here but still reach the two loops below.
            foreach (KeyValuePair<int, String> kvp in devicesID)
            {
                AddDeviceAccountsToWorkSapce(kvp.Key, kvp.Value);
            }

            // Every device entry goes to the device store, whether or not its accounting data was
            // stored.
            foreach (KeyValuePair<String, ObjectEntry> kvp in devicesObjectEntry)
            {
                DeviceInfoMemoryDB.InsertUpdateDeviceInfoEntry(kvp.Value);
            }

            // Last step: one new-device event per device whose IP address parses.
            foreach (KeyValuePair<int, String> kvp in devicesID)
            {
                AddDeviceInfoToWorkSapce(kvp.Key, kvp.Value);
            }
        }

        /// <summary>
        /// Get-or-create. The returned device is always in devices, so an unknown ID adds an empty
        /// device.
        /// </summary>
        private AccountingDevice GetAddAccountingDeviceByID(int id)
        {
            AccountingDevice accountingDevice = null;
            if (!devices.TryGetValue(id, out accountingDevice))
            {
                accountingDevice = new AccountingDevice();
                devices.Add(id, accountingDevice);
            }
            return accountingDevice;
        }

        /// <summary>
        /// Get-or-create on the given map. A new object carries only the device ID.
        /// </summary>
        private ObjectE GetDeviceObjectEByDeviceID(String deviceId, Dictionary<String, ObjectE> dictToLookForIn)
        {
            ObjectE objE = null;
            if (!dictToLookForIn.TryGetValue(deviceId, out objE))
            {
                objE = new ObjectE(deviceId);
                dictToLookForIn.Add(deviceId, objE);
            }
            return objE;
        }
        /// <summary>
        /// Two-level get-or-create. Both the inner map per device and the object per inner key are
        /// created on first use. Any lookup, even from a later pass, therefore returns the same
        /// instance for the same pair.
        /// </summary>
        private ObjectE GetAccountObjectEByDeviceIDAccountID(String deviceId, String accountId, Dictionary<String, Dictionary<String, ObjectE>> dictDictToLookForIn)
        {
            Dictionary<String, ObjectE> objEm = null;
            if (!dictDictToLookForIn.TryGetValue(deviceId, out objEm))
            {
                objEm = new Dictionary<string, ObjectE>();
                dictDictToLookForIn.Add(deviceId, objEm);
            }
            ObjectE objE = null;
            if (!objEm.TryGetValue(accountId, out objE))
            {
                objE = new ObjectE(deviceId, accountId);
                objEm.Add(accountId, objE);
            }
            return objE;
        }

        /// <summary>
        /// Get-or-create on devicesObjectEntry, keyed by the string device ID.
        /// </summary>
        private ObjectEntry GetDeviceObjectEntryByDeviceID(String deviceId)
        {
            ObjectEntry objE = null;
            if (!devicesObjectEntry.TryGetValue(deviceId, out objE))
            {
                objE = new ObjectEntry(deviceId);
                devicesObjectEntry.Add(deviceId, objE);
            }
            return objE;
        }

        private void AddDeviceAccountsToWorkSapce(Int32 deviceIntId, String deviceId)
        {
            logger.DebugFormat("KMACData->AddDeviceAccountsToWorkSapce()");

            try
            {
                AccountingDevice accDev = GetAddAccountingDeviceByID(deviceIntId);

                ObjectE objE = null;
                String deviceType;
                // BaseModelName is preferred. ParseDEVICEINFO sets both names to the same decoded
                // model name.
                if (!String.IsNullOrEmpty(accDev.BaseModelName))
                {
                    deviceType = accDev.BaseModelName;
                }
                else if (!String.IsNullOrEmpty(accDev.ModelName))
                {
                    deviceType = accDev.ModelName;
                }
                else
                {
                    logger.InfoFormat("KMACData->AddDeviceAccountsToWorkSapce(): Skipping device {0}. Unable to get model name [2]", deviceId); // this can not happen -> skip that device
                    return; // can not import
                }


                // The device cannot be imported if the model is null, MaxAccount is zero or
                // negative, or the generation is Unknown. In that case the model name is recorded
                // once in ModelsNotSupported and nothing is stored for the device.
                AccountModel deviceModel = AccountController.GetDeviceModel(deviceType);

                // can we import it into our workspace?
                if (deviceModel == null || deviceModel.MaxAccount <= 0 || deviceModel.DeviceGeneration == AccountModel.DeviceGenerations.Unknown)
                {
                    logger.InfoFormat("KMACData->AddDeviceAccountsToWorkSapce(): Skipping device {0}. [model == null] is {1}, model.MaxAccount is {2}, model.DeviceGeneration is {3}.",
                        deviceId, deviceModel == null, (deviceModel == null) ? "N/A" : deviceModel.MaxAccount.ToString(), (deviceModel == null) ? "N/A" : deviceModel.DeviceGeneration.ToString());
                    if (!ModelsNotSupported.Contains(deviceType))
                        ModelsNotSupported.Add(deviceType);
                    return; // can not import
                }

                // The ACC_DEVICE object filled in ParseDEVICEINFO. The inner objects below are
                // appended to it.
                objE = GetDeviceObjectEByDeviceID(deviceId, devicesObjectE);

                ObjectEntry dev = GetDeviceObjectEntryByDeviceID(deviceId);
                // A device without a credentials entry throws here. The catch below logs it, and
                // that device's accounting data is not stored.
                Credentials cred = devicesCredentials[deviceId];

                // do not change the order
                if (devicesAccountObjectECntr.ContainsKey(deviceId))
                {
                    // Inner objects follow a fixed sequence: account counters, account
                    // restrictions, media kinds, then media list entries. Within each group they
                    // follow the map's enumeration order.
                    foreach (KeyValuePair<String, ObjectE> kvpierI in devicesAccountObjectECntr[deviceId])
                    {
                        objE.InnerObjects.Add(kvpierI.Value);
                    }
                }
                if (devicesAccountObjectERestr.ContainsKey(deviceId))
                {
                    foreach (KeyValuePair<String, ObjectE> kvpierI in devicesAccountObjectERestr[deviceId])
                    {
                        objE.InnerObjects.Add(kvpierI.Value);
                    }
                }
                if (devicesKmMediaKindObjectE.ContainsKey(deviceId))
                {
                    foreach (KeyValuePair<String, ObjectE> kvpierI in devicesKmMediaKindObjectE[deviceId])
                    {
                        objE.InnerObjects.Add(kvpierI.Value);
                    }
                }
                if (devicesKmMediaListObjectE.ContainsKey(deviceId))
                {
                    foreach (ObjectE mediaObE in devicesKmMediaListObjectE[deviceId])
                    {
                        objE.InnerObjects.Add(mediaObE);
                    }
                }

                // Stores the fully built device object under its string device ID.
                AccountInfoMemoryDB.InsertUpdateAccountingEntry(deviceId, objE, true);
            }
            catch (Exception ex)
            {
                // Any failure while building is logged at debug level. Only this device is
                // affected; the loop in Deserialize goes on with the next one.
                logger.DebugFormat("KMACData->AddDeviceAccountsToWorkSapce()", (Object)ex);
            }
        }

        private void AddDeviceInfoToWorkSapce(Int32 deviceIntId, String deviceId)
        {
            AccountingDevice accDev = GetAddAccountingDeviceByID(deviceIntId);

            // An address that does not parse is logged and the device is not announced.
            IPAddress deviceIpAddress;
            if (!IPAddress.TryParse(accDev.IPAddress, out deviceIpAddress))
            {
                logger.InfoFormat("KMACData->AddDeviceInfoToWorkSapce(): Skipping device {0}. Unable to parse IP address.", deviceId);
                return;
            }

            // get device accounting object
            ObjectE objE = GetDeviceObjectEByDeviceID(deviceId, devicesObjectE);

            // get device object
            ObjectEntry dev = GetDeviceObjectEntryByDeviceID(deviceId);
            // The credentials supply the SNMP community and the serial number for the event.
            Credentials cred = devicesCredentials[deviceId];

            // The MAC address is passed as null, and the base model name is used as the model.
            FireEventToPolling(deviceIpAddress, accDev.DeviceID,
                               accDev.BaseModelName, null, cred.Community, accDev.HostName, cred.SerialNumber);
        }

        private void ParseDEVICEINFO(XmlNode deviceElement)
        {

            logger.DebugFormat("KMACData->ParseDEVICEINFO()");

            try
            {
                // A missing attribute or a non-numeric value throws. The outer catch logs it and
                // drops the rest of this element, but entries already added earlier in the method
                // stay.
                int deviceIntegerId = Int32.Parse(deviceElement.Attributes[ATTRIBUTE_DeviceID].Value);

                // The model name is decoded from @NN escapes before it is used as the model key
                // and as the stored names.
                String modelName = GetNormalString(deviceElement.Attributes[ATTRIBUTE_Name_Model].Value);

                AccountingDevice accDev = GetAddAccountingDeviceByID(deviceIntegerId);
                accDev.IPAddress = deviceElement.Attributes[ATTRIBUTE_IPAddress].Value;
                accDev.ModelName = modelName;
                accDev.BaseModelName = modelName;
                accDev.HostName = deviceElement.Attributes[ATTRIBUTE_Name_Host].Value;

                String serial = deviceElement.Attributes[ATTRIBUTE_Key_Serial].Value;
                // A MAC placeholder built from the DeviceID. MakeMOID only uses it when the serial
                // is empty, giving "PD_000000000100" for DeviceID 100.
                String mac = deviceIntegerId.ToString();

                // With a serial, the ID is the class prefix, "_", the first two vendor letters and
                // the serial. For example, serial ABC123 gives "PD_KYABC123".
                String deviceId = MakeMOID("PD", "KYO", serial, mac);
                accDev.DeviceID = deviceId;

                // A repeated DeviceID throws here, after the AccountingDevice fields have already
                // been overwritten. The catch then stops this element.
                devicesID.Add(deviceIntegerId, deviceId);
                lock (devicesIds)
                {
                    devicesIds.Add(deviceId);
                }

                // The model may be null. The media name lookups for this device then find no size
                // or type list.
                AccountModel accM = AccountController.GetDeviceModel(modelName);
                accountModels.Add(deviceIntegerId, accM);

                Credentials cred = new Credentials();
                cred.Code_UserID   = deviceElement.Attributes[ATTRIBUTE_Code_UserID].Value;
                cred.Code_Password = deviceElement.Attributes[ATTRIBUTE_Code_Password].Value;
                cred.Code_Admin    = deviceElement.Attributes[ATTRIBUTE_Code_Admin].Value;
                cred.Community     = deviceElement.Attributes[ATTRIBUTE_Name_Community].Value;
                cred.SerialNumber  = deviceElement.Attributes[ATTRIBUTE_Key_Serial].Value;

                // Two DeviceInfo1 records that produce the same string ID, for instance by sharing
                // a serial, make this Add throw for the second one.
                devicesCredentials.Add(deviceId, cred);

                ObjectEntry dev = GetDeviceObjectEntryByDeviceID(deviceId);
                dev.Properties.Add("DEV_IPADDRESS", deviceElement.Attributes[ATTRIBUTE_IPAddress].Value);
                dev.Properties.Add("DEV_MODELNAME", modelName);
                dev.Properties.Add("DEV_BASEDMODELNAME", modelName);
                dev.Properties.Add("DEV_HOSTNAME", deviceElement.Attributes[ATTRIBUTE_Name_Host].Value);
                dev.Properties.Add("DEV_SERIALNUMBER", deviceElement.Attributes[ATTRIBUTE_Key_Serial].Value);
                dev.Properties.Add("DEV_STATUS", "Not Connected");

                ObjectE objE = GetDeviceObjectEByDeviceID(deviceId, devicesObjectE);
                objE.TableName = "ACC_DEVICE";
                objE.Properties.Add("MANAGE", 1); //  TAB_DEVICE;;Managed device
                // For Number_Entry="100" this stores 99.
                objE.Properties.Add("NUMBER_ACCOUNTS", Int32.Parse(deviceElement.Attributes[ATTRIBUTE_Number_Entry].Value) - 1); // -1 because in KMAC it stats from 1 and not 0

                int balance_pattern = Int32.Parse(deviceElement.Attributes[ATTRIBUTE_Balance_Pattern].Value);
                // Only patterns 1 and 2 produce COPY_COUNTER. Pattern 0 or any other value leaves
                // the property absent.
                if (balance_pattern == 1 || balance_pattern == 2)
                {
                    objE.Properties.Add("COPY_COUNTER", balance_pattern); //  TAB_DEVICE;BYTE;Color Copy Counter Enable/Disable
                }

                objE.Properties.Add("LIMIT_COUNTER_UNIT", Int32.Parse(deviceElement.Attributes[ATTRIBUTE_Balance_Base].Value));     //  TAB_DEVICE;INTEGER;Step of Limitcounter
                objE.Properties.Add("LIMITCOUNTER_MAX", Int32.Parse(deviceElement.Attributes[ATTRIBUTE_Balance_Max].Value));      //  TAB_DEVICE;INTEGER (default-value 99999999);Max of LimitCounter

                int b_mode = Int32.Parse(deviceElement.Attributes[ATTRIBUTE_Mode_Account].Value);
                objE.Properties.Add("ACCOUNT_MODE_MAIN", b_mode);  //  TAB_DEVICE;BYTE;Account mode Main 

                int b_tmp = -1;                                                 //  [ACC_DEVICE]ACCOUNTMODE

                int b_Flg_Account_Printer = Int32.Parse(deviceElement.Attributes[ATTRIBUTE_Flg_Account_Printer].Value);
                // Any flag value other than 0 or 1 counts as 0, so each flag adds at most its own
                // bit.
                if (b_Flg_Account_Printer != 0 && b_Flg_Account_Printer != 1)
                {
                    b_Flg_Account_Printer = 0;
                }
                int b_Flg_Account_Copy = Int32.Parse(deviceElement.Attributes[ATTRIBUTE_Flg_Account_Copy].Value);
                if (b_Flg_Account_Copy != 0 && b_Flg_Account_Copy != 1)
                {
                    b_Flg_Account_Copy = 0;
                }
                int b_Flg_Account_Scanner = Int32.Parse(deviceElement.Attributes[ATTRIBUTE_Flg_Account_Scanner].Value);
                if (b_Flg_Account_Scanner != 0 && b_Flg_Account_Scanner != 1)
                {
                    b_Flg_Account_Scanner = 0;
                }
                int b_Flg_Account_FAX = Int32.Parse(deviceElement.Attributes[ATTRIBUTE_Flg_Account_FAX].Value);
                if (b_Flg_Account_FAX != 0 && b_Flg_Account_FAX != 1)
                {
                    b_Flg_Account_FAX = 0;
                }
                // Example with the sample record: printer 1, copy 0, scanner 1 and fax 1 give 1 +
                // 0 + 4 + 8 = 13.
                b_tmp = b_Flg_Account_Printer * Flg_Account_Printer_Weight +
                    b_Flg_Account_Copy * Flg_Account_Copy_Weight +
                    b_Flg_Account_Scanner * Flg_Account_Scanner_Weight +
                    b_Flg_Account_FAX * Flg_Account_FAX_Weight;

                objE.Properties.Add("ACCOUNT_MODE", b_tmp);  //  TAB_DEVICE;BYTE;Account mode

                // These flags are stored as parsed, without the 0/1 clamping applied to the
                // account flags.
                objE.Properties.Add("ERROR_REPORT", Int32.Parse(deviceElement.Attributes[ATTRIBUTE_Flg_ErrReport_Code].Value)); //  TAB_DEVICE;BOOLEAN;OperationFlag1(Error Report)
                objE.Properties.Add("LIMIT_REPORT", Int32.Parse(deviceElement.Attributes[ATTRIBUTE_Flg_ErrReport_Over].Value)); //  TAB_DEVICE;BOOELAN;OperationFlag2(Limit Report)
                objE.Properties.Add("JOB_ERROR", Int32.Parse(deviceElement.Attributes[ATTRIBUTE_Flg_ErrCancel_Code].Value)); //  TAB_DEVICE;BOOLEAN;OperationFlag3(JobCancel Error)
                objE.Properties.Add("JOB_LIMMIT", Int32.Parse(deviceElement.Attributes[ATTRIBUTE_Flg_ErrCancel_Over].Value)); //  TAB_DEVICE;BOOLEAN;OperationFlag4(JobCancel Limit)
                // Flg_PrintPermission:                                     //  [ACC_DEVICE]PRINT_PERMITION
                objE.Properties.Add("PRINT_PERMITTION", Int32.Parse(deviceElement.Attributes[ATTRIBUTE_Flg_PrintPermission].Value)); //  TAB_DEVICE;BOOLEAN;OptionalFlag1

                // parsing timestamp
                try
                {
                    // The timestamp has its own try, so a bad date only leaves this device out of
                    // deviceTimestamps. DateTime.Parse applies the current culture's rules.
                    String timestampStr = GetNormalString(deviceElement.Attributes[ATTRIBUTE_Date_Access].Value);
                    logger.DebugFormat("KMACData->ParseDEVICEINFO() parsing timestamp timestampStr = " + timestampStr);
                    DateTime timeStamp = DateTime.Parse(timestampStr);
                    deviceTimestamps[deviceIntegerId] = timeStamp;
                }
                catch (Exception ex)
                {
                    logger.DebugFormat("KMACData->ParseDEVICEINFO() exception catch while parsing timestamp :", (Object)ex);
                }
            }
            catch (Exception ex)
            {
                logger.DebugFormat("KMACData->ParseDEVICEINFO()", (Object)ex);
            }
        }

        private void ParseSECTIONINFO(XmlNode element)
        {

            logger.DebugFormat("KMACData->ParseSECTIONINFO()");

            try
            {
                // Any letter case of OTHER becomes "Other", the same key that KmGroup1 and
                // KmCount1 use.
                String id_account_raw = element.Attributes[ATTRIBUTE_AccountNo].Value;
                if (id_account_raw.ToUpperInvariant() == "OTHER")
                    id_account_raw = "Other";
                String sectionName = GetNormalString(element.Attributes[ATTRIBUTE_SectionName].Value);
                String sectionSearch = GetNormalString(element.Attributes[ATTRIBUTE_SectionSearch].Value);

                // Indexer assignment, so a later SectionInfo1 with the same AccountNo replaces the
                // earlier names.
                dicAccountName[id_account_raw] = sectionName;
                dicAccountSubname[id_account_raw] = sectionSearch;
            }
            catch (Exception ex)
            {
                logger.DebugFormat("KMACData->ParseSECTIONINFO()", (Object)ex);
            }

        }

        private void ParseKMGROUP(XmlNode element)
        {
            logger.DebugFormat("KMACData->ParseKMGROUP()");

            try
            {
                int deviceIntegerId = Int32.Parse(element.Attributes[ATTRIBUTE_DeviceID].Value);
                // A DeviceID with no DeviceInfo1 makes this lookup throw, and the catch skips the
                // whole group.
                String deviceId = devicesID[deviceIntegerId];

                String id_account_raw = element.Attributes[ATTRIBUTE_AccountNo].Value;
                if (id_account_raw.ToUpper() == "OTHER")
                    id_account_raw = "Other";

                // ACCOUNT
                // Get current accout counter - dep id and acc id
                ObjectE objE = GetAccountObjectEByDeviceIDAccountID(deviceId, id_account_raw, devicesAccountObjectECntr);

                objE.TableName = "ACC_COUNTERS";

                //  <KmGroup1            XI   O
                //    DeviceID="100"               DeviceID = Printer Status Index
                //    AccountNo="1-99,99,99"       AccountNo = Group no (O - Other)
                //    RecNo="17"
                //    Name_Caption="Accounting Group 16"
                //    Name_Search="AVG016"               Name_Caption = Display group name
                //    Balance_Type="2"                   Name_Search = Group search key
                //    Status="0"                         Balance_Type = Limit Type. 0 = personal 1 = group 2 = system
                //    FAXSendTime="0"                    FAXSendTime = Fax transmission time
                //  />
                String name_Caption = GetNormalString(element.Attributes[ATTRIBUTE_Name_Caption].Value);
                String name_Search = GetNormalString(element.Attributes[ATTRIBUTE_Name_Search].Value);
                // An empty caption falls back to the SectionInfo1 name for the same AccountNo, and
                // then to the AccountNo itself. For example, AccountNo 5 with no caption and no
                // section gets "5". The search name below follows the same rule.
                if (String.IsNullOrEmpty(name_Caption))
                {
                    if (dicAccountName.ContainsKey(id_account_raw))
                        name_Caption = dicAccountName[id_account_raw];
                    else
                        name_Caption = id_account_raw;
                }
                if (String.IsNullOrEmpty(name_Search))
                {
                    if (dicAccountSubname.ContainsKey(id_account_raw))
                        name_Search = dicAccountSubname[id_account_raw];
                    else
                        name_Search = id_account_raw;
                }

                // Table Name ("ACC_COUNTERS") + Column Name 
                // 
                // ACC_COUNTERS:ACCOUNT_NAME             STRING(0x0020)
                objE.Properties.Add("ACCOUNT_NAME", name_Caption);
                // ACC_COUNTERS:ACCOUNT_SUBNAME          STRING(0x0020)
                objE.Properties.Add("ACCOUNT_SUBNAME", name_Search);
                // ACC_COUNTERS:ACCOUNT_STATUS           STRING(0x001C)
                // ACC_COUNTERS:ACCOUNT_STATUS_INT       INTEGER
                int status = Int32.Parse(element.Attributes[ATTRIBUTE_Status].Value);
                // Status 1 maps to Exceeded with code 4. A status of 0, or any other value, maps
                // to Normal with code 1.
                if (status == 1)
                {
                    objE.Properties.Add("ACCOUNT_STATUS", "Exceeded");
                    objE.Properties.Add("ACCOUNT_STATUS_INT", 4);
                }
                else
                {
                    objE.Properties.Add("ACCOUNT_STATUS", "Normal");
                    objE.Properties.Add("ACCOUNT_STATUS_INT", 1);
                }
                // ACC_COUNTERS:FAX_TRANSMISSION_TIME    INTEGER
                objE.Properties.Add("FAX_TRANSMISSION_TIME", Int32.Parse(element.Attributes[ATTRIBUTE_FAXSendTime].Value));
                //  ACC_COUNTERS:UPDATED                  DATE_TIME
                DateTime updated = System.DateTime.MinValue;
                // When no timestamp was parsed, TryGetValue sets updated to default(DateTime),
                // which equals DateTime.MinValue.
                deviceTimestamps.TryGetValue(deviceIntegerId, out updated);
                objE.Properties.Add("UPDATED", updated);

                // ACCOUNT RESTRICTIONS

                objE = GetAccountObjectEByDeviceIDAccountID(deviceId, id_account_raw, devicesAccountObjectERestr);

                // Only the table name is set here; restriction values come from KmCount1 elements.
                // Creating the object now gives the account a restrictions entry even when it has
                // no counts.
                objE.TableName = "ACC_RESTRICTIONS";
            }
            catch (Exception ex)
            {
                logger.DebugFormat("KMACData->ParseKMGROUP()", (Object)ex);
            }

        }

        private void ParseKMMEDIASIZE(XmlNode element)
        {
            logger.DebugFormat("KMACData->ParseKMMEDIASIZE()");

            try
            {
                int deviceIntegerId = Int32.Parse(element.Attributes[ATTRIBUTE_DeviceID].Value);
                String deviceId = devicesID[deviceIntegerId];

                String mediaSizeId = element.Attributes[ATTRIBUTE_MediaSizeID].Value;
                int mediaSizeInt = Int32.Parse(mediaSizeId);
                // The display name comes from the device model. It is null when the model or its
                // size list is missing, and "Unknown" when the ID lies past the list.
                String mediaSizeStr = GetPaperSizeStringByID(deviceIntegerId, mediaSizeInt);

                // The size object keyed by MediaSizeID keeps the raw MediaName. ParseKMMEDIAKind
                // later fetches the same object by the same key.
                ObjectE objE = GetAccountObjectEByDeviceIDAccountID(deviceId, mediaSizeId, devicesKmMediaSizeObjectE);
                //  <KmMediaSize1                   XI   *
                //    DeviceID="100"                       DeviceID = Printer Status Index
                //    MediaSizeID="1"                      MediaSizeID, see constants Media_Size in ModelHandling
                //    MediaName="A4_PLAIN"                 MediaName
                //  />
                String MediaName = GetNormalString(element.Attributes[ATTRIBUTE_MediaName].Value);
                objE.Properties.Add("value", MediaName);


                ObjectE mediaObjectE = new ObjectE(deviceId, 100 + mediaSizeInt, mediaSizeStr); // 100 + mediaSizeInt -> that means the size is a bar #100 i.e. bar 101 is LETTER etc
                mediaObjectE.TableName = "ACC_MEDIA_LIST";

                // put also NONE !!!
                List<ObjectE> mediaObjectEs = null;
                // The per-device media list is created on the first size or type seen for that
                // device.
                if (!devicesKmMediaListObjectE.TryGetValue(deviceId, out mediaObjectEs))
                {
                    devicesKmMediaListObjectE.Add(deviceId, mediaObjectEs = new List<ObjectE>());
                }
                mediaObjectEs.Add(mediaObjectE);

                // Only the size with ID 1 adds the extra NONE entry at bar 100, so that entry
                // appears once per device unless ID 1 repeats. For example, sizes 1 and 3 give
                // bars 101, 100 and 103, in that order.
                if (mediaSizeInt == 1) // first is A4_PLAIN (size!)
                {
                    mediaSizeInt = 0;
                    MediaName = "NONE";
                    mediaObjectE = new ObjectE(deviceId, 100 + mediaSizeInt, MediaName); // 100 + mediaSizeInt -> that means the size is a bar #100 i.e. bar 100 is NONE (in accounting/counting stats sent from device)
                    mediaObjectE.TableName = "ACC_MEDIA_LIST";

                    mediaObjectEs = null;
                    if (!devicesKmMediaListObjectE.TryGetValue(deviceId, out mediaObjectEs))
                    {
                        devicesKmMediaListObjectE.Add(deviceId, mediaObjectEs = new List<ObjectE>());
                    }
                    mediaObjectEs.Add(mediaObjectE);
                }
            }
            catch (Exception ex)
            {
                logger.DebugFormat("KMACData->ParseKMMEDIASIZE()", (Object)ex);
            }
        }

        private void ParseKMMEDIAType(XmlNode element)
        {
            logger.DebugFormat("KMACData->ParseKMMEDIAType()");

            try
            {
                int deviceIntegerId = Int32.Parse(element.Attributes[ATTRIBUTE_DeviceID].Value);
                String deviceId = devicesID[deviceIntegerId];

                String mediaTypeId = element.Attributes[ATTRIBUTE_MediaTypeID].Value;
                int mediaTypeInt = Int32.Parse(mediaTypeId);

                ObjectE objE = GetAccountObjectEByDeviceIDAccountID(deviceId, mediaTypeId, devicesKmMediaTypeObjectE);
                //  <KmMediaType1                   XI   *
                //    DeviceID="100"                       DeviceID = Printer Status Index
                //    MediaTypeID="1"                      MediaTypeID,
                //    MediaName="PLAIN"                    MediaName
                //  />
                String MediaName = GetNormalString(element.Attributes[ATTRIBUTE_MediaName].Value);
                objE.Properties.Add("value", MediaName);

                // The model's type name replaces the XML name unless it is null or contains
                // CUSTOM. In those cases the decoded MediaName from the XML stays, such as
                // "PLAIN".
                String mediaTypeStr = GetMediaTypeStringByID(deviceIntegerId, mediaTypeInt);
                if (mediaTypeStr != null && !mediaTypeStr.Contains("CUSTOM"))
                    MediaName = mediaTypeStr;

                // For example, MediaTypeID 3 becomes bar 203.
                ObjectE mediaObjectE = new ObjectE(deviceId, 200 + mediaTypeInt, MediaName); // 200 + mediaTypeInt -> the media types start at bar #200
                mediaObjectE.TableName = "ACC_MEDIA_LIST";

                // put also ALL !!!
                List<ObjectE> mediaObjectEs = null;
                if (!devicesKmMediaListObjectE.TryGetValue(deviceId, out mediaObjectEs))
                {
                    devicesKmMediaListObjectE.Add(deviceId, mediaObjectEs = new List<ObjectE>());
                }
                mediaObjectEs.Add(mediaObjectE);

                // Only type ID 1 adds the ALL entry at bar 200, right after its own bar 201.
                if (mediaTypeInt == 1) // first is PLAIN (Type)
                {
                    mediaTypeInt = 0;
                    MediaName = "ALL";
                    mediaObjectE = new ObjectE(deviceId, 200 + mediaTypeInt, MediaName); // bar #200 is ALL
                    mediaObjectE.TableName = "ACC_MEDIA_LIST";

                    mediaObjectEs = null;
                    if (!devicesKmMediaListObjectE.TryGetValue(deviceId, out mediaObjectEs))
                    {
                        devicesKmMediaListObjectE.Add(deviceId, mediaObjectEs = new List<ObjectE>());
                    }
                    mediaObjectEs.Add(mediaObjectE);
                }

                // Remember the order of the media types
                List<int> orderedMediaTypeIDs = null;
                // The order list is created on the first type seen for a device and seeded with 0.
                if (!deviceOrderedMediaTypeIDs.TryGetValue(deviceIntegerId, out orderedMediaTypeIDs))
                {
                    deviceOrderedMediaTypeIDs.Add(deviceIntegerId, orderedMediaTypeIDs = new List<int>());
                    orderedMediaTypeIDs.Add(0);
                }
                orderedMediaTypeIDs.Add(mediaTypeInt);

            }
            catch (Exception ex)
            {
                logger.DebugFormat("KMACData->ParseKMMEDIAType()", (Object)ex);
            }
        }

        private void ParseKMMEDIAKind(XmlNode element)
        {
            logger.DebugFormat("KMACData->ParseKMMEDIAKind()");

            try
            {
                int deviceIntegerId = Int32.Parse(element.Attributes[ATTRIBUTE_DeviceID].Value);
                String deviceId = devicesID[deviceIntegerId];

                String mediaKindId = element.Attributes[ATTRIBUTE_MediaID].Value;
                // A non-numeric MediaID throws here and is logged by the catch.
                if (Int32.Parse(mediaKindId) > 5)
                {
                    logger.DebugFormat("KMACData->ParseKMMEDIAKind() skipped mediaKindId = " + mediaKindId);
                    // skip media kinds higher than 5
                    return;
                }

                // The ACC_MEDIA object is keyed by MediaID, so a repeated MediaID for a device
                // reuses and extends the same object.
                ObjectE objE = GetAccountObjectEByDeviceIDAccountID(deviceId, mediaKindId, devicesKmMediaKindObjectE);
                objE.TableName = "ACC_MEDIA";

                String mediaSizeId = element.Attributes[ATTRIBUTE_MediaSizeID].Value;
                String mediaTypeId = element.Attributes[ATTRIBUTE_MediaTypeID].Value;

                ObjectE mediaSizeObjectE = GetAccountObjectEByDeviceIDAccountID(deviceId, mediaSizeId, devicesKmMediaSizeObjectE);
                ObjectE mediaTypeObjectE = GetAccountObjectEByDeviceIDAccountID(deviceId, mediaTypeId, devicesKmMediaTypeObjectE);

                int MediaSize = Int32.Parse(mediaSizeId);
                int MediaType = Int32.Parse(mediaTypeId);

                // Both values are names from the device model. Size 0 gives NONE and type 0 gives
                // ALL; other IDs may give null, or for sizes "Unknown".
                objE.Properties.Add("PAPER_SIZE", GetPaperSizeStringByID(deviceIntegerId, MediaSize));
                objE.Properties.Add("MEDIA_TYPE", GetMediaTypeStringByID(deviceIntegerId, MediaType));
            }
            catch (Exception ex)
            {
                logger.DebugFormat("KMACData->ParseKMMEDIAKind()", (Object)ex);
            }
        }

        private void ParseKMCount(XmlNode element)
        {
            logger.DebugFormat("KMACData->ParseKMCount()");

            try
            {
                int deviceIntegerId = Int32.Parse(element.Attributes[ATTRIBUTE_DeviceID].Value);
                String deviceId = devicesID[deviceIntegerId];

                String id_account_raw = element.Attributes[ATTRIBUTE_AccountNo].Value;
                if (id_account_raw.ToUpper() == "OTHER")
                    id_account_raw = "Other";

                // <KmCount1               XI   *
                //  DeviceID="1"                 DeviceID = Printer Status Index
                //  RecNo="1"                    
                //  AccountNo="9900100"          
                //  Index_Sub="1"                Index_Sub  Used to distinguish the different function category
                //  Index_Item="1"               Index_Item Used to distinguish the different item of task
                //  Counter_Item="123456"        
                //    Counter_Max="999999"         
                //    Flg_Restriction="0"           
                //    Flg_BalanceLimit="0"        
                //  />


                ObjectE objE = GetDeviceObjectEByDeviceID(deviceId, devicesObjectE);
                // The value -2 is the not-set marker. It is replaced by the device's
                // LIMITCOUNTER_MAX when that property holds an Int32.
                int MaxUserLimit = -2;
                if ((objE.Properties["LIMITCOUNTER_MAX"] as System.Int32?) != null)
                {
                    MaxUserLimit = (Int32)objE.Properties["LIMITCOUNTER_MAX"];
                }

                // Fetched by get-or-create, so a count whose group is missing or comes later still
                // lands on the account's objects.
                ObjectE objEAC = GetAccountObjectEByDeviceIDAccountID(deviceId, id_account_raw, devicesAccountObjectECntr);
                ObjectE objEAR = GetAccountObjectEByDeviceIDAccountID(deviceId, id_account_raw, devicesAccountObjectERestr);

                int Index_Sub = Int32.Parse(element.Attributes[ATTRIBUTE_Index_Sub].Value);
                int Index_Item = Int32.Parse(element.Attributes[ATTRIBUTE_Index_Item].Value);
                // All six numeric attributes must parse as Int32, or the whole count is dropped by
                // the catch.
                int Counter_Item = Int32.Parse(element.Attributes[ATTRIBUTE_Counter_Item].Value);
                int Counter_Max = Int32.Parse(element.Attributes[ATTRIBUTE_Counter_Max].Value);
                int Flg_Restriction = Int32.Parse(element.Attributes[ATTRIBUTE_Flg_Restriction].Value);
                int Flg_BalanceLimit = Int32.Parse(element.Attributes[ATTRIBUTE_Flg_BalanceLimit].Value);

                // Index pairs with no counter name leave the counters object unchanged.
                String countName = GetNameByIndices(Index_Sub, Index_Item, WiseCoreModelsCountersTable);
                if (countName != null)
                {
                    objEAC.Properties.Add(countName, Counter_Item);
                }

                String restrName = GetNameByIndices(Index_Sub, Index_Item, WiseCoreModelsRestrictionsTable);
                if (restrName != null)
                {
                    // The stored value has the form "mode(limit)". If both flags are 1, none of
                    // the branches below runs and it stays "-1(-1)".
                    String resStr = "-1(-1)";
                    if ((Flg_Restriction == 0) && (Flg_BalanceLimit == 0))
                    {
                        // Both flags 0: Counter_Max 500 gives "0(500)", and Counter_Max -2 on a
                        // device with Balance_Max 1000 gives "0(1000)".
                        if (Counter_Max == -2) // Counter_Max == -2 -> not set (i.e. by local)
                        {
                            // if Counter_Max == -2 -> use the limit defined for the device
                            resStr = String.Format("{0}({1})", 0, MaxUserLimit);
                        }
                        else
                        {
                            resStr = String.Format("{0}({1})", 0, Counter_Max);
                        }
                    }
                    else if ((Flg_Restriction == 0) && (Flg_BalanceLimit == 1))
                    {
                        // Balance limit only: Counter_Max 300 gives "1(300)".
                        resStr = String.Format("{0}({1})", 1, Counter_Max);
                    }
                    else if ((Flg_Restriction == 1) && (Flg_BalanceLimit == 0))
                    {
                        // Restriction only: Counter_Max 300 gives "2(300)".
                        resStr = String.Format("{0}({1})", 2, Counter_Max);
                    }
                    objEAR.Properties.Add(restrName, resStr);
                }

            }
            catch (Exception ex)
            {
                logger.DebugFormat("KMACData->ParseKMCount()", (Object)ex);
            }
        }
        #endregion


        /// <summary>
        /// Builds "class_id". The class is the first two letters of prefix, or MO when prefix is
        /// null or shorter than two. The serial takes precedence over the MAC, and null is returned
        /// when both are null or empty.
        /// </summary>
        public String MakeMOID(String prefix, String vendorCode, String sno, String mac)
        {
            System.String objectClass = null;
            System.String idString = null;

            if (prefix != null && prefix.Length >= 2)
            {
                objectClass = prefix.Substring(0, 2);
            }
            else
            {
                objectClass = "MO";
            }

            if (sno != null && sno.Length > 0)
            {
                System.String vndr = null;
                // A vendor code that is null or shorter than two characters gives SN as the serial
                // prefix.
                if (vendorCode != null && vendorCode.Length >= 2)
                {
                    vndr = vendorCode.Substring(0, 2);
                }
                else
                {
                    vndr = "SN";
                }
                idString = vndr + sno;
            }
            else if (mac != null && mac.Length > 0)
            {
                // The MAC is left-padded with '0' to 12 characters and then cut to its first 12.
                // For example, "100" becomes "000000000100", and a 14-character value loses its
                // last two characters.
                int l = mac.Length;
                if (l < 12)
                {
                    mac = PadStringLeft(mac, 12 - l, '0');
                }
                idString = mac.Substring(0, 12);
            }
            else
            {
                return null;
            }

            return objectClass + "_" + idString;
        }

        private String PadStringLeft(String s, int n, Char c)
        {
            System.Text.StringBuilder sb = new System.Text.StringBuilder(s);
            // An n of zero or less returns s unchanged. Each pass inserts one c at the front.
            if (n > 0)
            {
                for (int i = 0; i < n; i++)
                {
                    sb.Insert(0, c);
                }
            }
            return sb.ToString();
        }

        public void FireEventToPolling(IPAddress ipAddr, String deviceID, String modelName, String macAddr,
                        String readCommunity, String hostName, String serialNum)
        {
            Hashtable targetInfo = new Hashtable();
            targetInfo.Add("address", ipAddr.ToString());
            targetInfo.Add("snmp-readcomm", readCommunity);
            // The read community is used for both the read and the write entry.
            targetInfo.Add("snmp-writecomm", readCommunity);

            // Then publish as a new device event
            GlobalEventArgs args = new GlobalEventArgs("NEW_DEVICE_DEVENT");
            // Values may be null, as mac-address is when called from AddDeviceInfoToWorkSapce.
            args.GetProperties().Add("device-id", deviceID);
            args.GetProperties().Add("model-name", modelName);
            args.GetProperties().Add("mac-address", macAddr);
            args.GetProperties().Add("host-name", hostName);
            args.GetProperties().Add("target-info", targetInfo);
            args.GetProperties().Add("serial-number", serialNum);

            ILog devLogger = LogManager.GetLogger("fenvevo.log");
            devLogger.Info(String.Format(
                "KV3Import: DEVICEID: {0}; Model Name: {1}; MAC Address: {2}; IP Address: {3}; Host Name: {4}; Serial Num: {5}", deviceID, modelName, macAddr, targetInfo["address"], hostName, serialNum));


            // Fired with this object as the sender, after the device has been logged.
            EventManagerFactory.GetEventManager().FireEvent("NEW_DEVICE_DEVENT", this, args);
        }


        //////////////////////////////////////////////////////////////////////

        private void OnDeviceIsAddedToAccountingManagement(object sender, GlobalEventArgs e)
        {

        }

        #region Parse Helpers
        private String GetNormalString(String value)
        {
            if (value == null) return value;
            if (!value.Contains("@")) return value;

            value = value.Replace("@50", ":");

            try
            {
                System.Text.StringBuilder strBuilder = new System.Text.StringBuilder(value.Length);

                for (int i = 0; i < value.Length; i++)
                {
                    char curChr = value[i];

                    // The bounds check keeps both digit reads inside the string, so an "@" in the
                    // last two positions is copied literally.
                    if (curChr == '@' && i + 2 < value.Length && Char.IsDigit(value[i + 1]) && Char.IsDigit(value[i + 2]))
                    {
                        int num = Int32.Parse(value.Substring(i + 1, 2));
                        strBuilder.Append((char)num);

                        // Skips the two consumed digits; the loop's own increment then moves past
                        // the escape.
                        i++;
                        i++;
                    }
                    else
                    {
                        strBuilder.Append(curChr);
                    }
                }

                return strBuilder.ToString();
            }
            catch (Exception ex)
            {
                logger.DebugFormat("KMACData->GetNormalString() value + " + value + "  Exception catch: ", (Object)ex);

            }
            // Reached only after an exception. The value then carries the "@50" replacement but no
            // other decoding.
            return value;
        }

        /// <summary>
        /// Type 0 always gives ALL. Otherwise the name is read from the model's Media_Type by
        /// index, and null is returned when the device has no model entry, the list is null, or the
        /// ID is not below Count. For example, Count 8 resolves IDs 1 to 7 and gives null for 8.
        /// </summary>
        private String GetMediaTypeStringByID(int deviceIntId, int mediaTypeId)
        {
            if (mediaTypeId == 0)
            {
                return "ALL";
            }

            AccountModel model = null;
            if (!accountModels.TryGetValue(deviceIntId, out model))
            {
                return null;
            }

            if (model.Media_Type == null || model.Media_Type.Count <= mediaTypeId)
            {
                return null;
            }

            return model.Media_Type[mediaTypeId];
        }

        /// <summary>
        /// Size 0 always gives NONE. A missing model entry or a null size list gives null, while an
        /// ID at or past Count gives "Unknown" instead of null.
        /// </summary>
        private string GetPaperSizeStringByID(int deviceIntId, int paperSizeId)
        {
            if (paperSizeId == 0)
            {
                return "NONE"; // index 0
            }

            AccountModel model = null;
            if (!accountModels.TryGetValue(deviceIntId, out model))
            {
                return null;
            }

            if (model.Media_Size == null)
            {
                return null;
            }

            if (model.Media_Size.Count <= paperSizeId)
                return "Unknown";

            return model.Media_Size[paperSizeId];
        }
        #endregion
    }
}
