/*
 * Gathers the string constants for event names, table names, column names and status text, plus
 * the numeric limit levels. Two helpers turn these into decisions: GetAccountStatusByInt maps a
 * numeric limit level to its status text, and GetEventName maps a table name and an operation type
 * to the event name raised for it. Both helpers are static and read only constants, so they can be
 * called in any order.
 */
using log4net;

namespace Fenvevo.Account.Data.AccountInfoData
{
    public class AccountInfoDBConstant
    {
        private static ILog logger = LogManager.GetLogger("fenvevo.log");

        #region Constant value

        /// <summary>
        /// Event type names; GetEventName returns the device and account insert, update and delete
        /// ones, and the rest are not reached through it.
        /// </summary>
        public const string EVENT_TYPE_CHANGE_MANAGE = "EVENT_DEVICE_MANAGE";

        public const string EVENT_TYPE_DID_NEW_DEVICE = "EVENT_ACCOUNTING_SETTINGS_DATA_NEW_DEVICE";
        public const string EVENT_TYPE_DID_NEW_ACCOUNT = "EVENT_ACCOUNTING_SETTINGS_DATA_NEW_ACCOUNT";
        public const string EVENT_TYPE_DID_UPDATE_ACCOUNT = "EVENT_ACCOUNTING_SETTINGS_DATA_UPDATE_ACCOUNT";
        public const string EVENT_TYPE_DID_UPDATE_DEVICE = "EVENT_ACCOUNTING_SETTINGS_DATA_UPDATE_DEVICE";
        public const string EVENT_TYPE_DID_DELETE_ACCOUNT = "EVENT_ACCOUNTING_SETTINGS_DATA_DELETE_ACCOUNT";
        public const string EVENT_TYPE_DID_DELETE_DEVICE = "EVENT_ACCOUNTING_SETTINGS_DATA_DELETE_DEVICE";
        public const string EVENT_TYPE_DID_GLOBAL_ACCOUNTING = "EVENT_ACCOUNTING_DATA_ALL_OPERATIONS";
        public const string EVENT_TYPE_ADD_EXISTING_DEVICE = "EVENT_TYPE_ADD_EXISTING_DEVICE";
        public const string EVENT_TYPE_DID_UPDATE_ACCOUNT_NOTIFICATION = "EVENT_ACCOUNTING_SETTINGS_DATA_UPDATE_ACCOUNT_NOTIFICATION";

        public const string EVENT_PARAM_DID_OLD_VALUE = "DeviceAccountingDataOldValue";

        public const string EVENT_PARAM_DID_NEW_VALUE = "DeviceAccountingDataNewValue";
        public const string EVENT_PARAM_PREVIOUS_WARNING_LENEL = "PreviousWarningLevel";

        public const string TOTAL = "Total";
        public const string OTHER = "Other";

        /// <summary>
        /// Table names; GetEventName switches on these exact values, so changing a value changes
        /// which table text it matches.
        /// </summary>
        public const string TBL_ACC_DEVICE = "ACC_DEVICE";
        public const string TBL_ACC_COUNTERS = "ACC_COUNTERS";
        public const string TBL_ACC_RESTRICTIONS = "ACC_RESTRICTIONS";
        public const string TBL_ACC_MEDIA = "ACC_MEDIA";
        public const string TBL_ACC_MEDIA_LIST = "ACC_MEDIA_LIST";


        /// <summary>
        /// Column name constants whose names parallel the fields of AccountingDevice and Account,
        /// for example ACC_PRINTTOTAL beside Account.PrintTotal.
        /// </summary>
        public const string DEVICE_ID = "DEVICE_ID";
        public const string DEV_STATUS = "DEVICE_STATUS";
        public const string DEV_DISPLAYNAME = "DISPLAY_NAME";
        public const string DEV_HOSTNAME = "HOST_NAME";
        public const string DEV_MODELNAME = "MODEL_NAME";
        public const string DEV_BASEMODELNAME = "BASE_MODEL_NAME";
        public const string DEV_IPADDRESS = "IP_ADDRESS";
        public const string DB_IPADDRESS_FOR_SORTING = "IP_ADDRESS_FOR_SORTING";

        public const string DEV_COLORMONO = "COLOR_MONO";
        public const string DEV_MANAGE = "MANAGE";
        public const string DEV_NUMBERACCOUNTS = "NUMBER_ACCOUNTS";
        public const string DEV_LIMITCOUNTERUNIT = "LIMIT_COUNTER_UNIT";
        public const string DEV_LIMITCOUNTERMAX = "LIMITCOUNTER_MAX";
        public const string DEV_ACCOUNTMODEMAIN = "ACCOUNT_MODE_MAIN";
        public const string DEV_ACCOUNT_MODE = "ACCOUNT_MODE";
        public const string DEV_MANAGEMENT_TYPE = "MANAGEMENT_TYPE";
        public const string DEV_ERRORREPORT = "ERROR_REPORT";
        public const string DEV_LIMITREPORT = "LIMIT_REPORT";
        public const string DEV_JOBERROR = "JOB_ERROR";
        public const string DEV_JOBLIMMIT = "JOB_LIMMIT";
        public const string DEV_PRINT_PERMITTION = "PRINT_PERMITTION";
        public const string DEV_COPY_COUNTER = "COPY_COUNTER";
        public const string ACC_ACCOUNTID = "ACCOUNT_ID";
        public const string ACC_ACCOUNTNAME = "ACCOUNT_NAME";
        public const string ACC_ACCOUNTSUBNAME = "ACCOUNT_SUBNAME";
        public const string ACC_STATUS = "ACCOUNT_STATUS";
        public const string ACC_STATUS_INT = "ACCOUNT_STATUS_INT";
        public const string ACC_PRINTTOTAL = "PRINT_TOTAL";
        public const string ACC_PRINTFULLCOLOR = "PRINT_FULLCOLOR";
        public const string ACC_PRINTSINGLECOLOR = "PRINT_SINGLECOLOR";
        public const string ACC_PRINTMONOCOLOR = "PRINT_MONOCOLOR";
        public const string ACC_COPYTOTAL = "COPY_TOTAL";
        public const string ACC_COPYFULLCOLOR = "COPY_FULLCOLOR";
        public const string ACC_COPYSINGLECOLOR = "COPY_SINGLECOLOR";
        public const string ACC_COPYMONOCOLOR = "COPY_MONOCOLOR";
        public const string ACC_FAXRECEIVE = "FAX_RECEIVE";
        public const string ACC_SCANTOTAL = "SCAN_TOTAL";
        public const string ACC_SCANCOPY = "SCAN_COPY";
        public const string ACC_SCANFAX = "SCAN_FAX";
        public const string ACC_SCANOTHER = "SCAN_OTHER";
        public const string ACC_FAXTRANSMISSIONPAGES = "FAX_TRANSMISSION_PAGES";
        public const string ACC_FAXTRANSMISSIONTIME = "FAX_TRANSMISSION_TIME";
        public const string ACC_DUPLEX1SIDED = "DUPLEX_1_SIDED";
        public const string ACC_DUPLEX2SIDED = "DUPLEX_2_SIDED";
        public const string ACC_COMBINENONE = "COMBINE_NONE";
        public const string ACC_COMBINE2IN1 = "COMBINE_2_IN_1";
        public const string ACC_COMBINE4IN1 = "COMBINE_4_IN_1";
        public const string ACC_PS1 = "PS_1";
        public const string ACC_PS2 = "PS_2";
        public const string ACC_PS3 = "PS_3";
        public const string ACC_PS4 = "PS_4";
        public const string ACC_PS5 = "PS_5";
        public const string ACC_PSOTHER = "PS_OTHER";
        public const string ACC_UPDATED = "UPDATED";
        public const string ACC_PRINT_FULLCOLOR_LEVEL1 = "PRINT_FULLCOLOR_LEVEL1";
        public const string ACC_PRINT_FULLCOLOR_LEVEL2 = "PRINT_FULLCOLOR_LEVEL2";
        public const string ACC_PRINT_FULLCOLOR_LEVEL3 = "PRINT_FULLCOLOR_LEVEL3";
        public const string ACC_COPY_FULLCOLOR_LEVEL1 = "COPY_FULLCOLOR_LEVEL1";
        public const string ACC_COPY_FULLCOLOR_LEVEL2 = "COPY_FULLCOLOR_LEVEL2";
        public const string ACC_COPY_FULLCOLOR_LEVEL3 = "COPY_FULLCOLOR_LEVEL3";

        /// <summary>
        /// Column names for the string R counters of Account; ACCR_TOTALCOUNTER is the only one
        /// whose value has no _R suffix.
        /// </summary>
        public const string ACCR_PRINTTOTAL = "PRINT_TOTAL_R";
        public const string ACCR_PRINTFULLCOLOR = "PRINT_FULLCOLOR_R";
        public const string ACCR_PRINTSINGLECOLOR = "PRINT_SINGLECOLOR_R";
        public const string ACCR_COPYTOTAL = "COPY_TOTAL_R";
        public const string ACCR_COPYFULLCOLOR = "COPY_FULLCOLOR_R";
        public const string ACCR_COPYSINGLECOLOR = "COPY_SINGLECOLOR_R";
        public const string ACCR_SCANTOTAL = "SCAN_TOTAL_R";
        public const string ACCR_SCANOTHER = "SCAN_OTHER_R";
        public const string ACCR_FAXTRANSMISSION = "FAX_TRANSMISSION_R";
        public const string ACCR_FAXTRANSMISSIONPORT = "FAX_TRANSMISSION_PORT_R";
        public const string ACCR_TOTALCOUNTER = "TOTAL_COUNTER";

        /// <summary>
        /// Lower-camel-case spellings of the Account R field names, such as printTotalR for
        /// PrintTotalR; FAXTransmissionR becomes fAXTransmissionR, lowering only the first letter.
        /// </summary>
        public const string PrintTotalR = "printTotalR";
        public const string PrintFullColorR = "printFullColorR";
        public const string PrintSingleColorR = "printSingleColorR";
        public const string CopyTotalR = "copyTotalR";
        public const string CopyFullColorR = "copyFullColorR";
        public const string CopySinglecolorR = "copySinglecolorR";
        public const string ScanTotalR = "scanTotalR";
        public const string ScanOtherR = "scanOtherR";
        public const string FAXTransmissionR = "fAXTransmissionR";
        public const string FAXTransmissionPortR = "fAXTransmissionPortR";

        public const string MEDIA_ID = "MEDIA_ID";
        public const string DEV_PAPERSIZE = "PAPER_SIZE";
        public const string DEV_MADIATYPE = "MEDIA_TYPE";
        public const string DEV_MADIANAME = "MEDIA_NAME";

        /// <summary>
        /// The three texts GetAccountStatusByInt can return; it never returns any other string.
        /// </summary>
        public const string ACC_CONSTANT_NORMAL = "Normal";
        public const string ACC_CONSTANT_WARNING = "Warning";
        public const string ACC_CONSTANT_EXCEEDED = "Exceeded";

        /// <summary>
        /// Levels are 0, 1, 2 and 4; because GetAccountStatusByInt tests with greater-or-equal, a
        /// value such as 6 counts as Exceeded and 3 counts as Warning.
        /// </summary>
        public const int ACC_LIMIT_CONSTANT_UNLIMIT = 0;
        public const int ACC_LIMIT_CONSTANT_NORMAL = 1;
        public const int ACC_LIMIT_CONSTANT_WARNING = 2;
        public const int ACC_LIMIT_CONSTANT_EXCEEDED = 4;

       
        public const string SORT_TOTAL_ROW = "SORT_TOTAL_ROW";

        /// <summary>
        /// Tests thresholds from highest to lowest, so the first match wins: 5 returns Exceeded, 2
        /// or 3 returns Warning, and 0, 1 or any negative value returns Normal. Testing the Warning
        /// threshold first would make 4 return Warning, so the order must stay.
        /// </summary>
        public static string GetAccountStatusByInt(int status)
        {
            if(status >= ACC_LIMIT_CONSTANT_EXCEEDED)
            {
                return ACC_CONSTANT_EXCEEDED;
            }
            else if (status >= ACC_LIMIT_CONSTANT_WARNING)
            {
                return ACC_CONSTANT_WARNING;
            }
            else
            {
                return ACC_CONSTANT_NORMAL;
            }
        }

        #endregion

        private static AccountInfoDBConstant deviceDBConstant = null;

        #region Event
        /// <summary>
        /// Returns the event name for a change to a table, or string.Empty when that pair raises no
        /// event. Only ACC_DEVICE and ACC_COUNTERS map to events; ACC_MEDIA, ACC_RESTRICTIONS,
        /// ACC_MEDIA_LIST and any other text fall to empty. For example, (ACC_COUNTERS, Update)
        /// gives EVENT_ACCOUNTING_SETTINGS_DATA_UPDATE_ACCOUNT. Matching is exact and
        /// case-sensitive, so "acc_device" yields empty, and a null tableName reaches the default
        /// branch.
        /// </summary>
        internal static string GetEventName(string tableName, EventType type)
        {
            switch (type)
            {
                case EventType.Insert:
                    switch (tableName)
                    {
                        case TBL_ACC_DEVICE:
                            return EVENT_TYPE_DID_NEW_DEVICE;
                        case TBL_ACC_MEDIA:
                            return string.Empty;
                        case TBL_ACC_COUNTERS:
                            return EVENT_TYPE_DID_NEW_ACCOUNT;
                        case TBL_ACC_RESTRICTIONS:
                            return string.Empty;
                        default:
                            return string.Empty;                            
                    }
                case EventType.Update:
                    switch (tableName)
                    {
                        case TBL_ACC_DEVICE:
                            return EVENT_TYPE_DID_UPDATE_DEVICE;
                        case TBL_ACC_MEDIA:
                            return string.Empty;
                        case TBL_ACC_COUNTERS:
                            return EVENT_TYPE_DID_UPDATE_ACCOUNT;
                        case TBL_ACC_RESTRICTIONS:
                            return string.Empty;
                        default:
                            return string.Empty;
                    }
                case EventType.Delete:
                    switch (tableName)
                    {
                        case TBL_ACC_DEVICE:
                            return EVENT_TYPE_DID_DELETE_DEVICE;
                        case TBL_ACC_MEDIA:
                            return string.Empty;
                        case TBL_ACC_COUNTERS:
                            return EVENT_TYPE_DID_DELETE_ACCOUNT;
                        case TBL_ACC_RESTRICTIONS:
                            return string.Empty;
                        default:
                            return string.Empty;
                    }
                // Any EventType other than Insert, Update or Delete yields empty whatever the
                // table.
                default:
                    return string.Empty;
            }
        }
        #endregion
    }
}
