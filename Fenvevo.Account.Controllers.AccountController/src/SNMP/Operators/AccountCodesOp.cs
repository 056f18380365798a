/*
 * Manages one device's accounts over SNMP: listing and searching codes by slot, creating, editing,
 * removing and resetting accounts, and reading or writing captions, counters and balance settings.
 * Each step branches on the model's generation: WC3, GDI3 and WC4 use 4-byte arrays laid out by a
 * counter item ID table, WC2 reaches such arrays through per-function slot refs, and SF uses
 * single OIDs built from a ref and a sub-item. Writers wake and unlock SF first; writers and
 * account readers clear group security mode and restore it in finally. Batches honour a per-device
 * cancel event and fire a result event per account.
 */
using System;
using System.Collections.Generic;
using System.Text;
using log4net;
using System.Threading;
//Added for Exception Handling
using Fenvevo.Account.Controllers.AccountController.Exceptions;
using Exc = Fenvevo.Account.Controllers.AccountController.Exceptions;
using ctr = Fenvevo.Account.Controllers.AccountController;
using Funcs = Fenvevo.Device.Controllers.DeviceController.Functions;
using Defs = Fenvevo.Device.Controllers.DeviceController.Defines;
using Utils = Fenvevo.Device.Controllers.DeviceController.Utils;
using Fenvevo.Core.Services.Messaging;

namespace Fenvevo.Account.Controllers.AccountController.SNMP.Operators
{
    /// <summary>
    /// Inherits the OID names, send and read helpers, timeout settings and GetAccountCount it uses;
    /// one instance serves one device for its whole life.
    /// </summary>
    public class AccountCodesOp : AccountOperator
    {
        /// <summary>
        /// The value IsSecurityUnlocked compares against when it reads the lock OID as a string.
        /// </summary>
        private const string UnlockMask = "F";
        private const string lockValue = "FFFFFFFFFFFFFFF";
        /// <summary>
        /// Local authentication type(#AccountManagement.WC3NClientIF.32421)
        /// </summary>
        private const Byte LOCAL_AUTHENTICATION = 1;
        /// <summary>
        /// Describes the connected model. Its generation, caption support, MFP flag, MaxAccount,
        /// fax port count and media size list select the branches taken throughout this class.
        /// </summary>
        private Fenvevo.Account.Controllers.AccountController.ModelHandling.AccountModel accountModel;
        /// <summary>
        /// Supplies device-wide settings: the account count for AddAccount's limit check, the
        /// balance pattern, the fax port count, the media size list and whether scan software is
        /// installed.
        /// </summary>
        private DeviceSettingOp devOp;
        /// <summary>
        /// Parent controller. This class reads only its adaptor login parameters, which hold the
        /// administration code, the accounting login and password, and the local-authentication
        /// flag.
        /// </summary>
        private AccountController accountCont;
        /// <summary>
        /// Identifies this operator's device. Cancel events are acted on only when their device_id
        /// equals it, and every result event carries it, so batches running for other devices are
        /// not interrupted.
        /// </summary>
        private String DeviceID;
        /// <summary>
        /// Ten-second pause used before each single retry of a failed read or write in this class.
        /// Several methods can stack many of these pauses, for example one per slot during a list.
        /// </summary>
        protected const int waitForAWhileConst = 10000;
        /// <summary>
        /// Timeout in milliseconds passed to setTimeoutSettings before the all-counters reset on
        /// non-SF generations.
        /// </summary>
        protected const int minTimeOut = 30000;
        private const int MediaTypeNum = 5;
        private const int WakeUPNUM = 120;
        private const string HarrierAlfa = "MF008";
        private const string OrionMFP = "MF009";
        private const string StratosSF = "MF012";
        private const string Voyager1Half = "MF013";

        /// <summary>
        /// Stores the collaborators given by the caller and hands the MIB dictionary and parent to
        /// the base operator. No device traffic happens until a method is called, and the model,
        /// device settings and device ID stay fixed for the life of the object.
        /// </summary>
        public AccountCodesOp(DeviceSettingOp devOp,AccountController Parent,
            Dictionary<string,string> mibDictionary,Fenvevo.Account.Controllers.AccountController.ModelHandling.AccountModel accountModel, string deviceID)
            : base(mibDictionary,Parent)
        {
            this.devOp = devOp;
            this.accountModel = accountModel;
            this.accountCont = Parent;
            this.DeviceID = deviceID;
        }
        #region Public Fuctions

        /// <summary>
        /// Returns the codes held in the device slots, in slot order, so list position i is slot
        /// i+1. The slot count comes from the inherited GetAccountCount and each code from
        /// GetSectionCode, whose 10 s retry can make a long list slow. RemoveAllAccounts depends on
        /// this order when it deletes by position.
        /// </summary>
        public List<string> GetAccountCodeList()
        {
            Log.Debug("GetAccountCodeList() called...");
            List<string> result = new List<string>();

            int accountCount = this.GetAccountCount();
            // -1 is the failure value of GetAccountCount. Here it becomes exc_unexpected, while
            // SearchIndex and GetAccountList report the same case as exc_obtain_account_num.
            if (accountCount == -1)
            {
                Log.Error("SNMPAccountController.GetAccountCodeList: accountCont.result");
                throw new AccountOperatorException("exc_unexpected");
            }

            // Slots run from 1 to count+1, one past the reported count, and every slot must give a
            // code; an empty code throws in GetSectionCode, so the empty-code check below never
            // removes anything.
            for (int accountIndex = 1; accountIndex <= accountCount+1; accountIndex++)
            {
                Log.DebugFormat("accountIndex = {0}", accountIndex);
                String accountCode = GetSectionCode(accountIndex);
                if (accountCode == null)
                {
                    Log.Error("SNMPAccountController.GetAccountCodeList: accountCode.result");
                    throw new AccountOperatorException("exc_obtain_account_code");
                }
                Log.DebugFormat("result.Add(accountCode) = {0}", accountCode);                
                if ((accountCode != null) && (!accountCode.Equals(String.Empty)))
                {
                    result.Add(accountCode);
                }
            }


            // The list order follows the device slots, and no sorting or de-duplication is
            // applied.
            return result;
        }

        /// <summary>
        /// Reads the account code held at a 1-based slot index through the ACCOUNT_NUMBER OID. It
        /// is the building block of GetAccountCodeList, SearchIndex and GetAccountList, and the WC2
        /// limit writer calls it between its writes.
        /// </summary>
        public string GetSectionCode(int index)
        {
            Log.DebugFormat("GetSectionCode() called...index = {0}", index);

            // One retry after 10 s on a null or empty read; a second failure throws, so this
            // method never returns null or empty.
            String result = SendGetMessage(ACCOUNT_NUMBER, index);
            if ((result == null) || (result == ""))
            {
                System.Threading.Thread.Sleep(waitForAWhileConst);
                result = SendGetMessage(ACCOUNT_NUMBER, index);
                if ((result == null) || (result == ""))
                {
                    Log.Error("SNMPAccountController.GetSectionCode: result");
                    throw new AccountOperatorException("exc_obtain_account_code");
                }
            }
            else
            {
                Log.DebugFormat("GetSectionCode() result = {0}", result);
            }

            return result;
        }

        /// <summary>
        /// Maps an account code to its 1-based device slot by reading slots in order until a code
        /// matches. The first match wins, so if two slots held the same code the lower index would
        /// be returned. Every probe is a device read, so the cost grows with the slot number of the
        /// match, and a miss reads every slot before it throws.
        /// </summary>
        public int SearchIndex(string code)
        {
            Log.DebugFormat("SearchIndex() called... = {0}", code);

            // Stays -1 until a slot matches; the check after the loop turns that into
            // exc_nosuch_account.
            int index = -1;

            // Read fresh on every search, so one call costs a count read plus up to count+1 slot
            // reads.
            int accountCount = GetAccountCount();
            Log.DebugFormat("SearchIndex() accountCount = {0}", accountCount);
            if (accountCount == -1)
            {
                Log.Error("SNMPAccountController.SearchIndex: accountCont.result");
                throw new AccountOperatorException("exc_obtain_account_num");
            }
            
            // Linear scan over slots 1..count+1. It throws exc_nosuch_account if not found, so the
            // -1 checks in callers never see -1 from here.
            for (int accountIndex = 1; accountIndex <= accountCount+1; accountIndex++)
            {
                Log.DebugFormat("SearchIndex() call GetSectionCode(accountIndex) = {0}", accountIndex);
                string resultbf = GetSectionCode(accountIndex);
                Log.DebugFormat("SearchIndex() result {0}", index);
                if ((resultbf == null) || (resultbf == ""))
                {
                    Log.Error("SNMPAccountController.SearchIndex: resultbf.result");
                    throw new AccountOperatorException("exc_obtain_account_code");
                }
                // String.Equals(string) compares ordinally, so codes that differ only in letter
                // case or trailing spaces do not match.
                if (resultbf.Equals(code))
                {
                    Log.DebugFormat("SearchIndex() ccountIndex = {0}", accountIndex);
                    index = accountIndex;
                    break;
                }
            }
            Log.DebugFormat("SearchIndex() result = {0}", index);
            if ((index == -1))
            {
                Log.Error("SNMPAccountController.SearchIndex: resultbf.result");
                throw new AccountOperatorException("exc_nosuch_account");
            }

            return index;
        }

        /// <summary>
        /// Creates one account and then sets its captions and balance settings according to the
        /// device generation. The account object is updated in place: AccountIndex, a defaulted
        /// AccountName and AccountSubName, and on WC2 the CSetRef fields can all change, and the
        /// caller sees these changes afterwards. A failure after the create throws but does not
        /// delete the account, so the device keeps it with whatever captions and balances were set
        /// before the failure.
        /// </summary>
        public void AddAccount(ctr.ValueObjects.AccountsValue account)
        {
            Log.DebugFormat("AddAccount() called...AccountCode = {0}", account.AccountID);
            // Records whether this call switched group security off, so finally restores the mode
            // only when this call changed it.
            bool isSecurity = false;
            try
            {
                // SF needs a wake-up and an explicit unlock first, because the group security
                // check below does not unlock SF.
                if (accountModel.DeviceGeneration == Fenvevo.Account.Controllers.AccountController.ModelHandling.AccountModel.DeviceGenerations.SF)
                {
                    wakeup(accountModel);
                    this.UnlockSecurity();
                }
                // SF 機の場合は常に guest で接続されるため、ここでロックが解除されない。

                if (this.SendGetIntMessage(GROUP_SECURITY_MODE_I) == 1)
                {
                    // Mode 1 means group security is on. UnlockSecurity is called before the mode
                    // is set to 0 and again after it, which is the order every operation in this
                    // class uses when it clears the mode.
                    this.UnlockSecurity();
                    this.SendSetMessage(GROUP_SECURITY_MODE_I, 0);
                    isSecurity = true;
                    this.UnlockSecurity();
                }

                //枠の数を確認
                int accountNum = devOp.GetAccountCount();
                // The count for the limit check comes from devOp.GetAccountCount, not from the
                // inherited GetAccountCount used by listing and searching; -1 is its failure
                // value.
                if (accountNum == -1)
                {
                    Log.Error("SNMPAccountController.AddAccount: accountNum");
                    throw new AccountOperatorException("exc_obtain_counter_base");
                }

                // Creation is refused once the device count has reached MaxAccount.
                if (accountNum >= accountModel.MaxAccount)
                {
                    // Example: MaxAccount 100 with 100 accounts present refuses the create, while
                    // 99 present lets it go ahead.
                    Log.Error("SNMPAccountController.AddAccount: Check Max account");
                    throw new AccountOperatorException("exc_over_account_num");
                }

                // ACCOUNT_CREATE_I is written with the code itself as the value. False means the
                // create was not accepted, and the method throws exc_add_account before anything
                // else is set.
                if (this.SendSetMessage(ACCOUNT_CREATE_I, account.AccountID))
                {
                    // With captions, the new index is looked up and the name defaults to the code
                    // and the sub-name to the name before they are written.
                    if (accountModel.Caption)
                    {
                        //アカウントのインデックスを取得
                        account.AccountIndex = this.SearchIndex(account.AccountID);
                        if (account.AccountIndex == -1)
                        {
                            Log.Error("SNMPAccountController.AddAccount: index");
                            throw new AccountOperatorException("exc_nosuch_account");
                        }
                        if ((account.AccountName == "") || (account.AccountName == null))
                        {
                            account.AccountName = account.AccountID;
                        }
                        // With captions supported, SetCaption itself throws exc_config_AccountInfo
                        // when the write fails, so that is the error a caller receives for a
                        // failed name.
                        if (this.SetCaption(account.AccountName, account.AccountIndex))
                        {
                            if ((account.AccountSubName == null) || (account.AccountSubName == ""))
                            {
                                account.AccountSubName = account.AccountName;
                            }
                            if (!this.SetSubCaption(account.AccountSubName, account.AccountIndex))
                            {
                                Log.Error("SNMPAccountController.AddAccount: SetSubCaption");
                                throw new AccountOperatorException("exc_config_account_furigana");
                            }
                        }
                        else
                        {
                            Log.Error("SNMPAccountController.AddAccount: ACCOUNT_CREATE_I");
                            throw new AccountOperatorException("exc_config_account_name");
                        }
                    }

                    // Without caption support the slot has not been looked up yet, so it is
                    // searched for here before any balance write. An index the caller already set
                    // is used as it stands.
                    if (account.AccountIndex == -1)
                    {
                        account.AccountIndex = this.SearchIndex(account.AccountID);
                    }
                    // Items are written only for WC3, GDI3 and WC4, as one packed array keyed by
                    // the ID table, or for WC2 through slot refs. SF and other generations skip
                    // this block, and SF is handled at the end.
                    if (account.BalItemValue != null)
                    {
                        if (accountModel.DeviceGeneration.Equals(Fenvevo.Account.Controllers.AccountController.ModelHandling.AccountModel.DeviceGenerations.WC3) ||
                            accountModel.DeviceGeneration.Equals(Fenvevo.Account.Controllers.AccountController.ModelHandling.AccountModel.DeviceGenerations.GDI3) ||
                            accountModel.DeviceGeneration.Equals(Fenvevo.Account.Controllers.AccountController.ModelHandling.AccountModel.DeviceGenerations.WC4))
                        {
                            // SetAccountBalanceItem throws its own exc_config_Usage on a failed
                            // send, so that code reaches the caller.
                            if (!this.SetAccountBalanceItem(account.BalItemValue, account.AccountIndex))
                            {
                                Log.Error("SNMPAccountController.AddAccount: SetAccountBalanceItem");
                                throw new AccountOperatorException("exc_config_Limit");
                            }
                        }
                        else if (accountModel.DeviceGeneration.Equals(Fenvevo.Account.Controllers.AccountController.ModelHandling.AccountModel.DeviceGenerations.WC2))
                        {
                            // WC2 writes need slot refs; they are read through a template account,
                            // index 1, and used for this account.
                            ctr.ValueObjects.AccountsValue bufAccountsValue = new ctr.ValueObjects.AccountsValue("1");
                            bufAccountsValue = getCsetRef(bufAccountsValue);
                            // The returned object is the same account with refs copied from the
                            // template. It replaces the local reference so that later steps see
                            // those refs.
                            account = this.setAccountBalanceItem_WC2(account, bufAccountsValue);
                        }
                    }

                    // Limits are written after items: as a packed array on WC3 and WC4, or through
                    // refs on WC2.
                    if (account.BalLimitValue != null)
                    {
                        if (accountModel.DeviceGeneration.Equals(Fenvevo.Account.Controllers.AccountController.ModelHandling.AccountModel.DeviceGenerations.WC3) ||
                            accountModel.DeviceGeneration.Equals(Fenvevo.Account.Controllers.AccountController.ModelHandling.AccountModel.DeviceGenerations.WC4))
                        {
                            // SetAccountBalanceLimit throws its own exc_config_Limit on a failed
                            // send, so that code reaches the caller.
                            if (!this.SetAccountBalanceLimit(account.BalLimitValue, account.AccountIndex))
                            {
                                Log.Error("SNMPAccountController.AddAccount: SetAccountBalanceLimit");
                                throw new AccountOperatorException("exc_config_Usage");
                            }
                        }
                        else if (accountModel.DeviceGeneration.Equals(Fenvevo.Account.Controllers.AccountController.ModelHandling.AccountModel.DeviceGenerations.WC2))
                        {
                            // The template refs are read from the device again for the limit
                            // write; nothing is kept from the read made for items.
                            ctr.ValueObjects.AccountsValue bufAccountsValue = new ctr.ValueObjects.AccountsValue("1");
                            bufAccountsValue = getCsetRef(bufAccountsValue);
                            account = this.setAccountBalanceLimit_WC2(account, bufAccountsValue);
                        }
                    }
                    // SF の場合は、バランスの設定は、アクセスルールの作成と同時に行われる。
                    if (accountModel.DeviceGeneration.Equals(Fenvevo.Account.Controllers.AccountController.ModelHandling.AccountModel.DeviceGenerations.SF) &&
                        (account.BalItemValue != null) && (account.BalLimitValue != null))
                    {
                        // SF needs both objects because setAccountBalance_SF pairs every limit
                        // kind with its item value. The returned object is the same account,
                        // possibly with refs read by getCsetRef.
                        account = this.setAccountBalance_SF(account);
                    }
                }
                else
                {
                    Log.Error("SNMPAccountController.AddAccount: AddAccount");
                    throw new AccountOperatorException("exc_add_account");
                }
            }
            finally
            {
                // Runs on every exit, including exceptions. If this write itself throws, its
                // exception replaces the one already propagating.
                if (isSecurity)
                {
                    this.SendSetMessage(GROUP_SECURITY_MODE_I, 1);
                }
            }
            Log.Debug("AddAccount() finish");
        }

        /// <summary>
        /// Creates a batch of accounts in two passes. The first pass creates each code and fires a
        /// result event right after its create. The second pass scans device slots from 1, matches
        /// slot codes against the inputs to learn each index, and writes captions and balances. A
        /// cancel for this device stops either pass quietly, and group security and the cancel
        /// handler are cleaned up in finally.
        /// </summary>
        public void AddAccounts(ctr.ValueObjects.AccountsValue[] accounts)
        {
            if (accountModel.DeviceGeneration == Fenvevo.Account.Controllers.AccountController.ModelHandling.AccountModel.DeviceGenerations.SF)
            {
                // The SF wake and unlock happen before the cancel handler and the try block, so a
                // failure here needs no cleanup and leaves group security untouched.
                wakeup(accountModel);
                this.UnlockSecurity();
                // SF 機の場合は常に guest で接続されるため、ここでロックが解除されない。
            }

            // i and j are reused across both passes. i first indexes the create loop and then
            // counts matched accounts; j walks the inputs for each slot, and sectionCode holds the
            // current slot's code.
            int i = 0;
            int j = -1;
            string sectionCode = null;
            Log.DebugFormat("AddAccounts() called...num = {0}", accounts.Length);
            // Set only by the handler below. It is checked before each create, before the second
            // pass and before each result event.
            bool isCancled = false;
            // The event manager is fetched once, so the same instance receives both AddHandler and
            // RemoveHandler.
            IEventManager eventManager = EventManagerFactory.GetEventManager();
            // Cancellation comes from a global event filtered by device ID. The handler is removed
            // in finally, so a cancel that arrives after the return has no effect.
            GlobalEventHandler bevcolSelectionHandler = delegate(object sender, GlobalEventArgs gea)
            {
                if (gea["device_id"].Equals(this.DeviceID))
                {
                    isCancled = true;
                }
            };
            // The handler is added before the try, and the finally removes it on every exit,
            // including the early returns taken on cancel.
            eventManager.AddHandler("ACCOUNT_CONTROLLER_CANCLE_EVENT", bevcolSelectionHandler);

            bool isSecurity = false;
            try
            {

                if (this.SendGetIntMessage(GROUP_SECURITY_MODE_I) == 1)
                {
                    this.UnlockSecurity();
                    this.SendSetMessage(GROUP_SECURITY_MODE_I, 0);
                    isSecurity = true;
                    this.UnlockSecurity();
                }
                bool isAccountSetLimit = false;
                int accountNum = -1; //登録状況
                accountNum = devOp.GetAccountCount();

                int remoteTotalNum = 0; //合計

                // When the batch would pass MaxAccount, only the first accounts that fit are
                // created, and exc_over_account_num is thrown after they are set up. Example: max
                // 100, 95 present, 10 given: 5 are created, 5 are not.
                if (accounts.Length + accountNum > this.accountModel.MaxAccount)
                {
                    Log.Error("SNMPAccountController.AddAccounts: accounts.Length");
                    remoteTotalNum = accounts.Length + accountNum - this.accountModel.MaxAccount;
                    isAccountSetLimit = true;
                }

                for (i = 0; i < (accounts.Length - remoteTotalNum); i++)
                {
                    Log.DebugFormat("AddAccounts() called...sectionCode = {0}", accounts[i].AccountID);
                    // A cancel here returns before this account is created. Accounts already
                    // created stay on the device without captions or balances, and finally
                    // restores group security.
                    if (isCancled)
                    {
                        return;
                    }
                    if (!this.SendSetMessage(ACCOUNT_CREATE_I, accounts[i].AccountID))
                    {
                        // WC2 gets one retry after 10 s for a failed create; other generations
                        // fail at once.
                        if (accountModel.DeviceGeneration == Fenvevo.Account.Controllers.AccountController.ModelHandling.AccountModel.DeviceGenerations.WC2)
                        {
                            Thread.Sleep(waitForAWhileConst);
                            if (!this.SendSetMessage(ACCOUNT_CREATE_I, accounts[i].AccountID))
                            {
                                Log.Error("SNMPAccountController.AddAccounts: SetCaption");
                                throw new AccountOperatorException("exc_add_account");
                            }
                        }
                        else
                        {
                            Log.Error("SNMPAccountController.AddAccounts: SetCaption");
                            throw new AccountOperatorException("exc_add_account");
                        }
                    }

                    // The result event reports success as soon as the create succeeds, before this
                    // account's captions and balances are written, so a later failure in the
                    // second pass does not retract it.
                    ctr.ValueObjects.AccountsControllerResult eventacr = new ctr.ValueObjects.AccountsControllerResult();
                    eventacr.DeviceID = this.DeviceID;
                    eventacr.Result = true;
                    eventacr.Account = accounts[i];
                    eventacr.Count = 1;
                    // Re-checked so that no result is published once a cancel has been seen.
                    if (!isCancled)
                    {
                        GlobalEventArgs geaevent = new GlobalEventArgs("ACCOUNT_CONTROLLER_RESULT");
                        geaevent.GetProperties().Add("ACCOUNT_CONTROLLER_RESULT", eventacr);
                        // Each event carries Count 1 and this one account, so each event stands
                        // for a single account.
                        EventManagerFactory.GetEventManager().FireEvent("ACCOUNT_CONTROLLER_RESULT", this, geaevent);
                    }
                }


                // Template for the WC2 ref lookup, filled only on WC2. It is passed to the WC2
                // setters in the second pass, and other generations never read it.
                ctr.ValueObjects.AccountsValue bufAccountsValue = new ctr.ValueObjects.AccountsValue("1");
                if (accountModel.DeviceGeneration == Fenvevo.Account.Controllers.AccountController.ModelHandling.AccountModel.DeviceGenerations.WC2)
                {
                    // Reads the refs of slot 1 into the template once for the whole batch, before
                    // the second pass starts.
                    bufAccountsValue = getCsetRef(bufAccountsValue);
                }
                // A cancel after the create loop skips all caption and balance setup, and it also
                // skips the over-limit exception below.
                if (isCancled)
                {
                    return;
                }


                // Post-create setup is done only if captions are on or the first account has
                // balance items; the whole batch follows that one check.
                if (this.accountModel.Caption || accounts[0].BalItemValue != null)
                {
                    // The count read here is discarded. The slot scan below is bounded by
                    // MaxAccount and by the number of matches instead.
                    GetAccountCount();

                    // i counts the matched accounts, so the scan stops once every account passed
                    // has been matched.
                    i = 0;
                    // Slots are read from 1 upward, and the loop leaves as soon as the match count
                    // reaches the number of inputs.
                    for (int accountIndex = 1; accountIndex <= accountModel.MaxAccount; accountIndex++)
                    {
                        if (i >= accounts.Length)
                        {
                            break;
                        }

                        // GetSectionCode throws on an empty slot. If some input code is never
                        // found, the scan therefore ends with exc_obtain_account_code at the first
                        // empty slot instead of running on to MaxAccount.
                        sectionCode = this.GetSectionCode(accountIndex);

                        if (sectionCode == null)
                        {
                            Log.Error("SNMPAccountController.AddAccounts: SetCaption");
                        }
                        else
                        {
                            j = 0;
                            // Each device slot is matched against every input code, and on a match
                            // i counts toward the stop condition.
                            while (j < accounts.Length)
                            {
                                // Matching is by exact code against every input. Two inputs with
                                // the same code both receive this slot, and each adds one to the
                                // match count.
                                if (accounts[j].AccountID.Equals(sectionCode))
                                {
                                    accounts[j].AccountIndex = accountIndex;

                                    if (this.accountModel.Caption)
                                    {
                                        if ((accounts[j].AccountName == "") || (accounts[j].AccountName == null))
                                        {
                                            accounts[j].AccountName = accounts[j].AccountID;
                                        }
                                        if (this.SetCaption(accounts[j].AccountName, accounts[j].AccountIndex))
                                        {
                                            if ((accounts[j].AccountSubName == "") || (accounts[j].AccountSubName == null))
                                            {
                                                accounts[j].AccountSubName = accounts[j].AccountName;
                                            }
                                            if ((accounts[j].AccountSubName != null) && (!this.SetSubCaption(accounts[j].AccountSubName, accounts[j].AccountIndex)))
                                            {
                                                Log.Error("SNMPAccountController.AddAccounts: SetSubCaption");
                                                throw new AccountOperatorException("exc_config_account_furigana");
                                            }
                                        }
                                        else
                                        {
                                            Log.Error("SNMPAccountController.AddAccounts: ACCOUNT_CREATE_I");
                                            throw new AccountOperatorException("exc_config_account_name");
                                        }
                                    }
                                    // Balance setup is decided per account here, independently of
                                    // the first-account test that opened this pass.
                                    if (accounts[j].BalItemValue != null)
                                    {
                                        if (accountModel.DeviceGeneration != Fenvevo.Account.Controllers.AccountController.ModelHandling.AccountModel.DeviceGenerations.SF)
                                        {
                                            if (accounts[j].BalItemValue != null)
                                            {
                                                // Balance items are written only if at least one
                                                // item is set (not -1). The same rule applies to
                                                // limits with Unknown just below.
                                                if (accounts[j].BalItemValue.BalItem_CopyFullColor != -1 ||
                                                    accounts[j].BalItemValue.BalItem_CopyMonoColor != -1 ||
                                                    accounts[j].BalItemValue.BalItem_CopyTotal != -1 ||
                                                    accounts[j].BalItemValue.BalItem_FaxSend != -1 ||
                                                    accounts[j].BalItemValue.BalItem_PrinterColor != -1 ||
                                                    accounts[j].BalItemValue.BalItem_PrinterTotal != -1 ||
                                                    accounts[j].BalItemValue.BalItem_ScanOther != -1 ||
                                                    accounts[j].BalItemValue.BalItem_ScanTotal != -1 ||
                                                    accounts[j].BalItemValue.BalItem_TotalFullColorPrint != -1 ||
                                                    accounts[j].BalItemValue.BalItem_TotalMonoColorPrint != -1 ||
                                                    accounts[j].BalItemValue.BalItem_TotalPrint != -1)
                                                {
                                                    // On WC3, GDI3 and WC4 each write fetches the ID
                                                    // table for this account's index again. On WC2 the
                                                    // template refs read once before this pass are
                                                    // reused for every account.
                                                    if (accountModel.DeviceGeneration.Equals(Fenvevo.Account.Controllers.AccountController.ModelHandling.AccountModel.DeviceGenerations.WC3) ||
                                                        accountModel.DeviceGeneration.Equals(ctr.ModelHandling.AccountModel.DeviceGenerations.GDI3) ||
                                                        accountModel.DeviceGeneration.Equals(ctr.ModelHandling.AccountModel.DeviceGenerations.WC4))
                                                    {
                                                        if (!this.SetAccountBalanceItem(accounts[j].BalItemValue, accounts[j].AccountIndex))
                                                        {
                                                            Log.Error("SNMPAccountController.AddAccount: SetAccountBalanceItem");
                                                            throw new AccountOperatorException("exc_config_Limit");
                                                        }
                                                    }
                                                    else if (accountModel.DeviceGeneration.Equals(Fenvevo.Account.Controllers.AccountController.ModelHandling.AccountModel.DeviceGenerations.WC2))
                                                    {
                                                        // The result replaces the array element; it is the
                                                        // same object with its refs copied from the
                                                        // template.
                                                        accounts[j] = this.setAccountBalanceItem_WC2(accounts[j], bufAccountsValue);
                                                    }
                                                }
                                            }

                                            if (accounts[j].BalLimitValue != null)
                                            {
                                                if ((accounts[j].BalLimitValue.BalLim_CopyFullColor != ctr.ValueObjects.balanceLimits.Unknown) ||
                                                        (accounts[j].BalLimitValue.BalLim_CopyMonoColor != ctr.ValueObjects.balanceLimits.Unknown) ||
                                                        (accounts[j].BalLimitValue.BalLim_CopyTotal != ctr.ValueObjects.balanceLimits.Unknown) ||
                                                        (accounts[j].BalLimitValue.BalLim_FaxSend != ctr.ValueObjects.balanceLimits.Unknown) ||
                                                        (accounts[j].BalLimitValue.BalLim_PrinterFullColor != ctr.ValueObjects.balanceLimits.Unknown) ||
                                                        (accounts[j].BalLimitValue.BalLim_PrinterTotal != ctr.ValueObjects.balanceLimits.Unknown) ||
                                                        (accounts[j].BalLimitValue.BalLim_ScanOther != ctr.ValueObjects.balanceLimits.Unknown) ||
                                                        (accounts[j].BalLimitValue.BalLim_ScanTotal != ctr.ValueObjects.balanceLimits.Unknown) ||
                                                        (accounts[j].BalLimitValue.BalLim_TotalFullColorPrint != ctr.ValueObjects.balanceLimits.Unknown) ||
                                                        (accounts[j].BalLimitValue.BalLim_TotalMonoColorPrint != ctr.ValueObjects.balanceLimits.Unknown) ||
                                                        (accounts[j].BalLimitValue.BalLim_TotalPrint != ctr.ValueObjects.balanceLimits.Unknown))
                                                {
                                                    if (accountModel.DeviceGeneration.Equals(Fenvevo.Account.Controllers.AccountController.ModelHandling.AccountModel.DeviceGenerations.WC3) ||
                                                        accountModel.DeviceGeneration.Equals(ctr.ModelHandling.AccountModel.DeviceGenerations.GDI3) ||
                                                        accountModel.DeviceGeneration.Equals(ctr.ModelHandling.AccountModel.DeviceGenerations.WC4))
                                                    {
                                                        if (!this.SetAccountBalanceLimit(accounts[j].BalLimitValue, accounts[j].AccountIndex))
                                                        {
                                                            Log.Error("SNMPAccountController.AddAccount: SetAccountBalanceLimit");
                                                            throw new AccountOperatorException("exc_config_Usage");
                                                        }
                                                    }
                                                    else if (accountModel.DeviceGeneration.Equals(Fenvevo.Account.Controllers.AccountController.ModelHandling.AccountModel.DeviceGenerations.WC2))
                                                    {
                                                        accounts[j] = this.setAccountBalanceLimit_WC2(accounts[j], bufAccountsValue);
                                                    }
                                                }
                                            }
                                        }
                                        else if (accountModel.DeviceGeneration.Equals(Fenvevo.Account.Controllers.AccountController.ModelHandling.AccountModel.DeviceGenerations.SF))
                                        {
                                            // SF writes only when both objects exist and at least
                                            // one item or limit is set. setAccountBalance_SF then
                                            // sends each field whose limit is RejectUsage,
                                            // CounterLimit or OFF.
                                            if ((accounts[j].BalItemValue != null) && (accounts[j].BalLimitValue != null))
                                            {
                                                if (accounts[j].BalItemValue.BalItem_CopyFullColor != -1 ||
                                                    accounts[j].BalItemValue.BalItem_CopyMonoColor != -1 ||
                                                    accounts[j].BalItemValue.BalItem_CopyTotal != -1 ||
                                                    accounts[j].BalItemValue.BalItem_FaxSend != -1 ||
                                                    accounts[j].BalItemValue.BalItem_PrinterColor != -1 ||
                                                    accounts[j].BalItemValue.BalItem_PrinterTotal != -1 ||
                                                    accounts[j].BalItemValue.BalItem_ScanOther != -1 ||
                                                    accounts[j].BalItemValue.BalItem_ScanTotal != -1 ||
                                                    accounts[j].BalItemValue.BalItem_TotalFullColorPrint != -1 ||
                                                    accounts[j].BalItemValue.BalItem_TotalMonoColorPrint != -1 ||
                                                    accounts[j].BalItemValue.BalItem_TotalPrint != -1 ||
                                                    (accounts[j].BalLimitValue.BalLim_CopyFullColor != ctr.ValueObjects.balanceLimits.Unknown) ||
                                                    (accounts[j].BalLimitValue.BalLim_CopyMonoColor != ctr.ValueObjects.balanceLimits.Unknown) ||
                                                    (accounts[j].BalLimitValue.BalLim_CopyTotal != ctr.ValueObjects.balanceLimits.Unknown) ||
                                                    (accounts[j].BalLimitValue.BalLim_FaxSend != ctr.ValueObjects.balanceLimits.Unknown) ||
                                                    (accounts[j].BalLimitValue.BalLim_PrinterFullColor != ctr.ValueObjects.balanceLimits.Unknown) ||
                                                    (accounts[j].BalLimitValue.BalLim_PrinterTotal != ctr.ValueObjects.balanceLimits.Unknown) ||
                                                    (accounts[j].BalLimitValue.BalLim_ScanOther != ctr.ValueObjects.balanceLimits.Unknown) ||
                                                    (accounts[j].BalLimitValue.BalLim_ScanTotal != ctr.ValueObjects.balanceLimits.Unknown) ||
                                                    (accounts[j].BalLimitValue.BalLim_TotalFullColorPrint != ctr.ValueObjects.balanceLimits.Unknown) ||
                                                    (accounts[j].BalLimitValue.BalLim_TotalMonoColorPrint != ctr.ValueObjects.balanceLimits.Unknown) ||
                                                    (accounts[j].BalLimitValue.BalLim_TotalPrint != ctr.ValueObjects.balanceLimits.Unknown))
                                                {
                                                    // The element is replaced by the returned object,
                                                    // which is the same account with any refs read by
                                                    // getCsetRef.
                                                    accounts[j] = setAccountBalance_SF(accounts[j]);
                                                }
                                            }
                                        }
                                    }

                                    i++;
                                }
                                j++;
                            }
                        }
                    }
                }

                
                if (isAccountSetLimit == true)
                {
                    Log.Error("SNMPAccountController.AddAccounts: accounts.Length");
                    throw new AccountOperatorException("exc_over_account_num");
                }

            }
            finally
            {
                // The handler is removed before group security is restored, so a cancel raised
                // during the restore has no effect on this batch.
                eventManager.RemoveHandler("ACCOUNT_CONTROLLER_CANCLE_EVENT", bevcolSelectionHandler);

                if (isSecurity)
                {
                    this.SendSetMessage(GROUP_SECURITY_MODE_I, 1);
                }
            }
            Log.Debug("AddAccounts() finish");
        }

        /// <summary>
        /// Rewrites an existing account's captions, fax port restriction and balance settings, and
        /// first finds its slot by code when AccountIndex is -1. Balance writes depend on the
        /// generation: WC3, GDI3 and WC4 write packed item and limit arrays, WC2 writes through
        /// refs read from slot 1, SF writes per-sub-item OIDs, and any other generation writes no
        /// balances. Group security is cleared for the call and restored in finally.
        /// </summary>
        public void EditAccount(ctr.ValueObjects.AccountsValue account)
        {
            Log.DebugFormat("SetCaption() called...sectionCode = {0}", account.AccountID);

            bool isSecurity = false;
            try
            {

                if (accountModel.DeviceGeneration == Fenvevo.Account.Controllers.AccountController.ModelHandling.AccountModel.DeviceGenerations.SF)
                {
                    wakeup(accountModel);
                    this.UnlockSecurity();
                    // SF 機の場合は常に guest で接続されるため、ここでロックが解除されない。
                }

                if (this.SendGetIntMessage(GROUP_SECURITY_MODE_I) == 1)
                {
                    this.UnlockSecurity();
                    this.SendSetMessage(GROUP_SECURITY_MODE_I, 0);
                    isSecurity = true;
                    this.UnlockSecurity();
                }

                // -1 means the slot is not yet known; a caller that already holds the slot avoids
                // the linear search.
                if (account.AccountIndex == -1)
                {
                    // A missing code throws exc_nosuch_account here, before anything is written.
                    account.AccountIndex = this.SearchIndex(account.AccountID);
                }

                // "Other" keeps its caption; only limits and port settings are edited for it.
                if (account.AccountID != "Other")
                {
                    if (accountModel.Caption)
                    {
                        // Name and sub-name are written as given, including empty values; the
                        // fallback to the code that AddAccount applies does not happen here.
                        if (this.SetCaption(account.AccountName, account.AccountIndex))
                        {
                            Log.DebugFormat("SetSubCaption() called...sectionCode = {0}", account.AccountID);

                            if (!this.SetSubCaption(account.AccountSubName, account.AccountIndex))
                            {
                                Log.Error("SNMPAccountController.EditAccount: SetSubCaption");
                                throw new AccountOperatorException("exc_config_AccountInfo");
                            }
                        }
                        else
                        {
                            Log.Error("SNMPAccountController.EditAccount: SetCaption");
                            throw new AccountOperatorException("exc_config_AccountInfo");
                        }
                    }
                }

                if (accountModel.DeviceGeneration.Equals(Fenvevo.Account.Controllers.AccountController.ModelHandling.AccountModel.DeviceGenerations.WC3) ||
                    accountModel.DeviceGeneration.Equals(ctr.ModelHandling.AccountModel.DeviceGenerations.GDI3) ||
                    accountModel.DeviceGeneration.Equals(ctr.ModelHandling.AccountModel.DeviceGenerations.WC4))
                {
                    // The port restriction is written only when a value is given and the model has
                    // fax ports.
                    if ((account.FaxPortRestriction != ctr.ValueObjects.faxPortRestrictions.Unknouwn) &&
                        (accountModel.MaxFaxPortNum > 0))
                    {
                        Log.DebugFormat("SetFaxPortRestriction() called...sectionCode = {0}", account.AccountID);

                        if (!this.SetFaxPortRestriction(account.FaxPortRestriction, account.AccountIndex))
                        {
                            Log.Error("SNMPAccountController.EditAccount: SetFaxPortRestriction");
                            throw new AccountOperatorException("exc_config_AccountInfo");
                        }
                    }

                    Log.DebugFormat("SetAccountBalanceItem() called...sectionCode = {0}", account.AccountID);

                    // Items are written before limits on WC3/GDI3/WC4, and a failure of either
                    // throws.
                    if (this.SetAccountBalanceItem(account.BalItemValue, account.AccountIndex))
                    {
                        Log.DebugFormat("SetAccountBalanceLimit() called...sectionCode = {0}", account.AccountID);

                        if (!this.SetAccountBalanceLimit(account.BalLimitValue, account.AccountIndex))
                        {
                            Log.Error("SNMPAccountController.SetAccountBalanceLimit: SetAccountBalanceLimit");
                            throw new AccountOperatorException("exc_config_AccountInfo");
                        }
                    }
                    else
                    {
                        Log.Error("SNMPAccountController.EditAccount: SetAccountBalanceItem");
                        throw new AccountOperatorException("exc_config_AccountInfo");
                    }
                }
                else
                {
                    // WC2 writes items and then limits, both through template refs read from slot
                    // 1, and each call returns the same account object with refs copied in.
                    if (accountModel.DeviceGeneration.Equals(Fenvevo.Account.Controllers.AccountController.ModelHandling.AccountModel.DeviceGenerations.WC2))
                    {
                        Log.DebugFormat("SetAccountBalanceLimit()WC2 called...sectionCode = {0}", account.AccountID);
                        ctr.ValueObjects.AccountsValue bufAccountsValue = new ctr.ValueObjects.AccountsValue("1");
                        bufAccountsValue = getCsetRef(bufAccountsValue);
                        account = this.setAccountBalanceItem_WC2(account, bufAccountsValue);
                        account = this.setAccountBalanceLimit_WC2(account, bufAccountsValue);
                    }
                    else if (accountModel.DeviceGeneration.Equals(Fenvevo.Account.Controllers.AccountController.ModelHandling.AccountModel.DeviceGenerations.SF))
                    {
                        Log.DebugFormat("SetAccountBalanceLimit()SF called...sectionCode = {0}", account.AccountID);
                        // SF sends each limit that is RejectUsage, CounterLimit or OFF, taking the
                        // values from the matching item fields.
                        account = this.setAccountBalance_SF(account);
                    }
                }
            }
            finally
            {
                if (isSecurity)
                {
                    this.SendSetMessage(GROUP_SECURITY_MODE_I, 1);
                }
            }
        }

        /// <summary>
        /// Edits a batch by calling EditAccount for each entry in array order and firing a result
        /// event after each success. Group security is cleared once here; each EditAccount reads
        /// the mode again and only clears and restores it itself if it reads 1. A cancel for this
        /// device stops the loop before the next account.
        /// </summary>
        public void EditAccounts(ctr.ValueObjects.AccountsValue[] accounts)
        {
            if (accountModel.DeviceGeneration == Fenvevo.Account.Controllers.AccountController.ModelHandling.AccountModel.DeviceGenerations.SF)
            {
                // On SF this wake and unlock is repeated by every EditAccount, and again by each
                // caption and sub-caption write inside it.
                wakeup(accountModel);
                this.UnlockSecurity();
                // SF 機の場合は常に guest で接続されるため、ここでロックが解除されない。
            }
            bool isCancled = false;
            IEventManager eventManager = EventManagerFactory.GetEventManager();
            GlobalEventHandler bevcolSelectionHandler = delegate(object sender, GlobalEventArgs gea)
            {
                if (gea["device_id"].Equals(this.DeviceID))
                {
                    isCancled = true;
                }
            };
            eventManager.AddHandler("ACCOUNT_CONTROLLER_CANCLE_EVENT", bevcolSelectionHandler);

            bool isSecurity = false;
            try
            {

                int num = accounts.Length;
                Log.DebugFormat("EditAccounts() called...num = {0}", num);
                if (this.SendGetIntMessage(GROUP_SECURITY_MODE_I) == 1)
                {
                    this.UnlockSecurity();
                    this.SendSetMessage(GROUP_SECURITY_MODE_I, 0);
                    isSecurity = true;
                    this.UnlockSecurity();
                }

                for (int i = 0; i < num; i++)
                {
                    if (isCancled)
                    {
                        // Returning inside try still runs finally, which removes the handler and
                        // restores group security.
                        return;
                    }
                    Log.DebugFormat("EditAccounts() called...sectionCode = {0}", accounts[i].AccountID);
                    // An exception from EditAccount ends the batch. Earlier accounts stay edited,
                    // and their result events have already been fired.
                    this.EditAccount(accounts[i]);
                    ctr.ValueObjects.AccountsControllerResult eventacr = new ctr.ValueObjects.AccountsControllerResult();
                    eventacr.DeviceID = this.DeviceID;
                    eventacr.Result = true;
                    eventacr.Account = accounts[i];
                    eventacr.Count = 1;
                    if (!isCancled)
                    {
                        GlobalEventArgs geaevent = new GlobalEventArgs("ACCOUNT_CONTROLLER_RESULT");
                        geaevent.GetProperties().Add("ACCOUNT_CONTROLLER_RESULT", eventacr);
                        EventManagerFactory.GetEventManager().FireEvent("ACCOUNT_CONTROLLER_RESULT", this, geaevent);
                    }
                }
            }
            finally
            {
                eventManager.RemoveHandler("ACCOUNT_CONTROLLER_CANCLE_EVENT", bevcolSelectionHandler);
                if (isSecurity)
                {
                    this.SendSetMessage(GROUP_SECURITY_MODE_I, 1);
                }
            }
            Log.Debug("EditAccounts() finish");
        }

        /// <summary>
        /// Deletes one account by writing its code to ACCOUNT_DELETE_I, so only AccountID is used
        /// and no slot search is needed. On SF the device is woken and unlocked first. A failed
        /// write throws exc_unexpected, and group security is restored either way.
        /// </summary>
        public void RemoveAccount(ctr.ValueObjects.AccountsValue account)
        {
            bool isSecurity = false;
            try
            {
                if (accountModel.DeviceGeneration == Fenvevo.Account.Controllers.AccountController.ModelHandling.AccountModel.DeviceGenerations.SF)
                {
                    wakeup(accountModel);
                    this.UnlockSecurity();
                    // SF 機の場合は常に guest で接続されるため、ここでロックが解除されない。
                }

                if (this.SendGetIntMessage(GROUP_SECURITY_MODE_I) == 1)
                {
                    this.UnlockSecurity();
                    this.SendSetMessage(GROUP_SECURITY_MODE_I, 0);
                    isSecurity = true;
                    this.UnlockSecurity();
                }

                Log.DebugFormat("RemoveAccount() called...sectionCode = {0}", account.AccountID);


                if (!this.SendSetMessage(ACCOUNT_DELETE_I, account.AccountID))
                {
                    Log.Error("SNMPAccountController.RemoveAccount: SendSetMessage");
                    throw new AccountOperatorException("exc_unexpected");
                }
            }
            finally
            {
                if (isSecurity)
                {
                    this.SendSetMessage(GROUP_SECURITY_MODE_I, 1);
                }
            }
            Log.Debug("RemoveAccount() finish");
        }

        /// <summary>
        /// Deletes the accounts listed by GetAccountCodeList one at a time through RemoveAccount,
        /// firing a result event after each and stopping quietly on cancel. The whole list is read
        /// before group security is touched, so a failure while listing leaves the mode as it was.
        /// </summary>
        public void RemoveAllAccounts()
        {
            Log.Debug("RemoveAllAccounts() called...");
            if (accountModel.DeviceGeneration == Fenvevo.Account.Controllers.AccountController.ModelHandling.AccountModel.DeviceGenerations.SF)
            {
                wakeup(accountModel);
                this.UnlockSecurity();
                // SF 機の場合は常に guest で接続されるため、ここでロックが解除されない。
            }
            bool isSecurity = false;
            bool isCancled = false;
            IEventManager eventManager = EventManagerFactory.GetEventManager();
            GlobalEventHandler bevcolSelectionHandler = delegate(object sender, GlobalEventArgs gea)
            {
                if (gea["device_id"].Equals(this.DeviceID))
                {
                    isCancled = true;
                }
            };
            eventManager.AddHandler("ACCOUNT_CONTROLLER_CANCLE_EVENT", bevcolSelectionHandler);
            try
            {
                List<string> accountCodeList = new List<string>();
                accountCodeList = this.GetAccountCodeList();
                // Sized to the list so that entry i pairs with code i; an entry is filled only
                // when its code is being deleted.
                ctr.ValueObjects.AccountsValue[] accounts = new ctr.ValueObjects.AccountsValue[accountCodeList.Count];

                if (this.SendGetIntMessage(GROUP_SECURITY_MODE_I) == 1)
                {
                    this.UnlockSecurity();
                    this.SendSetMessage(GROUP_SECURITY_MODE_I, 0);
                    isSecurity = true;
                    this.UnlockSecurity();
                }

                // Stops at Count-1, so the last listed code is not deleted.
                for (int i = 0; i < (accountCodeList.Count - 1); i++)
                {
                    if (isCancled)
                    {
                        return;
                    }
                    // Each entry is built from the code alone, so the result event carries an
                    // account whose other fields hold the constructor's values.
                    accounts[i] = new ctr.ValueObjects.AccountsValue(accountCodeList[i]);
                    // RemoveAccount repeats the SF wake and reads the security mode again; it only
                    // acts on the mode if it reads 1.
                    this.RemoveAccount(accounts[i]);
                    ctr.ValueObjects.AccountsControllerResult eventacr = new ctr.ValueObjects.AccountsControllerResult();
                    eventacr.DeviceID = this.DeviceID;
                    eventacr.Result = true;
                    eventacr.Account = accounts[i];
                    eventacr.Count = 1;
                    if (!isCancled)
                    {
                        GlobalEventArgs geaevent = new GlobalEventArgs("ACCOUNT_CONTROLLER_RESULT");
                        geaevent.GetProperties().Add("ACCOUNT_CONTROLLER_RESULT", eventacr);
                        EventManagerFactory.GetEventManager().FireEvent("ACCOUNT_CONTROLLER_RESULT", this, geaevent);
                    }
                }
            }
            finally
            {
                eventManager.RemoveHandler("ACCOUNT_CONTROLLER_CANCLE_EVENT", bevcolSelectionHandler);
                if (isSecurity)
                {
                    this.SendSetMessage(GROUP_SECURITY_MODE_I, 1);
                }
            }
            Log.Debug("RemoveAllAccounts() finish");
        }

        /// <summary>
        /// Deletes the given accounts in array order through RemoveAccount, with a result event
        /// after each and a quiet stop on cancel. Only the AccountID of each entry matters, since
        /// the delete is by code.
        /// </summary>
        public void RemoveAccounts(ctr.ValueObjects.AccountsValue[] accounts)
        {
            if (accountModel.DeviceGeneration == Fenvevo.Account.Controllers.AccountController.ModelHandling.AccountModel.DeviceGenerations.SF)
            {
                wakeup(accountModel);
                this.UnlockSecurity();
                // SF 機の場合は常に guest で接続されるため、ここでロックが解除されない。
            }
            bool isCancled = false;
            IEventManager eventManager = EventManagerFactory.GetEventManager();
            GlobalEventHandler bevcolSelectionHandler = delegate(object sender, GlobalEventArgs gea)
            {
                if (gea["device_id"].Equals(this.DeviceID))
                {
                    isCancled = true;
                }
            };
            eventManager.AddHandler("ACCOUNT_CONTROLLER_CANCLE_EVENT", bevcolSelectionHandler);
            bool isSecurity = false;
            try
            {

                if (this.SendGetIntMessage(GROUP_SECURITY_MODE_I) == 1)
                {
                    this.UnlockSecurity();
                    this.SendSetMessage(GROUP_SECURITY_MODE_I, 0);
                    isSecurity = true;
                    this.UnlockSecurity();
                }

                int num = accounts.Length;
                Log.DebugFormat("RemoveAccounts() called...num = {0}", num);
                for (int i = 0; i < num; i++)
                {
                    if (isCancled)
                    {
                        return;
                    }
                    Log.DebugFormat("RemoveAccounts() called...sectionCode = {0}", accounts[i].AccountID);
                    this.RemoveAccount(accounts[i]);
                    ctr.ValueObjects.AccountsControllerResult eventacr = new ctr.ValueObjects.AccountsControllerResult();
                    eventacr.DeviceID = this.DeviceID;
                    eventacr.Result = true;
                    eventacr.Account = accounts[i];
                    eventacr.Count = 1;
                    if (!isCancled)
                    {
                        GlobalEventArgs geaevent = new GlobalEventArgs("ACCOUNT_CONTROLLER_RESULT");
                        geaevent.GetProperties().Add("ACCOUNT_CONTROLLER_RESULT", eventacr);
                        EventManagerFactory.GetEventManager().FireEvent("ACCOUNT_CONTROLLER_RESULT", this, geaevent);
                    }
                }
                // Logged only when the loop completes; the early return on cancel skips it.
                Log.Debug("RemoveAccounts() finish");
            }
            finally
            {
                eventManager.RemoveHandler("ACCOUNT_CONTROLLER_CANCLE_EVENT", bevcolSelectionHandler);
                if (isSecurity)
                {
                    this.SendSetMessage(GROUP_SECURITY_MODE_I, 1);
                }
            }
        }

        /// <summary>
        /// Resets the counters of all accounts with one write to RESET_ALL_I. It authenticates with
        /// the ASCII administration code on SF and with the login message from
        /// GenerateSecurityMessage on other generations. Both branches throw exc_unexpected on
        /// failure, so whenever the method returns, it returns true.
        /// </summary>
        public bool ResetAllAccountCounters()
        {
            if (accountModel.DeviceGeneration == Fenvevo.Account.Controllers.AccountController.ModelHandling.AccountModel.DeviceGenerations.SF)
            {
                wakeup(accountModel);
                this.UnlockSecurity();
                // SF 機の場合は常に guest で接続されるため、ここでロックが解除されない。
            }
            bool result = false;
            Byte[] bufByte;
            bool isSecurity = false;
            try
            {
                if (this.SendGetIntMessage(GROUP_SECURITY_MODE_I) == 1)
                {
                    this.UnlockSecurity();
                    this.SendSetMessage(GROUP_SECURITY_MODE_I, 0);
                    isSecurity = true;
                    this.UnlockSecurity();
                }
                // The administration code is masked as asterisks. The accounting login and the
                // local-authentication flag are logged as they are, and the password is not passed
                // to the log.
                Log.DebugFormat("ResetAllAccount() called...admincode = {0}, username = {1}, password = {2}", "****", accountCont.adaptorParams.AdaptorLoginParams.UserAccessLoginForAccounting, accountCont.adaptorParams.AdaptorLoginParams.IsLocalAuthentication);

                if (accountModel.DeviceGeneration.Equals(Fenvevo.Account.Controllers.AccountController.ModelHandling.AccountModel.DeviceGenerations.SF))
                {
                    Log.DebugFormat("ResetAllAccount() GetDeviceGeneration = {0} SFmodel setTimeoutSettings(120000, 1)", accountModel.DeviceGeneration);
                    // SF reset uses a 120 s timeout with the admin code; others use 30 s with the
                    // login message. The timeout is restored only after a successful send.
                    this.setTimeoutSettings(120000, 1);
                    // Encoding.ASCII replaces characters outside ASCII with '?', so a non-ASCII
                    // administration code reaches the device altered.
                    result = this.SendSetMessage(RESET_ALL_I, System.Text.Encoding.ASCII.GetBytes(accountCont.adaptorParams.AdaptorLoginParams.AccountAdministrationCode));
                    if (!result)
                    {
                        Log.Error("SNMPAccountController.ResetAllAccountCounters: SendSetMessage");
                        throw new AccountOperatorException("exc_unexpected");
                    }
                }
                else
                {
                    Log.DebugFormat("ResetAllAccount() GetDeviceGeneration = {0} non SFmodel setTimeoutSettings(10000, 3);", accountModel.DeviceGeneration);
                    // Non-SF resets run with the 30 s minTimeOut for this single write.
                    this.setTimeoutSettings(minTimeOut, 1);

                    // UnlockSecurity sends the same login payload, so the administration code
                    // plays no part here on non-SF generations.
                    bufByte = GenerateSecurityMessage(accountCont.adaptorParams.AdaptorLoginParams.UserAccessLoginForAccounting, accountCont.adaptorParams.AdaptorLoginParams.UserAccessPasswordForAccounting, accountCont.adaptorParams.AdaptorLoginParams.IsLocalAuthentication);
                    result = this.SendSetMessage(RESET_ALL_I, bufByte);
                    if (!result)
                    {
                        Log.Error("SNMPAccountController.ResetAllAccountCounters: SendSetMessage");
                        throw new AccountOperatorException("exc_unexpected");
                    }
                }

                this.restoreTimeoutSettings();
                Log.DebugFormat("ResetAllAccount() result = {0}", result);
            }
            finally
            {
                if (isSecurity)
                {
                    this.SendSetMessage(GROUP_SECURITY_MODE_I, 1);
                }
            }
            return result;
        }

        /// <summary>
        /// Resets the counters of one account by writing ACCOUNT_RESET at its slot, and first finds
        /// the slot by code when AccountIndex is -1. Authentication follows
        /// ResetAllAccountCounters: the ASCII administration code on SF and the login message
        /// elsewhere. Unlike the full reset, it does not change the timeout. It returns true or
        /// throws exc_unexpected.
        /// </summary>
        public bool ResetAccountCounter(ctr.ValueObjects.AccountsValue account)
        {
            if (accountModel.DeviceGeneration == Fenvevo.Account.Controllers.AccountController.ModelHandling.AccountModel.DeviceGenerations.SF)
            {
                wakeup(accountModel);
                this.UnlockSecurity();
                // SF 機の場合は常に guest で接続されるため、ここでロックが解除されない。
            }
            bool result = false;
            Byte[] bufByte;

            bool isSecurity = false;
            try
            {
                if (this.SendGetIntMessage(GROUP_SECURITY_MODE_I) == 1)
                {
                    this.UnlockSecurity();
                    this.SendSetMessage(GROUP_SECURITY_MODE_I, 0);
                    isSecurity = true;
                    this.UnlockSecurity();
                }

                if (account.AccountIndex == -1)
                {
                    account.AccountIndex = this.SearchIndex(account.AccountID);
                }
                Log.DebugFormat("ResetAccount() called...index = {0}", account.AccountIndex);

                if (accountModel.DeviceGeneration.Equals(Fenvevo.Account.Controllers.AccountController.ModelHandling.AccountModel.DeviceGenerations.SF))
                {
                    Log.DebugFormat("ResetAccount() GetDeviceGeneration = {0}", accountModel.DeviceGeneration);
                    // The reset is sent for the account's own index; SF authenticates with the
                    // admin code, the others with the login message.
                    result = this.SendSetMessage(ACCOUNT_RESET, System.Text.Encoding.ASCII.GetBytes(accountCont.adaptorParams.AdaptorLoginParams.AccountAdministrationCode), account.AccountIndex);
                    if (!result)
                    {
                        Log.Error("SNMPAccountController.ResetAccountCounter: SendSetMessage");
                        throw new AccountOperatorException("exc_unexpected");
                    }
                }
                else
                {
                    Log.DebugFormat("ResetAccount() GetDeviceGeneration = {0}", accountModel.DeviceGeneration);
                    bufByte = GenerateSecurityMessage(accountCont.adaptorParams.AdaptorLoginParams.UserAccessLoginForAccounting, accountCont.adaptorParams.AdaptorLoginParams.UserAccessPasswordForAccounting, accountCont.adaptorParams.AdaptorLoginParams.IsLocalAuthentication);
                    result = this.SendSetMessage(ACCOUNT_RESET, bufByte, account.AccountIndex);
                    if (!result)
                    {
                        Log.Error("SNMPAccountController.ResetAccountCounter: SendSetMessage");
                        throw new AccountOperatorException("exc_unexpected");
                    }
                }
                Log.DebugFormat("ResetAccount() result = {0}", result);
            }
            finally
            {
                if (isSecurity)
                {
                    this.SendSetMessage(GROUP_SECURITY_MODE_I, 1);
                }
            }
            return result;
        }

        #endregion Public Fuctions

        #region Manager Fuctions

        /// <summary>
        /// Reads the display name at a slot. An empty or null result is retried once after 10 s
        /// only when the model supports captions, and then throws exc_obtain_account_name. Without
        /// caption support the empty value is returned as it was read.
        /// </summary>
        public string GetCaption(int index)
        {
            Log.DebugFormat("GetCaption() called...index = {0}", index);

            String result = null;
            if (accountModel.DeviceGeneration == Fenvevo.Account.Controllers.AccountController.ModelHandling.AccountModel.DeviceGenerations.SF)
            {
                // SF captions are raw bytes in the system default code page, but the retry below
                // reads them as a plain string.
                result = System.Text.Encoding.Default.GetString(SendGetBytesMessage(CAPTION, index));
            }
            else
            {
                result = SendGetMessage(CAPTION, index);
            }


            if ((result == null) || (result == ""))
            {
                if (accountModel.Caption)
                {
                    Log.Debug("GetCounters() GetCaption Re-try");
                    System.Threading.Thread.Sleep(waitForAWhileConst);
                    result = SendGetMessage(CAPTION, index);
                    if ((result == null) || (result == ""))
                    {
                        Log.Error("SNMPAccountController.GetCaption: SendGetMessage");
                        throw new AccountOperatorException("exc_obtain_account_name");
                    }
                }
            }

            Log.DebugFormat("GetCaption() result = {0}", result);
            return (result);
        }

        /// <summary>
        /// Writes the display name at a slot. With caption support a failed write throws
        /// exc_config_AccountInfo, after one 10 s retry on WC2. Without caption support a failed
        /// write returns false without throwing.
        /// </summary>
        public bool SetCaption(string caption, int index)
        {
            Log.DebugFormat("SetCaption() called...caption = {0}, index = {1}", caption, index);
            if (accountModel.DeviceGeneration == Fenvevo.Account.Controllers.AccountController.ModelHandling.AccountModel.DeviceGenerations.SF)
            {
                // SF is woken and unlocked before each caption write, even when the caller has
                // already done so in the same operation.
                wakeup(accountModel);
                this.UnlockSecurity();
            }

            bool result = false;
            if (accountModel.DeviceGeneration == Fenvevo.Account.Controllers.AccountController.ModelHandling.AccountModel.DeviceGenerations.SF)
            {
                // SF sends the name as system default code page bytes, matching how GetCaption
                // decodes SF names.
                result = SendSetMessage(CAPTION, System.Text.Encoding.Default.GetBytes(caption), index);
            }
            else
            {
                result = SendSetMessage(CAPTION, caption, index);
            }


            if (!result)
            {
                if (accountModel.Caption)
                {
                    if (accountModel.DeviceGeneration == Fenvevo.Account.Controllers.AccountController.ModelHandling.AccountModel.DeviceGenerations.WC2)
                    {
                        // Only WC2 retries a failed caption set after 10 s; a failure is fatal
                        // only when the model supports captions.
                        System.Threading.Thread.Sleep(waitForAWhileConst);
                        // The WC2 retry sends the string form again, the same as its first
                        // attempt.
                        if (!SendSetMessage(CAPTION, caption, index))
                        {
                            Log.Error("SNMPAccountController.SetCaption: SendSetMessage");
                            throw new AccountOperatorException("exc_config_AccountInfo");
                        }
                    }
                    else
                    {
                        Log.Error("SNMPAccountController.SetCaption: SendSetMessage");
                        throw new AccountOperatorException("exc_config_AccountInfo");
                    }
                }
            }
            Log.DebugFormat("SetCaption() result = {0}", result);
            return (result);
        }

        /// <summary>
        /// Reads the secondary name at a slot with the same SF byte decoding and caption-gated 10 s
        /// retry as GetCaption; a final failure throws exc_obtain_account_furigana.
        /// </summary>
        public string GetSubCaption(int index)
        {
            Log.DebugFormat("GetSubCaption() called...index = {0}", index);

            String result = null;
            if (accountModel.DeviceGeneration == Fenvevo.Account.Controllers.AccountController.ModelHandling.AccountModel.DeviceGenerations.SF)
            {
                result = System.Text.Encoding.Default.GetString(SendGetBytesMessage(SUB_CAPTION, index));
            }
            else
            {
                result = SendGetMessage(SUB_CAPTION, index);
            }


            if ((result == null) || (result == ""))
            {
                if (accountModel.Caption)
                {
                    Log.Debug("GetCounters() GetSubCaption Re-try");
                    System.Threading.Thread.Sleep(waitForAWhileConst);
                    result = SendGetMessage(SUB_CAPTION, index);
                    if ((result == null) || (result == ""))
                    {
                        Log.Error("SNMPAccountController.GetSubCaption: SendGetMessage");
                        throw new AccountOperatorException("exc_obtain_account_furigana");
                    }
                }
            }
            // A sub-caption equal to "Other" is shown as empty.
            if (result == "Other")
            {
                result = "";
            }
            Log.DebugFormat("GetSubCaption() result = {0}", result);
            return result;
        }

        /// <summary>
        /// Writes the secondary name at a slot with the same SF encoding, SF wake, WC2 retry and
        /// caption-gated throwing as SetCaption.
        /// </summary>
        public bool SetSubCaption(string caption, int index)
        {
            Log.DebugFormat("SetSubCaption() called...caption = {0}, index = {1}", caption, index);
            if (accountModel.DeviceGeneration == Fenvevo.Account.Controllers.AccountController.ModelHandling.AccountModel.DeviceGenerations.SF)
            {
                wakeup(accountModel);
                this.UnlockSecurity();
            }

            bool result = false;
            if (accountModel.DeviceGeneration == Fenvevo.Account.Controllers.AccountController.ModelHandling.AccountModel.DeviceGenerations.SF)
            {
                result = SendSetMessage(SUB_CAPTION, System.Text.Encoding.Default.GetBytes(caption), index);
            }
            else
            {
                result = SendSetMessage(SUB_CAPTION, caption, index);
            }
            if (!result)
            {
                if (accountModel.Caption)
                {
                    if (accountModel.DeviceGeneration == Fenvevo.Account.Controllers.AccountController.ModelHandling.AccountModel.DeviceGenerations.WC2)
                    {
                        System.Threading.Thread.Sleep(waitForAWhileConst);
                        if (!SendSetMessage(SUB_CAPTION, caption, index))
                        {
                            Log.Error("SNMPAccountController.SetSubCaption: SendSetMessage");
                            throw new AccountOperatorException("exc_config_AccountInfo");
                        }
                    }
                    else
                    {
                        Log.Error("SNMPAccountController.SetSubCaption: SendSetMessage");
                        throw new AccountOperatorException("exc_config_AccountInfo");
                    }
                }
            }
            Log.DebugFormat("SetSubCaption() result = {0}", result);
            return (result);
        }

        /// <summary>
        /// Reads the slot's fax port restriction as an integer and casts it to the enum with no
        /// range check, so a value that has no enum member, such as -1, is returned as that raw
        /// number.
        /// </summary>
        public ctr.ValueObjects.faxPortRestrictions GetFaxPortRestriction(int index)
        {
            Log.DebugFormat("GetFaxPortRestriction() called...index = {0}", index);
            ctr.ValueObjects.faxPortRestrictions result = (ctr.ValueObjects.faxPortRestrictions)SendGetIntMessage(FAX_PORT_RESTRICTION, index);
            Log.DebugFormat("GetFaxPortRestriction() result = {0}", result);
            return (result);
        }

        /// <summary>
        /// Writes the enum's integer value to FAX_PORT_RESTRICTION at the slot. A failed write
        /// throws exc_config_Usage, so the method returns true or throws.
        /// </summary>
        public bool SetFaxPortRestriction(ctr.ValueObjects.faxPortRestrictions value, int index)
        {
            Log.DebugFormat("SetFaxPortRestriction() called...caption = {0}, index = {1}", value, index);

            // SF is woken and unlocked here as well, although EditAccount calls this only for WC3,
            // GDI3 and WC4.
            if (accountModel.DeviceGeneration == Fenvevo.Account.Controllers.AccountController.ModelHandling.AccountModel.DeviceGenerations.SF)
            {
                wakeup(accountModel);
                this.UnlockSecurity();
            }

            bool result = SendSetMessage(FAX_PORT_RESTRICTION, (int)value, index);
            if (!result)
            {
                Log.Error("SNMPAccountController.SetFaxPortRestriction: SendSetMessage");
                throw new AccountOperatorException("exc_config_Usage");
            }


            Log.DebugFormat("SetFaxPortRestriction() result = {0}", result);
            return (result);
        }

        /// <summary>
        /// Decodes one account's balance limits on WC3, GDI3 and WC4 from the packed limit array,
        /// using the caller's ID table to know which field each 4-byte slot fills. Fields whose ID
        /// is missing, or whose ID the balance pattern filters out, keep the constructor's values.
        /// Any other generation gets the fresh object back with no device read.
        /// </summary>
        public ctr.ValueObjects.AccountsBalanceLimitValue GetAccountBalanceLimit(int index, byte[] IDdata)
        {
            ctr.ValueObjects.AccountsBalanceLimitValue result = new ctr.ValueObjects.AccountsBalanceLimitValue(index);
            Log.DebugFormat("GetAccountBalanceLimit() called... index= {0}", index);

            if (accountModel.DeviceGeneration.Equals(ctr.ModelHandling.AccountModel.DeviceGenerations.WC3) ||
                accountModel.DeviceGeneration.Equals(ctr.ModelHandling.AccountModel.DeviceGenerations.GDI3) ||
                accountModel.DeviceGeneration.Equals(ctr.ModelHandling.AccountModel.DeviceGenerations.WC4))
            {
                Log.Debug("GetAccountBalanceLimit() called... WC3");
                uint tlID;
                // The ID table is checked before the array is read, so a null table fails at once
                // with exc_obtain_counter_base.
                if (IDdata == null)
                {
                    Log.Error("SNMPAccountController.GetAccountBalanceLimit: GetCounterItemID");
                    throw new AccountOperatorException("exc_obtain_counter_base");
                }

                Log.DebugFormat("SendGetBytesMessage() oid = {0}", ACCOUNT_BALANCE_LIMIT);
                // One retry after 10 s, then exc_obtain_Usage.
                Byte[] balanceData = this.SendGetBytesMessage(ACCOUNT_BALANCE_LIMIT_ARRAY, index);
                if (balanceData == null)
                {
                    System.Threading.Thread.Sleep(waitForAWhileConst);
                    balanceData = this.SendGetBytesMessage(ACCOUNT_BALANCE_LIMIT_ARRAY, index);
                    if (balanceData == null)
                    {
                        Log.Error("SNMPAccountController.GetAccountBalanceLimit: balanceData");
                        throw new AccountOperatorException("exc_obtain_Usage");
                    }
                }

                if ((IDdata != null) && (balanceData != null))
                {
                    Log.Debug("GetAccountBalanceLimit() IDdata != null && balanceData != null");
                    // The ID table sets how many 4-byte slots are decoded; balanceData is assumed
                    // to hold at least as many slots in the same order as IDdata.
                    int IDnum = IDdata.Length / 4;

                    Log.DebugFormat("GetAccountBalanceLimit() IDnum = {0}", IDnum);

                    // Values arrive big-endian; each 4-byte slot is reversed in place so
                    // BitConverter.ToInt32 on a little-endian host reads the device value.
                    for (int i = 0; i < IDnum; i++)
                    {
                        Array.Reverse(balanceData, i * 4, 4);
                    }
                    ctr.ValueObjects.balancePatterns pattern = ctr.ValueObjects.balancePatterns.Unknown;
                    pattern = this.devOp.GetBalancePattern();
                    for (int i = 0; i < IDnum; i++)
                    {
                        tlID = 0;
                        // The ID table arrives already flipped by GetCounterItemID, so IDs are
                        // read directly, while the balance slots needed the reversal above.
                        tlID = BitConverter.ToUInt32(IDdata, i * 4);
                        Log.DebugFormat("GetAccountBalanceLimit() id = {0}, i={1}", tlID, i + 1);
                        // Each ID picks the limit field its slot fills. Total-pattern IDs
                        // (0x0000000n) are kept only under Total, copy IDs (0x0002000n) only under
                        // Spilit, and printer IDs (0x0001000n) under Spilit or Unknown; scan and
                        // fax slots are always kept.
                        switch (tlID)
                        {
                            case 0x00000001:
                                if (pattern == ctr.ValueObjects.balancePatterns.Total)
                                {
                                    // The device integer is cast straight to balanceLimits, so the
                                    // device numbering is the enum numbering;
                                    // SetAccountBalanceLimit writes the same casts back.
                                    result.BalLim_TotalPrint = (ctr.ValueObjects.balanceLimits)(BitConverter.ToInt32(balanceData, i * 4));
                                }
                                break;
                            case 0x00000002:
                                if (pattern == ctr.ValueObjects.balancePatterns.Total)
                                {
                                    result.BalLim_TotalFullColorPrint = (ctr.ValueObjects.balanceLimits)(BitConverter.ToInt32(balanceData, i * 4));
                                }
                                break;
                            case 0x00000003:
                                if (pattern == ctr.ValueObjects.balancePatterns.Total)
                                {
                                    result.BalLim_TotalMonoColorPrint = (ctr.ValueObjects.balanceLimits)(BitConverter.ToInt32(balanceData, i * 4));
                                }
                                break;
                            case 0x00020001:
                                if (pattern == ctr.ValueObjects.balancePatterns.Spilit)
                                {
                                    result.BalLim_CopyTotal = (ctr.ValueObjects.balanceLimits)(BitConverter.ToInt32(balanceData, i * 4));
                                }
                                break;
                            case 0x00020002:
                                if (pattern == ctr.ValueObjects.balancePatterns.Spilit)
                                {
                                    result.BalLim_CopyFullColor = (ctr.ValueObjects.balanceLimits)(BitConverter.ToInt32(balanceData, i * 4));
                                }
                                break;
                            case 0x00020003:
                                if (pattern == ctr.ValueObjects.balancePatterns.Spilit)
                                {
                                    result.BalLim_CopyMonoColor = (ctr.ValueObjects.balanceLimits)(BitConverter.ToInt32(balanceData, i * 4));
                                }
                                break;
                            case 0x00010001:
                                if ((pattern == ctr.ValueObjects.balancePatterns.Spilit) || (pattern == ctr.ValueObjects.balancePatterns.Unknown))
                                {
                                    result.BalLim_PrinterTotal = (ctr.ValueObjects.balanceLimits)(BitConverter.ToInt32(balanceData, i * 4));
                                }
                                break;
                            case 0x00010002:
                                if ((pattern == ctr.ValueObjects.balancePatterns.Spilit) || (pattern == ctr.ValueObjects.balancePatterns.Unknown))
                                {
                                    result.BalLim_PrinterFullColor = (ctr.ValueObjects.balanceLimits)(BitConverter.ToInt32(balanceData, i * 4));
                                }
                                break;
                            case 0x00030001:
                                result.BalLim_ScanOther = (ctr.ValueObjects.balanceLimits)(BitConverter.ToInt32(balanceData, i * 4));
                                break;
                            case 0x00040001:
                                result.BalLim_FaxSend = (ctr.ValueObjects.balanceLimits)(BitConverter.ToInt32(balanceData, i * 4));
                                break;
                            // IDs outside this list, such as the duplex, media and fax-receive IDs
                            // that GetCounters decodes, are skipped.
                            default:
                                break;
                        }
                    }
                }
            }


            return result;
        }
        /// <summary>
        /// Phase2 (WC2)(WC1) 
        /// </summary>
        /// <param name="index"></param>
        /// <returns></returns>
        public ctr.ValueObjects.AccountsValue getAccountBalanceLimit_WC2(ctr.ValueObjects.AccountsValue value)
        {
            //WC2(WC1)
            Log.DebugFormat("getAccountBalanceLimit_WC2() called... AccountID= {0}", value.AccountID);
            // value must already carry its AccountIndex and CSetRefs. GetAccount and
            // GetAccountList call this after GetCounters, whose WC2 path reads the refs for the
            // same slot.
            Log.DebugFormat("SendGetBytesMessage() oid = {0}", ACCOUNT_BALANCE_LIMIT_ARRAY);
            Byte[] balanceData = this.SendGetBytesMessage(ACCOUNT_BALANCE_LIMIT_ARRAY, value.AccountIndex);
            //ACCOUNT_RESTRICTION_ARRAY Get
            Byte[] balanceRestData = this.SendGetBytesMessage(ACCOUNT_RESTRICTION_ARRAY, value.AccountIndex);

            // A fresh limit object replaces any that value held, so fields whose ref is -1 keep
            // the constructor's values.
            value.BalLimitValue = new ctr.ValueObjects.AccountsBalanceLimitValue(value.AccountIndex);
            // WC2 balance and restriction arrays are read as a pair, and both are fetched again
            // together. A failure of either one re-reads both, up to three tries with a 10 s wait
            // between tries.
            if ((balanceData == null) || (balanceRestData == null))
            {
                System.Threading.Thread.Sleep(waitForAWhileConst);
                balanceData = this.SendGetBytesMessage(ACCOUNT_BALANCE_LIMIT_ARRAY, value.AccountIndex);
                balanceRestData = this.SendGetBytesMessage(ACCOUNT_RESTRICTION_ARRAY, value.AccountIndex);
                if ((balanceData == null) || (balanceRestData == null))
                {
                    System.Threading.Thread.Sleep(waitForAWhileConst);
                    balanceData = this.SendGetBytesMessage(ACCOUNT_BALANCE_LIMIT_ARRAY, value.AccountIndex);
                    balanceRestData = this.SendGetBytesMessage(ACCOUNT_RESTRICTION_ARRAY, value.AccountIndex);
                    if ((balanceData == null) || (balanceRestData == null))
                    {
                        Log.Error("SNMPAccountController.getAccountBalanceLimit_WC2: balanceData");
                        throw new AccountOperatorException("exc_obtain_Usage");
                    }
                }
            }

            if ((balanceData != null) || (balanceRestData != null))
            {
                Log.Debug("GetAccountBalanceLimit() IDdata != null && balanceData != null");
                // The slot count comes from balanceData alone; balanceRestData is assumed to be at
                // least as long, because it is reversed and indexed with the same offsets.
                int IDnum = balanceData.Length / 4;

                Log.DebugFormat("GetAccountBalanceLimit() IDnum = {0}", IDnum);

                for (int i = 0; i < IDnum; i++)
                {
                    Array.Reverse(balanceData, i * 4, 4);
                    Array.Reverse(balanceRestData, i * 4, 4);
                }
                ctr.ValueObjects.balancePatterns pattern = ctr.ValueObjects.balancePatterns.Unknown;
                pattern = this.devOp.GetBalancePattern();
                // Each CSetRef is a slot index into the arrays, so the byte offset is ref*4; a ref
                // of -1 means the function is absent, and it is skipped.
                if (pattern == ctr.ValueObjects.balancePatterns.Total)
                {
                    // Under Total the printer slot carries the total print limit. Under Spilit the
                    // printer and copier slots fill the printer and copy limits separately, and an
                    // Unknown pattern fills neither.
                    if (value.PrinterCSetRef != -1)
                    {
                        value.BalLimitValue.BalLim_TotalPrint = this.convertBalance_to_UI(BitConverter.ToInt32(balanceData, value.PrinterCSetRef * 4), BitConverter.ToInt32(balanceRestData, value.PrinterCSetRef * 4));

                    }
                }
                else if (pattern == ctr.ValueObjects.balancePatterns.Spilit)
                {
                    if (value.PrinterCSetRef != -1)
                    {
                        value.BalLimitValue.BalLim_PrinterTotal = this.convertBalance_to_UI(BitConverter.ToInt32(balanceData, value.PrinterCSetRef * 4), BitConverter.ToInt32(balanceRestData, value.PrinterCSetRef * 4));
                    }
                    if (value.CopierCSetRef != -1)
                    {
                        value.BalLimitValue.BalLim_CopyTotal = this.convertBalance_to_UI(BitConverter.ToInt32(balanceData, value.CopierCSetRef * 4), BitConverter.ToInt32(balanceRestData, value.CopierCSetRef * 4));
                    }
                }
                //Other Scan is found.
                if (value.OtherScannerCSetRef != -1)
                {
                    // Scan-other and fax limits are read whatever the pattern.
                    value.BalLimitValue.BalLim_ScanOther = this.convertBalance_to_UI(BitConverter.ToInt32(balanceData, value.OtherScannerCSetRef * 4), BitConverter.ToInt32(balanceRestData, value.OtherScannerCSetRef * 4));
                }
                if (value.FaxCSetRef != -1)
                {
                    // The fax limit uses the same pair conversion, and the fax restriction slot is
                    // then decoded a second time for the port setting.
                    value.BalLimitValue.BalLim_FaxSend = this.convertBalance_to_UI(BitConverter.ToInt32(balanceData, value.FaxCSetRef * 4), BitConverter.ToInt32(balanceRestData, value.FaxCSetRef * 4));
                    // For fax, the restriction slot also encodes the port: 2 means port 1 is
                    // inhibited, 3 means port 2 is inhibited, and any other value means no port
                    // restriction.
                    switch (BitConverter.ToInt32(balanceRestData, value.FaxCSetRef * 4))
                    {
                        case 2:
                            value.FaxPortRestriction = ctr.ValueObjects.faxPortRestrictions.Inhibition_Port1;
                            break;
                        case 3:
                            value.FaxPortRestriction = ctr.ValueObjects.faxPortRestrictions.Inhibition_Port2;
                            break;
                        default:
                            value.FaxPortRestriction = ctr.ValueObjects.faxPortRestrictions.No_Restriction;
                            break;

                    }
                }
            }
            else
            {
                Log.Error("SNMPAccountController.GetAccountBalanceLimit: balanceData");
                throw new AccountOperatorException("exc_obtain_counter_base");
            }
            return value;
        }

        /// <summary>
        /// Reads an SF account's balance items and limits one OID at a time. Printer and copier
        /// sub-items are walked until an item read returns -1, and scanner and fax have one
        /// sub-item each. Each limit starts from the restriction read (0 OFF, 1 RejectUsage,
        /// anything else Unknown), and the item value is stored beside it. New item and limit
        /// objects are created first, so anything passed in is replaced.
        /// </summary>
        private ctr.ValueObjects.AccountsValue getAccountBalance_SF(ctr.ValueObjects.AccountsValue value)
        {
            Log.DebugFormat("getAccountBalance_SF() called... AccountID= {0}", value.AccountID);

            // Set only during the printer walk and read only by the copier walk, so the printer
            // walk must run first.
            bool isMFP = false;

            value.BalItemValue = new ctr.ValueObjects.AccountsBalanceItemValue(value.AccountIndex);
            value.BalLimitValue = new ctr.ValueObjects.AccountsBalanceLimitValue(value.AccountIndex);

            // "Other" gets freshly created, empty balance objects and no device reads.
            if (value.AccountID.Equals("Other"))
                return value;

            // CopierCSetRef -1 is taken as the sign that refs were never read for this object;
            // getCsetRef then reads them for this account's index.
            if (value.CopierCSetRef == -1)
            {
                value = getCsetRef(value);
            }

            // AccountBalanceItem , AccountRestriction を取得する。
            int loop = 0;
            String bufBalanceItem = null;
            String bufRestriction = null;
            int getBalanceItem = -1;
            int getRestriction = -1;

            // printer
            if (value.PrinterCSetRef != -1)
            {
                // Sub-items are read in order until a read returns -1, so the loop runs one read
                // past the last sub-item. Only sub-items 1 and 2 are mapped; later ones are read
                // and ignored.
                while (true)
                {
                    loop++;
                    // OIDs are the base entry, the ref and the sub-item joined with dots. Ref 3
                    // with loop 2, for example, appends ".3.2".
                    bufBalanceItem = l[ACCOUNT_BALANCE_ITEM] + "." + value.PrinterCSetRef.ToString() + "." + loop.ToString();
                    bufRestriction = l[ACCOUNT_RESTRICTION] + "." + value.PrinterCSetRef.ToString() + "." + loop.ToString();

                    getBalanceItem = SendGetIntMessage(bufBalanceItem, false);
                    // The restriction is read before the item is tested, so the last probe past
                    // the final sub-item reads both OIDs.
                    getRestriction = SendGetIntMessage(bufRestriction, false);

                    // SNMP Error が発生したら、ループを抜ける
                    if (getBalanceItem == -1)
                    {
                        break;
                    }

                    // On an MFP a -2 item read marks the device as MFP for this pass, so copier
                    // sub-items are stored in the Total* fields and not in the Copy* fields.
                    if (getBalanceItem == -2 && accountModel.IsMFP)
                    {
                        isMFP = true;
                        break;
                    }

                    // Sub-item 1 fills the printer total fields and sub-item 2 the printer colour
                    // fields; other sub-item numbers have no case.
                    switch (loop)
                    {
                        case 1:
                            switch (getRestriction)
                            {
                                case 0:
                                    value.BalLimitValue.BalLim_PrinterTotal = ctr.ValueObjects.balanceLimits.OFF;
                                    break;
                                case 1:
                                    value.BalLimitValue.BalLim_PrinterTotal = ctr.ValueObjects.balanceLimits.RejectUsage;
                                    break;
                                default:
                                    value.BalLimitValue.BalLim_PrinterTotal = ctr.ValueObjects.balanceLimits.Unknown;
                                    break;
                            }
                            // A balance item of 0 means no counter limit and is stored as -1. A
                            // non-zero item with an OFF limit is shown as CounterLimit, since the
                            // comparison with 0 is read here as OFF.
                            if (getBalanceItem == 0)
                            {
                                value.BalItemValue.BalItem_PrinterTotal = -1;
                            }
                            else
                            {
                                value.BalItemValue.BalItem_PrinterTotal = getBalanceItem;
                                if (value.BalLimitValue.BalLim_PrinterTotal == 0)
                                {
                                    value.BalLimitValue.BalLim_PrinterTotal = ctr.ValueObjects.balanceLimits.CounterLimit;
                                }
                            }
                            break;
                        case 2:
                            switch (getRestriction)
                            {
                                case 0:
                                    value.BalLimitValue.BalLim_PrinterFullColor = ctr.ValueObjects.balanceLimits.OFF;
                                    break;
                                case 1:
                                    value.BalLimitValue.BalLim_PrinterFullColor = ctr.ValueObjects.balanceLimits.RejectUsage;
                                    break;
                                default:
                                    value.BalLimitValue.BalLim_PrinterFullColor = ctr.ValueObjects.balanceLimits.Unknown;
                                    break;
                            }
                            if (getBalanceItem == 0)
                            {
                                value.BalItemValue.BalItem_PrinterColor = -1;
                            }
                            else
                            {
                                value.BalItemValue.BalItem_PrinterColor = getBalanceItem;
                                if (value.BalLimitValue.BalLim_PrinterFullColor == 0)
                                {
                                    value.BalLimitValue.BalLim_PrinterFullColor = ctr.ValueObjects.balanceLimits.CounterLimit;
                                }
                            }
                            break;
                    }
                }
            }

            // copier
            if (value.CopierCSetRef != -1)
            {
                // isMFP from the printer walk carries over and decides the mapping below.
                loop = 0;
                bufBalanceItem = null;
                getBalanceItem = -1;

                // This loop has no exit for -2, so on a device that returns -2 without -1 it never
                // ends.
                while (true)
                {
                    loop++;
                    bufBalanceItem = l[ACCOUNT_BALANCE_ITEM] + "." + value.CopierCSetRef.ToString() + "." + loop.ToString();
                    bufRestriction = l[ACCOUNT_RESTRICTION] + "." + value.CopierCSetRef.ToString() + "." + loop.ToString();

                    getBalanceItem = SendGetIntMessage(bufBalanceItem, false);
                    getRestriction = SendGetIntMessage(bufRestriction, false);

                    if (getBalanceItem == -1)
                    {
                        break;
                    }

                    // Sub-items 1, 2 and 3 map to total, mono colour and full colour. With isMFP
                    // set they fill the Total* fields; otherwise they fill the Copy* fields.
                    switch (loop)
                    {
                        case 1:
                            switch (getRestriction)
                            {
                                case 0:
                                    if (isMFP)
                                    {
                                        value.BalLimitValue.BalLim_TotalPrint = ctr.ValueObjects.balanceLimits.OFF;
                                    }
                                    else
                                    {
                                        value.BalLimitValue.BalLim_CopyTotal = ctr.ValueObjects.balanceLimits.OFF;
                                    }
                                    break;
                                case 1:
                                    if (isMFP)
                                    {
                                        value.BalLimitValue.BalLim_TotalPrint = ctr.ValueObjects.balanceLimits.RejectUsage;
                                    }
                                    else
                                    {
                                        value.BalLimitValue.BalLim_CopyTotal = ctr.ValueObjects.balanceLimits.RejectUsage;
                                    }
                                    break;
                                default:
                                    if (isMFP)
                                    {
                                        value.BalLimitValue.BalLim_TotalPrint = ctr.ValueObjects.balanceLimits.Unknown;
                                    }
                                    else
                                    {
                                        value.BalLimitValue.BalLim_CopyTotal = ctr.ValueObjects.balanceLimits.Unknown;
                                    }
                                    break;
                            }
                            if (getBalanceItem == 0)
                            {
                                if (isMFP)
                                {
                                    value.BalItemValue.BalItem_TotalPrint = -1;
                                }
                                else
                                {
                                    value.BalItemValue.BalItem_CopyTotal = -1;
                                }
                            }
                            else
                            {
                                if (isMFP)
                                {
                                    value.BalItemValue.BalItem_TotalPrint = getBalanceItem;
                                    if (value.BalLimitValue.BalLim_TotalPrint == 0)
                                    {
                                        value.BalLimitValue.BalLim_TotalPrint = ctr.ValueObjects.balanceLimits.CounterLimit;
                                    }
                                }
                                else
                                {
                                    value.BalItemValue.BalItem_CopyTotal = getBalanceItem;
                                    if (value.BalLimitValue.BalLim_CopyTotal == 0)
                                    {
                                        value.BalLimitValue.BalLim_CopyTotal = ctr.ValueObjects.balanceLimits.CounterLimit;
                                    }
                                }
                            }
                            break;
                        case 2:
                            switch (getRestriction)
                            {
                                case 0:
                                    if (isMFP)
                                    {
                                        value.BalLimitValue.BalLim_TotalMonoColorPrint = ctr.ValueObjects.balanceLimits.OFF;
                                    }
                                    else
                                    {
                                        value.BalLimitValue.BalLim_CopyMonoColor = ctr.ValueObjects.balanceLimits.OFF;
                                    }
                                    break;
                                case 1:
                                    if (isMFP)
                                    {
                                        value.BalLimitValue.BalLim_TotalMonoColorPrint = ctr.ValueObjects.balanceLimits.RejectUsage;
                                    }
                                    else
                                    {
                                        value.BalLimitValue.BalLim_CopyMonoColor = ctr.ValueObjects.balanceLimits.RejectUsage;
                                    }
                                    break;
                                default:
                                    if (isMFP)
                                    {
                                        value.BalLimitValue.BalLim_TotalMonoColorPrint = ctr.ValueObjects.balanceLimits.Unknown;
                                    }
                                    else
                                    {
                                        value.BalLimitValue.BalLim_CopyMonoColor = ctr.ValueObjects.balanceLimits.Unknown;
                                    }
                                    break;
                            }
                            if (getBalanceItem == 0)
                            {
                                if (isMFP)
                                {
                                    value.BalItemValue.BalItem_TotalMonoColorPrint = -1;
                                }
                                else
                                {
                                    value.BalItemValue.BalItem_CopyMonoColor = -1;
                                }
                            }
                            else
                            {
                                if (isMFP)
                                {
                                    value.BalItemValue.BalItem_TotalMonoColorPrint = getBalanceItem;
                                    if (value.BalLimitValue.BalLim_TotalMonoColorPrint == 0)
                                    {
                                        value.BalLimitValue.BalLim_TotalMonoColorPrint = ctr.ValueObjects.balanceLimits.CounterLimit;
                                    }
                                }
                                else
                                {
                                    value.BalItemValue.BalItem_CopyMonoColor = getBalanceItem;
                                    if (value.BalLimitValue.BalLim_CopyMonoColor == 0)
                                    {
                                        value.BalLimitValue.BalLim_CopyMonoColor = ctr.ValueObjects.balanceLimits.CounterLimit;
                                    }
                                }
                            }
                            break;
                        case 3:
                            switch (getRestriction)
                            {
                                case 0:
                                    if (isMFP)
                                    {
                                        value.BalLimitValue.BalLim_TotalFullColorPrint = ctr.ValueObjects.balanceLimits.OFF;
                                    }
                                    else
                                    {
                                        value.BalLimitValue.BalLim_CopyFullColor = ctr.ValueObjects.balanceLimits.OFF;
                                    }
                                    break;
                                case 1:
                                    if (isMFP)
                                    {
                                        value.BalLimitValue.BalLim_TotalFullColorPrint = ctr.ValueObjects.balanceLimits.RejectUsage;
                                    }
                                    else
                                    {
                                        value.BalLimitValue.BalLim_CopyFullColor = ctr.ValueObjects.balanceLimits.RejectUsage;
                                    }
                                    break;
                                default:
                                    if (isMFP)
                                    {
                                        value.BalLimitValue.BalLim_TotalFullColorPrint = ctr.ValueObjects.balanceLimits.Unknown;
                                    }
                                    else
                                    {
                                        value.BalLimitValue.BalLim_CopyFullColor = ctr.ValueObjects.balanceLimits.Unknown;
                                    }
                                    break;
                            }
                            if (getBalanceItem == 0)
                            {
                                if (isMFP)
                                {
                                    value.BalItemValue.BalItem_TotalFullColorPrint = -1;
                                }
                                else
                                {
                                    value.BalItemValue.BalItem_CopyFullColor = -1;
                                }
                            }
                            else
                            {
                                if (isMFP)
                                {
                                    value.BalItemValue.BalItem_TotalFullColorPrint = getBalanceItem;
                                    if (value.BalLimitValue.BalLim_TotalFullColorPrint == 0)
                                    {
                                        value.BalLimitValue.BalLim_TotalFullColorPrint = ctr.ValueObjects.balanceLimits.CounterLimit;
                                    }
                                }
                                else
                                {
                                    value.BalItemValue.BalItem_CopyFullColor = getBalanceItem;
                                    if (value.BalLimitValue.BalLim_CopyFullColor == 0)
                                    {
                                        value.BalLimitValue.BalLim_CopyFullColor = ctr.ValueObjects.balanceLimits.CounterLimit;
                                    }
                                }
                            }
                            break;
                    }
                }
            }

            // scanner
            if (value.ScannerCSetRef != -1)
            {
                // Scanner and fax have a single sub-item 1, read once without a stop condition.
                bufBalanceItem = l[ACCOUNT_BALANCE_ITEM] + "." + value.ScannerCSetRef.ToString() + "." + "1";
                bufRestriction = l[ACCOUNT_RESTRICTION] + "." + value.ScannerCSetRef.ToString() + "." + "1";

                // A -1 from a failed read is not tested here. Since -1 is not 0, it is stored as
                // the item value, which is the same -1 used for no limit.
                getBalanceItem = SendGetIntMessage(bufBalanceItem, false);
                getRestriction = SendGetIntMessage(bufRestriction, false);

                switch (getRestriction)
                {
                    case 0:
                        value.BalLimitValue.BalLim_ScanTotal = ctr.ValueObjects.balanceLimits.OFF;
                        break;
                    case 1:
                        value.BalLimitValue.BalLim_ScanTotal = ctr.ValueObjects.balanceLimits.RejectUsage;
                        break;
                    default:
                        value.BalLimitValue.BalLim_ScanTotal = ctr.ValueObjects.balanceLimits.Unknown;
                        break;
                }
                if (getBalanceItem == 0)
                {
                    value.BalItemValue.BalItem_ScanTotal = -1;
                }
                else
                {
                    value.BalItemValue.BalItem_ScanTotal = getBalanceItem;
                    if (value.BalLimitValue.BalLim_ScanTotal == 0)
                    {
                        value.BalLimitValue.BalLim_ScanTotal = ctr.ValueObjects.balanceLimits.CounterLimit;
                    }
                }
            }

            // fax
            if (value.FaxCSetRef != -1)
            {
                // Fax is read exactly like the scanner, from sub-item 1 of its own ref.
                bufBalanceItem = l[ACCOUNT_BALANCE_ITEM] + "." + value.FaxCSetRef.ToString() + "." + "1";
                bufRestriction = l[ACCOUNT_RESTRICTION] + "." + value.FaxCSetRef.ToString() + "." + "1";

                getBalanceItem = SendGetIntMessage(bufBalanceItem, false);
                getRestriction = SendGetIntMessage(bufRestriction, false);

                switch (getRestriction)
                {
                    case 0:
                        value.BalLimitValue.BalLim_FaxSend = ctr.ValueObjects.balanceLimits.OFF;
                        break;
                    case 1:
                        value.BalLimitValue.BalLim_FaxSend = ctr.ValueObjects.balanceLimits.RejectUsage;
                        break;
                    default:
                        value.BalLimitValue.BalLim_FaxSend = ctr.ValueObjects.balanceLimits.Unknown;
                        break;
                }

                if (getBalanceItem == 0)
                {
                    value.BalItemValue.BalItem_FaxSend = -1;
                }
                else
                {
                    value.BalItemValue.BalItem_FaxSend = getBalanceItem;
                    if (value.BalLimitValue.BalLim_FaxSend == 0)
                    {
                        value.BalLimitValue.BalLim_FaxSend = ctr.ValueObjects.balanceLimits.CounterLimit;
                    }
                }
            }
            return value;
        }

        /// <summary>
        /// Turns a WC2 balance and restriction pair into one UI limit. Restriction 1 wins and means
        /// RejectUsage; otherwise balance 1 means CounterLimit; anything else means OFF. Example:
        /// (1,1) gives RejectUsage, (1,0) gives CounterLimit, (0,0) gives OFF.
        /// </summary>
        private ctr.ValueObjects.balanceLimits convertBalance_to_UI(int i_balance, int i_restriction)
        {
            ctr.ValueObjects.balanceLimits Ret = ctr.ValueObjects.balanceLimits.Unknown;

            // 値制限か
            if (i_restriction == 1)
            {
                Ret = ctr.ValueObjects.balanceLimits.RejectUsage;
            }
                // カウント
            else if (i_balance == 1)
            {
                Ret = ctr.ValueObjects.balanceLimits.CounterLimit;
            }
                // 制限なし
            else
            {
                Ret = ctr.ValueObjects.balanceLimits.OFF;
            }

            return Ret;
        }
        // Phase2 (WC2)(WC1) ---------->

        public bool SetAccountBalanceLimit(ctr.ValueObjects.AccountsBalanceLimitValue items, int index)
        {
            // Writes one account's limits on WC3, GDI3 and WC4 as a packed array laid out by the
            // ID table fetched for that same index. Each mapped field is sent as its enum's
            // integer. A failed send throws exc_config_Limit and a missing table throws
            // exc_obtain_counter_base, so these generations get true or an exception; any other
            // generation gets false with no device traffic.
            Log.DebugFormat("SetAccountBalanceLimit() called... index = {0}", index);
            if (accountModel.DeviceGeneration.Equals(ctr.ModelHandling.AccountModel.DeviceGenerations.WC3) ||
                accountModel.DeviceGeneration.Equals(ctr.ModelHandling.AccountModel.DeviceGenerations.GDI3) ||
                accountModel.DeviceGeneration.Equals(ctr.ModelHandling.AccountModel.DeviceGenerations.WC4))
            {
                Log.Debug("SetAccountBalanceLimit() called... WC3");
                // The table is fetched for this account's own index, whereas the readers decode
                // with the table fetched for slot 1.
                Byte[] IDdata = GetCounterItemID(index);

                if (IDdata != null)
                {
                    int IDnum = IDdata.Length / 4;
                    Log.DebugFormat("SetAccountBalanceLimit() called... num = {0}", IDnum);

                    // Length is cast to a byte, so an ID table over 255 bytes, which is more than
                    // 63 IDs, would give a truncated buffer.
                    byte length = (byte)IDdata.Length;
                    Log.DebugFormat("SetAccountBalanceLimit() called... length = {0}", length);
                    byte[] temp = new byte[length];
                    for (int i = 0; i < IDnum; i++)
                    {
                        // Every slot starts at -1, so slots whose ID has no matching field, or is
                        // unknown, are sent as -1.
                        BitConverter.GetBytes((int)-1).CopyTo(temp, i * 4);
                    }

                    uint outID;
                    for (int i = 0; i < IDnum; i++)
                    {
                        outID = 0;
                        outID = BitConverter.ToUInt32(IDdata, i * 4);
                        Log.DebugFormat("SetAccountBalanceLimit() id = {0}, i={1}", outID, i + 1);
                        // Every mapped field is written regardless of the balance pattern. Fields
                        // set to Unknown, such as those counteradjust hides, are sent as Unknown's
                        // integer value.
                        switch (outID)
                        {
                            case 0x00000001:
                                BitConverter.GetBytes((int)items.BalLim_TotalPrint).CopyTo(temp, i * 4);
                                break;
                            case 0x00000002:
                                BitConverter.GetBytes((int)items.BalLim_TotalFullColorPrint).CopyTo(temp, i * 4);
                                break;
                            case 0x00000003:
                                BitConverter.GetBytes((int)items.BalLim_TotalMonoColorPrint).CopyTo(temp, i * 4);
                                break;
                            case 0x00020001:
                                BitConverter.GetBytes((int)items.BalLim_CopyTotal).CopyTo(temp, i * 4);
                                break;
                            case 0x00020002:
                                BitConverter.GetBytes((int)items.BalLim_CopyFullColor).CopyTo(temp, i * 4);
                                break;
                            case 0x00020003:
                                BitConverter.GetBytes((int)items.BalLim_CopyMonoColor).CopyTo(temp, i * 4);
                                break;
                            case 0x00010001:
                                BitConverter.GetBytes((int)items.BalLim_PrinterTotal).CopyTo(temp, i * 4);
                                break;
                            case 0x00010002:
                                BitConverter.GetBytes((int)items.BalLim_PrinterFullColor).CopyTo(temp, i * 4);
                                break;
                            case 0x00030001:
                                BitConverter.GetBytes((int)items.BalLim_ScanOther).CopyTo(temp, i * 4);
                                break;
                            case 0x00040001:
                                BitConverter.GetBytes((int)items.BalLim_FaxSend).CopyTo(temp, i * 4);
                                break;
                            default:
                                break;
                        }
                    }

                    Log.DebugFormat("SetAccountBalanceLimit() oid = {0}, index = {1}", ACCOUNT_BALANCE_ITEM, index);

                    // Slots are written in host order and then reversed to the device's big-endian
                    // order just before sending; reversing twice or not at all would corrupt every
                    // value.
                    for (int i = 0; i < IDnum; i++)
                    {
                        Array.Reverse(temp, i * 4, 4);
                    }

                    // This send has no retry, unlike the WC2 writers.
                    bool result = SendSetMessage(ACCOUNT_BALANCE_LIMIT_ARRAY, temp, index);
                    if (!result)
                    {
                        Log.Error("SNMPAccountController.SetAccountBalanceLimit: SendSetMessage");
                        throw new AccountOperatorException("exc_config_Limit");
                    }
                    return result;
                }
                else
                {
                    Log.Error("SNMPAccountController.GetAccountBalanceLimit: GetCounterItemID");
                    throw new AccountOperatorException("exc_obtain_counter_base");
                }
            }
            return (false);
        }

        /// <summary>
        /// Phase2 (WC2)(WC1) 
        /// </summary>
        /// <param name="Limittemp"></param>
        /// <param name="temp"></param>
        /// <param name="index"></param>
        /// <returns></returns>
        private ctr.ValueObjects.AccountsValue setAccountBalanceLimit_WC2(ctr.ValueObjects.AccountsValue value, ctr.ValueObjects.AccountsValue bufAccountsValue)
        {
            //WC2(WC1)
            Log.Debug("setAccountBalanceLimit_WC2() called...");
            // If the refs are unset (CopierCSetRef -1), the refs from the template account read by
            // the caller are copied in; slot positions are taken to be the same for every account.
            if (value.CopierCSetRef == -1)
            {
                value.PrinterCSetRef = bufAccountsValue.PrinterCSetRef;
                value.CopierCSetRef = bufAccountsValue.CopierCSetRef;
                value.FaxCSetRef = bufAccountsValue.FaxCSetRef;
                value.ScannerCSetRef = bufAccountsValue.ScannerCSetRef;
                value.CopyScannerCSetRef = bufAccountsValue.CopyScannerCSetRef;
                value.OtherScannerCSetRef = bufAccountsValue.OtherScannerCSetRef;
                value.DuplexPrintCSetRef = bufAccountsValue.DuplexPrintCSetRef;
                value.SimplexPrintCSetRef = bufAccountsValue.SimplexPrintCSetRef;
                value.FaxReceiveCSetRef = bufAccountsValue.FaxReceiveCSetRef;
                value.MediaKindCSetRef = bufAccountsValue.MediaKindCSetRef;
            }
            // The current limit array is read only for its length. Its contents are not copied, so
            // every slot not set below is sent as -1.
            Byte[] balanceData = this.SendGetBytesMessage(ACCOUNT_BALANCE_LIMIT_ARRAY, value.AccountIndex);
            if (balanceData != null)
            {
                int balanceData_Num = balanceData.Length / 4;
                Log.DebugFormat("setAccountBalanceLimit_WC2() called... num = {0}", balanceData_Num);
                byte balanceData_length = (byte)balanceData.Length;
                Log.DebugFormat("setAccountBalanceLimit_WC2() called... length = {0}", balanceData_length);
                // tmp holds the restriction array and tmp1 the balance array. Both start at -1 in
                // every slot, so only the functions set below are changed; the other slots are
                // sent as -1.
                byte[] tmp = new byte[balanceData_length];
                byte[] tmp1 = new byte[balanceData_length];
                for (int i = 0; i < balanceData_Num; i++)
                {
                    BitConverter.GetBytes((int)-1).CopyTo(tmp, i * 4);
                    BitConverter.GetBytes((int)-1).CopyTo(tmp1, i * 4);
                }
                ctr.ValueObjects.balancePatterns pattern = ctr.ValueObjects.balancePatterns.Unknown;
                pattern = this.devOp.GetBalancePattern();
                if (pattern == ctr.ValueObjects.balancePatterns.Total)
                {
                    // Unknown, or any value without a case, leaves that slot at -1 in both arrays.
                    switch (value.BalLimitValue.BalLim_TotalPrint)
                    {
                        case ctr.ValueObjects.balanceLimits.RejectUsage:
                            // RejectUsage sets restriction=1, CounterLimit sets balance=1, and OFF
                            // sets restriction=0. Whichever array is not touched keeps -1 for that
                            // slot.
                            BitConverter.GetBytes((int)1).CopyTo(tmp, value.PrinterCSetRef * 4);
                            break;
                        case ctr.ValueObjects.balanceLimits.CounterLimit:
                            BitConverter.GetBytes((int)1).CopyTo(tmp1, value.PrinterCSetRef * 4);
                            break;
                        case ctr.ValueObjects.balanceLimits.OFF:
                            BitConverter.GetBytes((int)0).CopyTo(tmp, value.PrinterCSetRef * 4);
                            break;
                    }
                }
                else if (pattern == ctr.ValueObjects.balancePatterns.Spilit)
                {
                    // Under Spilit the copy and printer totals go to their own slots; colour
                    // limits on the object are not written on WC2.
                    switch (value.BalLimitValue.BalLim_CopyTotal)
                    {
                        case ctr.ValueObjects.balanceLimits.RejectUsage:
                            BitConverter.GetBytes((int)1).CopyTo(tmp, value.CopierCSetRef * 4);
                            break;
                        case ctr.ValueObjects.balanceLimits.CounterLimit:
                            BitConverter.GetBytes((int)1).CopyTo(tmp1, value.CopierCSetRef * 4);
                            break;
                        case ctr.ValueObjects.balanceLimits.OFF:
                            BitConverter.GetBytes((int)0).CopyTo(tmp, value.CopierCSetRef * 4);
                            break;
                    }
                    switch (value.BalLimitValue.BalLim_PrinterTotal)
                    {
                        case ctr.ValueObjects.balanceLimits.RejectUsage:
                            BitConverter.GetBytes((int)1).CopyTo(tmp, value.PrinterCSetRef * 4);
                            break;
                        case ctr.ValueObjects.balanceLimits.CounterLimit:
                            BitConverter.GetBytes((int)1).CopyTo(tmp1, value.PrinterCSetRef * 4);
                            break;
                        case ctr.ValueObjects.balanceLimits.OFF:
                            BitConverter.GetBytes((int)0).CopyTo(tmp, value.PrinterCSetRef * 4);
                            break;
                    }
                }
                // Scan-other and fax limits are written whatever the pattern.
                switch (value.BalLimitValue.BalLim_ScanOther)
                {
                    case ctr.ValueObjects.balanceLimits.RejectUsage:
                        BitConverter.GetBytes((int)1).CopyTo(tmp, value.OtherScannerCSetRef * 4);
                        break;
                    case ctr.ValueObjects.balanceLimits.CounterLimit:
                        BitConverter.GetBytes((int)1).CopyTo(tmp1, value.OtherScannerCSetRef * 4);
                        break;
                    case ctr.ValueObjects.balanceLimits.OFF:
                        BitConverter.GetBytes((int)0).CopyTo(tmp, value.OtherScannerCSetRef * 4);
                        break;
                }

                // Port codes are written only in the CounterLimit and OFF cases. With RejectUsage
                // the fax restriction slot holds 1 whatever the port setting.
                switch (value.BalLimitValue.BalLim_FaxSend)
                {
                    case ctr.ValueObjects.balanceLimits.RejectUsage:
                        BitConverter.GetBytes((int)1).CopyTo(tmp, value.FaxCSetRef * 4);
                        break;
                    case ctr.ValueObjects.balanceLimits.CounterLimit:
                        BitConverter.GetBytes((int)1).CopyTo(tmp1, value.FaxCSetRef * 4);
                        // With two or more fax ports, the fax restriction slot carries the port
                        // setting instead: 0 for no restriction, 2 for port 1, 3 for port 2. This
                        // matches how the getter decodes it.
                        if (devOp.GetFaxPortNum() >= 2)
                        {
                            switch (value.FaxPortRestriction)
                            {
                                case ctr.ValueObjects.faxPortRestrictions.No_Restriction:
                                    BitConverter.GetBytes((int)0).CopyTo(tmp, value.FaxCSetRef * 4);
                                    break;
                                case ctr.ValueObjects.faxPortRestrictions.Inhibition_Port1:
                                    BitConverter.GetBytes((int)2).CopyTo(tmp, value.FaxCSetRef * 4);
                                    break;
                                case ctr.ValueObjects.faxPortRestrictions.Inhibition_Port2:
                                    BitConverter.GetBytes((int)3).CopyTo(tmp, value.FaxCSetRef * 4);
                                    break;
                            }
                        }
                        break;
                    case ctr.ValueObjects.balanceLimits.OFF:
                        // For fax OFF the balance slot is cleared to 0, unlike the other
                        // functions, where OFF writes the restriction slot.
                        BitConverter.GetBytes((int)0).CopyTo(tmp1, value.FaxCSetRef * 4);
                        if (devOp.GetFaxPortNum() >= 2)
                        {
                            switch (value.FaxPortRestriction)
                            {
                                case ctr.ValueObjects.faxPortRestrictions.No_Restriction:
                                    BitConverter.GetBytes((int)0).CopyTo(tmp, value.FaxCSetRef * 4);
                                    break;
                                case ctr.ValueObjects.faxPortRestrictions.Inhibition_Port1:
                                    BitConverter.GetBytes((int)2).CopyTo(tmp, value.FaxCSetRef * 4);
                                    break;
                                case ctr.ValueObjects.faxPortRestrictions.Inhibition_Port2:
                                    BitConverter.GetBytes((int)3).CopyTo(tmp, value.FaxCSetRef * 4);
                                    break;
                            }
                        }
                        break;
                }
                for (int i = 0; i < balanceData_Num; i++)
                {
                    Array.Reverse(tmp, i * 4, 4);
                    Array.Reverse(tmp1, i * 4, 4);
                }

                // Reads the code one slot past the last account before each set and each retry;
                // the result is not used, so only the extra device read it causes matters here.
                int AccNum = GetAccountCount();
                String buftmp = GetSectionCode(AccNum + 1);
                // Restriction is written before balance; each write gets one retry after a 10 s
                // wait and then throws.
                bool sent = SendSetBitsMessage(ACCOUNT_RESTRICTION_ARRAY, tmp, value.AccountIndex);
                if (!sent)
                {
                    buftmp = GetSectionCode(AccNum + 1);
                    System.Threading.Thread.Sleep(waitForAWhileConst);
                    if (!SendSetBitsMessage(ACCOUNT_RESTRICTION_ARRAY, tmp, value.AccountIndex))
                    {
                        Log.Error("SNMPAccountController.setAccountBalanceLimit_WC2: SendSetMessage");
                        throw new AccountOperatorException("exc_config_AccountInfo");
                    }
                }
                buftmp = GetSectionCode(AccNum + 1);
                sent = SendSetBitsMessage(ACCOUNT_BALANCE_LIMIT_ARRAY, tmp1, value.AccountIndex);
                if (!sent)
                {
                    buftmp = GetSectionCode(AccNum + 1);
                    System.Threading.Thread.Sleep(waitForAWhileConst);
                    if (!SendSetBitsMessage(ACCOUNT_BALANCE_LIMIT_ARRAY, tmp1, value.AccountIndex))
                    {
                        Log.Error("SNMPAccountController.setAccountBalanceLimit_WC2: SendSetMessage");
                        throw new AccountOperatorException("exc_config_AccountInfo");
                    }
                }
            }
            else
            {
                Log.Error("SNMPAccountController.setAccountBalanceLimit_WC2: SetAccountBalanceItem");
                throw new AccountOperatorException("exc_config_AccountInfo");
            }
            // Returns the same object, now carrying the template refs if they were copied in.
            return (value);
        }

        /// <summary>
        /// Writes an SF account's limits one sub-item at a time through setBalanceAction_SF. Under
        /// Total on an MFP the three Total* limits go to copier sub-items 1 to 3. Under Spilit, or
        /// on any non-MFP, printer limits go to printer sub-items 1 and 2 and copy limits go to
        /// copier sub-items 1 to 3. An MFP with an Unknown pattern writes only scan and fax, which
        /// are written in every case. The object comes back unchanged apart from refs read by
        /// getCsetRef.
        /// </summary>
        private ctr.ValueObjects.AccountsValue setAccountBalance_SF(ctr.ValueObjects.AccountsValue value)
        {
            Log.Debug("setAccountBalance_SF() was called... SF");

            // The "Other" account has no balance settings on SF and is returned unchanged.
            if (value.AccountID.Equals("Other"))
                return value;

            if (value.CopierCSetRef == -1)
            {
                value = getCsetRef(value);
            }

            ctr.ValueObjects.balancePatterns pattern = ctr.ValueObjects.balancePatterns.Unknown;
            pattern = this.devOp.GetBalancePattern();

            // -1 is setBalanceAction_SF's value for skip. Each case sets both variables before its
            // call, and they are set back to -1 after each field.
            int sendBalance = -1;
            int sendLimit = -1;

            // printer 
            if ((pattern == ctr.ValueObjects.balancePatterns.Total) && (accountModel.IsMFP))
            {
                Log.Debug("setAccountBalance_SF() BalLim_TotalPrint");
                // RejectUsage sends restriction 1 with the item limit, CounterLimit sends
                // restriction 0 with the item limit, and OFF sends 0 and 0. An Unknown limit sends
                // nothing.
                switch (value.BalLimitValue.BalLim_TotalPrint)
                {
                    case ctr.ValueObjects.balanceLimits.RejectUsage:
                        sendBalance = 1;
                        // Example: RejectUsage with a -1 item sends restriction 1 and skips the
                        // item OID. CounterLimit with a -1 item sends restriction 0, and
                        // setBalanceAction_SF puts 999999 in the item.
                        sendLimit = value.BalItemValue.BalItem_TotalPrint;
                        // Total limits go under the copier ref, which is where
                        // getAccountBalance_SF reads them back into the Total* fields when isMFP
                        // is set.
                        setBalanceAction_SF(sendBalance, sendLimit, value.CopierCSetRef, 1);
                        break;
                    case ctr.ValueObjects.balanceLimits.CounterLimit:
                        sendBalance = 0;
                        sendLimit = value.BalItemValue.BalItem_TotalPrint;
                        setBalanceAction_SF(sendBalance, sendLimit, value.CopierCSetRef, 1);
                        break;
                    case ctr.ValueObjects.balanceLimits.OFF:
                        sendBalance = 0;
                        sendLimit = 0;
                        setBalanceAction_SF(sendBalance, sendLimit, value.CopierCSetRef, 1);
                        break;
                }

                sendBalance = -1;
                sendLimit = -1;

                Log.Debug("setAccountBalance_SF() BalLim_TotalMonoColorPrint");
                switch (value.BalLimitValue.BalLim_TotalMonoColorPrint)
                {
                    case ctr.ValueObjects.balanceLimits.RejectUsage:
                        sendBalance = 1;
                        sendLimit = value.BalItemValue.BalItem_TotalMonoColorPrint;
                        setBalanceAction_SF(sendBalance, sendLimit, value.CopierCSetRef, 2);
                        break;
                    case ctr.ValueObjects.balanceLimits.CounterLimit:
                        sendBalance = 0;
                        sendLimit = value.BalItemValue.BalItem_TotalMonoColorPrint;
                        setBalanceAction_SF(sendBalance, sendLimit, value.CopierCSetRef, 2);
                        break;
                    case ctr.ValueObjects.balanceLimits.OFF:
                        sendBalance = 0;
                        sendLimit = 0;
                        setBalanceAction_SF(sendBalance, sendLimit, value.CopierCSetRef, 2);
                        break;
                }

                sendBalance = -1;
                sendLimit = -1;

                Log.Debug("setAccountBalance_SF() BalLim_TotalFullColorPrint");
                switch (value.BalLimitValue.BalLim_TotalFullColorPrint)
                {
                    case ctr.ValueObjects.balanceLimits.RejectUsage:
                        sendBalance = 1;
                        sendLimit = value.BalItemValue.BalItem_TotalFullColorPrint;
                        setBalanceAction_SF(sendBalance, sendLimit, value.CopierCSetRef, 3);
                        break;
                    case ctr.ValueObjects.balanceLimits.CounterLimit:
                        sendBalance = 0;
                        sendLimit = value.BalItemValue.BalItem_TotalFullColorPrint;
                        setBalanceAction_SF(sendBalance, sendLimit, value.CopierCSetRef, 3);
                        break;
                    case ctr.ValueObjects.balanceLimits.OFF:
                        sendBalance = 0;
                        sendLimit = 0;
                        setBalanceAction_SF(sendBalance, sendLimit, value.CopierCSetRef, 3);
                        break;
                }

                sendBalance = -1;
                sendLimit = -1;
            }
            else if ((pattern == ctr.ValueObjects.balancePatterns.Spilit) || (!accountModel.IsMFP))
            {
                Log.Debug("setAccountBalance_SF() BalLim_PrinterTotal");
                switch (value.BalLimitValue.BalLim_PrinterTotal)
                {
                    case ctr.ValueObjects.balanceLimits.RejectUsage:
                        sendBalance = 1;
                        sendLimit = value.BalItemValue.BalItem_PrinterTotal;
                        // Printer limits use the printer ref, with sub-item 1 for the total and 2
                        // for colour, mirroring the printer walk in getAccountBalance_SF.
                        setBalanceAction_SF(sendBalance, sendLimit, value.PrinterCSetRef, 1);
                        break;
                    case ctr.ValueObjects.balanceLimits.CounterLimit:
                        sendBalance = 0;
                        sendLimit = value.BalItemValue.BalItem_PrinterTotal;
                        setBalanceAction_SF(sendBalance, sendLimit, value.PrinterCSetRef, 1);
                        break;
                    case ctr.ValueObjects.balanceLimits.OFF:
                        sendBalance = 0;
                        sendLimit = 0;
                        setBalanceAction_SF(sendBalance, sendLimit, value.PrinterCSetRef, 1);
                        break;
                }

                sendBalance = -1;
                sendLimit = -1;

                Log.Debug("setAccountBalance_SF() BalLim_PrinterFullColor");
                switch (value.BalLimitValue.BalLim_PrinterFullColor)
                {
                    case ctr.ValueObjects.balanceLimits.RejectUsage:
                        sendBalance = 1;
                        // The printer colour limit pairs with BalItem_PrinterColor, the item field
                        // the reader fills from printer sub-item 2.
                        sendLimit = value.BalItemValue.BalItem_PrinterColor;
                        setBalanceAction_SF(sendBalance, sendLimit, value.PrinterCSetRef, 2);
                        break;
                    case ctr.ValueObjects.balanceLimits.CounterLimit:
                        sendBalance = 0;
                        sendLimit = value.BalItemValue.BalItem_PrinterColor;
                        setBalanceAction_SF(sendBalance, sendLimit, value.PrinterCSetRef, 2);
                        break;
                    case ctr.ValueObjects.balanceLimits.OFF:
                        sendBalance = 0;
                        sendLimit = 0;
                        setBalanceAction_SF(sendBalance, sendLimit, value.PrinterCSetRef, 2);
                        break;
                }

                sendBalance = -1;
                sendLimit = -1;

                // copier
                Log.Debug("setAccountBalance_SF() BalLim_CopyTotal");
                switch (value.BalLimitValue.BalLim_CopyTotal)
                {
                    case ctr.ValueObjects.balanceLimits.RejectUsage:
                        sendBalance = 1;
                        sendLimit = value.BalItemValue.BalItem_CopyTotal;
                        // Copy limits use the copier ref: 1 for total, 2 for mono colour and 3 for
                        // full colour, the same sub-items the copier walk reads.
                        setBalanceAction_SF(sendBalance, sendLimit, value.CopierCSetRef, 1);
                        break;
                    case ctr.ValueObjects.balanceLimits.CounterLimit:
                        sendBalance = 0;
                        sendLimit = value.BalItemValue.BalItem_CopyTotal;
                        setBalanceAction_SF(sendBalance, sendLimit, value.CopierCSetRef, 1);
                        break;
                    case ctr.ValueObjects.balanceLimits.OFF:
                        sendBalance = 0;
                        sendLimit = 0;
                        setBalanceAction_SF(sendBalance, sendLimit, value.CopierCSetRef, 1);
                        break;
                }

                sendBalance = -1;
                sendLimit = -1;

                Log.Debug("setAccountBalance_SF() BalLim_CopyMonoColor");
                switch (value.BalLimitValue.BalLim_CopyMonoColor)
                {
                    case ctr.ValueObjects.balanceLimits.RejectUsage:
                        sendBalance = 1;
                        sendLimit = value.BalItemValue.BalItem_CopyMonoColor;
                        setBalanceAction_SF(sendBalance, sendLimit, value.CopierCSetRef, 2);
                        break;
                    case ctr.ValueObjects.balanceLimits.CounterLimit:
                        sendBalance = 0;
                        sendLimit = value.BalItemValue.BalItem_CopyMonoColor;
                        setBalanceAction_SF(sendBalance, sendLimit, value.CopierCSetRef, 2);
                        break;
                    case ctr.ValueObjects.balanceLimits.OFF:
                        sendBalance = 0;
                        sendLimit = 0;
                        setBalanceAction_SF(sendBalance, sendLimit, value.CopierCSetRef, 2);
                        break;
                }

                sendBalance = -1;
                sendLimit = -1;

                Log.Debug("setAccountBalance_SF() BalLim_CopyFullColor");
                switch (value.BalLimitValue.BalLim_CopyFullColor)
                {
                    case ctr.ValueObjects.balanceLimits.RejectUsage:
                        sendBalance = 1;
                        sendLimit = value.BalItemValue.BalItem_CopyFullColor;
                        setBalanceAction_SF(sendBalance, sendLimit, value.CopierCSetRef, 3);
                        break;
                    case ctr.ValueObjects.balanceLimits.CounterLimit:
                        sendBalance = 0;
                        sendLimit = value.BalItemValue.BalItem_CopyFullColor;
                        setBalanceAction_SF(sendBalance, sendLimit, value.CopierCSetRef, 3);
                        break;
                    case ctr.ValueObjects.balanceLimits.OFF:
                        sendBalance = 0;
                        sendLimit = 0;
                        setBalanceAction_SF(sendBalance, sendLimit, value.CopierCSetRef, 3);
                        break;
                }

                sendBalance = -1;
                sendLimit = -1;
            }

            // scanner
            Log.Debug("setAccountBalance_SF() BalLim_ScanTotal");
            switch (value.BalLimitValue.BalLim_ScanTotal)
            {
                case ctr.ValueObjects.balanceLimits.RejectUsage:
                    sendBalance = 1;
                    sendLimit = value.BalItemValue.BalItem_ScanTotal;
                    // Scan uses ScannerCSetRef, which getCsetRef reads only for SF on an MFP.
                    setBalanceAction_SF(sendBalance, sendLimit, value.ScannerCSetRef, 1);
                    break;
                case ctr.ValueObjects.balanceLimits.CounterLimit:
                    sendBalance = 0;
                    sendLimit = value.BalItemValue.BalItem_ScanTotal;
                    setBalanceAction_SF(sendBalance, sendLimit, value.ScannerCSetRef, 1);
                    break;
                case ctr.ValueObjects.balanceLimits.OFF:
                    sendBalance = 0;
                    sendLimit = 0;
                    setBalanceAction_SF(sendBalance, sendLimit, value.ScannerCSetRef, 1);
                    break;
            }

            sendBalance = -1;
            sendLimit = -1;

            // fax
            Log.Debug("setAccountBalance_SF() BalLim_FaxSend");
            switch (value.BalLimitValue.BalLim_FaxSend)
            {
                case ctr.ValueObjects.balanceLimits.RejectUsage:
                    sendBalance = 1;
                    sendLimit = value.BalItemValue.BalItem_FaxSend;
                    setBalanceAction_SF(sendBalance, sendLimit, value.FaxCSetRef, 1);
                    break;
                case ctr.ValueObjects.balanceLimits.CounterLimit:
                    sendBalance = 0;
                    sendLimit = value.BalItemValue.BalItem_FaxSend;
                    setBalanceAction_SF(sendBalance, sendLimit, value.FaxCSetRef, 1);
                    break;
                case ctr.ValueObjects.balanceLimits.OFF:
                    sendBalance = 0;
                    sendLimit = 0;
                    setBalanceAction_SF(sendBalance, sendLimit, value.FaxCSetRef, 1);
                    break;
            }

            sendBalance = -1;
            sendLimit = -1;

            return (value);
        }
        /// <summary>
        /// 
        /// </summary>
        /// <param name="balance"></param>
        /// <param name="limit"></param>
        /// <param name="refIndex"></param>
        /// <param name="loop"></param>
        private void setBalanceAction_SF(int balance, int limit, int refIndex, int loop)
        {
            // Writes one SF sub-item: the restriction value under ACCOUNT_RESTRICTION and the item
            // value under ACCOUNT_BALANCE_ITEM, both addressed as ref.loop. A failed write throws
            // exc_config_AccountInfo. If the restriction write succeeds and the item write then
            // fails, the restriction stays changed on the device.
            String setOID;

            // A -1 balance or limit means "leave unchanged", so that OID is skipped. The
            // restriction OID is written first, then the balance item OID.
            if (balance != -1)
            {
                // A restriction-only setting (balance 0) with no limit given writes 999999 as the
                // limit so that a value is always sent.
                if ((balance == 0) && (limit == -1))
                {
                    // Example: CounterLimit with item -1 arrives as (0, -1) and leaves as
                    // restriction 0 with item 999999.
                    limit = 999999;
                }

                // SF OIDs are built as base.ref.loop, where loop picks the sub-item under the
                // function ref (1 for total, 2 and 3 for the colour variants).
                setOID = l[ACCOUNT_RESTRICTION] + "." + refIndex.ToString() + "." + loop.ToString();
                if (!SendSetIntMessage(setOID, balance))
                {
                    Log.Error("SNMPAccountController.setBalanceAction_SF: Set Restriction");
                    throw new AccountOperatorException("exc_config_AccountInfo");
                }
            }

            // A limit of 0 is a real value and is sent; OFF uses this to clear the item.
            if (limit != -1)
            {
                setOID = l[ACCOUNT_BALANCE_ITEM] + "." + refIndex.ToString() + "." + loop.ToString();
                if (!SendSetIntMessage(setOID, limit))
                {
                    Log.Error("SNMPAccountController.setBalanceAction_SF: Set Limit Value");
                    throw new AccountOperatorException("exc_config_AccountInfo");
                }
            }
        }

        // Phase2 (WC2)(WC1) ---------->
        public Fenvevo.Account.Controllers.AccountController.ValueObjects.AccountsBalanceItemValue GetAccountBalanceItem(int index, byte[] IDdata)
        {
            // Decodes one account's balance items on WC3, GDI3 and WC4 from the packed item array.
            // It uses the same ID table and pattern filter as GetAccountBalanceLimit but stores
            // plain integers. A missing table, or a read that fails twice, throws
            // exc_obtain_counter_base; other generations get the fresh object back.
            ctr.ValueObjects.AccountsBalanceItemValue result = new ctr.ValueObjects.AccountsBalanceItemValue(index);
            Log.DebugFormat("GetAccountBalanceItem() called... index= {0}", index);

            if (accountModel.DeviceGeneration.Equals(ctr.ModelHandling.AccountModel.DeviceGenerations.WC3) ||
                accountModel.DeviceGeneration.Equals(ctr.ModelHandling.AccountModel.DeviceGenerations.GDI3) ||
                accountModel.DeviceGeneration.Equals(ctr.ModelHandling.AccountModel.DeviceGenerations.WC4))
            {
                Log.Debug("GetAccountBalanceItem() called... WC3");
                uint tlID;

                Log.DebugFormat("GetAccountBalanceItem() oid = {0}", ACCOUNT_BALANCE_ITEM);
                Byte[] balanceData = this.SendGetBytesMessage(ACCOUNT_BALANCE_ITEM_ARRAY, index);

                // Unlike the limit reader, a failed read does not throw at once; a null after the
                // retry falls through to the combined check below.
                if (balanceData == null)
                {
                    System.Threading.Thread.Sleep(waitForAWhileConst);
                    balanceData = this.SendGetBytesMessage(ACCOUNT_BALANCE_ITEM_ARRAY, index);
                }

                if ((IDdata != null) && (balanceData != null))
                {
                    Log.Debug("GetAccountBalanceItem() IDdata != null && balanceData != null");
                    int IDnum = IDdata.Length / 4;

                    Log.DebugFormat("GetAccountBalanceItem() IDnum = {0}", IDnum);

                    for (int i = 0; i < IDnum; i++)
                    {
                        Array.Reverse(balanceData, i * 4, 4);
                    }

                    ctr.ValueObjects.balancePatterns pattern = ctr.ValueObjects.balancePatterns.Unknown;
                    pattern = this.devOp.GetBalancePattern();

                    for (int i = 0; i < IDnum; i++)
                    {
                        tlID = 0;
                        tlID = BitConverter.ToUInt32(IDdata, i * 4);

                        Log.DebugFormat("GetAccountBalanceItem() id = {0}, i={1}", tlID, i + 1);
                        switch (tlID)
                        {
                            case 0x00000001:
                                if (pattern == ctr.ValueObjects.balancePatterns.Total)
                                {
                                    result.BalItem_TotalPrint = BitConverter.ToInt32(balanceData, i * 4);
                                }
                                break;
                            case 0x00000002:
                                if (pattern == ctr.ValueObjects.balancePatterns.Total)
                                {
                                    result.BalItem_TotalFullColorPrint = BitConverter.ToInt32(balanceData, i * 4);
                                }
                                break;
                            case 0x00000003:
                                if (pattern == ctr.ValueObjects.balancePatterns.Total)
                                {
                                    result.BalItem_TotalMonoColorPrint = BitConverter.ToInt32(balanceData, i * 4);
                                }
                                break;
                            case 0x00020001:
                                if (pattern == ctr.ValueObjects.balancePatterns.Spilit)
                                {
                                    result.BalItem_CopyTotal = BitConverter.ToInt32(balanceData, i * 4);
                                }
                                break;
                            case 0x00020002:
                                if (pattern == ctr.ValueObjects.balancePatterns.Spilit)
                                {
                                    result.BalItem_CopyFullColor = BitConverter.ToInt32(balanceData, i * 4);
                                }
                                break;
                            case 0x00020003:
                                if (pattern == ctr.ValueObjects.balancePatterns.Spilit)
                                {
                                    result.BalItem_CopyMonoColor = BitConverter.ToInt32(balanceData, i * 4);
                                }
                                break;
                            case 0x00010001:
                                if ((pattern == ctr.ValueObjects.balancePatterns.Spilit) || (pattern == ctr.ValueObjects.balancePatterns.Unknown))
                                {
                                    result.BalItem_PrinterTotal = BitConverter.ToInt32(balanceData, i * 4);
                                }
                                break;
                            case 0x00010002:
                                if ((pattern == ctr.ValueObjects.balancePatterns.Spilit) || (pattern == ctr.ValueObjects.balancePatterns.Unknown))
                                {
                                    result.BalItem_PrinterColor = BitConverter.ToInt32(balanceData, i * 4);
                                }
                                break;
                            case 0x00030001:
                                // The 0x00030001 slot is read into scan-other, while
                                // SetAccountBalanceItem fills the same slot from ScanTotal when
                                // that is set.
                                result.BalItem_ScanOther = BitConverter.ToInt32(balanceData, i * 4);
                                break;
                            case 0x00040001:
                                result.BalItem_FaxSend = BitConverter.ToInt32(balanceData, i * 4);
                                break;
                            default:
                                break;
                        }
                    }
                }
                else
                {
                    Log.Error("SNMPAccountController.GetAccountBalanceItem: IDdata or balanceData");
                    throw new AccountOperatorException("exc_obtain_counter_base");
                }
            }
            return result;
        }
        /// <summary>
        /// Phase2 (WC2)(WC1) 
        /// </summary>
        /// <param name="index"></param>
        /// <returns></returns>
        public ctr.ValueObjects.AccountsValue getAccountBalanceItem_WC2(ctr.ValueObjects.AccountsValue value)
        {
            //WC2(WC1)
            Log.Debug("getAccountBalanceItem_WC2() called... WC2");
            // Reads WC2 balance items by ref from the account's packed item array: under Total
            // only the printer slot, under Spilit the printer and copier slots, and under every
            // pattern the scan-other and fax slots, each skipped when its ref is -1. The refs must
            // already be on value, and a read that fails twice throws exc_obtain_counter_base.
            Log.DebugFormat("GetAccountBalanceItem() oid = {0}", ACCOUNT_BALANCE_ITEM_ARRAY);
            Byte[] balanceData = this.SendGetBytesMessage(ACCOUNT_BALANCE_ITEM_ARRAY, value.AccountIndex);
            // Replaces any item object value held, so unread fields keep the constructor's values.
            value.BalItemValue = new ctr.ValueObjects.AccountsBalanceItemValue(value.AccountIndex);
            if (balanceData == null)
            {
                System.Threading.Thread.Sleep(waitForAWhileConst);
                balanceData = SendGetBytesMessage(ACCOUNT_BALANCE_ITEM_ARRAY, value.AccountIndex);
            }

            if (balanceData != null)
            {
                Log.Debug("GetAccountBalanceItem() balanceData != null");
                // The slot count comes from the array itself, since no ID table is used on WC2.
                int balanceData_Num = balanceData.Length / 4;

                Log.DebugFormat("GetAccountBalanceItem() BalanceData_Num = {0}", balanceData_Num);

                for (int i = 0; i < balanceData_Num; i++)
                {
                    Array.Reverse(balanceData, i * 4, 4);
                }
                ctr.ValueObjects.balancePatterns pattern = ctr.ValueObjects.balancePatterns.Unknown;
                pattern = this.devOp.GetBalancePattern();
                if (pattern == ctr.ValueObjects.balancePatterns.Total)
                {
                    if (value.PrinterCSetRef != -1)
                    {
                        // Under Total the printer slot becomes BalItem_TotalPrint, the same slot
                        // whose limit becomes BalLim_TotalPrint.
                        value.BalItemValue.BalItem_TotalPrint = BitConverter.ToInt32(balanceData, value.PrinterCSetRef * 4);
                    }
                }
                else if (pattern == ctr.ValueObjects.balancePatterns.Spilit)
                {
                    if (value.PrinterCSetRef != -1)
                    {
                        value.BalItemValue.BalItem_PrinterTotal = BitConverter.ToInt32(balanceData, value.PrinterCSetRef * 4);
                    }
                    if (value.CopierCSetRef != -1)
                    {
                        value.BalItemValue.BalItem_CopyTotal = BitConverter.ToInt32(balanceData, value.CopierCSetRef * 4);
                    }
                }
                if (value.OtherScannerCSetRef != -1)
                {
                    value.BalItemValue.BalItem_ScanOther = BitConverter.ToInt32(balanceData, value.OtherScannerCSetRef * 4);
                }
                if (value.FaxCSetRef != -1)
                {
                    value.BalItemValue.BalItem_FaxSend = BitConverter.ToInt32(balanceData, value.FaxCSetRef * 4);
                }
            }
            else
            {
                Log.Error("SNMPAccountController.GetAccountBalanceItem: balanceData");
                throw new AccountOperatorException("exc_obtain_counter_base");
            }
            return value;
        }

        /// <summary>
        /// Writes one account's items on WC3, GDI3 and WC4 as a packed array built from the ID
        /// table of that index. Every slot starts at -1, and each mapped ID is filled from its item
        /// field. A failed send throws exc_config_Usage and a missing table throws
        /// exc_obtain_counter_base; other generations get false with no device traffic.
        /// </summary>
        public bool SetAccountBalanceItem(ctr.ValueObjects.AccountsBalanceItemValue items, int index)
        {
            Log.Debug("SetAccountBalanceItem() called...");
            if (accountModel.DeviceGeneration.Equals(ctr.ModelHandling.AccountModel.DeviceGenerations.WC3) ||
                accountModel.DeviceGeneration.Equals(ctr.ModelHandling.AccountModel.DeviceGenerations.GDI3) ||
                accountModel.DeviceGeneration.Equals(ctr.ModelHandling.AccountModel.DeviceGenerations.WC4))
            {
                Log.Debug("SetAccountBalanceItem() called... WC3");
                // Fetched on each call for this account's index, like the limit writer, so each
                // write also costs a table read.
                Byte[] IDdata = GetCounterItemID(index);

                if (IDdata != null)
                {
                    int IDnum = IDdata.Length / 4;
                    Log.DebugFormat("SetAccountBalanceItem() called... num = {0}", IDnum);

                    byte length = (byte)IDdata.Length;
                    Log.DebugFormat("SetAccountBalanceItem() called... length = {0}", length);
                    byte[] temp = new byte[length];
                    for (int i = 0; i < IDnum; i++)
                    {
                        BitConverter.GetBytes((int)-1).CopyTo(temp, i * 4);
                    }

                    uint outID;
                    for (int i = 0; i < IDnum; i++)
                    {
                        outID = 0;
                        outID = BitConverter.ToUInt32(IDdata, i * 4);
                        Log.DebugFormat("SetAccountBalanceItem() id = {0}, i={1}", outID, i + 1);
                        switch (outID)
                        {
                            case 0x00000001:
                                BitConverter.GetBytes(items.BalItem_TotalPrint).CopyTo(temp, i * 4);
                                break;
                            case 0x00000002:
                                BitConverter.GetBytes(items.BalItem_TotalFullColorPrint).CopyTo(temp, i * 4);
                                break;
                            case 0x00000003:
                                BitConverter.GetBytes(items.BalItem_TotalMonoColorPrint).CopyTo(temp, i * 4);
                                break;
                            case 0x00020001:
                                BitConverter.GetBytes(items.BalItem_CopyTotal).CopyTo(temp, i * 4);
                                break;
                            case 0x00020002:
                                BitConverter.GetBytes(items.BalItem_CopyFullColor).CopyTo(temp, i * 4);
                                break;
                            case 0x00020003:
                                BitConverter.GetBytes(items.BalItem_CopyMonoColor).CopyTo(temp, i * 4);
                                break;
                            case 0x00010001:
                                BitConverter.GetBytes(items.BalItem_PrinterTotal).CopyTo(temp, i * 4);
                                break;
                            case 0x00010002:
                                BitConverter.GetBytes(items.BalItem_PrinterColor).CopyTo(temp, i * 4);
                                break;
                            case 0x00030001:
                                // The 0x00030001 slot carries ScanTotal when that is set, and
                                // otherwise falls back to ScanOther.
                                if (items.BalItem_ScanTotal != -1)
                                {
                                    BitConverter.GetBytes(items.BalItem_ScanTotal).CopyTo(temp, i * 4);
                                }
                                else
                                {
                                    BitConverter.GetBytes(items.BalItem_ScanOther).CopyTo(temp, i * 4);
                                }
                                break;
                            case 0x00040001:
                                BitConverter.GetBytes(items.BalItem_FaxSend).CopyTo(temp, i * 4);
                                break;
                            default:
                                break;
                        }
                    }
                    for (int i = 0; i < IDnum; i++)
                    {
                        Array.Reverse(temp, i * 4, 4);
                    }

                    // This send has no retry either, unlike setAccountBalanceItem_WC2.
                    bool result = SendSetMessage(ACCOUNT_BALANCE_ITEM_ARRAY, temp, index);
                    if (!result)
                    {
                        Log.Error("SNMPAccountController.SetAccountBalanceItem: SendSetMessage");
                        throw new AccountOperatorException("exc_config_Usage");
                    }
                    return result;
                }
                else
                {
                    Log.Error("SNMPAccountController.SetAccountBalanceItem: IDdata");
                    throw new AccountOperatorException("exc_obtain_counter_base");
                }
            }
            return (false);
        }

        /// <summary>
        /// Writes WC2 balance items for one account. It reads the current item array only for its
        /// length, copies every ref from the template, and fills a new array with -1. It then sets
        /// the pattern's printer or copier slots plus scan-other and fax, and sends the array with
        /// one retry after 10 s. Unlike the WC2 limit writer, it copies the refs even when the
        /// account already has its own. A failed read, or a send that fails twice, throws.
        /// </summary>
        public ctr.ValueObjects.AccountsValue setAccountBalanceItem_WC2(ctr.ValueObjects.AccountsValue value, ctr.ValueObjects.AccountsValue bufAccountsValue)
        {
            Log.Debug("SetAccountBalanceItem() called... WC2");
            Byte[] balanceData = this.SendGetBytesMessage(ACCOUNT_BALANCE_ITEM_ARRAY, value.AccountIndex);
            if (balanceData != null)
            {
                int balanceData_Num = balanceData.Length / 4;
                Log.DebugFormat("SetAccountBalanceItem() called... num = {0}", balanceData_Num);
                // Same byte-cast length limit as elsewhere: arrays over 255 bytes would be
                // truncated.
                byte balanceData_length = (byte)balanceData.Length;
                Log.DebugFormat("SetAccountBalanceItem() called... length = {0}", balanceData_length);
                byte[] temp = new byte[balanceData_length];
                //カウンタ値をセット（カウンタ値一つ目は、 TOTAL DUPLEX  COLOR　とすべて省く必要あり）
                value.PrinterCSetRef = bufAccountsValue.PrinterCSetRef;
                value.CopierCSetRef = bufAccountsValue.CopierCSetRef;
                value.FaxCSetRef = bufAccountsValue.FaxCSetRef;
                value.ScannerCSetRef = bufAccountsValue.ScannerCSetRef;
                value.CopyScannerCSetRef = bufAccountsValue.CopyScannerCSetRef;
                value.OtherScannerCSetRef = bufAccountsValue.OtherScannerCSetRef;
                value.DuplexPrintCSetRef = bufAccountsValue.DuplexPrintCSetRef;
                value.SimplexPrintCSetRef = bufAccountsValue.SimplexPrintCSetRef;
                value.FaxReceiveCSetRef = bufAccountsValue.FaxReceiveCSetRef;
                value.MediaKindCSetRef = bufAccountsValue.MediaKindCSetRef;

                for (int i = 0; i < balanceData_Num; i++)
                {
                    BitConverter.GetBytes((int)-1).CopyTo(temp, i * 4);
                }
                ctr.ValueObjects.balancePatterns pattern = ctr.ValueObjects.balancePatterns.Unknown;
                pattern = this.devOp.GetBalancePattern();
                if (pattern == ctr.ValueObjects.balancePatterns.Total)
                {
                    // Every slot starts at -1, and only the slots for the current pattern plus
                    // scan-other and fax are filled. A -1 ref here would give a negative offset
                    // and throw.
                    BitConverter.GetBytes(value.BalItemValue.BalItem_TotalPrint).CopyTo(temp, value.PrinterCSetRef * 4);
                }
                else if (pattern == ctr.ValueObjects.balancePatterns.Spilit)
                {
                    // Under Spilit the copy and printer totals are written; colour items are not
                    // written on WC2.
                    BitConverter.GetBytes(value.BalItemValue.BalItem_CopyTotal).CopyTo(temp, value.CopierCSetRef * 4);
                    BitConverter.GetBytes(value.BalItemValue.BalItem_PrinterTotal).CopyTo(temp, value.PrinterCSetRef * 4);
                }
                BitConverter.GetBytes(value.BalItemValue.BalItem_ScanOther).CopyTo(temp, value.OtherScannerCSetRef * 4);
                BitConverter.GetBytes(value.BalItemValue.BalItem_FaxSend).CopyTo(temp, value.FaxCSetRef * 4);

                for (int i = 0; i < balanceData_Num; i++)
                {
                    Array.Reverse(temp, i * 4, 4);
                }
                bool result = SendSetMessage(ACCOUNT_BALANCE_ITEM_ARRAY, temp, value.AccountIndex);
                if (!result)
                {
                    System.Threading.Thread.Sleep(waitForAWhileConst);
                    if (!SendSetMessage(ACCOUNT_BALANCE_ITEM_ARRAY, temp, value.AccountIndex))
                    {
                        Log.Error("SNMPAccountController.SetAccountBalanceItem: SendSetMessage");
                        throw new AccountOperatorException("exc_config_Usage");
                    }
                }
            }
            else
            {
                Log.Error("SNMPAccountController.SetAccountBalanceItem: SetAccountBalanceItem");
                throw new AccountOperatorException("exc_config_AccountInfo");
            }
            return value;
        }

        #endregion Manager Fuctions

        #region Device Fuctions

        #region Account Fuctions

        /// <summary>
        /// Builds the full record for one account code: slot, captions, counters, fax send time,
        /// fax port restriction and balance settings. It then normalises the record with
        /// counteradjust, using the balance pattern, fax port count, media sizes and scan flag from
        /// devOp. Group security is cleared for the call and restored in finally; unlike the
        /// writers, this method does not wake SF itself.
        /// </summary>
        public ctr.ValueObjects.AccountsValue GetAccount(string AccountCode)
        {
            Log.DebugFormat("GetAccount() called... AccountCode = {0}", AccountCode);
            // The record starts from the code alone, and every other field is filled from the
            // device below.
            ctr.ValueObjects.AccountsValue value = new ctr.ValueObjects.AccountsValue(AccountCode);
            bool isSecurity = false;
            try
            {

                if (this.SendGetIntMessage(GROUP_SECURITY_MODE_I) == 1)
                {
                    this.UnlockSecurity();
                    this.SendSetMessage(GROUP_SECURITY_MODE_I, 0);
                    isSecurity = true;
                    this.UnlockSecurity();
                }
                // Throws exc_nosuch_account when the code is not on the device, before any
                // counters are read.
                value.AccountIndex = this.SearchIndex(AccountCode);
                if (accountModel.Caption)
                {
                    // Names are read only when the model supports captions; otherwise they keep
                    // the constructor's values.
                    value.AccountName = this.GetCaption(value.AccountIndex);
                    value.AccountSubName = this.GetSubCaption(value.AccountIndex);
                }

                Byte[] IDdata = null;
                if (accountModel.DeviceGeneration.Equals(ctr.ModelHandling.AccountModel.DeviceGenerations.WC3) ||
                    accountModel.DeviceGeneration.Equals(ctr.ModelHandling.AccountModel.DeviceGenerations.GDI3) ||
                    accountModel.DeviceGeneration.Equals(ctr.ModelHandling.AccountModel.DeviceGenerations.WC4))
                {
                    // The counter item IDs are read once for index 1 and used for the account, on
                    // the basis that the ID table is the same for every slot.
                    IDdata = GetCounterItemID(1);
                }
                // GetCounters returns the object it was given; on WC2 and SF it has also read the
                // refs into it.
                value = this.GetCounters(value, IDdata);

                ctr.ValueObjects.balancePatterns pattern = ctr.ValueObjects.balancePatterns.Unknown;
                pattern = this.devOp.GetBalancePattern();
                //Get Media Counter 
                System.Collections.Generic.List<string> mediaSizeList = this.devOp.GetMediaSizeIndex();
                //Get Fax Port Num to Counter Adjust
                int faxNum = devOp.GetFaxPortNum();
                //Get Scan software Installed 
                bool scanInstalled = devOp.getScanInstalled();

                // FAX
                value.FaxSendTime = this.SendGetIntMessage(FAX_SEND_TIME, value.AccountIndex);

                if (accountModel.DeviceGeneration.Equals(ctr.ModelHandling.AccountModel.DeviceGenerations.WC3) ||
                    accountModel.DeviceGeneration.Equals(ctr.ModelHandling.AccountModel.DeviceGenerations.GDI3) ||
                    accountModel.DeviceGeneration.Equals(ctr.ModelHandling.AccountModel.DeviceGenerations.WC4))
                {
                    value.FaxPortRestriction = this.GetFaxPortRestriction(value.AccountIndex);
                    value.BalItemValue = this.GetAccountBalanceItem(value.AccountIndex, IDdata);
                    value.BalLimitValue = this.GetAccountBalanceLimit(value.AccountIndex, IDdata);
                }
                else if (accountModel.DeviceGeneration.Equals(ctr.ModelHandling.AccountModel.DeviceGenerations.WC2))
                {
                    // On WC2 the limit reader runs first and fills the refs used by the item
                    // reader.
                    value = getAccountBalanceLimit_WC2(value);
                    value = getAccountBalanceItem_WC2(value);
                }
                else if (accountModel.DeviceGeneration.Equals(ctr.ModelHandling.AccountModel.DeviceGenerations.SF))
                {
                    // Refs read by the SF counter path are reused here unless CopierCSetRef is
                    // still -1.
                    value = getAccountBalance_SF(value);
                }

                //カウンタ値を正規の値へ補正
                value = this.counteradjust(value, pattern, faxNum, mediaSizeList, scanInstalled);
            }
            finally 
            {
                if (isSecurity)
                {
                    this.SendSetMessage(GROUP_SECURITY_MODE_I, 1);
                }
            }

            return value;
        }

        /// <summary>
        /// Fills the counters of one account. WC3, GDI3 and WC4 decode the packed counter array
        /// with the ID table and then derive scan and black-and-white totals from the parts. WC2
        /// and SF hand off to their own readers, which ignore IDdata. A null table, or a read that
        /// fails twice, throws exc_obtain_counter_base, and other generations get value back
        /// untouched.
        /// </summary>
        public ctr.ValueObjects.AccountsValue GetCounters(ctr.ValueObjects.AccountsValue value, Byte[] IDdata)
        {
            Log.DebugFormat("GetCounters() called... AccountCode = {0}", value);
            if (accountModel.DeviceGeneration.Equals(ctr.ModelHandling.AccountModel.DeviceGenerations.WC3) ||
                accountModel.DeviceGeneration.Equals(ctr.ModelHandling.AccountModel.DeviceGenerations.GDI3) ||
                accountModel.DeviceGeneration.Equals(ctr.ModelHandling.AccountModel.DeviceGenerations.WC4))
            {
                Log.Debug("GetCounters() device = WC3");
                if (IDdata != null)
                {
                    // The counter array is decoded by the same ID table as the balance arrays:
                    // slot i holds the counter whose ID is at position i.
                    Byte[] countData = this.SendGetBytesMessage(COUNTER_ITEM_ARRAY, value.AccountIndex);
                    if (countData == null)
                    {
                        System.Threading.Thread.Sleep(waitForAWhileConst);
                        countData = this.SendGetBytesMessage(COUNTER_ITEM_ARRAY, value.AccountIndex);
                    }

                    if ((IDdata != null) && (countData != null))
                    {
                        int IDnum = IDdata.Length / 4;

                        for (int i = 0; i < IDnum; i++)
                        {
                            // Only IDnum slots are flipped, so the counter array is taken to hold
                            // at least as many 4-byte slots as the table.
                            Array.Reverse(countData, i * 4, 4);
                        }
                        uint tlID;
                        for (int i = 0; i < IDnum; i++)
                        {
                            tlID = 0;
                            tlID = BitConverter.ToUInt32(IDdata, i * 4);

                            switch (tlID)
                            {
                                case 0x00000001:
                                    value.Count_TotalPrint = BitConverter.ToInt32(countData, i * 4);
                                    break;
                                case 0x00000002:
                                    value.Count_TotalFullColorPrint = BitConverter.ToInt32(countData, i * 4);
                                    break;
                                case 0x00000003:
                                    value.Count_TotalMonoColorPrint = BitConverter.ToInt32(countData, i * 4);
                                    break;
                                case 0x00020001:
                                    value.Count_CopyTotal = BitConverter.ToInt32(countData, i * 4);
                                    break;
                                case 0x00020002:
                                    value.Count_CopyFullColor = BitConverter.ToInt32(countData, i * 4);
                                    break;
                                case 0x00020003:
                                    value.Count_CopyMonoColor = BitConverter.ToInt32(countData, i * 4);
                                    break;
                                // Copy black-and-white is read directly when its ID exists;
                                // otherwise it is filled from the copy total further down.
                                case 0x00020004:
                                    value.Count_CopyBlackWhite = BitConverter.ToInt32(countData, i * 4);
                                    break;
                                case 0x00010001:
                                    value.Count_PrinterTotal = BitConverter.ToInt32(countData, i * 4);
                                    break;
                                case 0x00010002:
                                    value.Count_PrinterFullColor = BitConverter.ToInt32(countData, i * 4);
                                    break;
                                case 0x00010003:
                                    value.Count_PrinterBlackWhite = BitConverter.ToInt32(countData, i * 4);
                                    break;
                                case 0x00030001:
                                    value.Count_ScanCopy = BitConverter.ToInt32(countData, i * 4);
                                    break;
                                case 0x00030002:
                                    value.Count_ScanFax = BitConverter.ToInt32(countData, i * 4);
                                    break;
                                case 0x00030003:
                                    value.Count_ScanOther = BitConverter.ToInt32(countData, i * 4);
                                    break;
                                case 0x00040001:
                                    value.Count_FaxSend = BitConverter.ToInt32(countData, i * 4);
                                    break;
                                case 0x00040002:
                                    value.Count_FaxReceivePrint = BitConverter.ToInt32(countData, i * 4);
                                    break;
                                case 0x000A0001:
                                    value.Count_Duplex = BitConverter.ToInt32(countData, i * 4);
                                    break;
                                case 0x000A0002:
                                    value.Count_Simplex = BitConverter.ToInt32(countData, i * 4);
                                    break;
                                case 0x000B0001:
                                    value.Count_NupNone = BitConverter.ToInt32(countData, i * 4);
                                    break;
                                case 0x000B0002:
                                    value.Count_NupTwoInOne = BitConverter.ToInt32(countData, i * 4);
                                    break;
                                case 0x000B0003:
                                    value.Count_NupFourInOne = BitConverter.ToInt32(countData, i * 4);
                                    break;
                                case 0x000C0001:
                                    value.Count_Media1 = BitConverter.ToInt32(countData, i * 4);
                                    break;
                                case 0x000C0002:
                                    value.Count_Media2 = BitConverter.ToInt32(countData, i * 4);
                                    break;
                                case 0x000C0003:
                                    value.Count_Media3 = BitConverter.ToInt32(countData, i * 4);
                                    break;
                                case 0x000C0004:
                                    value.Count_Media4 = BitConverter.ToInt32(countData, i * 4);
                                    break;
                                case 0x000C0005:
                                    value.Count_Media5 = BitConverter.ToInt32(countData, i * 4);
                                    break;
                                case 0x000C0006:
                                    value.Count_MediaOther = BitConverter.ToInt32(countData, i * 4);
                                    break;
                                default:
                                    break;
                            }
                        }
                    }
                    else
                    {
                        Log.Error("SNMPAccountController.GetCounters: IDdata or countData");
                        throw new AccountOperatorException("exc_obtain_counter_base");
                    }

                    // Scan Total
                    if (value.Count_ScanTotal == -1)
                    {
                        // ScanTotal is built only if some scan part exists: it starts at 0 and
                        // adds each part that is present. Example: copy 30, fax -1, other 5 gives
                        // 35.
                        if (value.Count_ScanCopy != -1 || value.Count_ScanFax != -1 || value.Count_ScanOther != -1)
                        {
                            value.Count_ScanTotal = 0;
                        }
                        if (value.Count_ScanCopy != -1)
                        {
                            value.Count_ScanTotal += value.Count_ScanCopy;
                        }
                        if (value.Count_ScanFax != -1)
                        {
                            value.Count_ScanTotal += value.Count_ScanFax;
                        }
                        if (value.Count_ScanOther != -1)
                        {
                            value.Count_ScanTotal += value.Count_ScanOther;
                        }
                    }

                    // Total of B/W

                    // CopyBlackWhite
                    if (value.Count_CopyBlackWhite == -1)
                    {
                        // Falls back to the copy total when the table had no copy black-and-white
                        // ID; the printer line below does the same for the printer.
                        value.Count_CopyBlackWhite = value.Count_CopyTotal;
                    }
                    // PrinterBlackWhite
                    if (value.Count_PrinterBlackWhite == -1)
                    {
                        value.Count_PrinterBlackWhite = value.Count_PrinterTotal;
                    }
                    // Total
                    if (value.Count_PrinterBlackWhite != -1 || value.Count_CopyBlackWhite != -1)
                    {
                        // Example: printer black-and-white 400 and copy black-and-white 250 give
                        // 650. If only one side is present, the total is that side alone.
                        value.Count_TotalBlackWhite = 0;
                        if (value.Count_PrinterBlackWhite != -1)
                        {
                            value.Count_TotalBlackWhite += value.Count_PrinterBlackWhite;
                        }
                        if (value.Count_CopyBlackWhite != -1)
                        {
                            value.Count_TotalBlackWhite += value.Count_CopyBlackWhite;
                        }
                    }
                }
                else
                {
                    Log.Error("SNMPAccountController.GetCounters: IDdata");
                    throw new AccountOperatorException("exc_obtain_counter_base");
                }
            }
            else if (accountModel.DeviceGeneration.Equals(ctr.ModelHandling.AccountModel.DeviceGenerations.WC2))
            {
                Log.Debug("GetCounters() device = WC2");
                // getCounters_WC2 reads its own refs and does not use IDdata.
                value = this.getCounters_WC2(value);
            }
            else if (accountModel.DeviceGeneration.Equals(ctr.ModelHandling.AccountModel.DeviceGenerations.SF))
            {
                Log.Debug("GetCounters() device = SF");
                // getCounters_SF also reads its own refs and does not use IDdata.
                value = this.getCounters_SF(value);
            }
            return value;
        }
        #endregion Account Fuctions

        /// <summary>
        /// Reads WC2 counters by ref from the account's packed counter array: printer and copier
        /// counts, copy scan and other scan, fax send and receive, six media counters, duplex and
        /// simplex. Total print and total black-and-white are then summed from the printer and copy
        /// parts. A read that fails twice throws exc_obtain_counter_base.
        /// </summary>
        private ctr.ValueObjects.AccountsValue getCounters_WC2(ctr.ValueObjects.AccountsValue value)
        {
            // The refs are always read again, so counters are taken from the slots for this
            // account's own index.
            value = getCsetRef(value);
            // Counters come from this account's slot, while the refs locate each function within
            // that array.
            Byte[] countData = this.SendGetBytesMessage(COUNTER_ITEM_ARRAY, value.AccountIndex);
            if (countData == null)
            {
                Log.Debug("GetCounters() getCounters_WC2 Re-try");
                System.Threading.Thread.Sleep(waitForAWhileConst);
                countData = this.SendGetBytesMessage(COUNTER_ITEM_ARRAY, value.AccountIndex);
            }

            if (countData != null)
            {
                int countData_Num = countData.Length / 4;
                for (int i = 0; i < countData_Num; i++)
                {
                    Array.Reverse(countData, i * 4, 4);
                }
                // Printer
                if (value.PrinterCSetRef != -1)
                {
                    // WC2 has no colour split: the black-and-white count is both the value itself
                    // and the total.
                    value.Count_PrinterBlackWhite = BitConverter.ToInt32(countData, value.PrinterCSetRef * 4);
                    value.Count_PrinterTotal = value.Count_PrinterBlackWhite;
                }
                // Copier
                if (value.CopierCSetRef != -1)
                {
                    value.Count_CopyBlackWhite = BitConverter.ToInt32(countData, value.CopierCSetRef * 4);
                    value.Count_CopyTotal = value.Count_CopyBlackWhite;
                }
                // ScanCopy  Use Copy Ref Scanner Counter
                if (value.CopyScannerCSetRef != -1)
                {
                    value.Count_ScanCopy = BitConverter.ToInt32(countData, value.CopyScannerCSetRef * 4);
                }
                //Other Scanner Isue is found
                if (value.OtherScannerCSetRef != -1)
                {
                    value.Count_ScanOther = BitConverter.ToInt32(countData, value.OtherScannerCSetRef * 4);
                    // ScanTotal is only set when the other-scanner ref exists, and then it is
                    // ScanCopy + ScanOther. If ScanCopy is still -1, the sum is off by one.
                    value.Count_ScanTotal = value.Count_ScanCopy + value.Count_ScanOther;

                }
                // Fax
                if (value.FaxCSetRef != -1)
                {
                    value.Count_FaxSend = BitConverter.ToInt32(countData, value.FaxCSetRef * 4);
                }
                // FaxReceive
                if (value.FaxReceiveCSetRef != -1)
                {
                    value.Count_FaxReceivePrint = BitConverter.ToInt32(countData, value.FaxReceiveCSetRef * 4);
                }
                //Media Counter
                if (value.MediaKindCSetRef != -1)
                {
                    // The media counters take six consecutive slots starting at MediaKindCSetRef:
                    // five sizes, then "other".
                    value.Count_Media1 = BitConverter.ToInt32(countData, value.MediaKindCSetRef * 4);
                    // Example: MediaKindCSetRef 10 reads slots 10 to 15, at byte offsets 40 to 60.
                    value.Count_Media2 = BitConverter.ToInt32(countData, (value.MediaKindCSetRef + 1) * 4);
                    value.Count_Media3 = BitConverter.ToInt32(countData, (value.MediaKindCSetRef + 2) * 4);
                    value.Count_Media4 = BitConverter.ToInt32(countData, (value.MediaKindCSetRef + 3) * 4);
                    value.Count_Media5 = BitConverter.ToInt32(countData, (value.MediaKindCSetRef + 4) * 4);
                    value.Count_MediaOther = BitConverter.ToInt32(countData, (value.MediaKindCSetRef + 5) * 4);
                }
                //Duplex
                if (value.DuplexPrintCSetRef != -1)
                {
                    value.Count_Duplex = BitConverter.ToInt32(countData, value.DuplexPrintCSetRef * 4);
                }
                //Simplex
                if (value.SimplexPrintCSetRef != -1)
                {
                    value.Count_Simplex = BitConverter.ToInt32(countData, value.SimplexPrintCSetRef * 4);
                }
                // TotalPrint
                if (value.Count_TotalPrint == -1)
                {
                    if (value.Count_PrinterTotal != -1 || value.Count_CopyTotal != -1)
                    {
                        // Example: printer 1200 and copier 800 give a total print of 2000.
                        value.Count_TotalPrint = 0;
                        if (value.Count_PrinterTotal != -1)
                        {
                            value.Count_TotalPrint += value.Count_PrinterTotal;
                        }
                        if (value.Count_CopyTotal != -1)
                        {
                            value.Count_TotalPrint += value.Count_CopyTotal;
                        }
                    }
                }

                if (value.Count_PrinterBlackWhite != -1 || value.Count_CopyBlackWhite != -1)
                {
                    value.Count_TotalBlackWhite = 0;
                    if (value.Count_PrinterBlackWhite != -1)
                    {
                        value.Count_TotalBlackWhite += value.Count_PrinterBlackWhite;
                    }
                    if (value.Count_CopyBlackWhite != -1)
                    {
                        value.Count_TotalBlackWhite += value.Count_CopyBlackWhite;
                    }
                }
            }
            else
            {
                Log.Error("SNMPAccountController.GetCounters: IDdata");
                throw new AccountOperatorException("exc_obtain_counter_base");
            }
            return value;
        }

        /// <summary>
        /// Reads SF counters one OID at a time. Printer and copier sub-items are read until a read
        /// returns -1, scanner, fax send and fax receive each have a single sub-item, and media has
        /// six sub-items. Full colour, total print and black-and-white totals are then summed from
        /// the parts. getCsetRef runs first on every call, so the refs always match this account's
        /// index.
        /// </summary>
        private ctr.ValueObjects.AccountsValue getCounters_SF(ctr.ValueObjects.AccountsValue value)
        {
            value = getCsetRef(value);

            int loop = 0;
            String bufCounterItem = null;
            int getCounterItem = -1;

            // printer
            if (value.PrinterCSetRef != -1)
            {
                while (true)
                {
                    loop++;
                    // The SF printer sub-items are total (1) and full colour (2). Black-and-white
                    // is total minus colour, so 500 total and 120 colour give 380.
                    bufCounterItem = l[COUNTER_ITEM] + "." + value.PrinterCSetRef.ToString() + "." + loop.ToString();

                    getCounterItem = SendGetIntMessage(bufCounterItem, false);

                    // SNMP Error が発生したら、ループを抜ける
                    if (getCounterItem == -1)
                    {
                        break;
                    }

                    switch (loop)
                    {
                        case 1:
                            // The total is also stored as black-and-white, and sub-item 2 then
                            // reduces that value by the colour count.
                            value.Count_PrinterTotal = getCounterItem;
                            value.Count_PrinterBlackWhite = getCounterItem;
                            break;
                        case 2:
                            value.Count_PrinterFullColor = getCounterItem;
                            value.Count_PrinterBlackWhite = value.Count_PrinterTotal - value.Count_PrinterFullColor;
                            break;
                    }
                }
            }

            // copier
            if (value.CopierCSetRef != -1)
            {
                loop = 0;
                bufCounterItem = null;
                getCounterItem = -1;

                while (true)
                {
                    loop++;
                    bufCounterItem = l[COUNTER_ITEM] + "." + value.CopierCSetRef.ToString() + "." + loop.ToString();

                    // Unlike the SF balance reader, the copier counter walk has no MFP switch, and
                    // counts always land in the Copy* fields.
                    getCounterItem = SendGetIntMessage(bufCounterItem, false);

                    if (getCounterItem == -1)
                    {
                        break;
                    }

                    switch (loop)
                    {
                        case 1:
                            value.Count_CopyTotal = getCounterItem;
                            value.Count_CopyBlackWhite = getCounterItem;
                            break;
                        case 2:
                            value.Count_CopyMonoColor = getCounterItem;
                            // The copy mono-colour count is also stored as the overall mono total.
                            value.Count_TotalMonoColorPrint = getCounterItem;
                            break;
                        case 3:
                            value.Count_CopyFullColor = getCounterItem;
                            // The copy black-and-white count is total minus mono minus full
                            // colour. Example: 900 - 100 - 250 = 550.
                            value.Count_CopyBlackWhite = value.Count_CopyTotal - value.Count_CopyMonoColor - value.Count_CopyFullColor;
                            break;
                    }
                }
            }

            // scanner
            if (value.ScannerCSetRef != -1)
            {
                bufCounterItem = l[COUNTER_ITEM] + "." + value.ScannerCSetRef.ToString() + "." + "1";
                // A failed read stores -1 as the total, the same value used elsewhere for a
                // counter that is not shown.
                value.Count_ScanTotal = SendGetIntMessage(bufCounterItem, false);
                // On SF only a scan total exists, and ScanOther is set to -1 so it is not shown.
                value.Count_ScanOther = -1;
            }

            // fax
            if (value.FaxCSetRef != -1)
            {
                bufCounterItem = l[COUNTER_ITEM] + "." + value.FaxCSetRef.ToString() + "." + "1";
                // A failed read stores -1; counteradjust also hides this counter when no fax port
                // is reported.
                value.Count_FaxSend = SendGetIntMessage(bufCounterItem, false);
            }

            // fax receive
            if (value.FaxReceiveCSetRef != -1)
            {
                bufCounterItem = l[COUNTER_ITEM] + "." + value.FaxReceiveCSetRef.ToString() + "." + "1";
                value.Count_FaxReceivePrint = SendGetIntMessage(bufCounterItem, false);
            }

            // media
            if (value.MediaKindCSetRef != -1)
            {
                bufCounterItem = l[COUNTER_ITEM] + "." + value.MediaKindCSetRef.ToString();

                // Sub-items 1 to 5 fill Media1 to Media5 and sub-item 6 fills MediaOther, the same
                // order as the six WC2 media slots.
                for (int i = 1; i <= 6; i++)
                {
                    bufCounterItem = l[COUNTER_ITEM] + "." + value.MediaKindCSetRef.ToString();
                    bufCounterItem = bufCounterItem + "." + i.ToString();

                    // A failed read stores -1, which counteradjust treats as a hidden media
                    // counter.
                    getCounterItem = SendGetIntMessage(bufCounterItem, false);

                    switch (i)
                    {
                        case 1:
                            value.Count_Media1 = getCounterItem;
                            break;
                        case 2:
                            value.Count_Media2 = getCounterItem;
                            break;
                        case 3:
                            value.Count_Media3 = getCounterItem;
                            break;
                        case 4:
                            value.Count_Media4 = getCounterItem;
                            break;
                        case 5:
                            value.Count_Media5 = getCounterItem;
                            break;
                        case 6:
                            value.Count_MediaOther = getCounterItem;
                            break;

                    }
                }
            }

            // Total of Fullcolor
            if (value.Count_TotalFullColorPrint == -1)
            {
                if (value.Count_CopyFullColor != -1 || value.Count_PrinterFullColor != -1)
                {
                    // Example: copy full colour 250 and printer full colour 120 give 370.
                    value.Count_TotalFullColorPrint = 0;
                    if (value.Count_CopyFullColor != -1)
                    {
                        value.Count_TotalFullColorPrint += value.Count_CopyFullColor;
                    }
                    if (value.Count_PrinterFullColor != -1)
                    {
                        value.Count_TotalFullColorPrint += value.Count_PrinterFullColor;
                    }
                }
            }

            // TotalPrint
            if (value.Count_TotalPrint == -1)
            {
                if (value.Count_PrinterTotal != -1 || value.Count_CopyTotal != -1)
                {
                    value.Count_TotalPrint = 0;
                    if (value.Count_PrinterTotal != -1)
                    {
                        value.Count_TotalPrint += value.Count_PrinterTotal;
                    }
                    if (value.Count_CopyTotal != -1)
                    {
                        value.Count_TotalPrint += value.Count_CopyTotal;
                    }
                }
            }

            // Total of B/W
            if (value.Count_PrinterBlackWhite != -1 || value.Count_CopyBlackWhite != -1)
            {
                value.Count_TotalBlackWhite = 0;
                if (value.Count_PrinterBlackWhite != -1)
                {
                    value.Count_TotalBlackWhite += value.Count_PrinterBlackWhite;
                }
                if (value.Count_CopyBlackWhite != -1)
                {
                    value.Count_TotalBlackWhite += value.Count_CopyBlackWhite;
                }
            }

            return value;
        }

        /// <summary>
        /// Reads the slot refs for one account: where each function's values sit in the per-account
        /// arrays on WC2, or which OID prefix holds them on SF. The printer ref is always read. On
        /// an MFP the copier, fax and fax-receive refs follow, then the SF scanner ref or the WC1
        /// and WC2 copy-scan, other-scan, duplex and simplex refs, and the media ref when the model
        /// lists media sizes. Each ref except the SF scanner ref gets one retry after 10 s.
        /// </summary>
        private ctr.ValueObjects.AccountsValue getCsetRef(ctr.ValueObjects.AccountsValue value)
        {
            try
            {
                //dummy for WC2 AccountIndex bag
                if (accountModel.DeviceGeneration.Equals(ctr.ModelHandling.AccountModel.DeviceGenerations.WC2) && value.AccountIndex == -1)
                {
                    // For an object whose AccountIndex is -1, this also writes 1 into its
                    // AccountIndex.
                    value.AccountIndex = 1;
                }
                // printer
                value.PrinterCSetRef = SendGetIntMessage(PRINTRT_REF, value.AccountIndex);
                if (value.PrinterCSetRef == -1)
                {
                    Log.Error("SNMPAccountController.getCsetRef: PrinterCSetRef Re-Try");
                    System.Threading.Thread.Sleep(waitForAWhileConst);
                    value.PrinterCSetRef = SendGetIntMessage(PRINTRT_REF, value.AccountIndex);
                    if (value.PrinterCSetRef == -1)
                    {
                        Log.Error("SNMPAccountController.getCsetRef: PrinterCSetRef");
                        throw new AccountOperatorException("exc_obtain_counter_base");
                    }
                }

                // copier
                if (accountModel.IsMFP)
                {
                    // On a non-MFP only the printer ref is read; the other refs keep the values
                    // the object already held.
                    value.CopierCSetRef = SendGetIntMessage(COPIER_REF, value.AccountIndex);
                    if (value.CopierCSetRef == -1)
                    {
                        Log.Error("SNMPAccountController.getCsetRef: CopierCSetRef Re-Try");
                        System.Threading.Thread.Sleep(waitForAWhileConst);
                        value.CopierCSetRef = SendGetIntMessage(COPIER_REF, value.AccountIndex);
                        if (value.CopierCSetRef == -1)
                        {
                            Log.Error("SNMPAccountController.getCsetRef: CopierCSetRef");
                            throw new AccountOperatorException("exc_obtain_counter_base");
                        }
                    }

                    // fax
                    value.FaxCSetRef = SendGetIntMessage(FAX_REF, value.AccountIndex);
                    if (value.FaxCSetRef == -1)
                    {
                        Log.Error("SNMPAccountController.getCsetRef: FaxCSetRef Re-Try");
                        System.Threading.Thread.Sleep(waitForAWhileConst);
                        value.FaxCSetRef = SendGetIntMessage(FAX_REF, value.AccountIndex);
                        if (value.FaxCSetRef == -1)
                        {
                            Log.Error("SNMPAccountController.getCsetRef: FaxCSetRef");
                            throw new AccountOperatorException("exc_obtain_counter_base");
                        }
                    }

                    // scanner
                    if (accountModel.DeviceGeneration == Fenvevo.Account.Controllers.AccountController.ModelHandling.AccountModel.DeviceGenerations.SF)
                    {
                        // The SF scanner ref has no retry; -1 throws at once.
                        value.ScannerCSetRef = SendGetIntMessage(SCANNER_REF, value.AccountIndex);
                        if (value.ScannerCSetRef == -1)
                        {
                            Log.Error("SNMPAccountController.getCsetRef: ScannerCSetRef");
                            throw new AccountOperatorException("exc_obtain_counter_base");
                        }
                    }
                    else if ((accountModel.DeviceGeneration == ctr.ModelHandling.AccountModel.DeviceGenerations.WC1)
                        || (accountModel.DeviceGeneration == ctr.ModelHandling.AccountModel.DeviceGenerations.WC2))
                    {
                        value.CopyScannerCSetRef = SendGetIntMessage(COPY_SCANNER_REF, value.AccountIndex);
                        if (value.CopyScannerCSetRef == -1)
                        {
                            Log.Error("SNMPAccountController.getCsetRef: CopyScannerCSetRef Re-Try");
                            System.Threading.Thread.Sleep(waitForAWhileConst);
                            value.CopyScannerCSetRef = SendGetIntMessage(COPY_SCANNER_REF, value.AccountIndex);
                            if (value.CopyScannerCSetRef == -1)
                            {
                                Log.Error("SNMPAccountController.getCsetRef: CopyScannerCSetRef");
                                throw new AccountOperatorException("exc_obtain_counter_base");
                            }
                        }
                        value.OtherScannerCSetRef = SendGetIntMessage(OTHER_SCANNER_REF, value.AccountIndex);
                        if (value.OtherScannerCSetRef == -1)
                        {
                            Log.Error("SNMPAccountController.getCsetRef: OtherScannerCSetRef Re-Try");
                            System.Threading.Thread.Sleep(waitForAWhileConst);
                            value.OtherScannerCSetRef = SendGetIntMessage(OTHER_SCANNER_REF, value.AccountIndex);
                            if (value.OtherScannerCSetRef == -1)
                            {
                                Log.Error("SNMPAccountController.getCsetRef: OtherScannerCSetRef");
                                throw new AccountOperatorException("exc_obtain_counter_base");
                            }
                        }
                        value.DuplexPrintCSetRef = SendGetIntMessage(DUPLEX_PRINT_REF, value.AccountIndex);
                        if (value.DuplexPrintCSetRef == -1)
                        {
                            Log.Error("SNMPAccountController.getCsetRef: DuplexPrintCSetRef Re-Try");
                            System.Threading.Thread.Sleep(waitForAWhileConst);
                            value.DuplexPrintCSetRef = SendGetIntMessage(DUPLEX_PRINT_REF, value.AccountIndex);
                            if (value.DuplexPrintCSetRef == -1)
                            {
                                Log.Error("SNMPAccountController.getCsetRef: DuplexPrintCSetRef");
                                throw new AccountOperatorException("exc_obtain_counter_base");
                            }
                        }
                        value.SimplexPrintCSetRef = SendGetIntMessage(SIMPLEX_PRINT_REF, value.AccountIndex);
                        if (value.SimplexPrintCSetRef == -1)
                        {
                            Log.Error("SNMPAccountController.getCsetRef: SimplexPrintCSetRef Re-Try");
                            System.Threading.Thread.Sleep(waitForAWhileConst);
                            value.SimplexPrintCSetRef = SendGetIntMessage(SIMPLEX_PRINT_REF, value.AccountIndex);
                            if (value.SimplexPrintCSetRef == -1)
                            {
                                Log.Error("SNMPAccountController.getCsetRef: SimplexPrintCSetRef");
                                throw new AccountOperatorException("exc_obtain_counter_base");
                            }
                        }

                            
                    }
                    // faxreceive
                    value.FaxReceiveCSetRef = SendGetIntMessage(FAX_RECEIVE_REF, value.AccountIndex);
                    if (value.FaxReceiveCSetRef == -1)
                    {
                        Log.Error("SNMPAccountController.getCsetRef: FaxReceiveCSetRef Re-Try");
                        System.Threading.Thread.Sleep(waitForAWhileConst);
                        value.FaxReceiveCSetRef = SendGetIntMessage(FAX_RECEIVE_REF, value.AccountIndex);
                        if (value.FaxReceiveCSetRef == -1)
                        {
                            Log.Error("SNMPAccountController.getCsetRef: FaxReceiveCSetRef");
                            throw new AccountOperatorException("exc_obtain_counter_base");
                        }
                    }
                    //media
                    if (accountModel.Media_Size != null && accountModel.Media_Size.Count != 0)
                    {
                        // Read only when the model lists media sizes; otherwise the ref keeps its
                        // old value, and the media readers skip it when that value is -1.
                        value.MediaKindCSetRef = SendGetIntMessage(MEDIA_KIND_REF, value.AccountIndex);
                        if (value.MediaKindCSetRef == -1)
                        {
                            Log.Error("SNMPAccountController.getCsetRef: MediaKindCSetRef Re-Try");
                            System.Threading.Thread.Sleep(waitForAWhileConst);
                            value.MediaKindCSetRef = SendGetIntMessage(MEDIA_KIND_REF, value.AccountIndex);
                            if (value.MediaKindCSetRef == -1)
                            {
                                Log.Error("SNMPAccountController.getCsetRef: FaxReceiveCSetRef");
                                throw new AccountOperatorException("exc_obtain_counter_base");
                            }
                        }
                    }
                }

                return value;
            }
            catch(Exception e)
            {
                Log.Error("SNMPAccountController.getCsetRef.Exceprion.Message: " + e.Message);
                Log.Error("SNMPAccountController.getCsetRef.Exceprion.StackTrace: " + e.StackTrace);
                // Every failure here, including the AccountOperatorExceptions thrown above, is
                // logged and rethrown as exc_obtain_counter_base, so callers see one code for any
                // ref problem.
                throw new AccountOperatorException("exc_obtain_counter_base");
            }
        }
        #region Export and Import

        /// <summary>
        /// Reads every account slot into a list with the same steps as GetAccount, adding each
        /// record and then firing a result event for it. The balance pattern, media sizes, fax port
        /// count, scan flag and, on WC3, GDI3 and WC4, the ID table from slot 1 are read once
        /// before the loop and used for every account. Group security is cleared for the whole read
        /// and restored in finally.
        /// </summary>
        public ctr.ValueObjects.AccountsListValue GetAccountList()
        {
            Log.Debug("GetAccountList() called...");
            bool isSecurity = false;
            ctr.ValueObjects.AccountsValue value;
            //GrobalEvent AddHandler For Cancle
            bool isCancled = false;
            IEventManager eventManager = EventManagerFactory.GetEventManager();
            GlobalEventHandler bevcolSelectionHandler = delegate(object sender, GlobalEventArgs gea)
            {
                if (gea["device_id"].Equals(this.DeviceID))
                {
                    isCancled = true;
                }
            };
            // Created before the try so that every cancel point can return the records gathered so
            // far.
            ctr.ValueObjects.AccountsListValue accList = new ctr.ValueObjects.AccountsListValue();
            try
            {
                if (this.SendGetIntMessage(GROUP_SECURITY_MODE_I) == 1)
                {
                    this.UnlockSecurity();
                    this.SendSetMessage(GROUP_SECURITY_MODE_I, 0);
                    isSecurity = true;
                    this.UnlockSecurity();
                }

                // Unlike the batch writers, the handler is added inside try, after the security
                // check.
                eventManager.AddHandler("ACCOUNT_CONTROLLER_CANCLE_EVENT", bevcolSelectionHandler);

                // Inherited count, as in GetAccountCodeList; -1 is rejected only after the first
                // cancel check.
                int num = this.GetAccountCount();
                if (isCancled)
                {
                    return accList;
                }
                if (num == -1)
                {
                    Log.Error("SNMPAccountController.GetAccountList: num");
                    throw new AccountOperatorException("exc_obtain_account_num");
                }

                ctr.ValueObjects.balancePatterns pattern = ctr.ValueObjects.balancePatterns.Unknown;
                pattern = this.devOp.GetBalancePattern();

                System.Collections.Generic.List<string> mediaSizeList = this.devOp.GetMediaSizeIndex();
                //Get Fax Port Num to Counter Adjust
                int faxNum = devOp.GetFaxPortNum();
                //Get Scan software Installed 
                bool scanInstalled = devOp.getScanInstalled();

                if (isCancled)
                {
                    return accList;
                }

                Byte[] IDdata = null;
                if (accountModel.DeviceGeneration.Equals(ctr.ModelHandling.AccountModel.DeviceGenerations.WC3) ||
                    accountModel.DeviceGeneration.Equals(ctr.ModelHandling.AccountModel.DeviceGenerations.GDI3) ||
                    accountModel.DeviceGeneration.Equals(ctr.ModelHandling.AccountModel.DeviceGenerations.WC4))
                {
                    // The ID table from slot 1 is reused for every account in the list.
                    IDdata = GetCounterItemID(1);
                }
                // Reads slots 1..num+1 in the same way as GetAccountCodeList. Cancel is checked
                // between steps, and a cancel returns the accounts read so far.
                for (int accountIndex = 1; accountIndex <= num+1; accountIndex++)
                {
                    if (isCancled)
                    {
                        return accList;
                    }
                    // The index comes from the loop, not from a search, so each record matches the
                    // slot it was read from.
                    value = new ctr.ValueObjects.AccountsValue(GetSectionCode(accountIndex));
                    Log.DebugFormat("GetAccountList() account = {0}", value.AccountID);
                    value.AccountIndex = accountIndex;
                    Log.DebugFormat("GetAccountList() accountIndex = {0}", value.AccountIndex);

                    if (isCancled)
                    {
                        return accList;
                    }

                    if (accountModel.Caption)
                    {
                        value.AccountName = GetCaption(value.AccountIndex);
                        value.AccountSubName = GetSubCaption(value.AccountIndex);
                    }

                    // GetCounters fills the object it is given, so its return value is not needed
                    // here.
                    this.GetCounters(value, IDdata);
                    // FAX
                    value.FaxSendTime = this.SendGetIntMessage(FAX_SEND_TIME, value.AccountIndex);

                    if (accountModel.DeviceGeneration.Equals(ctr.ModelHandling.AccountModel.DeviceGenerations.WC3) ||
                        accountModel.DeviceGeneration.Equals(ctr.ModelHandling.AccountModel.DeviceGenerations.GDI3) ||
                        accountModel.DeviceGeneration.Equals(ctr.ModelHandling.AccountModel.DeviceGenerations.WC4))
                    {
                        value.FaxPortRestriction = this.GetFaxPortRestriction(value.AccountIndex);
                        value.BalItemValue = this.GetAccountBalanceItem(value.AccountIndex, IDdata);
                        value.BalLimitValue = this.GetAccountBalanceLimit(value.AccountIndex, IDdata);
                    }
                    else if (accountModel.DeviceGeneration.Equals(ctr.ModelHandling.AccountModel.DeviceGenerations.WC2))
                    {
                        value = getAccountBalanceLimit_WC2(value);
                        value = getAccountBalanceItem_WC2(value);
                    }
                    else if (accountModel.DeviceGeneration.Equals(ctr.ModelHandling.AccountModel.DeviceGenerations.SF))
                    {
                        value = getAccountBalance_SF(value);
                    }

                    //カウンタ値を正規の値へ補正
                    value = this.counteradjust(value, pattern, faxNum, mediaSizeList, scanInstalled);

                    // Added before its event is fired, so a cancel raised while the event runs
                    // still keeps this record in the returned list.
                    accList.AddAccount(value);
                    ctr.ValueObjects.AccountsControllerResult eventacr = new ctr.ValueObjects.AccountsControllerResult();
                    eventacr.DeviceID = this.DeviceID;
                    eventacr.Result = true;
                    eventacr.Account = value;
                    eventacr.Count = 1;
                    if (!isCancled)
                    {
                        GlobalEventArgs geaevent = new GlobalEventArgs("ACCOUNT_CONTROLLER_RESULT");
                        geaevent.GetProperties().Add("ACCOUNT_CONTROLLER_RESULT", eventacr);
                        EventManagerFactory.GetEventManager().FireEvent("ACCOUNT_CONTROLLER_RESULT", this, geaevent);
                    }
                }
            }
            finally
            {
                eventManager.RemoveHandler("ACCOUNT_CONTROLLER_CANCLE_EVENT", bevcolSelectionHandler);
                if (isSecurity)
                {
                    this.SendSetMessage(GROUP_SECURITY_MODE_I, 1);
                }
            }
            Log.Debug("GetAccountList() finish");
            // After a normal finish the list holds one record per slot read, from slot 1 to
            // count+1.
            return accList;
        }

        #endregion Export and Import

        /// <summary>
        /// Timeout is raised to 60 s for the unlock write and then restored. On WC2 it is then set
        /// to 120 s and left there for the following operations.
        /// </summary>
        public bool UnlockSecurity()
        {
            Log.Debug("UnlockSecurity() called...");

            this.setTimeoutSettings(60000, 1);
            bool result;
            if (accountModel.DeviceGeneration == Fenvevo.Account.Controllers.AccountController.ModelHandling.AccountModel.DeviceGenerations.SF)
            {
                // SF unlocks with the administration code as ASCII; other generations send the
                // login/password message.
                result = this.SendSetMessage(SECURITY_LOCK_I, System.Text.Encoding.ASCII.GetBytes(accountCont.adaptorParams.AdaptorLoginParams.AccountAdministrationCode));
            }
            else
            {
                // Same login payload as the counter resets, built from the parent's accounting
                // credentials.
                Byte[] bufByte = GenerateSecurityMessage(accountCont.adaptorParams.AdaptorLoginParams.UserAccessLoginForAccounting, accountCont.adaptorParams.AdaptorLoginParams.UserAccessPasswordForAccounting, accountCont.adaptorParams.AdaptorLoginParams.IsLocalAuthentication);
                result = this.SendSetMessage(SECURITY_LOCK_I, bufByte);
            }
            // Runs whether or not the unlock write succeeded; every call in this class discards
            // the returned result.
            this.restoreTimeoutSettings();
            if (accountModel.DeviceGeneration == Fenvevo.Account.Controllers.AccountController.ModelHandling.AccountModel.DeviceGenerations.WC2)
            {
                // WC2 keeps this 120 s timeout for the following operations until something sets
                // the timeout again.
                this.setTimeoutSettings(120000, 1);
            }
            return result;
        }

        /// <summary>
        /// Sends the fixed lock payload to SECURITY_LOCK_I after calling restoreTimeoutSettings,
        /// and returns the write result.
        /// </summary>
        public bool LockSecurity()
        {
            Log.Debug("LockSecurity() called...");
            // This payload matches lockValue: fifteen ASCII 'F' bytes.
            Byte[] bufByte = { 0x46, 0x46, 0x46, 0x46, 0x46, 0x46, 0x46, 0x46, 0x46, 0x46, 0x46, 0x46, 0x46, 0x46, 0x46 };

            this.restoreTimeoutSettings();
            return (this.SendSetMessage(SECURITY_LOCK_I, bufByte));
        }

        public bool IsSecurityUnlocked()
        {
            Log.Debug("IsSecurityUnlocked() called...");

            bool result = false;
            // Unlocked is reported only when the lock OID reads exactly UnlockMask. A null read
            // throws here.
            if (this.SendGetMessage(SECURITY_LOCK_I).Equals(UnlockMask))
            {
                result = true;
            }
            return result;

        }


        /// <summary>
        /// カウンタ値の補正
        /// </summary>
        /// <param name="value"></param>
        /// <param name="pattern"></param>
        /// <param name="faxNum"></param>
        /// <param name="media"></param>
        /// <returns></returns>
        public ctr.ValueObjects.AccountsValue counteradjust(ctr.ValueObjects.AccountsValue value, ctr.ValueObjects.balancePatterns pattern, int faxNum, System.Collections.Generic.List<string> mediaSizeList, bool scanInstalled)
        {
            //Balance Pattern  count adjust
            if (pattern == ctr.ValueObjects.balancePatterns.Spilit)
            {
                // Under Spilit only printer and copy fields stay meaningful, so the combined
                // totals are hidden.
                value.Count_TotalBlackWhite = -1;
                value.Count_TotalFullColorPrint = -1;
                value.Count_TotalMonoColorPrint = -1;
                value.Count_TotalPrint = -1;
                //Bal
                value.BalItemValue.BalItem_TotalFullColorPrint = -1;
                value.BalItemValue.BalItem_TotalMonoColorPrint = -1;
                value.BalItemValue.BalItem_TotalPrint = -1;
                value.BalLimitValue.BalLim_TotalFullColorPrint = ctr.ValueObjects.balanceLimits.Unknown;
                value.BalLimitValue.BalLim_TotalMonoColorPrint = ctr.ValueObjects.balanceLimits.Unknown;
                value.BalLimitValue.BalLim_TotalPrint = ctr.ValueObjects.balanceLimits.Unknown;

            }
            else if (pattern == ctr.ValueObjects.balancePatterns.Total)
            {
                // Under Total the per-function printer and copy fields are hidden, including the
                // three numbered copy full-colour counters, which leaves only the combined totals.
                // An Unknown pattern hides neither group.
                value.Count_CopyTotal = -1;
                value.Count_CopyBlackWhite = -1;
                value.Count_CopyFullColor = -1;
                value.Count_CopyFullColor1 = -1;
                value.Count_CopyFullColor2 = -1;
                value.Count_CopyFullColor3 = -1;
                value.Count_CopyMonoColor = -1;
                value.Count_PrinterBlackWhite = -1;
                value.Count_PrinterFullColor = -1;
                value.Count_PrinterTotal = -1;
                //Bal
                value.BalItemValue.BalItem_CopyFullColor = -1;
                value.BalItemValue.BalItem_CopyMonoColor = -1;
                value.BalItemValue.BalItem_CopyTotal = -1;
                value.BalItemValue.BalItem_PrinterColor = -1;
                value.BalItemValue.BalItem_PrinterTotal = -1;
                value.BalLimitValue.BalLim_CopyFullColor = ctr.ValueObjects.balanceLimits.Unknown;
                value.BalLimitValue.BalLim_CopyMonoColor = ctr.ValueObjects.balanceLimits.Unknown;
                value.BalLimitValue.BalLim_CopyTotal = ctr.ValueObjects.balanceLimits.Unknown;
                value.BalLimitValue.BalLim_PrinterFullColor = ctr.ValueObjects.balanceLimits.Unknown;
                value.BalLimitValue.BalLim_PrinterTotal = ctr.ValueObjects.balanceLimits.Unknown;

            }
            //ScanInstalled count adjust
            if (!scanInstalled)
            {
                // Without scan software the fax, other and total scan counters and the scan items
                // and limits are hidden. Count_ScanCopy is not in this list and keeps its value.
                value.Count_ScanFax = value.Count_ScanOther = value.Count_ScanTotal = -1;
                value.BalItemValue.BalItem_ScanOther = value.BalItemValue.BalItem_ScanTotal = -1;
                value.BalLimitValue.BalLim_ScanOther = value.BalLimitValue.BalLim_ScanTotal = ctr.ValueObjects.balanceLimits.Unknown;

            }
            //Fax count adjust
            if (faxNum <= 0) 
            {
                // Count -1
                value.Count_FaxReceivePrint = value.Count_FaxSend = value.FaxSendTime = -1;
                // Fax Bal
                value.BalItemValue.BalItem_FaxSend = -1;
                value.BalLimitValue.BalLim_FaxSend = ctr.ValueObjects.balanceLimits.Unknown;
            }
            //FaxPort
            if (faxNum < 2)
            {
                // Port restriction applies only with two or more ports, the same threshold the WC2
                // limit writer uses before it encodes a port.
                value.FaxPortRestriction = ctr.ValueObjects.faxPortRestrictions.Unknouwn;
            }

            //Media count adjust
            if (mediaSizeList != null)
            {
                //media is not supported coversion and substitution is -1
                for (int i = 0; i < mediaSizeList.Count; i++)
                {
                    // A "NONE" entry at position i hides media counter i+1. Only the first five
                    // positions map to counters.
                    if (mediaSizeList[i] == "NONE")
                    {
                        // Example: a list whose first and third entries are "NONE" hides Media1
                        // and Media3 and keeps Media2.
                        switch (i)
                        {
                            case 0:
                                value.Count_Media1 = -1;
                                break;
                            case 1:
                                value.Count_Media2 = -1;
                                break;
                            case 2:
                                value.Count_Media3 = -1;
                                break;
                            case 3:
                                value.Count_Media4 = -1;
                                break;
                            case 4:
                                value.Count_Media5 = -1;
                                break;
                        }
                    }
                }
                //media is not countup media is not Counter setting.
                if (value.Count_Media1 == -1 &&
                    value.Count_Media2 == -1 && 
                    value.Count_Media3 ==-1 && 
                    value.Count_Media4 == -1 && 
                    value.Count_Media5 == -1 )
                {
                    // MediaOther is hidden only when all five sized counters are -1, whether the
                    // list above hid them or the device reported -1.
                    value.Count_MediaOther = -1;
                }
            }
            return value;
        }
        #endregion Device Fuctions

        #region Utility Functions

        /*
         * Returns the resulting byte array to authenticate to account service, device controller
         * will send this value.
         * 
         * The login and password should already be in UTF-8 (ascii encoding) 
         */
        public static byte[] GenerateSecurityMessage(string loginString, string passwordString, bool isLocalAuth)
        {
            // Wire format: [login length byte][login UTF-8 bytes][password length byte][password
            // UTF-8 bytes], plus one trailing LOCAL_AUTHENTICATION byte when isLocalAuth. Example:
            // login "ab", password "xyz", local auth gives 1+2+1+3+1 = 8 bytes: 02 'a' 'b' 03 'x'
            // 'y' 'z' 01.
            Log.Debug("GenerateSecurityMessage() called...");
            // UTF8Encoding.GetBytes never prepends a byte order mark, so only the string's own
            // bytes are encoded.
            UTF8Encoding encoding = new UTF8Encoding();
            // A null password is encoded as a zero-length field, so the password length byte is 0;
            // a null login is not handled this way.
            passwordString = passwordString ?? "";
            byte[] encodedLogonName = encoding.GetBytes(loginString);
            byte[] encodedPassword = encoding.GetBytes(passwordString);

            // Lengths are cast to a byte, so a login or password over 255 encoded bytes gets a
            // wrong length prefix and a buffer too short for the copy that follows.
            byte logonNameLength = (byte)encodedLogonName.Length;
            byte passwordLength = (byte)encodedPassword.Length;


            byte[] newObjStringValue;

            //# P2 2008/1/21 WC3 未確定の変更 #97418 ----------> 
            if (isLocalAuth)
            {
                // Example: login "ab" and password "xyz" without local auth give 1+2+1+3 = 7
                // bytes.
                newObjStringValue = new byte[1 + logonNameLength + 1 + passwordLength + 1];
            }
            else
            {
                newObjStringValue = new byte[1 + logonNameLength + 1 + passwordLength];
            }
            //# P2 2008/1/21 WC3 未確定の変更 #97418 <---------- 

            new byte[] { logonNameLength }.CopyTo(newObjStringValue, 0);
            // Login bytes start at offset 1, and the password length byte sits right after them,
            // at 1 plus the login length.
            encodedLogonName.CopyTo(newObjStringValue, 1);
            new byte[] { passwordLength }.CopyTo(newObjStringValue, 1 + logonNameLength);
            // Password bytes start two bytes past the login's length prefix plus its bytes, and a
            // zero-length password copies nothing.
            encodedPassword.CopyTo(newObjStringValue, 1 + logonNameLength + 1);


            if (isLocalAuth == true)
            {
                // The trailing flag byte only exists in the local-auth layout; the non-local
                // buffer ends at the last password byte.
                newObjStringValue[newObjStringValue.Length - 1] = LOCAL_AUTHENTICATION;
            }

            return newObjStringValue;
        }

        /// <summary>
        /// Returns the counter item ID table for the given index, with each 4-byte ID flipped from
        /// device byte order into the order BitConverter reads on this host. Returns null if both
        /// tries fail, and callers must check for that.
        /// </summary>
        public byte[] GetCounterItemID(int index)
        {
            Log.Debug("GetCounterItemID() called...");

            // The IDs in this table are the values matched by the switch statements in the counter
            // and balance readers and writers above.
            Byte[] result = this.SendGetBytesMessage(COUNTER_ITEM_REF_ARRAY, index);
            if (result == null)
            {
                System.Threading.Thread.Sleep(waitForAWhileConst);
                result = SendGetBytesMessage(COUNTER_ITEM_REF_ARRAY, index);
            }

            if (result != null)
            {
                // Only whole 4-byte groups are flipped; any trailing bytes beyond a multiple of 4
                // stay as they are.
                int resultNum = result.Length / 4;
                for (int i = 0; i < resultNum; i++)
                {
                    Array.Reverse(result, i * 4, 4);
                }
            }

            return result;
        }
        #endregion Utility Functions

    }
}
