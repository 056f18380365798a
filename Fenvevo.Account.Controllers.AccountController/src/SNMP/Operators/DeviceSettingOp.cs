/*
 * Reads and writes a printer or multifunction device's account settings over SNMP, using the send
 * helpers of AccountOperator and choosing, per device generation in AccountModel, which object IDs
 * to query and how to read the answers. GetDeviceAccountSettings and EditDeviceAccountSettings are
 * the two bulk entry points. Each checks the group security mode and, if it is 1, unlocks with the
 * configured administration code, drops it to 0, locks again, runs the single getters or setters,
 * and puts 1 back in a finally block. Most getters treat -1 or an Unknown enum as a failed read
 * and throw AccountOperatorException with a message key, and setters throw when the device rejects
 * a write. Media sizes and types travel as names, mapped to and from positions in the model's
 * Media_Size and Media_Type lists for up to MediaTypeNum device slots.
 */
namespace Fenvevo.Account.Controllers.AccountController.SNMP.Operators
{
    using System;
    using System.Collections.Generic;
    using System.Text;
    using Fenvevo.Account.Controllers.AccountController.Exceptions;
    using Fenvevo.Account.Controllers.AccountController.ValueObjects;
    using Fenvevo.Account.Controllers.AccountController.ModelHandling;

    /// <summary>
    /// DeviceSettingOp Summary description.
    /// This part is a setting device SNMP commands
    /// </summary>
    public class DeviceSettingOp : AccountOperator
    {
        /// <summary>
        /// Number of media slots (1-based SNMP indexes 1 to 5) that GetMediaSizeIndex and
        /// GetMediaTypeIndex walk before stopping.
        /// </summary>
        private const int MediaTypeNum = 5;       // customizable
        /// <summary>
        /// Model description of the device: its generation, MFP flag and media name lists. Nearly
        /// every branch in this class depends on it.
        /// </summary>
        private AccountModel accountModel;
        /// <summary>
        /// Owning controller, used here only to fetch the account administration code that unlocks
        /// the device's security lock.
        /// </summary>
        private AccountController accountCont;
        /// <summary>
        /// Same OID dictionary that is handed to the base class. It is kept here as well.
        /// </summary>
        private Dictionary<string, string> mibDictionary;
        private string deviceID;
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="Parent">Parent</param>
        /// <param name="Dictionary">dictionary of SNMP OID</param>

        public DeviceSettingOp(AccountController Parent, Dictionary<string, string> mibDictionary, AccountModel accountModel, string deviceID)
            : base(mibDictionary, Parent)
        {
            // The controller and dictionary also go to the base constructor, so the SNMP helpers
            // and this class share the same objects.
            this.accountCont = Parent;
            this.accountModel = accountModel;
            this.mibDictionary = mibDictionary;
            this.deviceID = deviceID;
        }

        /// <summary>
        /// Get Device Account settings
        /// </summary>
        /// <returns>account settings value object</returns>
        public AccountsDeviceValue GetDeviceAccountSettings()
        {
            // SecurityLock auto change valiable
            bool SecurityInvalid = false;
            // Starts with default values. Each field is filled from a separate getter below, and a
            // throw from any of them ends the method before this object is returned.
            AccountsDeviceValue myAccSetting = new AccountsDeviceValue();
            // The try covers both the mode switch and every read, so the finally below can undo
            // the switch even when a getter throws partway through.
            try
            {
                // Group Security Mode check
                if (this.SendGetIntMessage(GROUP_SECURITY_MODE_I) == 1)
                {
                    // Release lock
                    this.SendSetMessage(SECURITY_LOCK_I, Encoding.ASCII.GetBytes(accountCont.adaptorParams.AdaptorLoginParams.AccountAdministrationCode));
                    // Change setting Device to Normal mode
                    this.SendSetMessage(GROUP_SECURITY_MODE_I, 0);
                    // Set only after mode 0 has been sent. The finally restores mode 1 only in
                    // that case, so a device that was already in mode 0 is left as it was.
                    SecurityInvalid = true;

                     //relock
                    this.SendSetMessage(SECURITY_LOCK_I, Encoding.ASCII.GetBytes(accountCont.adaptorParams.AdaptorLoginParams.AccountAdministrationCode));
                }

                // For WC3, GDI3 and WC4 this queries the device rather than trusting the model
                // flag. See IsMfpModel.
                myAccSetting.MfpModel = this.IsMfpModel();
                // The result is a normalised count whose meaning depends on generation: 0 or 1 for
                // SF and WC1, the raw port number for the WC2 to WC4 family, and -1 for unhandled
                // generations.
                myAccSetting.FaxPortNum = this.GetFaxPortNum();
                // For WC3 and GDI3, and for WC4 only when the model is an MFP, this reads bytes
                // from the device. Otherwise it is false without a query.
                myAccSetting.Japan_Metric = this.getJapan_Metric();
                // GetAccountCount is inherited, so its failure handling is not visible in this
                // class.
                myAccSetting.AccountsNum = this.GetAccountCount();
                // Base and maximum limits throw on a -1 read, which aborts the whole settings
                // read.
                myAccSetting.CountLimit_Base = this.CountLimit_Base();
                myAccSetting.CountLimit_Max = this.CountLimit_Max();
                // Unknown is returned without a device query for MFPs of the WC3, GDI3 or WC4
                // family and for generations outside that family and SF.
                myAccSetting.AccountMode = this.GetAccountMode();
                // Unknown unless IsMfpModel reports an MFP.
                myAccSetting.AccountModeMain = this.GetAccountModeMain();
                // Throws only when an MFP answers with Unknown. Non-MFPs may return Unknown here.
                myAccSetting.BalancePattern = this.GetBalancePattern();
                // The size name list comes straight from the model, with no SNMP traffic. The type
                // list is built from device queries.
                myAccSetting.MediaSizeList = this.GetMediaNameList();
                myAccSetting.MediaTypeList = this.GetMediaTypeList();
                // ErrorReport, ErrorCancel and PrintPermittion each throw when the device returns
                // their Unknown value. This holds for every model.
                myAccSetting.ErrorReport = this.GetErrorReport();
                myAccSetting.ErrorCancel = this.GetErrorCancel();
                myAccSetting.PrintPermittion = this.GetPrintPermittion();
                // These two translate the per-slot device indexes into names, using the lists
                // above as lookup tables.
                myAccSetting.MediaSize = this.GetMediaSizeIndex();
                myAccSetting.MediaType = this.GetMediaTypeIndex();
                // Always true for non-SF generations, since the device is queried only for SF.
                myAccSetting.ScanInstalled = this.getScanInstalled(); 

            }
            finally
            {
                // Mode 1 is written back without checking the result, so a failed restore raises
                // no error here.
                if (SecurityInvalid)
                {
                    // change setting Device to Simple mode
                    this.SendSetMessage(GROUP_SECURITY_MODE_I, 1);
                }
            }
            // The fields above are assigned in sequence, so the caller sees a fully filled object
            // or an exception, never a partial object.
            return myAccSetting;
        }

        /// <summary>
        /// Change administrator code
        /// </summary>
        /// <param name="oldAdminCode">old password</param>
        /// <param name="newAdimnCode">new password</param>
        public void ChangeAdministratorCode(string oldAdminCode, string newAdimnCode)
        {
            // Only the SF generation supports changing the code. Every other generation falls
            // through to the throw at the end.
            if (accountModel.DeviceGeneration == AccountModel.DeviceGenerations.SF)
            {
                // The device is woken and the SNMP timeouts are changed before the first request.
                // Every exit path below calls restoreTimeoutSettings before it returns or throws.
                this.wakeup(accountModel);
                // From here on, each return or throw must be preceded by restoreTimeoutSettings,
                // or the changed timeouts stay in effect for later calls on this operator.
                this.setTimeoutSettings(60000, 1);

                //login
                if (!this.SendSetMessage(SECURITY_LOCK_I, Encoding.ASCII.GetBytes(oldAdminCode)))
                {
                    this.restoreTimeoutSettings();
                    throw new AccountOperatorException("exc_invalid_oldAccount");
                }

                // Check newpassword length
                if (newAdimnCode.Length != 15)
                {
                    this.restoreTimeoutSettings();
                    throw new AccountOperatorException("exc_invalid_length_AdminCode");
                }

                // Setting new Administrator code
                if (!this.SendSetMessage(CHANGE_ADMIN_CODE_I, Encoding.ASCII.GetBytes(newAdimnCode)))
                {
                    this.restoreTimeoutSettings();
                    throw new AccountOperatorException("exc_config_AdminCode");

                }
                // Success path: the timeouts are restored and the method returns before reaching
                // the unsupported-generation throw.
                this.restoreTimeoutSettings();
                return;
            }
            // Reached for any generation other than SF.
            throw new AccountOperatorException("exc_NotSupportFunction");
        }

        /// <summary>
        /// Edit device account
        /// </summary>
        /// <param name="value">device account setting</param>
        public void EditDeviceAccountSettings(AccountsDeviceValue value)
        {
            // SecurityLock auto change valiable
            bool SecurityInvalid = false;
            // As in GetDeviceAccountSettings, the finally undoes the temporary switch to mode 0
            // even if a setter throws midway. Settings already written by then stay on the device.
            try
            {
                Log.Debug("EditDeviceAccountSettings() called...");

                // The SF path wakes the device and sends the administration code to the lock OID
                // before checking the security mode. The non-SF path skips both steps.
                if (accountModel.DeviceGeneration == AccountModel.DeviceGenerations.SF)
                {
                    Log.Debug("EditDeviceAccountSettings() SF");
                    this.wakeup(accountModel);

                    //login
                    this.SendSetMessage(SECURITY_LOCK_I, Encoding.ASCII.GetBytes(accountCont.adaptorParams.AdaptorLoginParams.AccountAdministrationCode));

                    // Group Security Mode check
                    if (this.SendGetIntMessage(GROUP_SECURITY_MODE_I) == 1)
                    {
                        // Release lock
                        this.SendSetMessage(SECURITY_LOCK_I, Encoding.ASCII.GetBytes(accountCont.adaptorParams.AdaptorLoginParams.AccountAdministrationCode));
                        // Change setting Device to Normal mode
                        this.SendSetMessage(GROUP_SECURITY_MODE_I, 0);
                        SecurityInvalid = true;

                         //relock
                        this.SendSetMessage(SECURITY_LOCK_I, Encoding.ASCII.GetBytes(accountCont.adaptorParams.AdaptorLoginParams.AccountAdministrationCode));
                    }
                    // On SF the main mode is written only for MFPs, while the account mode below
                    // is written for MFPs and non-MFPs alike.
                    if (this.accountModel.IsMFP)
                    {
                        // An Unknown value in the incoming object means leave this setting
                        // unchanged. The same convention applies to every field below.
                        if (value.AccountModeMain != accountModesMain.Unknown)
                        {
                            // SetAccountModeMain decides by IsMfpModel rather than
                            // accountModel.IsMFP, and throws if that says the device is not an
                            // MFP.
                            this.SetAccountModeMain(value.AccountModeMain);
                        }
                    }
                    if (value.AccountMode != accountModes.Unknown)
                    {
                        this.SetAccountMode(value.AccountMode);
                    }
                }
                else // not SF
                {
                    Log.Debug("EditDeviceAccountSettings() Not SF");
                    // Group Security Mode check
                    if (this.SendGetIntMessage(GROUP_SECURITY_MODE_I) == 1)
                    {
                        // Release lock
                        this.SendSetMessage(SECURITY_LOCK_I, Encoding.ASCII.GetBytes(accountCont.adaptorParams.AdaptorLoginParams.AccountAdministrationCode));
                        // Change setting Device to Normal mode
                        this.SendSetMessage(GROUP_SECURITY_MODE_I, 0);
                        SecurityInvalid = true;

                         //relock
                        this.SendSetMessage(SECURITY_LOCK_I, Encoding.ASCII.GetBytes(accountCont.adaptorParams.AdaptorLoginParams.AccountAdministrationCode));
                    }

                    // for MFP..
                    if (this.accountModel.IsMFP)
                    {
                        if (value.AccountModeMain != accountModesMain.Unknown)
                        {
                            this.SetAccountModeMain(value.AccountModeMain);
                        }
                    }
                    // for non MFP ....
                    else if ((this.accountModel.IsMFP == false) && (value.AccountMode != accountModes.Unknown))
                    {
                        this.SetAccountMode(value.AccountMode);
                    }
                }

                // Balance pattern, media sizes and media types are written only for MFP models.
                // For other models these fields are ignored.
                if ((value.BalancePattern != balancePatterns.Unknown) && accountModel.IsMFP)
                {
                    this.SetBalancePattern(value.BalancePattern);
                }

                // A null or empty list leaves the media slots untouched. The boolean result of
                // SetMediaSize and SetMediaType is not checked here.
                if ((value.MediaSize != null && value.MediaSize.Count > 0)  && accountModel.IsMFP)
                {
                    this.SetMediaSize(value.MediaSize);
                }

                if ((value.MediaType != null && value.MediaType.Count > 0) && accountModel.IsMFP)
                {
                    this.SetMediaType(value.MediaType);
                }

                // Error report is written only on SF devices. On MFPs the requested value is
                // adjusted so the Exceed flag follows the Illegal flag.
                if ((value.ErrorReport != errorReports.Unknown) && accountModel.DeviceGeneration == AccountModel.DeviceGenerations.SF)
                {
                    switch (value.ErrorReport)
                    {
                        // OFF/OFF and ON/ON are written unchanged on every model.
                        case errorReports.Illegal_OFF_Exceed_OFF:
                            {
                                this.SetErrorReport(value.ErrorReport);
                                break;
                            }
                        case errorReports.Illegal_ON_Exceed_OFF:
                            {
                                // Example: a non-MFP requesting Illegal_ON_Exceed_OFF gets exactly
                                // that, while an MFP gets Illegal_ON_Exceed_ON.
                                if (!accountModel.IsMFP)
                                {
                                    this.SetErrorReport(value.ErrorReport);
                                }
                                else
                                {
                                    this.SetErrorReport(errorReports.Illegal_ON_Exceed_ON);
                                }
                                break;
                            }
                        case errorReports.Illegal_OFF_Exceed_ON:
                            {
                                // Example: on an MFP a request for Illegal_OFF_Exceed_ON is
                                // written as Illegal_OFF_Exceed_OFF. On a non-MFP it is written as
                                // requested.
                                if (!accountModel.IsMFP)
                                {
                                    this.SetErrorReport(value.ErrorReport);
                                }
                                else
                                {
                                    this.SetErrorReport(errorReports.Illegal_OFF_Exceed_OFF);
                                }
                                break;
                            }
                        case errorReports.Illegal_ON_Exceed_ON:
                            {
                                this.SetErrorReport(value.ErrorReport);
                                break;
                            }
                    }

                }
                // Error cancel is written on every generation. Any value outside the listed cases,
                // apart from Unknown, reaches no case and is not written.
                if (value.ErrorCancel != errorCancels.Unknown)
                {
                    switch (value.ErrorCancel)
                    {
                        case errorCancels.Illegal_OFF_Exceeded_OFF:
                            {
                                // Illegal_OFF_Exceeded_OFF is written unchanged whether or not the
                                // model is an MFP.
                                if (!accountModel.IsMFP)
                                {
                                    this.SetErrorCancel(value.ErrorCancel);
                                }
                                else
                                {
                                    this.SetErrorCancel(errorCancels.Illegal_OFF_Exceeded_OFF);
                                }
                                break;
                            }
                        case errorCancels.Illegal_ON_Exceeded_OFF_MFPAlert:
                            {
                                // Every branch of this case writes the requested value unchanged,
                                // whatever the generation or MFP flag.
                                if (accountModel.DeviceGeneration == AccountModel.DeviceGenerations.SF)
                                {
                                    this.SetErrorCancel(value.ErrorCancel);
                                }
                                else
                                {
                                    if (accountModel.IsMFP)
                                    {
                                        this.SetErrorCancel(value.ErrorCancel);
                                    }
                                    else
                                    {
                                        this.SetErrorCancel(value.ErrorCancel);
                                    }
                                }

                                break;
                            }
                        case errorCancels.Illegal_OFF_Exceeded_Subsequently:
                            {
                                // On MFPs the OFF variant is written as the matching ON variant:
                                // Illegal_OFF_Exceeded_Subsequently becomes
                                // Illegal_ON_Exceeded_Subsequently.
                                if (!accountModel.IsMFP)
                                {
                                    this.SetErrorCancel(value.ErrorCancel);
                                }
                                else
                                {
                                    this.SetErrorCancel(errorCancels.Illegal_ON_Exceeded_Subsequently);
                                }
                                break;
                            }
                        case errorCancels.Illegal_ON_Exceeded_Subsequently:
                            {
                                this.SetErrorCancel(value.ErrorCancel);
                                break;
                            }
                        case errorCancels.Illegal_OFF_Exceeded_Immediately:
                            {
                                // Same MFP promotion for the Immediately pair: an MFP gets
                                // Illegal_ON_Exceeded_Immediately instead of the OFF variant.
                                if (!accountModel.IsMFP)
                                {
                                    this.SetErrorCancel(value.ErrorCancel);
                                }
                                else
                                {
                                    this.SetErrorCancel(errorCancels.Illegal_ON_Exceeded_Immediately);
                                }
                                break;
                            }
                        case errorCancels.Illegal_ON_Exceeded_Immediately:
                            {
                                this.SetErrorCancel(value.ErrorCancel);
                                break;
                            }
                    }
                }

                // Print permission is written for every generation and MFP flag, whenever it is
                // not Unknown.
                if (value.PrintPermittion != printPermittions.Unknown)
                {
                    this.SetPrintPermittion(value.PrintPermittion);
                }
                Log.Debug("EditDeviceAccountSettings() Finish");

            }
            finally
            {
                // Mode 1 is restored only when one of the branches above switched the device to
                // mode 0.
                if (SecurityInvalid)
                {
                    // change setting Device to Simple mode
                    this.SendSetMessage(GROUP_SECURITY_MODE_I, 1);
                }
            }
        }

        /// <summary>
        /// CountLimit_Base
        /// </summary>
        /// <returns>int</returns>
        public int CountLimit_Base()
        {
            Log.Debug("CountLimit_Base() called...");

            // A read of -1 is treated as failure, and any other value, including 0, is returned as
            // the base limit.
            int ret = this.SendGetIntMessage(ACCOUNT_BALANCE_BASE_I);

            if (ret == -1)
            {
                Log.Error("SNMPAccountController.CountLimit_Base: SendGetIntMessage");
                throw new AccountOperatorException("exc_obtain_climit_base");
            }

            Log.DebugFormat("CountLimit_Base() result = {0}", ret);

            return ret;
        }

        /// <summary>
        /// Short-circuit evaluation means only SF devices are queried. They report no scanner when
        /// the localisation value is 0 or less, and every other generation reports true.
        /// </summary>
        public bool getScanInstalled()
        {
            if ((accountModel.DeviceGeneration == AccountModel.DeviceGenerations.SF) && SendGetIntMessage(MFP_SCAN_LOCALIZATION) <= 0)
            { return false; }

            return true;
        }

        /// <summary>
        /// CountLimit_Max
        /// </summary>
        /// <returns>int</returns>
        public int CountLimit_Max()
        {
            Log.Debug("CountLimit_Max() called...");

            // Same pattern as CountLimit_Base: -1 throws and anything else is returned unchanged.
            int ret = this.SendGetIntMessage(ACCOUNT_BALANCE_MAX_I);

            if (ret == -1)
            {
                Log.Error("SNMPAccountController.CountLimit_Max: SendGetIntMessage");
                throw new AccountOperatorException("exc_obtain_maxlimit");
            }

            Log.DebugFormat("CountLimit_Max() result = {0}", ret);
            return ret;
        }

        /// <summary>
        /// Get security mode
        /// </summary>
        /// <returns>security mode</returns>
        public securityModes GetSecuritymode()
        {
             Log.Debug("GetSecuritymode() called...");

            // The device's integer is cast straight to securityModes. Only -1 is rejected, so
            // other numbers outside the enum pass through.
            int ret = this.SendGetIntMessage(GROUP_SECURITY_MODE_I);
            if (ret == -1)
            {
                Log.Error("SNMPAccountController.GetSecuritymode: SendGetIntMessage");
                throw new AccountOperatorException("exc_obtain_security_mode");
            }

            Log.DebugFormat("GetSecuritymode() result = {0}", ret);
            return (securityModes)ret;
        }

        /// <summary>
        /// Set security mode
        /// </summary>
        /// <param name="securityMode">security mode</param>
        /// <returns>true if successful, otherwise false</returns>
        public bool SetSecuritymode(securityModes securityMode)
        {
            Log.DebugFormat("SetSecuritymode() called...securityMode = {0}", securityMode);
            // The enum's integer value is sent as is. A rejected write throws, so the method
            // returns only true.
            bool ret = this.SendSetMessage(GROUP_SECURITY_MODE_I, (int)securityMode);

            if (!ret)
            {
                Log.Error("SNMPAccountController.SetSecuritymode: SendSetMessage");
                throw new AccountOperatorException("exc_unexpected");
            }

            Log.DebugFormat("SetSecuritymode() result = {0}", ret);
            return ret;
        }

        /// <summary>
        /// GetAccountMode
        /// </summary>
        /// <returns>Account mode</returns>
        public accountModes GetAccountMode()
        {
            Log.Debug("GetAccountMode() called...");
            accountModes ret = accountModes.Unknown;

            // For the WC3, GDI3 and WC4 family the account mode is read only when IsMfpModel
            // reports a non-MFP. MFPs of that family use GetAccountModeMain instead.
            if (accountModel.DeviceGeneration.Equals(AccountModel.DeviceGenerations.WC3)
                || accountModel.DeviceGeneration == AccountModel.DeviceGenerations.GDI3
                || accountModel.DeviceGeneration.Equals(AccountModel.DeviceGenerations.WC4))
            {
                if (!this.IsMfpModel())
                {
                    // The raw integer is cast without a -1 check, so a failed read comes back as
                    // the enum value -1 rather than an exception.
                    ret = (accountModes)this.SendGetIntMessage(ACCOUNT_MODE_I);
                }
            }
            else if (accountModel.DeviceGeneration.Equals(AccountModel.DeviceGenerations.SF))
            {
                // SF devices read the account mode whether or not they are MFPs.
                ret = (accountModes)this.SendGetIntMessage(ACCOUNT_MODE_I);
            }

            Log.DebugFormat("GetAccountMode() result = {0}", ret);
            return ret;
        }

        /// <summary>
        /// GetAccountModeMain
        /// </summary>
        /// <returns>Account mode</returns>
        public accountModesMain GetAccountModeMain()
        {
            Log.Debug("GetAccountModeMain() called...");
            accountModesMain ret = accountModesMain.Unknown;

            // Non-MFPs get Unknown without a query, and for MFPs the raw read is cast without
            // validation.
            if (this.IsMfpModel())
            {
                ret = (accountModesMain)this.SendGetIntMessage(ACCOUNT_MODE_MAIN_I);
            }

            return ret;
        }

        /// <summary>
        /// SetAccountMode
        /// </summary>
        /// <param name="mode">Account mode</param>
        /// <returns>true if successful, otherwise false</returns>
        public bool SetAccountMode(accountModes mode)
        {
            Log.DebugFormat("SetAccountMode() calld...mode = {0}", mode);


            // The write goes out for any generation. A rejected write throws
            // exc_config_account_mode, so a normal return is always true.
            bool ret = this.SendSetMessage(ACCOUNT_MODE_I, (int)mode);

            if (!ret)
            {
                Log.Error("SNMPAccountController.SetAccountMode: SendSetMessage");
                throw new AccountOperatorException("exc_config_account_mode");
            }

            Log.DebugFormat("SetAccountMode() result = {0}", ret);
            return ret;
        }


        /// <summary>
        /// SetAccountModeMain
        /// </summary>
        /// <param name="mainmode">Account mode</param>
        /// <returns>true if successful, otherwise false</returns>
        public bool SetAccountModeMain(accountModesMain mainmode)
        {
            Log.DebugFormat("SetAccountModeMain() calld...mode = {0}", mainmode);
            // Starts false, so a device that IsMfpModel reports as non-MFP falls into the throw
            // below with no write attempted.
            bool ret = false;

            // for MFP ......
            if (this.IsMfpModel())
            {
                ret = this.SendSetMessage(ACCOUNT_MODE_MAIN_I, (int)mainmode);
            }

            if (!ret)
            {
                Log.Error("SNMPAccountController.SetAccountModeMain: SendSetMessage");
                throw new AccountOperatorException("exc_config_account_mode");
            }

            Log.DebugFormat("SetAccountModeMain() result = {0}", ret);
            return ret;
        }

        /// <summary>
        /// GetBalancePattern
        /// </summary>
        /// <returns>balance pattern</returns>
        public balancePatterns GetBalancePattern()
        {
            Log.Debug("GetBalancePattern() called...");
            balancePatterns ret = balancePatterns.Unknown;
                // The read happens for every model, and only the MFP check below turns an Unknown
                // answer into an error.
                ret = (balancePatterns)this.SendGetIntMessage(ACCOUNT_BALANCE_PATTERN_I);


            // An MFP that returns no balance pattern has not answered as expected.
            if (ret == balancePatterns.Unknown && accountModel.IsMFP)
            {
                Log.Error("SNMPAccountController.GetBalancePattern: SendGetIntMessage");
                throw new AccountOperatorException("exc_unexpected");
            }

            Log.DebugFormat("GetBalancePattern() result = {0}", ret);
            return ret;
        }

        /// <summary>
        /// SetBalancePattern
        /// </summary>
        /// <param name="value">balance pattern</param>
        /// <returns>true if successful, otherwise false</returns>
        public bool SetBalancePattern(balancePatterns value)
        {
            Log.DebugFormat("SetBalancePattern() called...value = {0}", value);
            // A rejected write throws, so callers that reach the return always get true.
            bool ret = this.SendSetMessage(ACCOUNT_BALANCE_PATTERN_I, (int)value);

            if (!ret)
            {
                Log.Error("SNMPAccountController.SetBalancePattern: SendSetMessage");
                throw new AccountOperatorException("exc_unexpected");
            }

            Log.DebugFormat("SetBalancePattern() result = {0}", ret);
            return ret;
        }

        /// <summary>
        /// GetErrorReport
        /// </summary>
        /// <returns>Error report</returns>
        public errorReports GetErrorReport()
        {
            Log.Debug("GetErrorReport() called...");
            errorReports ret = errorReports.Unknown;
            // The raw integer is cast to the enum. Only the Unknown value is rejected, and any
            // other number passes through.
            ret = (errorReports)this.SendGetIntMessage(ACCOUNT_ERROR_REPORT_I);

            if (ret == errorReports.Unknown)
            {
                Log.Error("SNMPAccountController.GetErrorReport: SendGetIntMessage");
                throw new AccountOperatorException("exc_unexpected");
            }

            Log.DebugFormat("GetErrorReport() result = {0}", ret);
            return ret;
        }

        /// <summary>
        /// SetErrorReport
        /// </summary>
        /// <param name="value">Error report</param>
        /// <returns>true if successful, otherwise false</returns>
        public bool SetErrorReport(errorReports value)
        {
            Log.DebugFormat("SetErrorReport() called...value = {0}", value);
            // EditDeviceAccountSettings calls this only for SF devices, after adjusting the value
            // for MFPs.
            bool ret = this.SendSetMessage(ACCOUNT_ERROR_REPORT_I, (int)value);

            if (!ret)
            {
                Log.Error("SNMPAccountController.SetErrorReport: SendSetMessage");
                throw new AccountOperatorException("exc_unexpected");
            }

            Log.DebugFormat("SetErrorReport() result = {0}", ret);
            return ret;
        }

        /// <summary>
        /// GetErrorCancel
        /// </summary>
        /// <returns>Error cancel</returns>
        public errorCancels GetErrorCancel()
        {
            Log.Debug("GetErrorCancel() called...");
            errorCancels ret = errorCancels.Unknown;
            // Like GetErrorReport, only the Unknown value is treated as a failed read.
            ret = (errorCancels)this.SendGetIntMessage(ACCOUNT_ERROR_CANCEL_I);

            if (ret == errorCancels.Unknown)
            {
                Log.Error("SNMPAccountController.GetErrorCancel: SendGetIntMessage");
                throw new AccountOperatorException("exc_unexpected");
            }

            Log.DebugFormat("GetErrorCancel() result = {0}", ret);
            return ret;
        }

        /// <summary>
        /// SetErrorCancel
        /// </summary>
        /// <param name="value">Error cancel</param>
        /// <returns>true if successful, otherwise false</returns>
        public bool SetErrorCancel(errorCancels value)
        {
            Log.DebugFormat("SetErrorCancel() called...value = {0}", value);
            // A rejected write throws. The closing debug message below carries the SetErrorReport
            // name.
            bool ret = this.SendSetMessage(ACCOUNT_ERROR_CANCEL_I, (int)value);

            if (!ret)
            {
                Log.Error("SNMPAccountController.SetErrorCancel: SendSetMessage");
                throw new AccountOperatorException("exc_unexpected");
            }

            Log.DebugFormat("SetErrorReport() result = {0}", ret);
            return ret;
        }

        /// <summary>
        /// GetPrintPermittion
        /// </summary>
        /// <returns>Print permittion</returns>
        public printPermittions GetPrintPermittion()
        {
            Log.Debug("GetPrintPermittion() called...");
            printPermittions ret = printPermittions.Unknown;
            // An Unknown answer throws exc_obtain_error_handling, the same key family as the
            // setter's failure message.
            ret = (printPermittions)this.SendGetIntMessage(ACCOUNT_PRINT_PERMISSION_I);

            if (ret == printPermittions.Unknown)
            {
                Log.Error("SNMPAccountController.GetPrintPermittion: SendGetIntMessage");
                throw new AccountOperatorException("exc_obtain_error_handling");
            }

            Log.DebugFormat("GetPrintPermittion() result = {0}", ret);
            return ret;
        }

        /// <summary>
        /// SetPrintPermittion
        /// </summary>
        /// <param name="value">Print permittion</param>
        /// <returns>true if successful, otherwise false</returns>
        public bool SetPrintPermittion(printPermittions value)
        {
            Log.DebugFormat("SetPrintPermittion() called...value = {0}", value);
            // A rejected write throws exc_config_error_handling. Otherwise true is returned.
            bool ret = this.SendSetMessage(ACCOUNT_PRINT_PERMISSION_I, (int)value);

            if (!ret)
            {
                Log.Error("SNMPAccountController.SetPrintPermittion: SendSetMessage");
                throw new AccountOperatorException("exc_config_error_handling");
            }

            Log.DebugFormat("SetPrintPermittion() result = {0}", ret);
            return ret;
        }       

        /// <summary>
        /// Get media name of all Media-type
        /// </summary>
        /// <returns>Media name list</returns>
        public List<string> GetMediaNameList()
        {
            Log.Debug("GetMediaNameList() called...");
            // Returns the model's own list object, so callers that change the result change the
            // model's list.
            return accountModel.Media_Size;
        }

        /// <summary>
        /// Get media Type of all Media-type
        /// </summary>
        /// <returns>Media type list</returns>
        public List<string> GetMediaTypeList()
        {
            Log.Debug("GetMediaType() called...");
            List<string> retList = new List<string>();
            
            // With an empty model type list the device is not queried and an empty list is
            // returned.
            if (accountModel.Media_Type.Count > 0)
            {
                // Device media names are read from index 1 upward until an empty string comes
                // back, so the loop has no fixed upper bound.
                int index = 1;
                string mediatype = string.Empty;

                while (true)
                {
                    mediatype = this.SendGetMessage(MEDIA_NAME, index);
                    if (mediatype.Equals(string.Empty))
                    { break; }
                    else
                    {
                        Log.DebugFormat("GetMediaType() result {0} = {1}", index, mediatype);
                        // The model's first type name is placed ahead of the first device name, so
                        // device index n ends up at list position n. Example: device names at
                        // indexes 1 and 2 give [Media_Type[0], name1, name2].
                        if (retList.Count == 0)
                        {
                            retList.Add(this.accountModel.Media_Type[0]);
                        }
                        retList.Add(mediatype);
                        index++;
                    }
                }
                // Reached after the empty-string answer ends the loop. The message is logged
                // whether or not any names were found.
                Log.Debug("GetMediaType() result = Empty");

                int i = 0;
                // The first Count minus 8 positions are then overwritten with the model's names at
                // the same positions. Example: 10 collected entries replace positions 0 and 1, and
                // lists of 8 entries or fewer are left as read.
                for (int j = retList.Count - 8; i < j; i++)
                {
                    retList[i] = accountModel.Media_Type[i];
                }
            }
            return retList;
        }

        /// <summary>
        /// Get media size of all Media-type
        /// </summary>
        /// <returns>Media size list</returns>
        public List<string> GetMediaSizeIndex()
        {
            Log.Debug("GetMediaSizeIndex() called...");
            List<string> retList = new List<string>();

            // Slots are queried from 1 to MediaTypeNum, and the first -1 ends the scan. Example:
            // if slot 3 returns -1, the result holds two names.
            for (int i = 1; i <= DeviceSettingOp.MediaTypeNum; i++)
            {
                int ret = this.SendGetIntMessage(MEDIA_SIZE_INDEX, i);
                Log.DebugFormat("GetMediaSizeIndex() result = {0}, index = {1}", ret, i);
                if (ret == -1)
                {
                    break;
                }

                // An index at or beyond the end of Media_Size is shown as entry 0. Example: with 4
                // size names, a device value of 7 yields Media_Size[0].
                if (ret >= accountModel.Media_Size.Count)
                {
                    retList.Add(accountModel.Media_Size[0]);
                }
                else
                {
                    retList.Add(accountModel.Media_Size[ret]);
                }
            }

            return retList;
        }

        /// <summary>
        /// Writes each name in value to the slot at its position plus one, as the index of that
        /// name in Media_Size. Example: ["A4","Unknown"] with Media_Size ["X","A4"] sets slot 1 to
        /// 1 and leaves slot 2 alone.
        /// </summary>
        public bool SetMediaSize(List<string> value)
        {
            Log.DebugFormat("SetMediaSize() ");
            // Stays false when nothing is written, for example for a null list or one holding only
            // "Unknown" or unlisted names.
            bool ret = false;
            if (value != null)
            {
                for (int i = 0; i < value.Count; i++)
                {
                    int index = i + 1;
                    int midNum = 0;

                    // Entries that are "Unknown" or absent from the model list are skipped without
                    // affecting ret, and the loop goes on to the next slot.
                    if (value[i] != "Unknown" && accountModel.Media_Size.Contains(value[i]))
                    {

                        // midNum counts positions while scanning, so the value sent is the name's
                        // position in Media_Size. If a name appears twice, both positions are sent
                        // in order and the last result wins.
                        foreach (String mediaSize in accountModel.Media_Size)
                        {
                            if (value[i] == mediaSize)
                            {
                                ret = this.SendSetMessage(MEDIA_SIZE_INDEX, midNum, index);
                            }
                            midNum++;
                        }
                        // The first rejected write stops all later slots. Slots already written
                        // stay as they are.
                        if (!ret) { break; }
                    }
                }
            }

            Log.DebugFormat("SetMediaSize() result = {0}", ret);
            return ret;
        }

        /// <summary>
        /// Get media type of all Media-type
        /// </summary>
        /// <returns>Media type list</returns>
        public List<string> GetMediaTypeIndex()
        {
            Log.DebugFormat("GetMediaTypeIndex() called...");
            // The capacity is preset to the slot count, though the list may end up shorter if a
            // slot returns -1.
            List<string> retList = new List<string>(DeviceSettingOp.MediaTypeNum);

            for (int i = 1; i <= DeviceSettingOp.MediaTypeNum; i++)
            {
                int ret = this.SendGetIntMessage(MEDIA_TYPE_INDEX, i);
                Log.DebugFormat("GetMediaTypeIndex() result = {0}, index = {1}", ret, i);
                if (ret == -1)
                {
                    break;
                }

                // Index 0 and any other index both look up Media_Type directly. A device index
                // past the end of the model's list is shown as entry 0 rather than throwing.
                if (ret == 0 || ret >= accountModel.Media_Type.Count)
                {
                    retList.Add(accountModel.Media_Type[0]);
                }
                else
                {
                    retList.Add(accountModel.Media_Type[ret]);
                }
            }

            return retList;
        }

        /// <summary>
        /// Set media type of all Media-type
        /// </summary>
        /// <param name="value">Media type List</param>
        /// <returns>true if successful, otherwise false</returns>
        public bool SetMediaType(List<string> value)
        {
            Log.Debug("SetMediaType() called...");
            bool ret = false;
            // The Japan metric flag is read once before the loop, so every entry is checked
            // against the same answer.
            bool japanMetric = this.getJapan_Metric();

            if (value != null)
            {
                for (int i = 0; i < value.Count; i++)
                {
                    int index = i + 1;
                    int midNum = 0;

                    // Same skipping rules as SetMediaSize: "Unknown" and names missing from
                    // Media_Type leave their slot unchanged.
                    if (value[i] != "Unknown" && accountModel.Media_Type.Contains(value[i]))
                    {
                        // ROUGH is not set on Japan metric devices
                        if (japanMetric && value[i] == "ROUGH")
                        {
                            // The skipped entry still uses up its slot number, because index is
                            // derived from i. Example: "ROUGH" at position 0 leaves slot 1
                            // untouched and the next entry goes to slot 2.
                            continue;
                        }

                        foreach (String mediaType in accountModel.Media_Type)
                        {
                            if (value[i] == mediaType)
                            {
                                // The value sent is the name's position in Media_Type, paired with
                                // the 1-based slot number.
                                ret = this.SendSetMessage(MEDIA_TYPE_INDEX, midNum, index);
                            }
                            midNum++;
                        }
                        // The first rejected write stops the loop and false is returned.
                        if (!ret) { break; }
                    }
                }
            }

            Log.DebugFormat("SetMediaType() result = {0}", ret);
            return ret;
        }

        /// <summary>
        /// Checking whether MFP model
        /// </summary>
        /// <returns>true if successful, otherwise false</returns>
        public bool IsMfpModel()
        {
            bool ret = false;
            Log.Debug("IsMfpModel() called...");

            // For the WC3, GDI3 and WC4 family the answer comes from the device: a scan life count
            // that reads as anything but -1 marks an MFP.
            if (accountModel.DeviceGeneration.Equals(AccountModel.DeviceGenerations.WC3)
                || accountModel.DeviceGeneration == AccountModel.DeviceGenerations.GDI3
                || accountModel.DeviceGeneration.Equals(AccountModel.DeviceGenerations.WC4))
            {
                Log.Debug("IsMfpModel() WC model...");
                if (this.SendGetIntMessage(SCAN_LIFE_COUNT) != -1)
                {
                    ret = true;
                }
            }
            else
            {
                // Other generations return the model flag directly, skipping the result log below.
                return accountModel.IsMFP;

            }

            Log.DebugFormat("IsMfpModel() result = {0}", ret);
            return ret;
        }
        /// <summary>
        /// Checking whether Japan metric
        /// </summary>
        /// <returns>true if successful, otherwise false</returns>
        public bool getJapan_Metric()
        {
            Log.Debug("getJapan_Metric() called...");
            bool ret = false;

            // Because && binds tighter than ||, this condition is WC3 or GDI3 or (WC4 and MFP).
            // Every other combination returns false without a query.
            if (accountModel.DeviceGeneration.Equals(AccountModel.DeviceGenerations.WC3)
                || accountModel.DeviceGeneration == AccountModel.DeviceGenerations.GDI3
                || accountModel.DeviceGeneration.Equals(AccountModel.DeviceGenerations.WC4) && accountModel.IsMFP)
            {
                ret = true;

                // A null reply yields false, while a non-null reply yields true unless one of its
                // bytes equals 8.
                byte[] buf = this.SendGetBytesMessage(JAPAN_METRIC_WC3);

                if (buf == null) { return false; }

                foreach (byte b in buf)
                {
                    // Converting the byte to its decimal string and comparing with "8" matches
                    // exactly the byte value 8. Example: bytes {1, 8} give false.
                    if (b.ToString() == "8")
                    {
                        ret = false;
                        break;
                    }
                }
            }

            return ret;
        }

        /// <summary>
        /// Returns -1 for generations not listed below. Each branch maps its own device reading to
        /// a small count.
        /// </summary>
        public int GetFaxPortNum()
        {
            Log.Debug("GetFaxPortNum() called...");
            int ret = -1;
            if (accountModel.DeviceGeneration.Equals(AccountModel.DeviceGenerations.SF))
            {
                // On SF any positive localisation value is reported as one port, and 0 or a
                // negative reading is passed through unchanged.
                ret = this.SendGetIntMessage(FAX_LOCALIZATION_I);
                if (ret > 0)
                {
                    ret = 1;
                }
            }
            else if (accountModel.DeviceGeneration.Equals(AccountModel.DeviceGenerations.WC1))
            {
                // On WC1 a value of 2 means one fax port is present, and every other value,
                // including -1, becomes 0.
                ret = this.SendGetIntMessage(FAX_DEVICE_EXIST_I);
                if (ret == 2)
                {
                    ret = 1;
                }
                else
                {
                    ret = 0;
                }
            }
            else if (accountModel.DeviceGeneration.Equals(AccountModel.DeviceGenerations.WC2)
                || accountModel.DeviceGeneration.Equals(AccountModel.DeviceGenerations.WC3)
                || accountModel.DeviceGeneration == AccountModel.DeviceGenerations.GDI3
                || accountModel.DeviceGeneration.Equals(AccountModel.DeviceGenerations.WC4))
            {
                // The WC2 to WC4 family returns the port number read from the device, with a
                // failed read (-1) reported as 0.
                ret = this.SendGetIntMessage(FAX_DEVICE_PORT_NUM);
                if (ret == -1)
                {
                    ret = 0;
                }
            }
            return ret;
        }
    }
}
