/*
 * Wraps SNMP get, get-next and set requests, plus a TCP write, for an account controller,
 * resolving symbolic keys to OIDs through a dictionary given at construction. Every SNMP helper
 * sends through the adaptor from AdaptorFactory to the Target property cast to SnmpTarget, so
 * Target must be set before any call. Most helpers throw AccountControllerException on an SNMP
 * timeout and otherwise report failure through their return value (false, -1, an empty string or
 * null). The timeout helpers save the target's first-seen timeout and retry count in instance
 * fields so they can be restored later, and wakeup combines these helpers to rouse a sleeping
 * device before account work.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using log4net;
using Fenvevo.Core.Adaptors.Snmp;
using Fenvevo.Core.Adaptors;
using ICSharpCode.Core;
using Fenvevo.Core.Adaptors.Interfaces;
using Fenvevo.Core.Adaptors.Tcp;
using Fenvevo.Account.Controllers.AccountController.ModelHandling;
using Fenvevo.Account.Controllers.AccountController.Exceptions;

namespace Fenvevo.Account.Controllers.AccountController.SNMP.Operators
{
    /// <summary>
    /// AccountOperator inner some const definition
    /// and several send method
    /// </summary>
    public class AccountOperator
    {
        #region INNER CONST
        /// <summary>
        /// Keys into the OID table, not OIDs themselves: GetOid and the Send* helpers look each one
        /// up in l before sending.
        /// </summary>
        protected const string CODE_NUMBER_I = "kmGroupCodewidth_index";
        protected const string ACCOUNT_BALANCE_MAX_I = "kmGroupAccountblanceMax_index";
        protected const string ACCOUNT_PRINT_PERMISSION_I = "kmGroupAccountPrintPermission_index";
        protected const string ACCOUNT_BALANCE_PATTERN_I = "kmGroupAccountbalancePattern_index";
        protected const string ACCOUNT_MODE_MAIN_I = "kmGroupAccountModeMain_index";
        protected const string SECURITY_LOCK_I = "kmGroupSecurityLock_index";
        protected const string ACCOUNT_CREATE_I = "kmGroupEntryCreate_index";
        protected const string ACCOUNT_DELETE_I = "kmGroupEntryPurge_index";
        protected const string RESET_ALL_I = "kmGroupResetAll_index";
        protected const string ENTRY_ACCOUNT_NUM_I = "kmGroupEntryNumer_index";
        protected const string ACCOUNT_RESET = "kmGroupAccountReset";
        protected const string SUB_CAPTION = "kmGroupSubCaption";
        protected const string CAPTION = "kmGroupCaption";
        protected const string FAX_SEND_TIME = "kmGroupFAXSendTime";
        protected const string ACCOUNT_NUMBER = "kmGroupAccountNumber";
        protected const string MEDIA_NAME = "kcprtMediaName";
        protected const string COUNTER_ITEM = "kmCounterItem";
        protected const string COUNTER_MEDIA_REF = "kmCounterMediaRef";
        protected const string COLOR_MODE_REF = "kmCounterColorModeRef";
        protected const string ACCOUNT_BALANCE_ITEM = "kmAccountbalanceItem";
        protected const string ACCOUNT_RESTRICTION = "kmAccountRestriction";
        protected const string ACCOUNT_BALANCE_LIMIT = "kmGroupAccountBalanceLimit";
        protected const string CHANGE_ADMIN_CODE_I = "kmGroupChangeAdminCode_index";
        protected const string ACCOUNT_ERROR_REPORT_I = "kmGroupAccountErrorReport_index";
        protected const string ACCOUNT_ERROR_CANCEL_I = "kmGroupAccountErrorCancel_index";
        protected const string ACCOUNT_STORAGE_STATUS_I = "kmGroupAccountStorageStatus_index";
        protected const string MEDIA_KIND_REF = "kmGroupMediaKindCSetRef";
        protected const string COPY_SCANNER_REF = "kmGroupCopyScannerCSetRef";
        protected const string OTHER_SCANNER_REF = "kmGroupOtherScannerCSetRef";
        protected const string DUPLEX_PRINT_REF = "kmGroupDuplexPrintCSetRef";
        protected const string SIMPLEX_PRINT_REF = "kmGroupSimplexPrintCSetRef";
        protected const string PRINTRT_REF = "kmGroupPrinterCSetRef";
        protected const string COPIER_REF = "kmGroupCopierCSetRef";
        protected const string FAX_REF = "kmGroupFAXCSetRef";
        protected const string SCANNER_REF = "kmGroupScannerCSetRef";
        protected const string FAX_RECEIVE_REF = "kmGroupFAXReceiveCSetRef";
        protected const string ACCOUNT_BALANCE = "kmGroupAccountbalance";
        protected const string MEDIA_SIZE_INDEX = "kmGroupMediaSizeIndex";
        protected const string MEDIA_TYPE_INDEX = "kmGroupMediaTypeIndex";
        protected const string MEDIA_TYPE = "kmMediaName";
        protected const string COUNTER_ITEM_ARRAY = "kmCounterItemArray";
        protected const string ACCOUNT_BALANCE_STATUS_ARRAY = "kmAccountbalanceStatusArray";
        protected const string ACCOUNT_BALANCE_ITEM_ARRAY = "kmAccountbalanceItemArray";
        protected const string ACCOUNT_RESTRICTION_ARRAY = "kmAccountRestrictionArray";
        protected const string ACCOUNT_BALANCE_LIMIT_ARRAY = "kmGroupAccountbalanceLimitArray";
        protected const string ACCOUNT_MODE_I = "kmGroupAccountMode_index";
        protected const string COUNTER_ITEM_REF_ARRAY = "kmCounterItemRefArray";
        protected const string FAX_PORT_RESTRICTION = "kmGroupFaxPortRestriction";

        /// <summary>
        /// GetAccountCount reads this value, and a reading of 1 triggers its temporary unlock and
        /// mode switch.
        /// </summary>
        protected const string GROUP_SECURITY_MODE_I = "kmGroupSecurityMode";

        //for 783,752,751
        protected const string SCAN_LIFE_COUNT = "kcscnLifeCount";
        //for fax account
        protected const string ACCOUNT_BALANCE_BASE_I = "kmGroupAccountBalanceBase_index";
        /// <summary>
        /// Counter identifiers exposed publicly as uint values, grouped by counter family in their
        /// names.
        /// </summary>
        public const uint TOTALCOUNT_PRINT = 1;
        public const uint TOTALCOUNT_FULLCOLOR=2;
        public const uint TOTALCOUNT_MONOCOLOR=3;
        public const uint COPYCOUNT_TOTAL=131073;
        public const uint COPYCOUNT_FULLCOLOR=131074;
        public const uint COPYCOUNT_MONOCOLOR=131075;
        public const uint COPYCOUNT_BLACKWHITE=131076;
        public const uint PRINTCOUNT_TOTAL=65537;
        public const uint PRINTCOUNT_FULLCOLOR=65538;
        public const uint PRINTCOUNT_BLACKWHITE=65539;
        public const uint SCANCOUNT_COPY=196609;
        public const uint SCANCOUNT_FAX=196610;
        public const uint SCANCOUNT_OTHER=196611;
        public const uint FAXCOUNT_SEND=262145;
        public const uint FAXCOUNT_RECEIVEPRINT=262146;
        public const uint DUPKEX_COUNT=655361;
        public const uint SIMPLEXCOUNT=655362;
        public const uint NUPCOUNT_NONE=720897;
        public const uint NUPCOUNT_TWO_IN_ONE=720898;
        public const uint NUPCOUNT_FOUR_IN_ONE=720899;
        public const uint MEDIACOUNT_1=786433;
        public const uint MEDIACOUNT_2=786434;
        public const uint MEDIACOUNT_3=786435;
        public const uint MEDIACOUNT_4=786436;
        public const uint MEDIACOUNT_5=786437;
        public const uint MEDIACOUNT_OTHER=786438;

        /// <summary>
        /// Pause in milliseconds between wake-up polls; with WakeUPNUM polls, wakeup waits at most
        /// 12 x 5000 = 60000 ms before giving up.
        /// </summary>
        protected const int waitForWakeUp=5000;
        protected const int waitForAccountStatus=5000;
        private const int WakeUPNUM=12;
        /// <summary>
        /// Model group codes that wakeup compares against AccountModel.ModelGroup to choose a
        /// wake-up method.
        /// </summary>
        private const string HarrierAlfa="MF008";
        private const string OrionMFP="MF009";
        private const string StratosSF="MF012";
        private const string Voyager1Half="MF013";
        private const string Hornet3="MF014";
        private const string B26_Minor="CP011";
        private const string Harrier="MF028";
        private const string VoyagerMFP="MF029";
        private const string Falcon2="MF030";
        private const string Hornet2="CP015";
        protected Adaptor adaptor;
        /// <summary>
        /// Every SNMP helper casts this field explicitly to SnmpTarget, so a target of another type
        /// raises InvalidCastException at the first request.
        /// </summary>
        protected Target target;
        private TcpParams tcpParams;
        protected const string FAX_LOCALIZATION_I = "kmMFPFAXLocalization_index";//fax technology vendor for auto account
        protected const string FAX_DEVICE_EXIST_I = "kmFaxDeviceExist_index";//fax device exist or not
        protected const string FAX_DEVICE_PORT_NUM = "kmFaxDevicePortNum_index";//fax device port num

        protected const string JAPAN_METRIC_WC3 = "kcprtInputMediaTypeMatrix_index";
        /// <summary>
        /// SendSetTCPMessage writes the table value stored under this key, so for this key the
        /// table holds a payload rather than an OID.
        /// </summary>
        protected const string TCP_COMMAND = "TCP_Command";
        protected const string CONSOLE_ON_TIME_I = "prtConsoleOnTime";

        //for Japan Metric check
        protected const string PRINTER_STATUS_I = "hrPrinterStatus";
        protected const string MFP_SCAN_LOCALIZATION = "kmMFPScannerLocalization";
        
        #endregion

        /// <summary>
        /// Filled by the public constructor; a key missing from it surfaces as KeyNotFoundException
        /// from the dictionary indexer.
        /// </summary>
        protected Dictionary<string, string> l;//for getting oid

        //for timeout settings saving
        private int originalTimeOut=-1;
        private int originalRetries=-1;
        private AccountController _parent;

        /// <summary>
        /// Construct with a dictionary to get oid
        /// </summary>
        /// <param name="mibDictionary">mibDictionary</param>
        public AccountOperator(Dictionary<string, string> mibDictionary, AccountController Parent)
        {
            // The dictionary is kept by reference, so later changes made by its owner are seen by
            // every lookup here.
            l = mibDictionary;
            _parent = Parent;
        }


        /// <summary>
        /// Target property for SendSet/SendGet
        /// </summary>
        public Target Target
        {
            // Must be set before any SNMP helper runs, since each request is sent to this target.
            get { return target; }
            set { target = value; }
        }

        /// <summary>
        /// <see cref="TcpParams"/>
        /// </summary>
        public TcpParams TcpParams
        {
            // Connection parameters read only by SendSetTCPMessage when it connects.
            get { return tcpParams; }
            set { tcpParams = value; }
        }

        /// <summary>
        /// Get account controller related parameters
        /// </summary>
        protected AccountController Parent
        {
            // Gives GetAccountCount and subclasses access to the parent's adaptor parameters,
            // including the account administration code.
            get { return _parent; }
        }

        /// <summary>
        /// Protected for guest auth manage, switch auth mode
        /// </summary>
        /// <param name="Parent"></param>
        protected AccountOperator(AccountController Parent)
        {
            // Only the parent is stored; l stays null with this constructor, so any key lookup
            // would throw NullReferenceException unless l is assigned afterwards.
            _parent = Parent;
        }

        /// <summary>
        /// Reads the account-number value with a plain get and returns it as an int; a nonzero
        /// error status or a null value yields 0, and unlike most helpers it does not test OpStatus
        /// for a timeout.
        /// </summary>
        protected int GetAccountIndex()
        {
            int accountIndexNum = 0;
            string accountNumberOid = l[ACCOUNT_NUMBER];

            SnmpData data = GetSnmpAdaptor().SendGet(((SnmpTarget)target), accountNumberOid);
            if(data.ErrorStatus == 0)
            {
                SnmpValue value = data.ToValue(0);
                if(null != value)
                { accountIndexNum = (int)value.Num; }
            }
            return accountIndexNum;
        }

        /// <summary>
        /// Get account number, two possibilities from printer: 
        /// </summary>
        /// <returns></returns>
        public int GetAccountCount()
        {
            // Returns 0 when the get fails or yields no value. When the security mode reads 1, the
            // method switches it to 0 for the request and switches it back in the finally block,
            // so the mode is restored even if the count request throws.
            int accountNum = 0;
            string accountCountEntryOid = l[ENTRY_ACCOUNT_NUM_I];
            Log.Debug("GetAccountCount() called...");
            // The entry count is requested after the security-mode check below, so the unlock
            // applies to it.
            SnmpData data;
            bool bSetLocked = false;
            try
            {
                // SendGetIntMessage returns -1 on error, so only an explicit 1 starts the unlock
                // sequence; any other value goes straight to the count request.
                if (SendGetIntMessage(GROUP_SECURITY_MODE_I) == 1)
                {
                    // The lock value is set from the administration code, as ASCII bytes, both
                    // before and after the mode change; neither bool result is checked, and a
                    // timeout in either call throws.
                    SendSetMessage(SECURITY_LOCK_I, System.Text.Encoding.ASCII.GetBytes(Parent.adaptorParams.AdaptorLoginParams.AccountAdministrationCode));
                    SendSetMessage(GROUP_SECURITY_MODE_I, 0);
                    // The flag is raised only after mode 0 has been written, so if an earlier set
                    // throws, the finally block does not try to write mode 1.
                    bSetLocked = true;
                    SendSetMessage(SECURITY_LOCK_I, System.Text.Encoding.ASCII.GetBytes(Parent.adaptorParams.AdaptorLoginParams.AccountAdministrationCode));
                }
                data = GetSnmpAdaptor().SendGet(((SnmpTarget)target), accountCountEntryOid);
                if (data.ErrorStatus == 0)
                {
                    SnmpValue value = data.ToValue(0);
                    if (null != value)
                    { accountNum = (int)value.Num; }
                }
                Log.DebugFormat("GetAccountCount() AccountNum = {0}",accountNum);
            }
            finally
            {
                if (bSetLocked)
                {
                    // Restores mode 1 only when this call changed it; a timeout here throws from
                    // the finally block and replaces any exception already in flight.
                    SendSetMessage(GROUP_SECURITY_MODE_I, 1);
                }
            }

            return accountNum;
        }

        /// <summary>
        /// Get oid with given key
        /// </summary>
        /// <param name="key">shortcut</param>
        /// <returns>oid of the key</returns>
        private string GetOid(string key)
        {
            // A null or empty key throws ArgumentException, and a key absent from the table throws
            // KeyNotFoundException; the getters that index l directly skip the null and empty
            // check.
            if(null == key || key.Equals(String.Empty))
            { throw new ArgumentException("key"); }
            return l[key];
        }

        /// <summary>
        /// send set message for all set operation
        /// </summary>
        /// <param name="key">shortcut</param>
        /// <param name="message">byte [] value</param>
        /// <returns></returns>
        protected bool SendSetMessage(string key,byte[] message)
        {
            // Sends the bytes unchanged as an OCTET STRING to the key's OID. A timeout is thrown
            // rather than returned, so false means a nonzero error status without a timeout.
            SnmpValue value = new SnmpValue();
            value.Type = (byte)SnmpWrapper.SnmpType.Octetstring;
            value.SetValue(message);

            string oid = GetOid(key);
           SnmpData data = GetSnmpAdaptor().SendSet(((SnmpTarget)target), oid, value);

           if (data.OpStatus == SnmpWrapper.OperationStatus.Timeout)
           {
               throw new Exceptions.AccountControllerException(ResourceService.GetString("exc_timeout"));
           }
           return (data.ErrorStatus == 0);
        }
        
        /// <summary>
        /// send set message for dynamic oid use
        /// </summary>
        /// <param name="key">shortcut</param>
        /// <param name="message">byte[] value</param>
        /// <param name="index">index of oid or attached value</param>
        /// <returns></returns>
        protected bool SendSetMessage(string key, byte[] message,int index)
        {
            // Same as the plain byte[] set, but the OID is the key's OID followed by "." and the
            // decimal index; index 7 adds ".7". The index is not range-checked, so -1 adds ".-1".
            SnmpValue value = new SnmpValue();
            value.Type = (byte)SnmpWrapper.SnmpType.Octetstring;
            value.SetValue(message);

            string oid = GetOid(key);
            SnmpData data = GetSnmpAdaptor().SendSet(((SnmpTarget)target), oid +"."+index.ToString() , value);

            if (data.OpStatus == SnmpWrapper.OperationStatus.Timeout)
            {
                throw new Exceptions.AccountControllerException(ResourceService.GetString("exc_timeout"));
            }
            return (data.ErrorStatus == 0);
        }

        /// <summary>
        /// send set message for dynamic oid use
        /// </summary>
        /// <param name="key">shortcut</param>
        /// <param name="message">byte[] value</param>
        /// <param name="index">index of oid or attached value</param>
        /// <returns></returns>
        protected bool SendSetBitsMessage(string key, byte[] message, int index)
        {
            // Identical to the indexed byte[] set except that the value is typed BIT_STRING
            // instead of OCTET STRING.
            SnmpValue value = new SnmpValue();
            value.Type = (byte)SnmpWrapper.SnmpType.BIT_STRING;
            value.SetValue(message);

            string oid = GetOid(key);
            SnmpData data = GetSnmpAdaptor().SendSet(((SnmpTarget)target), oid + "." + index.ToString(), value);

            if (data.OpStatus == SnmpWrapper.OperationStatus.Timeout)
            {
                throw new Exceptions.AccountControllerException(ResourceService.GetString("exc_timeout"));
            }
            return (data.ErrorStatus == 0);
        }
        /// <summary>
        /// send set message use for enable or disable,etc.
        /// </summary>
        /// <param name="key">shortcut</param>
        /// <param name="message">string value</param>
        /// <returns></returns>
        protected bool SendSetMessage(string key, string message)
        {
            // Sends a string as an OCTET STRING to the key's OID; unlike the indexed string
            // overload, an empty string is sent as it is.
            SnmpValue value = new SnmpValue();
            value.Type = (byte)SnmpWrapper.SnmpType.Octetstring;
            value.SetValue(message);

            string oid = GetOid(key);
            SnmpData data = GetSnmpAdaptor().SendSet(((SnmpTarget)target), oid, value);

            if (data.OpStatus == SnmpWrapper.OperationStatus.Timeout)
            {
                throw new Exceptions.AccountControllerException(ResourceService.GetString("exc_timeout"));
            }
            return (data.ErrorStatus == 0);
        }

        /// <summary>
        /// send set message with dynamic oid
        /// </summary>
        /// <param name="key">shortcut</param>
        /// <param name="message">string value</param>
        /// <param name="index">index of oid</param>
        /// <returns>true if complete</returns>
        protected bool SendSetMessage(string key, string message, int index)
        {
            SnmpValue value = new SnmpValue();
            value.Type = (byte)SnmpWrapper.SnmpType.Octetstring;
            // Empty text is replaced by a single NUL character before sending; SendGetMessage(key,
            // index) maps a lone NUL back to empty, so empty text survives a set followed by a
            // get.
            if (string.Empty.Equals(message))
                message = "\0";
            value.SetValue(message);

            string oid = GetOid(key);
            SnmpData data = GetSnmpAdaptor().SendSet(((SnmpTarget)target), oid + "." + index.ToString(), value);

            if (data.OpStatus == SnmpWrapper.OperationStatus.Timeout)
            {
                throw new Exceptions.AccountControllerException(ResourceService.GetString("exc_timeout"));
            }
            return (data.ErrorStatus == 0);
        }
        
        /// <summary>
        /// send set message with integer value
        /// </summary>
        /// <param name="key"></param>
        /// <param name="message"></param>
        /// <returns></returns>
        protected bool SendSetMessage(string key, int message)
        {
            // Sends an INTEGER; the int is widened to long for SetValue, so every int value,
            // negatives included, fits.
            SnmpValue value = new SnmpValue();
            value.Type = (byte)SnmpWrapper.SnmpType.Integer;
            value.SetValue((long)message);

            string oid = GetOid(key);
            SnmpData data = GetSnmpAdaptor().SendSet(((SnmpTarget)target), oid , value);

            if (data.OpStatus == SnmpWrapper.OperationStatus.Timeout)
            {
                throw new Exceptions.AccountControllerException(ResourceService.GetString("exc_timeout"));
            }
            return (data.ErrorStatus == 0);
        }
 
        /// <summary>
        /// send set message with integer value
        /// </summary>
        /// <param name="oid"></param>
        /// <param name="message"></param>
        /// <returns></returns>
        protected bool SendSetIntMessage(string oid, int message)
        {
            // Takes a full OID rather than a table key, so it never consults l; otherwise it
            // behaves like the integer set above.
            SnmpValue value = new SnmpValue();
            value.Type = (byte)SnmpWrapper.SnmpType.Integer;
            value.SetValue((long)message);

            SnmpData data = GetSnmpAdaptor().SendSet(((SnmpTarget)target), oid, value);

            if (data.OpStatus == SnmpWrapper.OperationStatus.Timeout)
            {
                throw new Exceptions.AccountControllerException(ResourceService.GetString("exc_timeout"));
            }
            return (data.ErrorStatus == 0);
        }
        /// <summary>
        /// Send set message with dynamic oid and integer value
        /// </summary>
        /// <param name="key"></param>
        /// <param name="message"></param>
        /// <param name="index"></param>
        /// <returns></returns>
        protected bool SendSetMessage(string key, int message, int index)
        {
            // Integer set to the key's OID followed by "." and the index, e.g. index 3 writes to
            // the OID with ".3" appended.
            SnmpValue value = new SnmpValue();
            value.Type = (byte)SnmpWrapper.SnmpType.Integer;
            value.SetValue((long)message);

            string oid = GetOid(key);
            SnmpData data = GetSnmpAdaptor().SendSet(((SnmpTarget)target), oid +"." + index.ToString(), value);

            if (data.OpStatus == SnmpWrapper.OperationStatus.Timeout)
            {
                throw new Exceptions.AccountControllerException(ResourceService.GetString("exc_timeout"));
            }
            return (data.ErrorStatus == 0);
        }

        /// <summary>
        /// send get message use for enable or disable,etc.
        /// </summary>
        /// <param name="key">shortcut</param>
        /// <returns>"" if key not exist</returns>
        protected string SendGetMessage(string key)
        {
            // Returns the UTF-8 decoding of the octet value, or an empty string when the error
            // status is nonzero, the value is null or its octets are null. It does not check for a
            // timeout, and unlike the indexed version it returns a lone NUL unchanged.
            string message = string.Empty;
            System.Text.UTF8Encoding encoding = new System.Text.UTF8Encoding();
            string oid = GetOid(key);
            SnmpData data = GetSnmpAdaptor().SendGet(((SnmpTarget)target), oid);
            if (data.ErrorStatus == 0)
            {
                SnmpValue value = data.ToValue(0);
                if (null != value)
                {
                    byte[] br = value.Octet;
                    if( br != null )
                        message = encoding.GetString(br);
                }
            }
            return message;
        }

        /// <summary>
        /// send get message with dynamic oid
        /// </summary>
        /// <param name="key">shortcut</param>
        /// <param name="index">index of oid</param>
        /// <returns>message with trim spaces</returns>
        protected string SendGetMessage(string key, int index)
        {
            // Throws on timeout, then decodes the octets as UTF-8. Text that decodes to exactly
            // one NUL becomes empty, matching the indexed string set that sends NUL for empty
            // text; any other text is returned as decoded.
            string message = string.Empty;
            System.Text.UTF8Encoding encoding = new System.Text.UTF8Encoding();
            string oid = GetOid(key) + "." + index.ToString();
            SnmpData data = GetSnmpAdaptor().SendGet(((SnmpTarget)target), oid);

            if( data.OpStatus == SnmpWrapper.OperationStatus.Timeout)
            {
                throw new Exceptions.AccountControllerException(ResourceService.GetString("exc_timeout"));
            }

            if (data.ErrorStatus == 0)
            {
                SnmpValue value = data.ToValue(0);
                if (null != value)
                {
                    byte[] br = value.Octet;
                    if (br != null)
                    {
                        message = encoding.GetString(br);
                        if (message.Equals("\0"))
                            message = string.Empty;

                    }
                }
            }
            return message;
        }

       /// <summary>
       /// Send get method with multiple keys
       /// </summary>
       /// <param name="keys"></param>
       /// <param name="index"></param>
       /// <returns></returns>
        protected string[] SendGetMessage(List<string> keys, int index)
        {
            // Builds one OID per key, each with the same index appended, and fetches them all in a
            // single get request, so the order of keys decides the order of values.
            List<string> requestKeys = new List<string>();
            foreach (string key in keys)
            {
                requestKeys.Add(GetOid(key) + "." + index.ToString());
            }


            SnmpData data = GetSnmpAdaptor().SendGet(((SnmpTarget)target), requestKeys.ToArray()); 

            if (data.OpStatus == SnmpWrapper.OperationStatus.Timeout)
            {
                throw new Exceptions.AccountControllerException(ResourceService.GetString("exc_timeout"));
            }

            // A nonzero error status yields an empty array. INTEGER values become decimal text,
            // and any other value is decoded as UTF-8 with a lone NUL mapped to empty.
            List<string> result = new List<string>();
            if (data.ErrorStatus == 0)
            {
                System.Text.UTF8Encoding encoding = new System.Text.UTF8Encoding();
                for (int i=0; i < keys.Count; i++)
                {
                    SnmpValue value = data.ToValue(i);
                    // A null value or null octets add nothing, so the array can be shorter than
                    // keys and later entries shift left: with keys a, b, c and b null, the result
                    // holds only a and c. Callers that read results by position need every value
                    // present.
                    if (value != null)
                    {
                        if (value.Type == (Byte)SnmpWrapper.SnmpType.Integer)
                            result.Add(value.Num.ToString());
                        else
                        {
                            byte[] br = value.Octet;
                            if (br != null)
                            {
                                string text = encoding.GetString(br);
                                if (text.Equals("\0"))
                                    text = string.Empty;
                                result.Add(text);
                            }
                        }
                    }
                }
            }
            return result.ToArray();
        }

        /// <summary>
        /// send getNext message use
        /// </summary>
        /// <param name="oid">oid of current oid</param>
        /// <returns></returns>
        protected string SendGetNextOidMessage(string oid)
        {
            // Returns the OID of the first variable after oid in the get-next response, or "" when
            // the error status is nonzero; a timeout throws.
            string nextOid = "";
            SnmpData data = GetSnmpAdaptor().SendGetNext(((SnmpTarget)target), oid);
            if (data.OpStatus == SnmpWrapper.OperationStatus.Timeout)
            {
                throw new Exceptions.AccountControllerException(ResourceService.GetString("exc_timeout"));
            }
            if (data.ErrorStatus == 0)
            {
                nextOid = data.GetOid(0);
            }
            return nextOid;
        }

        
        /// <summary>
        /// send getNext message use
        /// </summary>
        /// <param name="oid">oid of current oid</param>
        /// <returns></returns>
        protected string SendGetNextOidMessage(string oid,int minTimeout)
        {
            string nextOid = "";

            // Raises the target's timeout to at least minTimeout for this single request: 3000
            // with minTimeout 10000 becomes 10000, while 15000 stays 15000. The finally block
            // writes the saved value back even when the request throws.
            int origTimeout = ((SnmpTarget)target).Timeout;
            ((SnmpTarget)target).Timeout = ((SnmpTarget)target).Timeout < minTimeout ? minTimeout : ((SnmpTarget)target).Timeout;
            try
            {
                SnmpData data = GetSnmpAdaptor().SendGetNext(((SnmpTarget)target), oid);
                if (data.OpStatus == SnmpWrapper.OperationStatus.Timeout)
                {
                    throw new Exceptions.AccountControllerException(ResourceService.GetString("exc_timeout"));
                }
                if (data.ErrorStatus == 0)
                {
                    nextOid = data.GetOid(0);
                }
                return nextOid;
            }
            finally
            {
                ((SnmpTarget)target).Timeout = origTimeout;
            }
        }


        /// <summary>
        /// Get Integer message Use
        /// </summary>
        /// <param name="oid"></param>
        /// <param name="key">Fake bool for scan check</param>
        /// <returns></returns>
        protected int SendGetIntMessage(string oid, bool key)
        {
            // Reads an integer from a full OID given directly rather than a table key; returns -1
            // for a nonzero error status or a null value and throws on timeout, so a device value
            // of -1 looks the same as a failure.
            int result = -1;
            SnmpData data = GetSnmpAdaptor().SendGet(((SnmpTarget)target), oid);
            if (data.OpStatus == SnmpWrapper.OperationStatus.Timeout)
            {
                throw new Exceptions.AccountControllerException(ResourceService.GetString("exc_timeout"));
            }
            if (data.ErrorStatus == 0)
            {
                SnmpValue value = data.ToValue(0);
                if (null != value)
                { result = (int)value.Num; }
            }
            return result;
        }

        protected int SendGetIntMessage(string key)
        {
            // Same integer read, but the key is resolved through l directly, so an unknown key
            // throws KeyNotFoundException before anything is sent. wakeup and GetAccountCount rely
            // on the -1 failure value.
            int result = -1;
            string oid = l[key];
            SnmpData data = GetSnmpAdaptor().SendGet(((SnmpTarget)target), oid);
            if (data.OpStatus == SnmpWrapper.OperationStatus.Timeout)
            {
                throw new Exceptions.AccountControllerException(ResourceService.GetString("exc_timeout"));
            }
            if (data.ErrorStatus == 0)
            {
                SnmpValue value = data.ToValue(0);
                if (null != value)
                { result = (int)value.Num; }
            }
            return result;
        }

        /// <summary>
        /// Send Get Message use for byte[] value
        /// </summary>
        /// <param name="key">shortcut</param>
        /// <returns>null if oid not exist</returns>
        protected byte[] SendGetBytesMessage(string key)
        {
            // Returns the raw octets of the key's value, or null when the error status is nonzero
            // or the value is null; there is no timeout check, so callers must handle null.
            byte[] message = null;
            System.Text.UTF8Encoding encoding = new System.Text.UTF8Encoding();
            string oid = l[key];
            SnmpData data = GetSnmpAdaptor().SendGet(((SnmpTarget)target), oid);
            if (data.ErrorStatus == 0)
            {
                SnmpValue value = data.ToValue(0);
                if (null != value)
                {
                    message = value.Octet;
                }
            }
            return message;
        }


        /// <summary>
        /// Send Get Message use for byte[] value
        /// </summary>
        /// <param name="key">shortcut</param>
        /// <returns>null if oid not exist</returns>
        protected byte[] SendGetBytesMessage(string key, int index)
        {
            // Indexed variant: reads the key's OID with "." and the index appended, and returns
            // the raw octets or null under the same rules.
            byte[] message = null;
            System.Text.UTF8Encoding encoding = new System.Text.UTF8Encoding();
            string oid = l[key] +"."+ index.ToString();
            SnmpData data = GetSnmpAdaptor().SendGet(((SnmpTarget)target), oid);
            if (data.ErrorStatus == 0)
            {
                SnmpValue value = data.ToValue(0);
                if (null != value)
                {
                    message = value.Octet;
                }
            }
            return message;
        }

        /// <summary>
        /// Get Integer message Use
        /// </summary>
        /// <param name="key"></param>
        /// <param name="index"></param>
        /// <returns></returns>
        protected int SendGetIntMessage(string key, int index)
        {

            // Indexed integer read: returns -1 when the error status is nonzero or no value comes
            // back, and throws on timeout.
            int result = -1;
            string oid = l[key]+"."+index.ToString();
            SnmpData data = GetSnmpAdaptor().SendGet(((SnmpTarget)target), oid);
            if (data.OpStatus == SnmpWrapper.OperationStatus.Timeout)
            {
                throw new Exceptions.AccountControllerException(ResourceService.GetString("exc_timeout"));
            }
            if (data.ErrorStatus == 0)
            {
                SnmpValue value = data.ToValue(0);
                if (null != value)
                {
                    result = (int)value.Num;
                }
            }
            return result;
        }

        /// <summary>
        /// Get Adaptor for snmp request
        /// </summary>
        /// <returns> SnmpAdaptor </returns>
        protected static ISnmpAdaptor GetSnmpAdaptor()
        {
            // Static and fetched from the factory on every call, so it uses no instance state;
            // everything specific to one device travels in the target passed to each request.
            return AdaptorFactory.Instance.GetSnmpAdaptor();
        }

        /// <summary>
        /// set snmp timeout setting for snmp operation
        /// </summary>
        /// <param name="pTimeOut"> new timeout </param>
        /// <param name="pRetries"> new retries </param>
        protected void setTimeoutSettings(int pTimeOut, int pRetries)
        {
            // Only an SnmpTarget is adjusted; any other target is left as it is.
            SnmpTarget pSnmpTarget = target as SnmpTarget;
            if (pSnmpTarget != null)
            {
                // The first call on this instance saves the target's current timeout and retry
                // count; later calls skip this, so the saved pair stays the first one seen, even
                // if Target is replaced afterwards.
                if (originalTimeOut == -1)
                {
                    //save original value
                    if (pSnmpTarget.Timeout >= 30000)
                        originalTimeOut = 29000;
                    else
                        originalTimeOut = pSnmpTarget.Timeout;

                    if (pSnmpTarget.Retry <= 0)
                        originalRetries = 1;
                    else
                        originalRetries = pSnmpTarget.Retry;
                }
                // Each setting becomes the larger of the request and the saved value, so it never
                // drops below the saved values: with 5000 and 1 saved, a call with 20000 and 1
                // sets 20000 and 1, while with 29000 saved the same call sets 29000.
                pSnmpTarget.Timeout = Math.Max(pTimeOut, originalTimeOut);
                pSnmpTarget.Retry = Math.Max(pRetries, originalRetries);
            }
        }

        /// <summary>
        /// restore timeout seettings for snmp operation
        /// </summary>
        protected void restoreTimeoutSettings()
        {
            // Does nothing until setTimeoutSettings has saved values. The saved fields are not
            // cleared, so a later setTimeoutSettings reuses them, and a target whose timeout was
            // 30000 or more comes back as 29000.
            SnmpTarget pSnmpTarget = target as SnmpTarget;
            if (pSnmpTarget != null && originalTimeOut != -1)
            {
                pSnmpTarget.Timeout = originalTimeOut;
                pSnmpTarget.Retry = originalRetries;
            }
        }

        /// <summary>
        /// Get tcp adaptor
        /// </summary>
        /// <returns></returns>
        protected static ITcpAdaptor GetTcpAdaptor()
        {
            // Fetched from the factory on each call like the SNMP adaptor; the connection
            // parameters come from the TcpParams property.
            return AdaptorFactory.Instance.GetTcpAdaptor();
        }

        /// <summary>
        /// send set tcp message
        /// </summary>
        /// <param name="message">message to send </param>
        /// <returns>true - success</returns>
        protected bool SendSetTCPMessage(string message)
        {
            ITcpAdaptor pTCPAdaptor = GetTcpAdaptor();
            try
            {
                // The argument is a table key, not the payload: it is replaced by the value stored
                // under it, so an unknown key throws KeyNotFoundException before connecting, and
                // Disconnect still runs in the finally block.
                message = l[message];
                int tcpCon = pTCPAdaptor.Connect(tcpParams);

                // Only the TIMEOUT and SYSERR codes count as failures; any other connect code goes
                // on to the write.
                if (tcpCon == (int)TcpWrapper.StatusErrorCode.TIMEOUT)
                {
                    throw new AccountControllerException(ICSharpCode.Core.ResourceService.GetString("exc_timeout"));
                }
                else if (tcpCon == (int)TcpWrapper.StatusErrorCode.SYSERR)
                {
                    throw new AccountControllerException(ICSharpCode.Core.ResourceService.GetString("exc_unexpected"));
                }

                // The write is judged the same way, by the ErrorStatus of the object it returns.
                int tcpWrite = pTCPAdaptor.Write(message).ErrorStatus;

                if (tcpWrite == (int)TcpWrapper.StatusErrorCode.TIMEOUT)
                {
                    throw new AccountControllerException(ICSharpCode.Core.ResourceService.GetString("exc_timeout"));
                }
                else if (tcpWrite == (int)TcpWrapper.StatusErrorCode.SYSERR)
                {
                    throw new AccountControllerException(ICSharpCode.Core.ResourceService.GetString("exc_unexpected"));
                }
            }
            finally
            {
                // Disconnect runs whether or not the connect or write succeeded; its own
                // exceptions are logged and dropped so they do not replace an exception already
                // being thrown.
                try { pTCPAdaptor.Disconnect(); }
                catch (Exception ex) 
                {
                    Log.Debug("BaseTcpOperator -> SendSetMessage  exception : " + ex.Message + "  " + ex.StackTrace);
                }
            }
            // Returns true whenever no exception was thrown; failures never come back as false.
            return true;
        }

        /// <summary>
        ///   Printer sleep check and wake up.
        /// </summary>
        /// <param name="accountModel">target account controller AccountModel </param>
        protected void wakeup(AccountModel accountModel)
        {
            //Sleep and Printint
            Log.Debug("Check Sleep or not?");
            // Both values are read before any branching, so a timeout on either throws before any
            // wake-up attempt; a get that fails without timing out gives -1, and -1 for the
            // console value counts as awake.
            int sleep = SendGetIntMessage(AccountOperator.CONSOLE_ON_TIME_I);
            int printingStatus = SendGetIntMessage(AccountOperator.PRINTER_STATUS_I);

            // A console-on-time of 0 is treated as sleep, and the model group then picks the
            // wake-up method.
            if (sleep == 0)
            {
                Log.Debug("The device is Sleeping and Send wake up command");

                //HarrierAlfa,Hornet3,B26_Minor,Harrier,Falcon2,Hornet2
                if (accountModel.ModelGroup == HarrierAlfa || accountModel.ModelGroup == Hornet3
                    || accountModel.ModelGroup == B26_Minor || accountModel.ModelGroup == Harrier
                    || accountModel.ModelGroup == Falcon2 || accountModel.ModelGroup == Hornet2)
                {
                    // The first group is woken by the TCP command stored under TCP_COMMAND and
                    // then polled: 12 rounds of 5000 ms allow up to 60000 ms of waiting before
                    // exc_notready is thrown.
                    SendSetTCPMessage(TCP_COMMAND);
                    for (int i = 0; i < WakeUPNUM; i++)
                    {
                        Log.Debug("Wake up Waite num = " + i.ToString());
                        Thread.Sleep(waitForWakeUp);
                        // Any nonzero reading, including -1 from a failed get, counts as awake and
                        // ends the loop.
                        if (SendGetIntMessage(AccountOperator.CONSOLE_ON_TIME_I) != 0)
                        {
                            Log.Debug("Wake up is OK");
                            break;
                        }
                        else
                        {
                            // The throw sits inside the last round, so it fires only after the
                            // final poll has also failed.
                            if (i == (WakeUPNUM - 1))
                            {
                                Log.Error("Can't Wake Up");
                                throw new AccountOperatorException("exc_notready");
                            }
                        }
                    }
                }
                else if (accountModel.ModelGroup == StratosSF || accountModel.ModelGroup == Voyager1Half
                    || accountModel.ModelGroup == OrionMFP || accountModel.ModelGroup == VoyagerMFP)
                {
                    // The second group is woken by writing 2 to the storage-status value; if the
                    // device rejects that set, exc_sleeping is thrown at once without polling.
                    if (SendSetMessage(AccountOperator.ACCOUNT_STORAGE_STATUS_I, 2))
                    {
                        for (int i = 0; i < WakeUPNUM; i++)
                        {
                            Thread.Sleep(waitForWakeUp);
                            // Polling waits for storage status 1 with the same 12 x 5000 ms
                            // budget; -1 from a failed get never matches, so it counts as still
                            // asleep.
                            if (SendGetIntMessage(ACCOUNT_STORAGE_STATUS_I) == 1)
                            {
                                Log.Debug("Wake up is OK");
                                break;
                            }
                            else
                            {
                                if (i == (WakeUPNUM - 1))
                                {
                                    Log.Error("Can't Wake Up");
                                    throw new AccountOperatorException("exc_sleeping");
                                }
                            }
                        }
                    }
                    else
                    {
                        Log.Error("Can't Wake Up");
                        throw new AccountOperatorException("exc_sleeping");

                    }
                }
                else
                {
                    // Other models get no wake-up command; the SNMP timeout is raised to at least
                    // 20000 and retries to at least 1 instead, and these stay on the target until
                    // restoreTimeoutSettings is called.
                    setTimeoutSettings(20000, 1);
                }
            }
            else
            {
                // Printer status is checked only when the device is awake; 4 is treated as
                // printing, and the call throws exc_printing so account work does not start while
                // a job runs.
                if (printingStatus == 4)
                {
                    Log.Error("Printing...");
                    throw new AccountOperatorException("exc_printing");
                }
                Log.Debug("Not Sleeping and Printing");
            }
        }
    }                
}
