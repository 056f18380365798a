/*
 * Manages accounting on one printing device. It uses two SOAP proxies, one for account management
 * and one for device settings, and an SNMP controller fetched per call for the account count and
 * model facts. Construction points both proxies at the configured device and logs in and out once,
 * so bad credentials stop it early. Reads combine SNMP data, the account configuration and the job
 * accounting mode. Writes turn caller values into SOAP entries, and CreateSetData shapes each
 * account's limits to the device's balance pattern. Adding, editing, deleting and listing run in
 * batches or pages, watch a per-device cancel event and fire result events.
 */
using System;
using System.Xml.Serialization;
using System.Collections.Generic;

using Fenvevo.Core.Diagnostics;
using Fenvevo.Core.ExceptionHandling;
using Fenvevo.Core.IO;
using Fenvevo.Core.Adaptors;

using Messaging = Fenvevo.Core.Services.Messaging;
using Fenvevo.Account.Controllers.AccountController.Exceptions;
using Fenvevo.Account.Controllers.AccountController.ModelHandling;
using Fenvevo.Account.Controllers.AccountController.SNMP;
using Fenvevo.Account.Controllers.AccountController.ValueObjects;
using Fenvevo.Device.Controllers.LoginController;

using Fenvevo.Core.Services.Soap.DeviceSettingManagement.AccountingManagement;
using AccountingManagement = Fenvevo.Core.Services.Soap.DeviceSettingManagement.AccountingManagement;
using DeviceSettings = Fenvevo.Core.Services.Soap.DeviceSettingManagement.DeviceSettings;

using CoreSoapParams = Fenvevo.Core.Adaptors.Soap.SoapParams;

namespace Fenvevo.Account.Controllers.AccountController.BRAVALIA
{
    /// <summary>
    /// Account controller for one device, identified by DeviceID. The constructor is private, so
    /// instances come only from GetController. Each instance keeps its own proxies, login
    /// controller and model information for its whole life.
    /// </summary>
    public class BRAVALIAAccountController : AccountController
    {

        /// <summary>
        /// Account management SOAP proxy, created in StartService. Login copies the user token onto
        /// it, Logout clears that token, and EndService drops the proxy. Login throws when it is
        /// null, and Logout then does nothing.
        /// </summary>
        private AccountManagementService service;

        /// <summary>
        /// Device settings SOAP proxy. It carries the job accounting mode that
        /// GetDeviceAccountSettings reads and EditDeviceAccountSettings writes. It stays null if
        /// StartService fails to build it, and each system settings call sits inside its own try
        /// block.
        /// </summary>
        private DeviceSettings.DeviceSettingService deviceSettService = null;

        /// <summary>
        /// Assigned the latest page in GetAccountList. AddAccount, AddAccounts, GetAccountList and
        /// GetCounters all set it back to null.
        /// </summary>
        private ACCOUNT_INFORMATION_ENTRY[] accountListCache = null; //Reduce the number of getList request
        /// <summary>
        /// Adaptor settings kept so that each SNMP step can call
        /// SNMPAccountController.GetController with the same parameters, model name and device ID
        /// as this controller.
        /// </summary>
        private readonly AdaptorParams Params;
        private readonly AccountModel accountModel;
        /// <summary>
        /// SOAP connection settings. Uri replaces the proxy base address in StartService.
        /// SoapTimeout sets the timeout of both proxies, and the constructor then raises the
        /// account proxy's timeout to minTimeOut when it is lower.
        /// </summary>
        private readonly CoreSoapParams soapParams;
        private readonly string ModelName;
        /// <summary>
        /// Device identity, used in three ways. It selects which cancel events apply to this
        /// controller, it is written into every AccountsControllerResult this class fires, and it
        /// is passed to SNMPAccountController.GetController.
        /// </summary>
        private readonly string DeviceID;
        /// <summary>
        /// Number of media counter slots, matching COUNTER_KIND_TYPE media1 to media5. It sizes the
        /// size and type lists read from the device and the slot array sent when media sizes are
        /// written.
        /// </summary>
        private const int MediaTypeNum = 5;
        /// <summary>
        /// Pause in milliseconds between get_account_information_list polls while the device still
        /// answers under_generation.
        /// </summary>
        protected const int waitForAWhileConst = 1000;
        /// <summary>
        /// Lower bound for the account proxy timeout, 30 000 ms. The device settings proxy does not
        /// get this bound.
        /// </summary>
        protected const int minTimeOut = 1000 * 30;
        /// <summary>
        /// Login controller built from the same adaptor settings and model name, with an empty
        /// string as its third argument. Login and Logout in this class go through it to obtain and
        /// release the user token.
        /// </summary>
        private ILoginController loginController;

        /// <summary>
        /// Builds a new controller on each call and caches nothing. Every call therefore repeats
        /// the SOAP login and logout that construction performs, and can throw
        /// AccountAuthenticationException.
        /// </summary>
        internal static BRAVALIAAccountController
            GetController(AdaptorParams adaptorParams, string modelName, string deviceID)
        {
		    return new BRAVALIAAccountController(adaptorParams, modelName, deviceID);
        }

        /// <summary>
        /// The steps run in a fixed order: fields, then the login controller, then the model
        /// information, then StartService. StartService needs soapParams and the login controller
        /// and logs in once. A login failure propagates out of the constructor, so no instance is
        /// returned.
        /// </summary>
        private BRAVALIAAccountController(AdaptorParams adaptorParams, string modelName, string deviceID)
            : base(adaptorParams, modelName)
        {
            Params = adaptorParams;
            soapParams = adaptorParams.AdaptorSoapParams;
            ModelName = modelName;
            DeviceID = deviceID;
            loginController = LoginController.GetLoginController(adaptorParams, modelName, string.Empty);
            accountModel = GetModelInfo();
            Log.Debug("Constructor of BRAVALIAAccountController called.");
            StartService();
            // StartService already assigned this timeout. It is assigned again here, and the check
            // below raises only the account proxy to the 30 s floor.
            service.Timeout = soapParams.SoapTimeout;
            // The SOAP timeout is never below 30 s. A configured 10000 ms becomes 30000 ms, while
            // 60000 ms is kept.
            if (service.Timeout < minTimeOut)
            {
                service.Timeout = minTimeOut;
            }
            Log.Debug("Constructor of BRAVALIAAccountController finished.");
        }

        /// <summary>
        /// Reads the device-wide accounting settings into a new AccountsDeviceValue from three
        /// sources: SNMP through SnmpSetting, get_account_configuration, and get_system_setting. A
        /// non-success result from either SOAP read raises exc_unexpected. A missing system
        /// settings response falls back to On_Device, and other exceptions become exc_timeout.
        /// GetAccount, GetAccountList and CreateSetData call this method, so each of them pays for
        /// this full read.
        /// </summary>
        public override AccountsDeviceValue GetDeviceAccountSettings()
        {
            Log.Debug("BRAVALIAAccountController.GetDeviceAccountSettings: GetDeviceAccountSettings called.");
            AccountsDeviceValue accountsDeviceValue = new AccountsDeviceValue();
            try
            {
                // SnmpSetting swallows every exception and returns the same object, so this step
                // cannot fail the method. When the device refuses SNMP access, the SNMP fields
                // simply keep their defaults.
                accountsDeviceValue = SnmpSetting(accountsDeviceValue);

                Log.Debug("BRAVALIAAccountController.GetDeviceAccountSettings: Get getResponse.");
                AccountingManagement.get_account_configurationRequest getSetRequest = new AccountingManagement.get_account_configurationRequest();
                // A transport exception here skips everything below and reaches the outer catch as
                // exc_timeout. A returned non-success result is checked further down and becomes
                // exc_unexpected.
                AccountingManagement.get_account_configurationResponse getSetResponse = service.get_account_configuration(getSetRequest);

                // Both stay null unless the system settings call succeeds. The null check further
                // down uses them to choose between reading the mode and the On_Device fallback.
                DeviceSettings.get_system_settingRequest getSystemSettRequest = null;
                DeviceSettings.get_system_settingResponse getSystemSettResponse = null;
                // A failure of the system settings call is tolerated. The management type then
                // falls back to On_Device further below.
                try
                {
                    Log.Debug("BRAVALIAAccountController.GetDeviceAccountSettings: Get System Settings Response by DeviceSettingService.");
                    getSystemSettRequest = new DeviceSettings.get_system_settingRequest();
                    // When StartService could not create deviceSettService, this call throws
                    // NullReferenceException. The catch below absorbs it like any other failure.
                    getSystemSettResponse = deviceSettService.get_system_setting(getSystemSettRequest);
                }
                catch (Exception)
                {
                    Log.Debug("BRAVALIAAccountController.GetDeviceAccountSettings: DeviceSettingService was not Get System Settings Response.");
                }

                // The account configuration result is checked only after the system settings call,
                // so a failed configuration still costs that second request.
                if (getSetResponse.result != RESULT_CODE_TYPE.result_success)
                {
                    Log.ErrorFormat("BRAVALIAAccountController.GetDeviceAccountSettings: get_account_configResponse.result == {0}",
                        getSetResponse.result.ToString());
                    throw new AccountOperatorException("exc_unexpected");
                }

                Log.Debug("BRAVALIAAccountController.GetDeviceAccountSettings: get_account_configResponse.account_management.account_mode");
                // MFP models report the mode in AccountModeMain as ON or OFF. Other models report
                // it in AccountMode, where on means Print. Only one of the two properties is
                // filled, and the other keeps its default.
                if (accountMdoel.IsMFP)
                {
                    switch (getSetResponse.account_management.account_mode)
                    {
                        case ON_OFF_TYPE.off:
                            accountsDeviceValue.AccountModeMain = accountModesMain.OFF;
                            break;
                        case ON_OFF_TYPE.on:
                            accountsDeviceValue.AccountModeMain = accountModesMain.ON;
                            break;
                        default:
                            accountsDeviceValue.AccountModeMain = accountModesMain.Unknown;
                            break;
                    }
                }
                else
                {
                    switch (getSetResponse.account_management.account_mode)
                    {
                        case ON_OFF_TYPE.off:
                            accountsDeviceValue.AccountMode = accountModes.OFF;
                            break;
                        case ON_OFF_TYPE.on:
                            accountsDeviceValue.AccountMode = accountModes.Print;
                            break;
                        default:
                            accountsDeviceValue.AccountMode = accountModes.Unknown;
                            break;
                    }
                }

                Log.Debug("BRAVALIAAccountController.GetDeviceAccountSettings: get_account_configResponse.account_management.print_counter_mode");
                // Without print_counter_modeSpecified the mode field holds only its default, so
                // the pattern is reported as Unknown.
                if (getSetResponse.account_management.print_counter_modeSpecified)
                {
                    switch (getSetResponse.account_management.print_counter_mode)
                    {
                        case PRINT_COUNTER_MODE_TYPE.split:
                            accountsDeviceValue.BalancePattern = balancePatterns.Spilit;
                            break;
                        case PRINT_COUNTER_MODE_TYPE.total:
                            accountsDeviceValue.BalancePattern = balancePatterns.Total;
                            break;
                        default:
                            accountsDeviceValue.BalancePattern = balancePatterns.Unknown;
                            break;
                    }
                }
                else
                {
                    accountsDeviceValue.BalancePattern = balancePatterns.Unknown;
                }

                // When the device sends no media counter settings, MediaSize and MediaType are not
                // assigned and keep the defaults of AccountsDeviceValue.
                if (getSetResponse.account_management.media_counter_setting != null)
                {
                    List<string> isizeList = new List<string>();
                    // The size and type lists always start with MediaTypeNum (5) entries set to
                    // "Unknown". Entries the device reports overwrite them from index 0 up, so 3
                    // reported counters leave the last 2 as "Unknown".
                    for (int loopTime = 0; loopTime < MediaTypeNum; loopTime++)
                    {
                        isizeList.Add("Unknown");
                    }

                    // Each device entry is written at its own index. A reported list longer than
                    // MediaTypeNum indexes past the prepared entries, and List indexing then
                    // throws ArgumentOutOfRangeException, which the outer catch reports as
                    // exc_timeout.
                    for (int loopTime = 0; loopTime < getSetResponse.account_management.media_counter_setting.Length; loopTime++)
                    {
                        // Format "G" gives the enum member name. EditDeviceAccountSettings parses
                        // that same name back with Enum.Parse.
                        isizeList[loopTime] = getSetResponse.account_management.media_counter_setting[loopTime].paper_size.ToString("G");
                    }
                    accountsDeviceValue.MediaSize = isizeList;

                    // Built the same way as the size list. Slot i holds the paper_type name of the
                    // device's counter i, and slots the device did not report stay "Unknown".
                    List<string> itypeList = new List<string>(MediaTypeNum);
                    for (int i = 0; i < MediaTypeNum; i++)
                    {
                        itypeList.Add("Unknown");
                    }

                    for (int i = 0; i < getSetResponse.account_management.media_counter_setting.Length; i++)
                    {
                        itypeList[i] = getSetResponse.account_management.media_counter_setting[i].paper_type.ToString("G");
                    }
                    accountsDeviceValue.MediaType = itypeList;
                }

                // The error report is not read from the device. It is always reported as this
                // fixed value.
                accountsDeviceValue.ErrorReport = errorReports.Illegal_OFF_Exceed_OFF;

                // subsequent and immediate map to the matching Illegal_ON values. off maps to
                // Illegal_ON_Exceeded_OFF_MFPAlert, which EditDeviceAccountSettings writes back
                // only on MFP models.
                switch (getSetResponse.account_management.limit_sheet_over_cancel)
                {
                    case LIMIT_SHEET_OVER_CANCEL_TYPE.subsequent:
                        accountsDeviceValue.ErrorCancel = errorCancels.Illegal_ON_Exceeded_Subsequently;
                        break;
                    case LIMIT_SHEET_OVER_CANCEL_TYPE.immediate:
                        accountsDeviceValue.ErrorCancel = errorCancels.Illegal_ON_Exceeded_Immediately;
                        break;
                    case LIMIT_SHEET_OVER_CANCEL_TYPE.off:
                        accountsDeviceValue.ErrorCancel = errorCancels.Illegal_ON_Exceeded_OFF_MFPAlert;
                        break;
                    default:
                        accountsDeviceValue.ErrorCancel = errorCancels.Unknown;
                        break;
                }

                // on maps to Permit and off maps to Prohibit. EditDeviceAccountSettings applies
                // the reverse mapping when it writes unknown_code_print_permission.
                switch (getSetResponse.account_management.unknown_code_print_permission)
                {
                    case ON_OFF_TYPE.off:
                        accountsDeviceValue.PrintPermittion = printPermittions.Prohibit;
                        break;
                    case ON_OFF_TYPE.on:
                        accountsDeviceValue.PrintPermittion = printPermittions.Permit;
                        break;
                    default:
                        accountsDeviceValue.PrintPermittion = printPermittions.Unknown;
                        break;
                }
                Log.Debug("BRAVALIAAccountController.GetDeviceAccountSettings: GetDeviceAccountSettings finished.");

                // The system settings are used only when the call above produced a response. A
                // non-success result here fails the whole read.
                if (getSystemSettRequest != null && getSystemSettResponse != null)
                {
                    // This check runs only when a response exists. A non-success result here fails
                    // the whole read, while a missing response is tolerated.
                    if (getSystemSettResponse.result != DeviceSettings.RESULT_CODE_TYPE.result_success)
                    {
                        Log.ErrorFormat("BRAVALIAAccountController.GetDeviceAccountSettings: get_system_settResponse.result == {0}",
                            getSystemSettResponse.result.ToString());
                        throw new AccountOperatorException("exc_unexpected");
                    }

                    // A response without job accounting information falls back to On_Device
                    // instead of failing.
                    try
                    {
                        switch (getSystemSettResponse.information.job_accounting_setting.mode)
                        {
                            case DeviceSettings.JOB_ACCOUNTING_MODE_TYPE.local:
                                accountsDeviceValue.ManagementType = ValueObjects.ManagementTypes.On_Device;
                                break;

                            case DeviceSettings.JOB_ACCOUNTING_MODE_TYPE.server:
                                accountsDeviceValue.ManagementType = ValueObjects.ManagementTypes.Job_Accounting_Server;
                                break;

                            default:
                                accountsDeviceValue.ManagementType = ValueObjects.ManagementTypes.On_Device;
                                break;
                        }
                    }
                    catch
                    {
                        // Reached, for example, when information or job_accounting_setting is
                        // null, because reading the mode then throws inside the switch.
                        accountsDeviceValue.ManagementType = ValueObjects.ManagementTypes.On_Device;
                        Log.Error("BRAVALIAAccountController.GetDeviceAccountSettings: Device doesn't return management type.");
                    }
                }
                else
                {
                    accountsDeviceValue.ManagementType = ValueObjects.ManagementTypes.On_Device;
                    Log.Error("BRAVALIAAccountController.GetDeviceAccountSettings: get_system_settResponse was not created");
                }
            }
            catch (Exception exc)
            {
                Log.ErrorFormat("BRAVALIAAccountController.GetDeviceAccountSettings.Exceprion.Message: {0}", exc.Message);
                Log.ErrorFormat("BRAVALIAAccountController.GetDeviceAccountSettings.Exceprion.StackTrace: {0}", exc.StackTrace);
                if (exc is AccountControllerException)
                {
                    throw exc;
                }
                throw new AccountOperatorException("exc_timeout");
            }
            return accountsDeviceValue;
        }

        /// <summary>
        /// This model has no administrator code, so the call always throws
        /// "exc_NotSupportFunction".
        /// </summary>
        public override void ChangeAdministratorCode(string oldAdminCode, string newAdimnCode)
        { 
            // Dummy Function
            // BRAVALIA don't have change administrator code function
            throw new AccountOperatorException("exc_NotSupportFunction");
        }

        /// <summary>
        /// Writes the device-wide settings with two requests: set_account_configuration for the
        /// accounting fields and media slots, then set_system_setting for the management type.
        /// Before sending, it reads the current configuration so that media slots without a usable
        /// size can copy the device's size. A failed first request raises an error, while a failed
        /// second request is only logged.
        /// </summary>
        public override void EditDeviceAccountSettings(AccountsDeviceValue value)
        {
            Log.Debug("BRAVALIAAccountController.EditDeviceAccountSettings: EditDeviceAccountSettings called.");

            try
            {
                AccountingManagement.set_account_configurationRequest setSetting = new AccountingManagement.set_account_configurationRequest();
                setSetting.account_management = new ACCOUNT_MANAGEMENT_ENTRY();
                // The system settings request is built together with the account request. It is
                // sent only after the account configuration write has succeeded.
                DeviceSettings.set_system_settingRequest setSystemSetting = new DeviceSettings.set_system_settingRequest();
                setSystemSetting.information = new DeviceSettings.SYSTEM_SETTING_ENTRY();

                // A field is sent only when its Specified flag is set. Values left as Unknown or
                // unrecognised are therefore left unchanged on the device.
                if (accountModel.IsMFP)
                {
                    switch (value.AccountModeMain)
                    {
                        case accountModesMain.OFF:
                            setSetting.account_management.account_mode = ON_OFF_TYPE.off;
                            setSetting.account_management.account_modeSpecified = true;
                            break;
                        case accountModesMain.ON:
                            setSetting.account_management.account_mode = ON_OFF_TYPE.on;
                            setSetting.account_management.account_modeSpecified = true;
                            break;
                        default:
                            break;
                    }
                }
                else
                {
                    switch (value.AccountMode)
                    {
                        case accountModes.OFF:
                            setSetting.account_management.account_mode = ON_OFF_TYPE.off;
                            setSetting.account_management.account_modeSpecified = true;
                            break;
                        case accountModes.Print:
                            setSetting.account_management.account_mode = ON_OFF_TYPE.on;
                            setSetting.account_management.account_modeSpecified = true;
                            break;
                        default:
                            break;
                    }
                }

                // The balance pattern is written only for MFP models. On other models it is
                // ignored.
                switch (value.BalancePattern)
                {
                    case balancePatterns.Total:
                        if (accountModel.IsMFP)
                        {
                            setSetting.account_management.print_counter_mode = PRINT_COUNTER_MODE_TYPE.total;
                            setSetting.account_management.print_counter_modeSpecified = true;
                        }
                        break;
                    case balancePatterns.Spilit:
                        if (accountModel.IsMFP)
                        {
                            setSetting.account_management.print_counter_mode = PRINT_COUNTER_MODE_TYPE.split;
                            setSetting.account_management.print_counter_modeSpecified = true;
                        }
                        break;
                    default:
                        break;
                }

                switch (value.ErrorCancel)
                {
                    // The OFF_MFPAlert choice is written only for MFP models. Immediate and
                    // Subsequent are written on every model.
                    case errorCancels.Illegal_ON_Exceeded_OFF_MFPAlert:
                        if (accountModel.IsMFP)
                        {
                            setSetting.account_management.limit_sheet_over_cancel = LIMIT_SHEET_OVER_CANCEL_TYPE.off;
                            setSetting.account_management.limit_sheet_over_cancelSpecified = true;
                        }
                        break;
                    case errorCancels.Illegal_ON_Exceeded_Immediately:
                        setSetting.account_management.limit_sheet_over_cancel = LIMIT_SHEET_OVER_CANCEL_TYPE.immediate;
                        setSetting.account_management.limit_sheet_over_cancelSpecified = true;
                        break;
                    case errorCancels.Illegal_ON_Exceeded_Subsequently:
                        setSetting.account_management.limit_sheet_over_cancel = LIMIT_SHEET_OVER_CANCEL_TYPE.subsequent;
                        setSetting.account_management.limit_sheet_over_cancelSpecified = true;
                        break;
                    default:
                        break;
                }

                // on means Permit and off means Prohibit, the reverse of the mapping
                // GetDeviceAccountSettings uses. Any other value leaves the permission
                // unspecified.
                switch (value.PrintPermittion)
                {
                    case printPermittions.Prohibit:
                        setSetting.account_management.unknown_code_print_permission = ON_OFF_TYPE.off;
                        setSetting.account_management.unknown_code_print_permissionSpecified = true;
                        break;
                    case printPermittions.Permit:
                        setSetting.account_management.unknown_code_print_permission = ON_OFF_TYPE.on;
                        setSetting.account_management.unknown_code_print_permissionSpecified = true;
                        break;
                    default:
                        break;
                }

                try
                {
                    // The management type goes to the separate system settings request. Unknown
                    // leaves job_accounting_setting unset.
                    switch (value.ManagementType)
                    {
                        case ValueObjects.ManagementTypes.On_Device:
                            setSystemSetting.information.job_accounting_setting = new DeviceSettings.JOB_ACCOUNTING_SETTING_ENTRY();
                            setSystemSetting.information.job_accounting_setting.mode = DeviceSettings.JOB_ACCOUNTING_MODE_TYPE.local;
                            setSystemSetting.information.job_accounting_setting.modeSpecified = true;
                            break;
                        case ValueObjects.ManagementTypes.Job_Accounting_Server:
                            setSystemSetting.information.job_accounting_setting = new DeviceSettings.JOB_ACCOUNTING_SETTING_ENTRY();
                            setSystemSetting.information.job_accounting_setting.mode = DeviceSettings.JOB_ACCOUNTING_MODE_TYPE.server;
                            setSystemSetting.information.job_accounting_setting.modeSpecified = true;
                            break;
                        default:
                            break;
                    }
                }
                catch (Exception)
                {
                    Log.Debug("BRAVALIAAccountController.EditDeviceAccountSettings: Management mode was not be determined and set value.");
                }


                // Slot index shared by the size pass and the type pass. Slot n carries counter
                // kind media(n+1), so both passes must count the same way for a type to land on
                // the slot that holds its size.
                int media_counter_count = 0;
                // The current configuration is read so that media slots given as "Unknown", or
                // with a size the model does not list, keep the paper size already on the device.
                AccountingManagement.get_account_configurationRequest getSetRequest = new AccountingManagement.get_account_configurationRequest();
                // This extra read happens even when no media sizes are given. A non-success result
                // stops the edit before anything has been written.
                AccountingManagement.get_account_configurationResponse getSetResponse = service.get_account_configuration(getSetRequest);
                if (getSetResponse.result != RESULT_CODE_TYPE.result_success)
                {
                    Log.ErrorFormat("BRAVALIAAccountController.GetDeviceAccountSettings: get_account_configResponse.result == {0}",
                        getSetResponse.result.ToString());
                    throw new AccountOperatorException("exc_unexpected");
                }

                if (value.MediaSize != null && accountMdoel.Media_Size != null && accountMdoel.Media_Size.Count != 0)
                {
                    // Sizes are accepted only when the model lists media sizes. The request
                    // carries MediaTypeNum slots, but filling stops after
                    // accountModel.MediaCounters entries.
                    setSetting.account_management.media_counter_setting = new ACCOUNT_MEDIA_COUNTER_SETTING_ENTRY[MediaTypeNum];
                    // Example with MediaCounters 3 and five sizes given: slots 0 to 2 are created
                    // and filled, the fourth size triggers the break, and slots 3 and 4 stay null
                    // in the five-element array.
                    foreach (string para in value.MediaSize)
                    {
                        // MediaCounters - 1 is the last index allowed. With MediaCounters 0 the
                        // loop breaks at once, and every slot stays null.
                        if (media_counter_count > accountModel.MediaCounters - 1) break;
                        setSetting.account_management.media_counter_setting[media_counter_count] = new ACCOUNT_MEDIA_COUNTER_SETTING_ENTRY();
                        // A size is parsed only when it is not "Unknown" and the model lists it.
                        // Enum.Parse takes the enum member name, the same form
                        // GetDeviceAccountSettings produces with format "G", so names read from
                        // the device can be sent back unchanged.
                        if (para != "Unknown" && accountMdoel.Media_Size.Contains(para))
                        {
                            setSetting.account_management.media_counter_setting[media_counter_count].paper_size =
                                (ACCOUNT_PAPER_SIZE_TYPE)Enum.Parse(setSetting.account_management.media_counter_setting[media_counter_count].paper_size.GetType(), para.ToString());
                        }
                        else
                        {
                            // The device's current size is taken from the same index. If the
                            // device sent no counter settings, paper_size keeps its default enum
                            // value.
                            if (getSetResponse.account_management.media_counter_setting != null)
                            {
                                setSetting.account_management.media_counter_setting[media_counter_count].paper_size =
                                    getSetResponse.account_management.media_counter_setting[media_counter_count].paper_size;
                            }
                        }
                        // Each slot's counter kind follows its position: index 0 is media1 and so
                        // on up to index 4, media5.
                        switch (media_counter_count)
                        {
                            case 0:
                                setSetting.account_management.media_counter_setting[media_counter_count].kind = COUNTER_KIND_TYPE.media1;
                                break;
                            case 1:
                                setSetting.account_management.media_counter_setting[media_counter_count].kind = COUNTER_KIND_TYPE.media2;
                                break;
                            case 2:
                                setSetting.account_management.media_counter_setting[media_counter_count].kind = COUNTER_KIND_TYPE.media3;
                                break;
                            case 3:
                                setSetting.account_management.media_counter_setting[media_counter_count].kind = COUNTER_KIND_TYPE.media4;
                                break;
                            case 4:
                                setSetting.account_management.media_counter_setting[media_counter_count].kind = COUNTER_KIND_TYPE.media5;
                                break;
                            default:
                                break;
                        }
                        media_counter_count++;
                    }
                }

                // The index is reset so that the first type goes to slot 0, the slot of the first
                // size.
                media_counter_count = 0;
                if (value.MediaType != null && accountMdoel.Media_Type != null && accountMdoel.Media_Type.Count != 0)
                {
                    // The SNMP Japan/metric flag decides whether a "ROUGH" media type is skipped.
                    // A skipped type leaves that slot's type unspecified, and the slot index still
                    // advances.
                    bool isJapan_Metric = SNMPAccountController.GetController(Params, ModelName, DeviceID).GetJapanMetric();
                    foreach (string para in value.MediaType)
                    {
                        if (media_counter_count > accountModel.MediaCounters - 1) break;
                        // Types are written into the slot objects that the size pass created.
                        // Unlike sizes, an "Unknown" or unlisted type is not copied from the
                        // device: paper_typeSpecified stays false for that slot, and the index
                        // still advances.
                        if (para != "Unknown" && accountMdoel.Media_Type.Contains(para))
                        {
                            if (isJapan_Metric)
                            {
                                if (para == "ROUGH")
                                {
                                    media_counter_count++;
                                    continue;
                                }
                            }
                            setSetting.account_management.media_counter_setting[media_counter_count].paper_type =
                            (ACCOUNT_MEDIA_TYPE)Enum.Parse(setSetting.account_management.media_counter_setting[media_counter_count].paper_type.GetType(), para.ToString());
                            setSetting.account_management.media_counter_setting[media_counter_count].paper_typeSpecified = true;
                            // The kind set here is the same one the size pass gave this index.
                            switch (media_counter_count)
                            {
                                case 0:
                                    setSetting.account_management.media_counter_setting[media_counter_count].kind = COUNTER_KIND_TYPE.media1;
                                    break;
                                case 1:
                                    setSetting.account_management.media_counter_setting[media_counter_count].kind = COUNTER_KIND_TYPE.media2;
                                    break;
                                case 2:
                                    setSetting.account_management.media_counter_setting[media_counter_count].kind = COUNTER_KIND_TYPE.media3;
                                    break;
                                case 3:
                                    setSetting.account_management.media_counter_setting[media_counter_count].kind = COUNTER_KIND_TYPE.media4;
                                    break;
                                case 4:
                                    setSetting.account_management.media_counter_setting[media_counter_count].kind = COUNTER_KIND_TYPE.media5;
                                    break;
                                default:
                                    break;
                            }
                        }
                        media_counter_count++;
                    }
                }

                // Dummy for Exception
                setSetting.account_management.limit_sheet_default_setting = new LIMIT_SHEET_DEFAULT_SETTING_ENTRY[0];

                // One request carries every specified accounting field and the media slots
                // together. A non-success result therefore rejects the whole edit, and the
                // management type is then not sent.
                AccountingManagement.set_account_configurationResponse setSetResponse = service.set_account_configuration(setSetting);
                if (setSetResponse.result != RESULT_CODE_TYPE.result_success)
                {
                    Log.ErrorFormat("BRAVALIAAccountController.EditDeviceAccountSettings: set_account_configRespnse.result == {0}",
                        setSetResponse.result.ToString());
                    throw new AccountOperatorException("exc_unexpected");
                }

                // A failed system settings write, including a non-success result, is only logged.
                // The account configuration above has already been applied by then.
                try
                {
                    Log.Debug("BRAVALIAAccountController.EditDeviceAccountSettings: Set System Settings Response by DeviceSettingService.");
                    DeviceSettings.set_system_settingResponse setSystemSettResponse =
                               deviceSettService.set_system_setting(setSystemSetting);
                    if (setSystemSettResponse.result != DeviceSettings.RESULT_CODE_TYPE.result_success)
                    {
                        Log.ErrorFormat("BRAVALIAAccountController.EditDeviceAccountSettings: set_system_settResponse.result == {0}",
                            setSystemSettResponse.result.ToString());
                        throw new AccountOperatorException("exc_unexpected");
                    }
                }
                catch (Exception)
                {
                    Log.Debug("BRAVALIAAccountController.EditDeviceAccountSettings: DeviceSettingService was not Set System Settings.");
                }

            }
            catch (Exception exc)
            {
                Log.ErrorFormat("BRAVALIAAccountController.EditDeviceAccountSettings.Exceprion.Message: {0}", exc.Message);
                Log.ErrorFormat("BRAVALIAAccountController.EditDeviceAccountSettings.Exceprion.StackTrace: {0}", exc.StackTrace);
                // Same error mapping as GetDeviceAccountSettings. A transport failure during
                // either account request ends here as exc_timeout.
                if (exc is AccountControllerException)
                {
                    throw exc;
                }
                throw new AccountOperatorException("exc_timeout");
            }
        }


        /// <summary>
        /// Edits one account by wrapping it in a one-element array for EditAccounts. Exceptions
        /// that EditAccounts already mapped pass through this catch again under the same rule.
        /// </summary>
        public override void EditAccount(AccountsValue account)
        {
            Log.Debug("BRAVALIAAccountController.EditAccount: EditAccount called.");
            try
            {
                // A single edit goes through the batch path, so it also reacts to cancel events
                // and fires one progress event.
                AccountsValue[] accounts = new AccountsValue[] { account };
                EditAccounts(accounts);
            }
            catch (Exception exc)
            {
                Log.ErrorFormat("BRAVALIAAccountController.EditAccount.Exceprion.Message: {0}", exc.Message);
                Log.ErrorFormat("BRAVALIAAccountController.EditAccount.Exceprion.StackTrace: {0}", exc.StackTrace);
                if (exc is AccountControllerException)
                {
                    throw exc;
                }
                throw new AccountOperatorException("exc_timeout");
            }
        }

        /// <summary>
        /// Sends edited accounts with update_account_information, one batch at a time.
        /// CreateSetData builds each batch in edit mode: it reads the device settings once per
        /// batch and may look up an account's current limits. The first failing batch ends the run
        /// with an error, and batches sent before it stay applied. Cancelling ends the run quietly.
        /// </summary>
        public override void EditAccounts(AccountsValue[] accounts)
        {
            Log.Debug("BRAVALIAAccountController.EditAccount: EditAccount called.");
            // A captured local, so each call has its own flag. The handler sets it from the event
            // side, and the loop checks it before each account and before each result event.
            bool isCancled = false;
            // The same eventManager reference is used for AddHandler here and for RemoveHandler in
            // finally, so the delegate registered here is the one removed.
            Messaging.IEventManager eventManager = Messaging.EventManagerFactory.GetEventManager();
            // The handler sets a local flag captured by this closure. It reacts only to cancel
            // events whose "device_id" equals this controller's DeviceID, so cancelling another
            // device has no effect here.
            Messaging.GlobalEventHandler eventHandler = (sender, gea) =>
            {
                if (gea["device_id"].Equals(this.DeviceID))
                {
                    isCancled = true;
                }
            };
            eventManager.AddHandler("ACCOUNT_CONTROLLER_CANCLE_EVENT", eventHandler);

            try
            {
                // An empty array skips the loop. No request is sent, no event is fired, and the
                // method returns normally.
                if (accounts.Length != 0)
                {
                    // Collects the accounts of the batch being gathered. It is cleared after each
                    // batch is sent, including the last one.
                    List<AccountsValue> restoreList = new List<AccountsValue> { };
                    const int waitNum = 20;
                    // Accounts are sent in batches of at most 20, taken from the end of the array
                    // backwards. With 45 accounts the requests hold accounts[44]..accounts[25],
                    // then [24]..[5], then [4]..[0]. The check on rst == 1 sends the last, shorter
                    // batch.
                    for (int rst = accounts.Length; rst > 0; rst--)
                    {
                        // Cancelling only stops batches not yet sent. Batches the device has
                        // already accepted stay applied, and the method returns without an error.
                        if (isCancled) return;
                        // rst counts down from Length to 1, so rst - 1 visits the array from its
                        // last element to its first. The batch list therefore fills in reversed
                        // order.
                        restoreList.Add(accounts[rst - 1]);
                        if (restoreList.Count == waitNum || rst == 1)
                        {
                            ACCOUNT_INFORMATION_ENTRY[] value = new ACCOUNT_INFORMATION_ENTRY[restoreList.Count];
                            // The array created above is filled in place by CreateSetData and
                            // returned. false selects edit mode, so an account with no applicable
                            // limit keeps the device's current values in its single required
                            // entry.
                            value = CreateSetData(restoreList.ToArray(), value, false);
                            var outcome = service.update_account_information(value);
                            if (outcome.result != RESULT_CODE_TYPE.result_success)
                            {
                                // no_such_entry means an account in the batch does not exist on
                                // the device. It is reported as "exc_nosuch_account", and earlier
                                // batches stay applied.
                                if (outcome.result == RESULT_CODE_TYPE.no_such_entry)
                                {
                                    Log.ErrorFormat("BRAVALIAAccountController.EditAccount: update_accountResponse.result == {0}",
                                        outcome.result.ToString());
                                    throw new AccountOperatorException("exc_nosuch_account");
                                } 
                                Log.ErrorFormat("BRAVALIAAccountController.EditAccount: update_accountResponse.result == {0}", 
                                    outcome.result.ToString());
                                throw new AccountOperatorException("exc_unexpected");
                            }
                            // The result carries the size of this batch, not a running total. A
                            // listener that sums Count over the events gets the number of accounts
                            // sent.
                            AccountsControllerResult result = new AccountsControllerResult();
                            result.DeviceID = this.DeviceID;
                            result.Result = true;
                            result.Count = restoreList.Count;
                            // A progress event is fired once per accepted batch, with Count set to
                            // that batch's size. No event is fired after cancellation.
                            if (!isCancled)
                            {
                                Messaging.GlobalEventArgs gea2 = new Messaging.GlobalEventArgs("ACCOUNT_CONTROLLER_RESULT");
                                gea2.GetProperties().Add("ACCOUNT_CONTROLLER_RESULT", result);
                                Messaging.EventManagerFactory.GetEventManager().FireEvent("ACCOUNT_CONTROLLER_RESULT", this, gea2);
                            }
                            restoreList.Clear();
                        }
                    }
                }
                Log.Debug("BRAVALIAAccountController.EditAccount: AddAccount finished.");
                return;
            }
            catch (Exception exc)
            {
                Log.ErrorFormat("BRAVALIAAccountController.EditAccount.Exceprion.Message: {0}", exc.Message);
                Log.ErrorFormat("BRAVALIAAccountController.EditAccount.Exceprion.StackTrace: {0}", exc.StackTrace);
                if (exc is AccountControllerException)
                {
                    throw exc;
                }
                throw new AccountOperatorException("exc_timeout");
            }
            finally
            {
                // The handler is removed in finally so the closure stops receiving cancel events
                // after this call, whether it returned, was cancelled or threw.
                eventManager.RemoveHandler("ACCOUNT_CONTROLLER_CANCLE_EVENT", eventHandler);
            }
        }

        /// <summary>
        /// Deletes one account with a single delete_account_information call. Unlike
        /// RemoveAccounts, it registers no cancel handler and fires no result event.
        /// </summary>
        public override void RemoveAccount(AccountsValue account)
        {
            Log.Debug("BRAVALIAAccountController.RemoveAccount: RemoveAccount called.");
            // Only AccountID is read from the account.
            string[] codes = new string[] { account.AccountID };
            // Convert for BRAVALIA
            const string defaultAccount = "Other";
            const string otherAccount = "OTHER"; 
            // The comparison is case-sensitive, so only the exact string "Other" is converted to
            // the device's "OTHER".
            if (codes[0] == defaultAccount)
                codes[0] = otherAccount;
            try
            {
                Log.Debug("BRAVALIAAccountController.RemoveAccount: Get getResponse.");
                // no_such_entry becomes exc_nosuch_account, and any other non-success result
                // becomes exc_unexpected. A transport exception reaches the catch below and
                // becomes exc_timeout.
                var outcome = service.delete_account_information(codes);
                if (outcome.result != RESULT_CODE_TYPE.result_success)
                {
                    if (outcome.result == RESULT_CODE_TYPE.no_such_entry)
                    {
                        Log.ErrorFormat("BRAVALIAAccountController.EditAccount: update_accountResponse.result == {0}", 
                            outcome.result.ToString());
                        throw new AccountOperatorException("exc_nosuch_account");
                    }
                    Log.ErrorFormat("BRAVALIAAccountController.EditAccount: update_accountResponse.result == {0}", 
                        outcome.result.ToString());
                    throw new AccountOperatorException("exc_unexpected");
                }
                Log.Debug("BRAVALIAAccountController.RemoveAccount: RemoveAccount finished.");
            }
            catch (Exception exc)
            {
                Log.ErrorFormat("BRAVALIAAccountController.AddAccount.Exceprion.Message: {0}", exc.Message);
                Log.ErrorFormat("BRAVALIAAccountController.AddAccount.Exceprion.StackTrace: {0}", exc.StackTrace);
                if (exc is AccountControllerException)
                {
                    throw exc;
                }
                throw new AccountOperatorException("exc_timeout");
            }
        }

        /// <summary>
        /// Deletes accounts in batches with delete_account_information, sending only each
        /// AccountID. No device settings are read, so a batch costs one request. Cancelling stops
        /// before the next account: earlier batches are already deleted, and no error is raised.
        /// </summary>
        public override void RemoveAccounts(AccountsValue[] accounts)
        {
            Log.Debug("BRAVALIAAccountController.RemoveAccounts: RemoveAccounts called.");
            List<AccountsValue> restoreList = new List<AccountsValue> { };
            bool isCancled = false;
            Messaging.IEventManager eventManager = Fenvevo.Core.Services.Messaging.EventManagerFactory.GetEventManager();
            Messaging.GlobalEventHandler eventHandler = (sender, gea) =>
            {
                if (gea["device_id"].Equals(this.DeviceID))
                {
                    isCancled = true;
                }
            };
            eventManager.AddHandler("ACCOUNT_CONTROLLER_CANCLE_EVENT", eventHandler);

            try
            {
                Log.Debug("BRAVALIAAccountController.RemoveAccounts: Get getResponse.");
                const int waitNum = 20;
                // Like the edit path, deletion runs in batches of 20 from the end of the array. An
                // empty array sends nothing.
                for (int rst = accounts.Length; rst > 0; rst--)
                {
                    // Returning here still runs the finally block that removes the handler. The
                    // log line after the try statement is not reached.
                    if (isCancled) return;
                    restoreList.Add(accounts[rst - 1]);
                    if (restoreList.Count == waitNum || rst == 1)
                    {
                        // Codes follow the gathered order of the batch, which is the reverse of
                        // the input order.
                        string[] codes = new string[restoreList.Count];
                        for (int ii = 0; ii < restoreList.Count; ii++)
                        {
                            // Convert for BRAVALIA, as RemoveAccount does
                            codes[ii] = restoreList[ii].AccountID == "Other" ? "OTHER" : restoreList[ii].AccountID;
                        }
                        Log.Debug("BRAVALIAAccountController.RemoveAccounts: Get getResponse.");
                        // A failing batch ends the method with an error. Batches sent before it
                        // stay deleted.
                        var outcome = service.delete_account_information(codes);
                        if (outcome.result != RESULT_CODE_TYPE.result_success)
                        {
                            if (outcome.result == RESULT_CODE_TYPE.no_such_entry)
                            {
                                Log.ErrorFormat("BRAVALIAAccountController.EditAccount: update_accountResponse.result == {0}", outcome.result.ToString());
                                throw new AccountOperatorException("exc_nosuch_account");
                            }
                            Log.ErrorFormat("BRAVALIAAccountController.EditAccount: update_accountResponse.result == {0}", outcome.result.ToString());
                            throw new AccountOperatorException("exc_unexpected");
                        }
                        AccountsControllerResult result = new AccountsControllerResult();
                        result.DeviceID = this.DeviceID;
                        result.Result = true;
                        result.Count = restoreList.Count;
                        // Same event shape as EditAccounts: one ACCOUNT_CONTROLLER_RESULT per
                        // accepted batch, with Count set to the batch size.
                        if (!isCancled)
                        {
                            Messaging.GlobalEventArgs gea2 = new Messaging.GlobalEventArgs("ACCOUNT_CONTROLLER_RESULT");
                            gea2.GetProperties().Add("ACCOUNT_CONTROLLER_RESULT", result);
                            Messaging.EventManagerFactory.GetEventManager().FireEvent("ACCOUNT_CONTROLLER_RESULT", this, gea2);
                        }
                        restoreList.Clear();
                    }
                }
                Log.Debug("BRAVALIAAccountController.RemoveAccounts: RemoveAccount finished.");
            }
            catch (Exception exc)
            {
                Log.ErrorFormat("BRAVALIAAccountController.RemoveAccounts.Exceprion.Message: {0}", exc.Message);
                Log.ErrorFormat("BRAVALIAAccountController.RemoveAccounts.Exceprion.StackTrace: {0}", exc.StackTrace);
                if (exc is AccountControllerException)
                {
                    throw exc;
                }
                throw new AccountOperatorException("exc_timeout");
            }
            finally
            {
                eventManager.RemoveHandler("ACCOUNT_CONTROLLER_CANCLE_EVENT", eventHandler);
            }
            Log.Debug("BRAVALIAAccountController.RemoveAccounts: RemoveAccounts finished.");
        }


        /// <summary>
        /// Adds one account through AddAccounts. The capacity check, the cancel handling and the
        /// batch path therefore apply to a single account too.
        /// </summary>
        public override void AddAccount(AccountsValue account)
        {
            Log.Debug("BRAVALIAAccountController.AddAccount: AddAccount called.");
            // The list cache is cleared because the account set is about to change.
            accountListCache = null; // Cache cleared
            try
            {
                AccountsValue[] accounts = new AccountsValue[] { account };
                AddAccounts(accounts);
            }
            catch (Exception exc)
            {
                Log.ErrorFormat("BRAVALIAAccountController.AddAccount.Exceprion.Message: {0}", exc.Message);
                Log.ErrorFormat("BRAVALIAAccountController.AddAccount.Exceprion.StackTrace: {0}", exc.StackTrace);
                if (exc is AccountControllerException)
                {
                    throw exc;
                }
                throw new AccountOperatorException("exc_timeout");
            }
        }

        /// <summary>
        /// Adds accounts after checking free capacity, computed from GetAccountCount over SNMP and
        /// accountModel.MaxAccount. CreateSetData builds each batch in add mode, so a new account
        /// without an applicable limit gets one entry with mode off. The device results entry_exist
        /// and full map to exc_add_account and exc_max_account.
        /// </summary>
        public override void AddAccounts(AccountsValue[] accounts)
        {
            Log.Debug("BRAVALIAAccountController.AddAccounts: AddAccounts called.");
            bool isCancled = false;
            Messaging.IEventManager eventManager = Fenvevo.Core.Services.Messaging.EventManagerFactory.GetEventManager();
            Messaging.GlobalEventHandler eventHandler = (sender, gea) =>
            {
                if (gea["device_id"].Equals(this.DeviceID))
                {
                    isCancled = true;
                }
            };
            eventManager.AddHandler("ACCOUNT_CONTROLLER_CANCLE_EVENT", eventHandler);
            // Cleared here as well, so the cache is reset whether accounts arrive through
            // AddAccount or directly.
            accountListCache = null; // Cache cleared
            try
            {
                Log.Debug("BRAVALIAAccountController.AddAccounts: Get getListResponse.");
                // GetAccountCount unlocks SNMP security itself and returns -1 when that fails,
                // which the check below turns into an error before any request is sent.
                int accountNum = GetAccountCount();
                bool overAccountNumException = false;
                // -1 is what GetAccountCount returns when SNMP security could not be unlocked, so
                // the free slots cannot be computed.
                if (accountNum == -1)
                {
                    Log.Error("BRAVALIAAccountController.AddAccounts: accountNum");
                    throw new AccountOperatorException("exc_obtain_counter_base");
                }
                int requestAccounts = accounts.Length;
                // remain is the number of free slots on the device. With MaxAccount 100, 95
                // accounts present and 8 requested, count becomes 5. Only the first 5 are added,
                // and exc_over_account_num is thrown afterwards.
                int remain = accountModel.MaxAccount - accountNum;
                int count = accounts.Length;
                // A full device is rejected before any request is sent.
                if (remain == 0)
                {
                    Log.Error("BRAVALIAAccountController.AddAccounts: accounts.Length");
                    throw new AccountOperatorException("exc_over_account_num");
                }
                if (remain < count)
                {
                    count = remain;
                    overAccountNumException = true;
                }

                AccountsValue[] restoreRequest = new AccountsValue[count];
                // The accounts kept are the first count entries of the input, in input order. The
                // batching below then sends them from the end backwards.
                for (int rr = 0; rr < count; rr++)
                { 
                    // Cancelling while copying returns before any request is sent, without an
                    // error.
                    if (isCancled) 
                    { 
                        return; 
                    }
                    restoreRequest[rr] = accounts[rr];
                }

                if (restoreRequest.Length != 0)
                {
                    List<AccountsValue> restoreList = new List<AccountsValue> { };
                    const int waitNum = 20;
                    for (int rst = restoreRequest.Length; rst > 0; rst--)
                    {
                        if (isCancled) return;
                        restoreList.Add(restoreRequest[rst - 1]);
                        if (restoreList.Count == waitNum || rst == 1)
                        {
                            ACCOUNT_INFORMATION_ENTRY[] value = new ACCOUNT_INFORMATION_ENTRY[restoreList.Count];
                            // true selects add mode in CreateSetData. No current limits are read
                            // from the device, and default entries use mode off.
                            value = CreateSetData(restoreList.ToArray(), value, true);
                            var outcome = service.add_account_information(value);
                            if (outcome.result != RESULT_CODE_TYPE.result_success)
                            {
                                // entry_exist and unlisted codes both become exc_add_account, and
                                // only full is reported as exc_max_account. In either case,
                                // earlier batches stay added.
                                switch (outcome.result)
                                {
                                    case RESULT_CODE_TYPE.entry_exist:
                                        Log.ErrorFormat("BRAVALIAAccountController.AddAccounts: addResponse.result == {0}", outcome.result);
                                        throw new AccountOperatorException("exc_add_account");
                                    case RESULT_CODE_TYPE.full:
                                        Log.ErrorFormat("BRAVALIAAccountController.AddAccounts: addResponse.result == {0}", outcome.result);
                                        throw new AccountOperatorException("exc_max_account");
                                    default:
                                        Log.ErrorFormat("BRAVALIAAccountController.AddAccounts: addResponse.result == {0}", outcome.result);
                                        throw new AccountOperatorException("exc_add_account");
                                }
                            }
                            AccountsControllerResult result = new AccountsControllerResult();
                            result.DeviceID = this.DeviceID;
                            result.Result = true;
                            result.Count = restoreList.Count;
                            if (!isCancled)
                            {
                                Messaging.GlobalEventArgs gea2 = new Messaging.GlobalEventArgs("ACCOUNT_CONTROLLER_RESULT");
                                gea2.GetProperties().Add("ACCOUNT_CONTROLLER_RESULT", result);
                                Messaging.EventManagerFactory.GetEventManager().FireEvent("ACCOUNT_CONTROLLER_RESULT", this, gea2);
                            }
                            restoreList.Clear();
                        }
                    }
                }

                // This is thrown only after the accepted part was added. The caller gets an error
                // even though some accounts now exist on the device.
                if (overAccountNumException)
                {
                    Log.Error("BRAVALIAAccountController.AddAccounts: accounts.Length");
                    throw new AccountOperatorException("exc_over_account_num");
                }
                Log.Debug("BRAVALIAAccountController.AddAccount: AddAccount finished.");
            }
            catch (Exception exc)
            {
                Log.ErrorFormat("BRAVALIAAccountController.AddAccount.Exceprion.Message: {0}", exc.Message);
                Log.ErrorFormat("BRAVALIAAccountController.AddAccount.Exceprion.StackTrace: {0}", exc.StackTrace);
                if (exc is AccountControllerException)
                {
                    throw exc;
                }
                throw new AccountOperatorException("exc_timeout");
            }
            finally
            {
                eventManager.RemoveHandler("ACCOUNT_CONTROLLER_CANCLE_EVENT", eventHandler);
            }
        }

        /// <summary>
        /// Deletes every account in three requests: read the configuration, call
        /// delete_all_account_information, then write the saved configuration back. If the delete
        /// succeeds but the write-back fails, the accounts are gone and the caller still gets
        /// exc_unexpected.
        /// </summary>
        public override void RemoveAllAccounts()
        {
            Log.Debug("BRAVALIAAccountController.RemoveAllAccounts: RemoveAllAccounts called.");
            try
            {
                Log.Debug("BRAVALIAAccountController.RemoveAllAccounts: Get getResponse.");
                // The configuration is read before deleting all accounts and written back
                // afterwards. This keeps the accounting settings as they were before the delete.
                AccountingManagement.get_account_configurationRequest getSetting = new AccountingManagement.get_account_configurationRequest();
                // A failed read stops here, before anything is deleted.
                AccountingManagement.get_account_configurationResponse allSetting = service.get_account_configuration(getSetting);
                if (allSetting.result != RESULT_CODE_TYPE.result_success)
                {
                    Log.ErrorFormat("BRAVALIAAccountController.GetDeviceAccountSettings: get_account_configResponse.result == {0}",
                        allSetting.result.ToString());
                    throw new AccountOperatorException("exc_unexpected");
                }

                Log.Debug("BRAVALIAAccountController.RemoveAllAccounts: Get getResponse.");
                AccountingManagement.delete_all_account_informationRequest clearAccounts = new AccountingManagement.delete_all_account_informationRequest();
                // The delete runs only after a successful read, so the configuration to restore is
                // always in hand at this point.
                AccountingManagement.delete_all_account_informationResponse result = service.delete_all_account_information(clearAccounts);
                if (result.result != RESULT_CODE_TYPE.result_success)
                {
                    Log.ErrorFormat("BRAVALIAAccountController.RemoveAllAccounts: clear_allResponse.result == {0}", 
                        result.result.ToString());
                    throw new AccountOperatorException("exc_unexpected");
                }

                AccountingManagement.set_account_configurationRequest setAllSetting = new AccountingManagement.set_account_configurationRequest();
                setAllSetting.account_management = new ACCOUNT_MANAGEMENT_ENTRY();
                // The configuration object read from the device is sent back as it was received.
                // The empty entry created on the line above is replaced.
                setAllSetting.account_management = allSetting.account_management;
                AccountingManagement.set_account_configurationResponse setSetResponse = service.set_account_configuration(setAllSetting);
                if (setSetResponse.result != RESULT_CODE_TYPE.result_success)
                {
                    Log.ErrorFormat("BRAVALIAAccountController.RemoveAllAccounts: set_account_configRespnse.result == {0}",
                        setSetResponse.result.ToString());
                    throw new AccountOperatorException("exc_unexpected");
                }
                Log.Debug("BRAVALIAAccountController.RemoveAllAccounts: ResetAllAccount finished.");
            }
            catch (Exception exc)
            {
                Log.ErrorFormat("BRAVALIAAccountController.RemoveAllAccounts.Exceprion.Message: {0}", exc.Message);
                Log.ErrorFormat("BRAVALIAAccountController.RemoveAllAccounts.Exceprion.StackTrace: {0}", exc.StackTrace);
                if (exc is AccountControllerException)
                {
                    throw exc;
                }
                throw new AccountOperatorException("exc_timeout");
            }
        }

        /// <summary>
        /// This resets the counters of every account on the device in one request.
        /// </summary>
        public override void ResetAllAccountCounters()
        {
            Log.Debug("BRAVALIAAccountController.ResetAllAccount: ResetAllAccount called.");
            try
            {
                Log.Debug("BRAVALIAAccountController.ResetAllAccount: Get getResponse.");
                AccountingManagement.clear_all_counterRequest clearCounter = new AccountingManagement.clear_all_counterRequest();
                // One request covers all accounts, so there is no batching, cancel handling or
                // result event here. Any non-success result becomes exc_unexpected.
                AccountingManagement.clear_all_counterResponse result = service.clear_all_counter(clearCounter);
                if (result.result != RESULT_CODE_TYPE.result_success)
                {
                    Log.ErrorFormat("BRAVALIAAccountController.ResetAllAccount: clear_allResponse.result == {0}", 
                        result.result.ToString());
                    throw new AccountOperatorException("exc_unexpected");
                }
                Log.Debug("BRAVALIAAccountController.ResetAllAccount: ResetAllAccount finished.");
            }
            catch (Exception exc)
            {
                Log.ErrorFormat("BRAVALIAAccountController.ResetAllAccount.Exceprion.Message: {0}", exc.Message);
                Log.ErrorFormat("BRAVALIAAccountController.ResetAllAccount.Exceprion.StackTrace: {0}", exc.StackTrace);
                if (exc is AccountControllerException)
                {
                    throw exc;
                }
                throw new AccountOperatorException("exc_timeout");
            }
        }

        /// <summary>
        /// Clears the counters of one account by code with clear_counter. no_such_entry becomes
        /// exc_nosuch_account, and other failures map as in RemoveAccount.
        /// </summary>
        public override void ResetAccountCounter(AccountsValue account)
        {
            Log.Debug("BRAVALIAAccountController.ResetAccountCounter: ResetAccountCounter called.");
            try
            {
                Log.Debug("BRAVALIAAccountController.ResetAccountCounter: Get getResponse.");
                AccountingManagement.clear_counterRequest clearCounter = new AccountingManagement.clear_counterRequest();
                // The caller's AccountID is copied before the conversion below, so the account
                // object itself keeps "Other".
                clearCounter.code = account.AccountID;
                // Convert for BRAVALIA
                const string defaultAccount = "Other";
                const string otherAccount = "OTHER";
                // The same "Other" to "OTHER" conversion as for deletion is applied to the counter
                // reset.
                if (clearCounter.code == defaultAccount)
                    clearCounter.code = otherAccount;

                AccountingManagement.clear_counterResponse result = service.clear_counter(clearCounter);
                if (result.result != RESULT_CODE_TYPE.result_success)
                {
                    if (result.result == RESULT_CODE_TYPE.no_such_entry)
                    {
                        Log.ErrorFormat("BRAVALIAAccountController.EditAccount: update_accountResponse.result == {0}", 
                            result.result.ToString());
                        throw new AccountOperatorException("exc_nosuch_account");
                    }
                    Log.ErrorFormat("BRAVALIAAccountController.EditAccount: update_accountResponse.result == {0}", 
                        result.result.ToString());
                    throw new AccountOperatorException("exc_unexpected");
                }
                Log.Debug("BRAVALIAAccountController.ResetAccountCounter: ResetAllAccount finished.");
            }
            catch (Exception exc)
            {
                Log.ErrorFormat("BRAVALIAAccountController.ResetAccountCounter.Exceprion.Message: {0}", exc.Message);
                Log.ErrorFormat("BRAVALIAAccountController.ResetAccountCounter.Exceprion.StackTrace: {0}", exc.StackTrace);
                if (exc is AccountControllerException)
                {
                    throw exc;
                }
                throw new AccountOperatorException("exc_timeout");
            }
        }


        /// <summary>
        /// Returns -1 when SNMP security cannot be unlocked. Callers must treat -1 as "unknown",
        /// not as zero accounts.
        /// </summary>
        public override int GetAccountCount()
        {
            Log.Debug("BRAVALIAAccountController.GetAccountCount: GetAccountCount called.");
            int AccountCount = -1;
            try
            {
                // A new SNMP controller is requested on each call. Its count is used only after
                // UnlockSecurity returns true; otherwise -1 is returned.
                SNMPAccountController snmpAccountController = SNMPAccountController.GetController(Params, ModelName, DeviceID);
                if (snmpAccountController.UnlockSecurity())
                {
                    AccountCount = snmpAccountController.GetAccountCount();
                }
            }
            catch (Exception exc)
            {
                Log.ErrorFormat("BRAVALIAAccountController.GetAccountCount.Exceprion.Message: {0}", exc.Message);
                Log.ErrorFormat("BRAVALIAAccountController.GetAccountCount.Exceprion.StackTrace: {0}", exc.StackTrace);
                if (exc is AccountControllerException)
                {
                    throw exc;
                }
                throw new AccountOperatorException("exc_timeout");
            }
            Log.Debug("BRAVALIAAccountController.GetAccountCount: GetAccountCount finished.");
            return AccountCount;
        }

        /// <summary>
        /// Reads one account by code and returns it with counters adjusted for the current device
        /// settings. One call costs a search request, a get_counter request, a full
        /// GetDeviceAccountSettings read and the SNMP adjustment.
        /// </summary>
        public override AccountsValue GetAccount(string AccountCode)
        {
            // The object starts with the caller's code. AccountInformationConfig then replaces
            // AccountID with the code the device returns, and GetCounters queries with that code.
            AccountsValue account = new AccountsValue(AccountCode);
            Log.Debug("BRAVALIAAccountController.GetAccount: GetAccount called.");
            try
            {
                Log.Debug("BRAVALIAAccountController.GetAccount: Get getResponse.");
                // An account is built in three steps: its settings by code, then its counters,
                // then the SNMP adjustment that uses the current device settings.
                account = GetAccountInformation(account, AccountCode);
                account = GetCounters(account);
                AccountsDeviceValue accountsDeviceValue = new AccountsDeviceValue();
                // A full settings read runs on every GetAccount call, including its SNMP access
                // and the system settings request.
                accountsDeviceValue = GetDeviceAccountSettings();
                // Counteradjust receives the account after GetCounters has filled the derived
                // totals, together with the balance pattern, fax port count and media size list
                // just read.
                account = SNMPAccountController.GetController(Params, ModelName, DeviceID).Counteradjust(account, 
                    accountsDeviceValue.BalancePattern, accountsDeviceValue.FaxPortNum, accountsDeviceValue.MediaSize, true);
                // The device code "OTHER" is returned to callers as "Other".
                if (account.AccountID == "OTHER")
                {
                    account.AccountID = "Other";
                }
            }
            catch (Exception exc)
            {
                Log.ErrorFormat("BRAVALIAAccountController.configurationResponse.Exceprion.Message: {0}", exc.Message);
                Log.ErrorFormat("BRAVALIAAccountController.configurationResponse.Exceprion.StackTrace: {0}", exc.StackTrace);
                if (exc is AccountControllerException)
                {
                    throw exc;
                }
                throw new AccountOperatorException("exc_timeout");
            }
            Log.Debug("BRAVALIAAccountController.GetAccount: GetAccount finished.");
            return account;
        }

        /// <summary>
        /// Lists all accounts through a device-side enumeration. It creates the enumeration, polls
        /// pages until the last one, builds each account with AccountInformationConfig, GetCounters
        /// and Counteradjust, and then destroys the enumeration. One result event with Count 1 is
        /// fired per account.
        /// </summary>
        public override AccountsListValue GetAccountList()
        {
            AccountsListValue accountsListValue = new AccountsListValue();
            Log.Debug("BRAVALIAAccountController.GetAccountList: GetAccountList called.");
            bool isCancled = false;
            Messaging.IEventManager eventManager = Fenvevo.Core.Services.Messaging.EventManagerFactory.GetEventManager();
            Messaging.GlobalEventHandler eventHandler = (sender, gea) =>
            {
                if (gea["device_id"].Equals(this.DeviceID))
                {
                    isCancled = true;
                }
            };
            eventManager.AddHandler("ACCOUNT_CONTROLLER_CANCLE_EVENT", eventHandler);
            // Cleared before listing, so no entries from an earlier call remain until the first
            // page arrives.
            accountListCache = null; // Cache cleared
            try
            {
                Log.Debug("BRAVALIAAccountController.GetSectionCode: get_account_configurationRequest");
                AccountsDeviceValue accountsDeviceValue = new AccountsDeviceValue();
                // The device settings are read once per listing. Their balance pattern, fax port
                // count and media sizes feed Counteradjust for every account.
                accountsDeviceValue = GetDeviceAccountSettings();

                // One SNMP controller is obtained for the whole listing and reused for every
                // account's adjustment.
                SNMPAccountController snmpAccountController = SNMPAccountController.GetController(Params, ModelName, DeviceID);
                const int PageNum = 20;
                // The response holds an enumeration handle. It is passed with each page request
                // and with the destroy request at the end.
                AccountingManagement.create_account_information_enumerationRequest setCreateEnum = new AccountingManagement.create_account_information_enumerationRequest();
                // The enumeration is created with a page size of 20 entries.
                setCreateEnum.number = PageNum;
                AccountingManagement.create_account_information_enumerationResponse getEnumeration = service.create_account_information_enumeration(setCreateEnum);
                if (getEnumeration.result != RESULT_CODE_TYPE.result_success)
                {
                    Log.ErrorFormat("BRAVALIAAccountController.GetAccountList: enumerationResponse.result == {0}", getEnumeration.result.ToString());
                    // A failed creation is reported as exc_timeout rather than exc_unexpected.
                    throw new AccountOperatorException("exc_timeout");
                }

                // The listing loop polls the enumeration. under_generation waits one second and
                // asks again. result_success processes a page and loops for the next one.
                // partial_result_success processes its page and ends the loop. Any other result
                // aborts with exc_timeout.
                while (true)
                {
                    if (isCancled) 
                    { 
                        // Returning on cancel returns the accounts gathered so far and skips
                        // destroying the enumeration below.
                        return accountsListValue; 
                    }
                    Log.Debug("BRAVALIAAccountController.GetAccountList: Get getListResponse.");
                    AccountingManagement.get_account_information_listRequest getListRequest = new AccountingManagement.get_account_information_listRequest();
                    // Each request is a new object that carries only the enumeration handle, so
                    // which page comes next is tracked by the device.
                    getListRequest.enumeration = getEnumeration.enumeration;
                    AccountingManagement.get_account_information_listResponse listResponse = service.get_account_information_list(getListRequest);
                    Log.DebugFormat("BRAVALIAAccountController.GetAccountList: getListResponse.result == {0}", listResponse.result.ToString());
                    // The number of under_generation polls has no upper bound here. The loop ends
                    // on the last page, an error result, an exception or cancellation.
                    if (listResponse.result == RESULT_CODE_TYPE.under_generation)
                    {
                        Log.Debug("BRAVALIAAccountController.GetAccountList: Go to sleep for a while");
                        // Each wait is waitForAWhileConst, 1000 ms, so ten under_generation
                        // answers add about ten seconds before the first page.
                        System.Threading.Thread.Sleep(waitForAWhileConst);
                    }
                    else if (listResponse.result == RESULT_CODE_TYPE.result_success 
                        || listResponse.result == RESULT_CODE_TYPE.partial_result_success)
                    {
                        if (isCancled)
                        {
                            return accountsListValue;
                        }

                        // The cache holds only the most recently received page. Adding accounts,
                        // fetching counters or listing again clears it.
                        accountListCache = listResponse.account_information; // Cache data
                        foreach (ACCOUNT_INFORMATION_ENTRY accountInfo in listResponse.account_information)
                        {
                            if (isCancled) 
                            { 
                                return accountsListValue; 
                            }

                            // The device code is the starting AccountID. AccountInformationConfig
                            // then fills the names, fax restriction and limits from the same
                            // entry.
                            AccountsValue account = new AccountsValue(accountInfo.group.code);
                            account = AccountInformationConfig(account, accountInfo);
                            // Each listed account costs one more get_counter request plus the SNMP
                            // counter adjustment.
                            account = GetCounters(account);
                            account = snmpAccountController.Counteradjust(account, 
                                accountsDeviceValue.BalancePattern, accountsDeviceValue.FaxPortNum, accountsDeviceValue.MediaSize, true);
                            // The account is added before the cancel check below. An account whose
                            // counters were fetched stays in the returned list even when the
                            // cancel arrives at that moment.
                            accountsListValue.AddAccount(account);
                            AccountsControllerResult result = new AccountsControllerResult();
                            result.DeviceID = this.DeviceID;
                            result.Result = true;
                            result.Account = account;
                            result.Count = 1;
                            // A cancel here ends the page without an event for this account. If
                            // this page was the last one, the loop still exits normally and
                            // destroys the enumeration; otherwise the next iteration returns.
                            if (isCancled)
                            {
                                break;
                            }
                            if (!isCancled)
                            {
                                Messaging.GlobalEventArgs gea2 = new Messaging.GlobalEventArgs("ACCOUNT_CONTROLLER_RESULT");
                                gea2.GetProperties().Add("ACCOUNT_CONTROLLER_RESULT", result);
                                Messaging.EventManagerFactory.GetEventManager().FireEvent("ACCOUNT_CONTROLLER_RESULT", this, gea2);
                            }
                        }

                        if (listResponse.result == RESULT_CODE_TYPE.partial_result_success)
                        {
                            break;
                        }
                    }
                    else
                    {
                        Log.ErrorFormat("BRAVALIAAccountController.GetAccountList: getListResponse.result == {0}",
                            listResponse.result.ToString());
                        throw new AccountOperatorException("exc_timeout");
                    }
                }

                Log.Debug("BRAVALIAAccountController.GetAccountList: List was gotten. try to destroy enumeration");
                // Failing to destroy the enumeration is only logged. The list already gathered is
                // still returned.
                try
                {
                    AccountingManagement.destroy_account_information_enumerationRequest setDestroyEnum =
                        new AccountingManagement.destroy_account_information_enumerationRequest();
                    setDestroyEnum.enumeration = getEnumeration.enumeration;
                    // The response of the destroy call is not checked; only an exception is
                    // logged.
                    service.destroy_account_information_enumeration(setDestroyEnum);
                }
                catch (Exception exc)
                {
                    Log.ErrorFormat("BRAVALIAAccountController.GetAccountList.Exceprion.Message: {0}", exc.Message);
                    Log.ErrorFormat("BRAVALIAAccountController.GetAccountList.Exceprion.StackTrace: {0}", exc.StackTrace);
                }
            }
            catch (Exception exc)
            {
                Log.ErrorFormat("BRAVALIAAccountController.GetAccountList.Exceprion.Message: {0}", exc.Message);
                Log.ErrorFormat("BRAVALIAAccountController.GetAccountList.Exceprion.StackTrace: {0}", exc.StackTrace);
                if (exc is AccountControllerException)
                {
                    throw exc;
                }
                throw new AccountOperatorException("exc_timeout");
            }
            finally 
            {
                eventManager.RemoveHandler("ACCOUNT_CONTROLLER_CANCLE_EVENT", eventHandler);
            }
            Log.Debug("BRAVALIAAccountController.GetAccountList: GetAccountList finished.");
            return accountsListValue;
        }

        /// <summary>
        /// Always returns true. A failed login surfaces as an AccountAuthenticationException, not
        /// as false.
        /// </summary>
        public override bool UnlockSecurity()
        {
            // Login puts the token on both proxies. Later operations run under it until
            // LockSecurity calls Logout.
            Login();
            return true;
        }

        /// <summary>
        /// Always returns true. Logout errors are ignored.
        /// </summary>
        public override bool LockSecurity()
        {
            // Logout clears only the account proxy's token.
            Logout();
            return true;
        }

        /// <summary>
        /// Returns accountMdoel as it is. The constructor stores this result in accountModel before
        /// StartService runs.
        /// </summary>
        public override AccountModel GetModelInfo()
        {
            return accountMdoel;
        }

        private const int operationStep = 20;

        #region private methods

        /// <summary>
        /// Fills the SNMP-sourced fields of value in place and returns the same object. These are
        /// the model type, fax port count, metric flag, account count, count limit base and
        /// maximum, and the media name and type lists.
        /// </summary>
        private AccountsDeviceValue
            SnmpSetting(AccountsDeviceValue value)
        {
            // Any failure here, including the failed unlock, is swallowed. The value is returned
            // with only the fields set before the failure, and the rest keep their defaults.
            try
            {
                SNMPAccountController snmpAccountController = SNMPAccountController.GetController(Params, ModelName, DeviceID);
                if (snmpAccountController.UnlockSecurity())
                {
                    value.MfpModel = snmpAccountController.IsMfpModel();
                    value.FaxPortNum = snmpAccountController.GetFaxPortNum();
                    value.Japan_Metric = snmpAccountController.GetJapanMetric();
                    value.AccountsNum = snmpAccountController.GetAccountCount();
                    value.CountLimit_Base = snmpAccountController.CountLimitBase();
                    value.CountLimit_Max = snmpAccountController.CountLimitMax();
                    value.MediaSizeList = snmpAccountController.GetMediaNameList();
                    value.MediaTypeList = snmpAccountController.GetMediaTypeList();
                }
                else
                {
                    Log.Error("BRAVALIAAccountController.SnmpSetting: UnlockSecurity");
                    // This throw only reaches the catch below, which returns value. Callers
                    // therefore never receive exc_obtain_counter_base from this method.
                    throw new AccountOperatorException("exc_obtain_counter_base");
                }
            }
            catch
            { 
                return value;
            }
            return value;
        }

        /// <summary>
        /// Logs in through the login controller and gives the token to both proxies. FailByPwd
        /// throws exc_timeout inside the try, but the catch below replaces every exception. All
        /// login failures after the null check therefore reach callers as
        /// AccountAuthenticationException with the localized auth_fail message.
        /// </summary>
        private void
            Login()
        {
            Log.Debug("BRAVALIAAccountController.Login: Login called.");
            // This check sits before the try, so it is the one login failure that keeps its
            // exc_timeout message.
            if (service == null)
            {
                Log.Error("BRAVALIAAccountController.Login: service == null.");
                throw new AccountAuthenticationException("exc_timeout");
            }
            try
            {
                LoginResult loginResult = loginController.Login(true);
                switch (loginResult.ResultCode)
                {
                    case LoginResult.LoginResultCodeType.Success:
                        // Both SOAP services share the same user token from one login.
                        service.UserToken = deviceSettService.UserToken = loginResult.UserToken;
                        break;
                    case LoginResult.LoginResultCodeType.FailByPwd:
                        Log.ErrorFormat("BRAVALIAAccountController.Login: statusResponse.result == {0}",
                            LoginResult.LoginResultCodeType.FailByPwd.ToString());
                        throw new AccountAuthenticationException("exc_timeout");
                    case LoginResult.LoginResultCodeType.FailByUnknowError:
                    default:
                        Log.ErrorFormat("BRAVALIAAccountController.Login: loginResponse.result == {0}",
                            LoginResult.LoginResultCodeType.FailByUnknowError.ToString());
                        throw new AccountAuthenticationException(ControllerHelper.GetLocalized("auth_fail"));
                }
                Log.Debug("BRAVALIAAccountController.Login: Login called. service.UserToken obtained.");
            }
            catch (Exception exc)
            {
                // Only the account proxy's token is reset. The device settings proxy keeps
                // whatever token it held.
                service.UserToken = null;
                Log.ErrorFormat("BRAVALIAAccountController.Login: Exeption.Message: {0}", exc.Message);
                Log.ErrorFormat("BRAVALIAAccountController.Login: Exeption.StackTrace: {0}", exc.StackTrace);
                throw new AccountAuthenticationException(ControllerHelper.GetLocalized("auth_fail"));
            }

            Log.Debug("BRAVALIAAccountController.Login: Login Finished.");
        }

        /// <summary>
        /// Releases the account proxy's token through the login controller. The device settings
        /// proxy's token is not cleared here.
        /// </summary>
        private void
        Logout()
        {
            Log.Debug("BRAVALIAAccountController.Logout: Logout called.");
            // Without a proxy there is no token to release and nothing to reset.
            if (service == null)
            {
                return;
            }
            try
            {
                // Logout on the device is attempted only when a token is held. Errors from it are
                // ignored.
                if (service.UserToken != null)
                {
                    loginController.Logout(service.UserToken);
                    Log.Debug("BRAVALIAAccountController.Logout: Logout called. : service.UserToken released.");
                }
            }
            catch (Exception)
            {
 
            }
            // The token is cleared even when the device logout failed, so the next call has to log
            // in again.
            service.UserToken = null;
            Log.Debug("BRAVALIAAccountController.Logout: Logout Finished.");
        }
        #endregion

        #region Interface Implementaion
        /// <summary>
        /// Creates both SOAP proxies, points them at the configured device and sets their timeouts,
        /// then checks the credentials once.
        /// </summary>
        private void
            StartService()
        {
            // A new proxy is created each time this runs, so a token held by an earlier proxy is
            // not carried over.
            service = new AccountManagementService();
            // The generated proxy URL points at a fixed local address. That prefix is replaced
            // with the configured device URI, so any other path part of the proxy URL is kept.
            service.Url = service.Url.Replace("http://127.0.0.1:9090", soapParams.Uri);
            service.Timeout = soapParams.SoapTimeout;
            // A missing DeviceSettingService is tolerated. Every later use of deviceSettService is
            // inside its own try block, which falls back or only logs.
            try
            {
                deviceSettService = new DeviceSettings.DeviceSettingService();
                // The device settings proxy gets the same base address replacement and the same
                // timeout as the account proxy.
                deviceSettService.Url = deviceSettService.Url.Replace("http://127.0.0.1:9090", soapParams.Uri);
                deviceSettService.Timeout = soapParams.SoapTimeout;
            }
            catch (Exception)
            {
                Log.Debug("BRAVALIAAccountController.StartService: DeviceSettingService was not created.");
            }
            // Logging in and straight out again checks that the device accepts the credentials. A
            // failure throws AccountAuthenticationException out of the constructor.
            Login();
            Logout();
        }

        /// <summary>
        /// Logs out and drops both proxies. After this, Login throws because service is null.
        /// </summary>
        private void
            EndService()
        {
            Logout();
            service = null;
            deviceSettService = null;
        }

        /// <summary>
        /// Maps one device account entry onto an AccountsValue. The device name "others-department"
        /// is shown as "Other", with an empty sub name.
        /// </summary>
        private AccountsValue
            AccountInformationConfig(AccountsValue accountsValue, ACCOUNT_INFORMATION_ENTRY response)
        {

            // AccountID is replaced by the device code, so the result carries the device's
            // spelling whatever code the caller started with.
            accountsValue.AccountID = response.group.code;
            // A null name leaves AccountName unchanged, and a null furigana below likewise leaves
            // AccountSubName unchanged.
            if (response.group.name != null)
            {
                if (response.group.name.Equals("others-department"))
                {
                    accountsValue.AccountName = "Other";
                }
                else
                {
                accountsValue.AccountName = response.group.name;
            }
            }

            if (response.group.furigana != null)
            {
                if (response.group.furigana.Equals("others-department"))
                {
                    accountsValue.AccountSubName = string.Empty;
            }
                else
                {
            accountsValue.AccountSubName = response.group.furigana;
        }
            }
            // Without a limit block the fax port restriction is reported as Unknouwn.
            if (response.limit != null)
            {
            // both maps to Inhibition_Port2 and port1 maps to Inhibition_Port1. CreateSetData
            // sends Inhibition_Port2 back as both.
            switch (response.limit.limit_fax_port)
            {
                case LIMIT_FAX_PORT_TYPE.both:
                    accountsValue.FaxPortRestriction = faxPortRestrictions.Inhibition_Port2;
                    break;
                case LIMIT_FAX_PORT_TYPE.port1:
                    accountsValue.FaxPortRestriction = faxPortRestrictions.Inhibition_Port1;
                    break;
                case LIMIT_FAX_PORT_TYPE.off:
                    accountsValue.FaxPortRestriction = faxPortRestrictions.No_Restriction;
                    break;
                default:
                    accountsValue.FaxPortRestriction = faxPortRestrictions.Unknouwn;
                    break;
            }
            }
            else
            {
                accountsValue.FaxPortRestriction = faxPortRestrictions.Unknouwn;
            }

            // The balance holders are recreated, so limits from a previous fill do not remain.
            // Only kinds present in limit_setting are set; an entry without a limit block or
            // without settings leaves them all unset.
            accountsValue.BalItemValue = new AccountsBalanceItemValue(accountsValue.AccountIndex);
            accountsValue.BalLimitValue = new AccountsBalanceLimitValue(accountsValue.AccountIndex);
            foreach (RESTRICTION_SETTING_ENTRY limitSetting in response.limit?.limit_setting ?? new RESTRICTION_SETTING_ENTRY[0])
            {
                // Kinds not listed here, such as the media counters, are ignored. Each case copies
                // count as int and maps the mode, and a mode outside the three known values
                // becomes Unknown.
                switch (limitSetting.kind)
                {
                    case COUNTER_KIND_TYPE.total_print:
                        // The count is cast to int here, and CreateSetData casts it back to uint
                        // when writing.
                        accountsValue.BalItemValue.BalItem_TotalPrint = (int)limitSetting.count;
                        switch (limitSetting.mode)
                        {
                            case LIMIT_TYPE.counter_limit:
                                accountsValue.BalLimitValue.BalLim_TotalPrint = balanceLimits.CounterLimit;
                                break;
                            case LIMIT_TYPE.reject_usage:
                                accountsValue.BalLimitValue.BalLim_TotalPrint = balanceLimits.RejectUsage;
                                break;
                            case LIMIT_TYPE.off:
                                accountsValue.BalLimitValue.BalLim_TotalPrint = balanceLimits.OFF;
                                break;
                            default:
                                accountsValue.BalLimitValue.BalLim_TotalPrint = balanceLimits.Unknown;
                                break;
                        }
                        break;
                    case COUNTER_KIND_TYPE.full_color_print:
                        accountsValue.BalItemValue.BalItem_TotalFullColorPrint = (int)limitSetting.count;
                        switch (limitSetting.mode)
                        {
                            case LIMIT_TYPE.counter_limit:
                                accountsValue.BalLimitValue.BalLim_TotalFullColorPrint = balanceLimits.CounterLimit;
                                break;
                            case LIMIT_TYPE.reject_usage:
                                accountsValue.BalLimitValue.BalLim_TotalFullColorPrint = balanceLimits.RejectUsage;
                                break;
                            case LIMIT_TYPE.off:
                                accountsValue.BalLimitValue.BalLim_TotalFullColorPrint = balanceLimits.OFF;
                                break;
                            default:
                                accountsValue.BalLimitValue.BalLim_TotalFullColorPrint = balanceLimits.Unknown;
                                break;
                        }
                        break;
                    case COUNTER_KIND_TYPE.mono_color_print:
                        accountsValue.BalItemValue.BalItem_TotalMonoColorPrint = (int)limitSetting.count;
                        switch (limitSetting.mode)
                        {
                            case LIMIT_TYPE.counter_limit:
                                accountsValue.BalLimitValue.BalLim_TotalMonoColorPrint = balanceLimits.CounterLimit;
                                break;
                            case LIMIT_TYPE.reject_usage:
                                accountsValue.BalLimitValue.BalLim_TotalMonoColorPrint = balanceLimits.RejectUsage;
                                break;
                            case LIMIT_TYPE.off:
                                accountsValue.BalLimitValue.BalLim_TotalMonoColorPrint = balanceLimits.OFF;
                                break;
                            default:
                                accountsValue.BalLimitValue.BalLim_TotalMonoColorPrint = balanceLimits.Unknown;
                                break;
                        }
                        break;

                    case COUNTER_KIND_TYPE.total_copy:
                        accountsValue.BalItemValue.BalItem_CopyTotal = (int)limitSetting.count;
                        switch (limitSetting.mode)
                        {
                            case LIMIT_TYPE.counter_limit:
                                accountsValue.BalLimitValue.BalLim_CopyTotal = balanceLimits.CounterLimit;
                                break;
                            case LIMIT_TYPE.reject_usage:
                                accountsValue.BalLimitValue.BalLim_CopyTotal = balanceLimits.RejectUsage;
                                break;
                            case LIMIT_TYPE.off:
                                accountsValue.BalLimitValue.BalLim_CopyTotal = balanceLimits.OFF;
                                break;
                            default:
                                accountsValue.BalLimitValue.BalLim_CopyTotal = balanceLimits.Unknown;
                                break;
                        }
                        break;
                    case COUNTER_KIND_TYPE.full_color_copy:
                        accountsValue.BalItemValue.BalItem_CopyFullColor = (int)limitSetting.count;
                        switch (limitSetting.mode)
                        {
                            case LIMIT_TYPE.counter_limit:
                                accountsValue.BalLimitValue.BalLim_CopyFullColor = balanceLimits.CounterLimit;
                                break;
                            case LIMIT_TYPE.reject_usage:
                                accountsValue.BalLimitValue.BalLim_CopyFullColor = balanceLimits.RejectUsage;
                                break;
                            case LIMIT_TYPE.off:
                                accountsValue.BalLimitValue.BalLim_CopyFullColor = balanceLimits.OFF;
                                break;
                            default:
                                accountsValue.BalLimitValue.BalLim_CopyFullColor = balanceLimits.Unknown;
                                break;
                        }
                        break;

                    case COUNTER_KIND_TYPE.mono_color_copy:
                        accountsValue.BalItemValue.BalItem_CopyMonoColor = (int)limitSetting.count;
                        switch (limitSetting.mode)
                        {
                            case LIMIT_TYPE.counter_limit:
                                accountsValue.BalLimitValue.BalLim_CopyMonoColor = balanceLimits.CounterLimit;
                                break;
                            case LIMIT_TYPE.reject_usage:
                                accountsValue.BalLimitValue.BalLim_CopyMonoColor = balanceLimits.RejectUsage;
                                break;
                            case LIMIT_TYPE.off:
                                accountsValue.BalLimitValue.BalLim_CopyMonoColor = balanceLimits.OFF;
                                break;
                            default:
                                accountsValue.BalLimitValue.BalLim_CopyMonoColor = balanceLimits.Unknown;
                                break;
                        }
                        break;

                    case COUNTER_KIND_TYPE.printer_total:
                        accountsValue.BalItemValue.BalItem_PrinterTotal = (int)limitSetting.count;
                        switch (limitSetting.mode)
                        {
                            case LIMIT_TYPE.counter_limit:
                                accountsValue.BalLimitValue.BalLim_PrinterTotal = balanceLimits.CounterLimit;
                                break;
                            case LIMIT_TYPE.reject_usage:
                                accountsValue.BalLimitValue.BalLim_PrinterTotal = balanceLimits.RejectUsage;
                                break;
                            case LIMIT_TYPE.off:
                                accountsValue.BalLimitValue.BalLim_PrinterTotal = balanceLimits.OFF;
                                break;
                            default:
                                accountsValue.BalLimitValue.BalLim_PrinterTotal = balanceLimits.Unknown;
                                break;
                        }
                        break;
                    // The printer_color limit mode is stored in BalLim_PrinterFullColor, while its
                    // count is stored in BalItem_PrinterColor.
                    case COUNTER_KIND_TYPE.printer_color:
                        accountsValue.BalItemValue.BalItem_PrinterColor = (int)limitSetting.count;
                        switch (limitSetting.mode)
                        {
                            case LIMIT_TYPE.counter_limit:
                                accountsValue.BalLimitValue.BalLim_PrinterFullColor = balanceLimits.CounterLimit;
                                break;
                            case LIMIT_TYPE.reject_usage:
                                accountsValue.BalLimitValue.BalLim_PrinterFullColor = balanceLimits.RejectUsage;
                                break;
                            case LIMIT_TYPE.off:
                                accountsValue.BalLimitValue.BalLim_PrinterFullColor = balanceLimits.OFF;
                                break;
                            default:
                                accountsValue.BalLimitValue.BalLim_PrinterFullColor = balanceLimits.Unknown;
                                break;
                        }
                        break;

                    case COUNTER_KIND_TYPE.scan_other:
                        accountsValue.BalItemValue.BalItem_ScanOther = (int)limitSetting.count;

                        switch (limitSetting.mode)
                        {
                            case LIMIT_TYPE.counter_limit:
                                accountsValue.BalLimitValue.BalLim_ScanOther = balanceLimits.CounterLimit;
                                break;
                            case LIMIT_TYPE.reject_usage:
                                accountsValue.BalLimitValue.BalLim_ScanOther = balanceLimits.RejectUsage;
                                break;
                            case LIMIT_TYPE.off:
                                accountsValue.BalLimitValue.BalLim_ScanOther = balanceLimits.OFF;
                                break;
                            default:
                                accountsValue.BalLimitValue.BalLim_ScanOther = balanceLimits.Unknown;
                                break;
                        }
                        break;
                    case COUNTER_KIND_TYPE.fax_send:
                        accountsValue.BalItemValue.BalItem_FaxSend = (int)limitSetting.count;

                        switch (limitSetting.mode)
                        {
                            case LIMIT_TYPE.counter_limit:
                                accountsValue.BalLimitValue.BalLim_FaxSend = balanceLimits.CounterLimit;
                                break;
                            case LIMIT_TYPE.reject_usage:
                                accountsValue.BalLimitValue.BalLim_FaxSend = balanceLimits.RejectUsage;
                                break;
                            case LIMIT_TYPE.off:
                                accountsValue.BalLimitValue.BalLim_FaxSend = balanceLimits.OFF;
                                break;
                            default:
                                accountsValue.BalLimitValue.BalLim_FaxSend = balanceLimits.Unknown;
                                break;
                        }
                        break;
                }
            }

            return accountsValue;
        }

        /// <summary>
        /// Looks up one account by code with search_account_information_by_code, fills the given
        /// object through AccountInformationConfig, then converts the "OTHER" names back.
        /// CreateSetData also calls it in edit mode to read an account's current limits.
        /// </summary>
        public AccountsValue
            GetAccountInformation(AccountsValue accountsValue, string accountCode)
        {
            Log.Debug("BRAVALIAAccountController.GetAccountInformation: Get getResponse.");
            // Convert for BRAVALIA
            const string defaultAccount = "Other";
            const string otherAccount = "OTHER";
            // The lookup uses the device code "OTHER". The name read back as "OTHER" is shown as
            // "Other", and a sub name of "OTHER" is cleared.
            if (accountCode == defaultAccount)
                accountCode = otherAccount;

            AccountingManagement.search_account_information_by_codeRequest setSearch =
                new AccountingManagement.search_account_information_by_codeRequest();
            setSearch.code = accountCode;
            AccountingManagement.search_account_information_by_codeResponse outcome = service.search_account_information_by_code(setSearch);
            // no_such_entry becomes exc_nosuch_account, and other non-success results become
            // exc_unexpected. This method has no catch, so transport exceptions reach the caller
            // unmapped.
            if (outcome.result != RESULT_CODE_TYPE.result_success)
            {
                if (outcome.result == RESULT_CODE_TYPE.no_such_entry)
                {
                    Log.ErrorFormat("BRAVALIAAccountController.EditAccount: update_accountResponse.result == {0}", outcome.result.ToString());
                    throw new AccountOperatorException("exc_nosuch_account");
                }
                Log.ErrorFormat("BRAVALIAAccountController.EditAccount: update_accountResponse.result == {0}", outcome.result.ToString());
                throw new AccountOperatorException("exc_unexpected");
            }
            accountsValue = AccountInformationConfig(accountsValue, outcome.account_information);

            if (accountsValue.AccountName == (string)otherAccount)
            {
                accountsValue.AccountName = (string)defaultAccount;
            }
            if (accountsValue.AccountSubName == (string)otherAccount)
            {
                accountsValue.AccountSubName = string.Empty;
            }
            return accountsValue;
        }

        /// <summary>
        /// Fills the preallocated value array, one entry per account, in the same order as
        /// accounts. It reads the device settings once per call, which is once per batch.
        /// </summary>
        private ACCOUNT_INFORMATION_ENTRY[]
            CreateSetData(AccountsValue[] accounts, ACCOUNT_INFORMATION_ENTRY[] value, bool addNew)
        {
            try
            {
                AccountsDeviceValue accountsDeviceValue = new AccountsDeviceValue();
                // This read supplies the balance pattern, fax port count and CountLimit_Max.
                // Below, they decide which limit kinds are sent and what a -1 count becomes.
                accountsDeviceValue = GetDeviceAccountSettings();
                for (int j = 0; j < accounts.Length; j++)
                {
                    value[j] = new ACCOUNT_INFORMATION_ENTRY();
                    value[j].group = new ACCOUNT_GROUP_ENTRY();
                    value[j].limit = new ACCOUNT_RESTRICTION_SETTING_ENTRY();
                }

                int i = 0;
                foreach (AccountsValue account in accounts)
                {
                    value[i].group = new ACCOUNT_GROUP_ENTRY();
                    value[i].limit = new ACCOUNT_RESTRICTION_SETTING_ENTRY();
                    // The code is copied into the entry before conversion, so the caller's account
                    // object keeps its own spelling.
                    value[i].group.code = account.AccountID;
                    // Convert for BRAVALIA
                    const string defaultAccount = "Other";
                    const string otherAccount = "OTHER";
                    // The case-sensitive "Other" to "OTHER" conversion matches the one in
                    // RemoveAccount, ResetAccountCounter and GetAccountInformation.
                    if (value[i].group.code == (string)defaultAccount)
                        value[i].group.code = (string)otherAccount;

                    // Names are sent only for models with Caption, and never for the OTHER
                    // account. An empty name falls back to the account code, and an empty furigana
                    // falls back to the name.
                    if (value[i].group.code != (string)otherAccount && accountModel.Caption)
                    {
                        if (string.IsNullOrEmpty(account.AccountName))
                        {
                            value[i].group.name = account.AccountID;
                        }
                        else
                        {
                            value[i].group.name = account.AccountName;
                        }
                        if (string.IsNullOrEmpty(account.AccountSubName))
                        {
                            value[i].group.furigana = account.AccountName;
                        }
                        else
                        {
                            value[i].group.furigana = account.AccountSubName;
                        }
                        // Example with AccountName and AccountSubName empty and AccountID "A1":
                        // name becomes "A1", and furigana first copies the empty AccountName, then
                        // is set to "A1" here. A null AccountName with an empty sub name leaves
                        // furigana null, because only the empty string is replaced.
                        if (value[i].group.name == string.Empty)
                        {
                            value[i].group.name = value[i].group.code;
                        }
                        if (value[i].group.furigana == string.Empty)
                        {
                            value[i].group.furigana = value[i].group.name;
                        }
                    }

                    // A null BalItemValue skips the caller's limits and fax restriction. The else
                    // branch at the end then sends one default entry instead.
                    if (account.BalItemValue != null)
                    {
                        // The fax port restriction is sent only to devices reporting exactly two
                        // fax ports.
                        if (account.FaxPortRestriction != faxPortRestrictions.Unknouwn && accountsDeviceValue.FaxPortNum == 2)
                        {
                            switch (account.FaxPortRestriction)
                            {
                                case faxPortRestrictions.Inhibition_Port1:
                                    value[i].limit.limit_fax_port = LIMIT_FAX_PORT_TYPE.port1;
                                    value[i].limit.limit_fax_portSpecified = true;
                                    break;
                                case faxPortRestrictions.Inhibition_Port2:
                                    value[i].limit.limit_fax_port = LIMIT_FAX_PORT_TYPE.both;
                                    value[i].limit.limit_fax_portSpecified = true;
                                    break;
                                case faxPortRestrictions.No_Restriction:
                                    value[i].limit.limit_fax_port = LIMIT_FAX_PORT_TYPE.off;
                                    value[i].limit.limit_fax_portSpecified = true;
                                    break;
                                default:
                                    break;
                            }
                        }

                        // restrictionCount must use exactly the same conditions as the filling
                        // pass below. A mismatch leaves unfilled entries or writes past the array.
                        // Which kinds count depends on the balance pattern: Split allows the copy
                        // kinds, Total allows the total print kinds, and the printer kinds are
                        // allowed in Split or on non-MFP models.
                        int restrictionCount = 0;
                        // Printer limits count in Split on MFP models and in any pattern on
                        // non-MFP models. In Total on an MFP they are dropped.
                        if (account.BalLimitValue.BalLim_PrinterFullColor != balanceLimits.Unknown)
                        {
                            if (accountsDeviceValue.BalancePattern == balancePatterns.Spilit || 
                                !accountMdoel.IsMFP)
                            { 
                                restrictionCount++;
                            }
                        }
                        // Fax sending counts whenever the device reports at least one fax port, in
                        // either balance pattern.
                        if (account.BalLimitValue.BalLim_FaxSend != balanceLimits.Unknown && accountsDeviceValue.FaxPortNum > 0)
                        {
                            restrictionCount++;
                        }
                        // Copy limits count only in Split, so in Total the caller's copy values
                        // are not sent.
                        if (account.BalLimitValue.BalLim_CopyFullColor != balanceLimits.Unknown && accountsDeviceValue.BalancePattern == balancePatterns.Spilit)
                        {
                            restrictionCount++;
                        }
                        if (account.BalLimitValue.BalLim_CopyMonoColor != balanceLimits.Unknown && accountsDeviceValue.BalancePattern == balancePatterns.Spilit)
                        {
                            restrictionCount++;
                        }
                        // Scan limits count on MFP models in either balance pattern.
                        if (account.BalLimitValue.BalLim_ScanOther != balanceLimits.Unknown && accountMdoel.IsMFP)
                        {
                            restrictionCount++;
                        }
                        if (account.BalLimitValue.BalLim_CopyTotal != balanceLimits.Unknown && accountsDeviceValue.BalancePattern == balancePatterns.Spilit)
                        {
                            restrictionCount++;
                        }
                        // Total print limits count only in Total, the mirror of the copy rule.
                        if (account.BalLimitValue.BalLim_TotalFullColorPrint != balanceLimits.Unknown && accountsDeviceValue.BalancePattern == balancePatterns.Total)
                        {
                            restrictionCount++;
                        }
                        if (account.BalLimitValue.BalLim_TotalMonoColorPrint != balanceLimits.Unknown && accountsDeviceValue.BalancePattern == balancePatterns.Total)
                        {
                            restrictionCount++;
                        }
                        if (account.BalLimitValue.BalLim_TotalPrint != balanceLimits.Unknown && accountsDeviceValue.BalancePattern == balancePatterns.Total)
                        {
                            restrictionCount++;
                        }
                        if (account.BalLimitValue.BalLim_PrinterTotal != balanceLimits.Unknown)
                        {
                            if (accountsDeviceValue.BalancePattern == balancePatterns.Spilit || !accountMdoel.IsMFP)
                            {
                                restrictionCount++;
                            }
                        }
                        // Example for an MFP in Split with printer colour, copy total and total
                        // print limits set: total print applies only in Total, so restrictionCount
                        // is 2. The array later holds printer_color, then total_copy.
                        value[i].limit.limit_setting = new RESTRICTION_SETTING_ENTRY[restrictionCount];

                        // The device needs at least one limit entry. When nothing applies, a
                        // single entry is sent: total_copy for Split or non-MFP, total_print for
                        // Total. New accounts get mode off, and edits keep the device's current
                        // mode and count.
                        if (restrictionCount == 0)
                        {
                            // limit_setting must always be set
                            AccountsValue dummyAccount = new AccountsValue(account.AccountID);
                            // In edit mode the account's current limits are read with one more
                            // search request, so the single required entry carries the device's
                            // present mode and count.
                            if (addNew.Equals(false))
                            {
                                dummyAccount = GetAccountInformation(dummyAccount, account.AccountID);
                            }
                            if (accountModel.IsMFP && accountsDeviceValue.BalancePattern == balancePatterns.Spilit)
                            {
                                //      Copy
                                value[i].limit.limit_setting = new RESTRICTION_SETTING_ENTRY[1];
                                value[i].limit.limit_setting[0] = new RESTRICTION_SETTING_ENTRY();
                                value[i].limit.limit_setting[0].kind = COUNTER_KIND_TYPE.total_copy;
                                if (addNew.Equals(true))
                                {
                                    value[i].limit.limit_setting[0].mode = LIMIT_TYPE.off;
                                }
                                else
                                {
                                    // Only CounterLimit, RejectUsage and OFF are mapped. Any other
                                    // value leaves mode at its default.
                                    switch (dummyAccount.BalLimitValue.BalLim_CopyTotal)
                                    {
                                        case balanceLimits.CounterLimit:
                                            value[i].limit.limit_setting[0].mode = LIMIT_TYPE.counter_limit;
                                            break;
                                        case balanceLimits.RejectUsage:
                                            value[i].limit.limit_setting[0].mode = LIMIT_TYPE.reject_usage;
                                            break;
                                        case balanceLimits.OFF:
                                            value[i].limit.limit_setting[0].mode = LIMIT_TYPE.off;
                                            break;
                                    }
                                    value[i].limit.limit_setting[0].count = (uint)dummyAccount.BalItemValue.BalItem_CopyTotal;
                                }
                            }
                            else if (accountModel.IsMFP && accountsDeviceValue.BalancePattern == balancePatterns.Total)
                            {
                                //  Print
                                value[i].limit.limit_setting = new RESTRICTION_SETTING_ENTRY[1];
                                value[i].limit.limit_setting[0] = new RESTRICTION_SETTING_ENTRY();
                                value[i].limit.limit_setting[0].kind = COUNTER_KIND_TYPE.total_print;
                                if (addNew.Equals(true))
                                {
                                    value[i].limit.limit_setting[0].mode = LIMIT_TYPE.off;
                                }
                                else
                                {
                                    switch (dummyAccount.BalLimitValue.BalLim_TotalPrint)
                                    {
                                        case balanceLimits.CounterLimit:
                                            value[i].limit.limit_setting[0].mode = LIMIT_TYPE.counter_limit;
                                            break;
                                        case balanceLimits.RejectUsage:
                                            value[i].limit.limit_setting[0].mode = LIMIT_TYPE.reject_usage;
                                            break;
                                        case balanceLimits.OFF:
                                            value[i].limit.limit_setting[0].mode = LIMIT_TYPE.off;
                                            break;
                                    }
                                    value[i].limit.limit_setting[0].count = (uint)dummyAccount.BalItemValue.BalItem_TotalPrint;
                                }
                            }
                            else
                            {
                                value[i].limit.limit_setting = new RESTRICTION_SETTING_ENTRY[1];
                                value[i].limit.limit_setting[0] = new RESTRICTION_SETTING_ENTRY();
                                value[i].limit.limit_setting[0].kind = COUNTER_KIND_TYPE.total_copy;
                                if (addNew.Equals(true))
                                {
                                    value[i].limit.limit_setting[0].mode = LIMIT_TYPE.off;
                                }
                                else
                                {
                                    switch (dummyAccount.BalLimitValue.BalLim_CopyTotal)
                                    {
                                        case balanceLimits.CounterLimit:
                                            value[i].limit.limit_setting[0].mode = LIMIT_TYPE.counter_limit;
                                            break;
                                        case balanceLimits.RejectUsage:
                                            value[i].limit.limit_setting[0].mode = LIMIT_TYPE.reject_usage;
                                            break;
                                        case balanceLimits.OFF:
                                            value[i].limit.limit_setting[0].mode = LIMIT_TYPE.off;
                                            break;
                                    }
                                    value[i].limit.limit_setting[0].count = (uint)dummyAccount.BalItemValue.BalItem_CopyTotal;
                                }
                            }
                        }
                        else
                        {
                            // Entries are allocated first. k then advances only when a kind is
                            // written, in the same order as the counting pass, so k ends equal to
                            // restrictionCount.
                            for (int j = 0; j < restrictionCount; j++)
                            {
                                value[i].limit.limit_setting[j] = new RESTRICTION_SETTING_ENTRY();
                            }
                            int k = 0;

                            if (account.BalLimitValue.BalLim_PrinterFullColor != balanceLimits.Unknown)
                            {
                                if (accountsDeviceValue.BalancePattern == balancePatterns.Spilit || 
                                    !accountMdoel.IsMFP)
                                {
                                    value[i].limit.limit_setting[k].kind = COUNTER_KIND_TYPE.printer_color;
                                    // A count of -1 means no explicit limit was given, so the
                                    // device maximum CountLimit_Max is sent instead. The same rule
                                    // applies to every kind below.
                                    if (account.BalItemValue.BalItem_PrinterColor == -1)
                                    {
                                        value[i].limit.limit_setting[k].count = (uint)accountsDeviceValue.CountLimit_Max;
                                    }
                                    else
                                    {
                                        value[i].limit.limit_setting[k].count = (uint)account.BalItemValue.BalItem_PrinterColor;
                                    }
                                    // Unknown is excluded by the checks above, so the switch only
                                    // meets CounterLimit, RejectUsage and OFF.
                                    switch (account.BalLimitValue.BalLim_PrinterFullColor)
                                    {
                                        case balanceLimits.CounterLimit:
                                            value[i].limit.limit_setting[k].mode = LIMIT_TYPE.counter_limit;
                                            break;
                                        case balanceLimits.RejectUsage:
                                            value[i].limit.limit_setting[k].mode = LIMIT_TYPE.reject_usage;
                                            break;
                                        case balanceLimits.OFF:
                                            value[i].limit.limit_setting[k].mode = LIMIT_TYPE.off;
                                            break;
                                    }
                                    k++;
                                }
                            }
                            // Uses the same -1 rule and mode mapping as the printer colour entry,
                            // with the fax port check taken from the counting pass.
                            if (account.BalLimitValue.BalLim_FaxSend != balanceLimits.Unknown && accountsDeviceValue.FaxPortNum > 0)
                            {
                                value[i].limit.limit_setting[k].kind = COUNTER_KIND_TYPE.fax_send;
                                if (account.BalItemValue.BalItem_FaxSend == -1)
                                {
                                    value[i].limit.limit_setting[k].count = (uint)accountsDeviceValue.CountLimit_Max;
                                }
                                else
                                {
                                    value[i].limit.limit_setting[k].count = (uint)account.BalItemValue.BalItem_FaxSend;
                                }
                                switch (account.BalLimitValue.BalLim_FaxSend)
                                {
                                    case balanceLimits.CounterLimit:
                                        value[i].limit.limit_setting[k].mode = LIMIT_TYPE.counter_limit;
                                        break;
                                    case balanceLimits.RejectUsage:
                                        value[i].limit.limit_setting[k].mode = LIMIT_TYPE.reject_usage;
                                        break;
                                    case balanceLimits.OFF:
                                        value[i].limit.limit_setting[k].mode = LIMIT_TYPE.off;
                                        break;
                                }
                                k++;
                            }
                            // Copy entries are written only in Split, matching their counting
                            // condition.
                            if (account.BalLimitValue.BalLim_CopyFullColor != balanceLimits.Unknown && accountsDeviceValue.BalancePattern == balancePatterns.Spilit)
                            {
                                value[i].limit.limit_setting[k].kind = COUNTER_KIND_TYPE.full_color_copy;
                                if (account.BalItemValue.BalItem_CopyFullColor == -1)
                                {
                                    value[i].limit.limit_setting[k].count = (uint)accountsDeviceValue.CountLimit_Max;
                                }
                                else
                                {
                                    value[i].limit.limit_setting[k].count = (uint)account.BalItemValue.BalItem_CopyFullColor;
                                }
                                switch (account.BalLimitValue.BalLim_CopyFullColor)
                                {
                                    case balanceLimits.CounterLimit:
                                        value[i].limit.limit_setting[k].mode = LIMIT_TYPE.counter_limit;
                                        break;
                                    case balanceLimits.RejectUsage:
                                        value[i].limit.limit_setting[k].mode = LIMIT_TYPE.reject_usage;
                                        break;
                                    case balanceLimits.OFF:
                                        value[i].limit.limit_setting[k].mode = LIMIT_TYPE.off;
                                        break;
                                }
                                k++;
                            }
                            if (account.BalLimitValue.BalLim_CopyMonoColor != balanceLimits.Unknown && accountsDeviceValue.BalancePattern == balancePatterns.Spilit)
                            {
                                value[i].limit.limit_setting[k].kind = COUNTER_KIND_TYPE.mono_color_copy;
                                if (account.BalItemValue.BalItem_CopyMonoColor == -1)
                                {
                                    value[i].limit.limit_setting[k].count = (uint)accountsDeviceValue.CountLimit_Max;
                                }
                                else
                                {
                                    value[i].limit.limit_setting[k].count = (uint)account.BalItemValue.BalItem_CopyMonoColor;
                                }
                                switch (account.BalLimitValue.BalLim_CopyMonoColor)
                                {
                                    case balanceLimits.CounterLimit:
                                        value[i].limit.limit_setting[k].mode = LIMIT_TYPE.counter_limit;
                                        break;
                                    case balanceLimits.RejectUsage:
                                        value[i].limit.limit_setting[k].mode = LIMIT_TYPE.reject_usage;
                                        break;
                                    case balanceLimits.OFF:
                                        value[i].limit.limit_setting[k].mode = LIMIT_TYPE.off;
                                        break;
                                }
                                k++;
                            }
                            if (account.BalLimitValue.BalLim_ScanOther != balanceLimits.Unknown && accountMdoel.IsMFP)
                            {
                                value[i].limit.limit_setting[k].kind = COUNTER_KIND_TYPE.scan_other;
                                if (account.BalItemValue.BalItem_ScanOther == -1)
                                {
                                    value[i].limit.limit_setting[k].count = (uint)accountsDeviceValue.CountLimit_Max;
                                }
                                else
                                {
                                    value[i].limit.limit_setting[k].count = (uint)account.BalItemValue.BalItem_ScanOther;
                                }
                                switch (account.BalLimitValue.BalLim_ScanOther)
                                {
                                    case balanceLimits.CounterLimit:
                                        value[i].limit.limit_setting[k].mode = LIMIT_TYPE.counter_limit;
                                        break;
                                    case balanceLimits.RejectUsage:
                                        value[i].limit.limit_setting[k].mode = LIMIT_TYPE.reject_usage;
                                        break;
                                    case balanceLimits.OFF:
                                        value[i].limit.limit_setting[k].mode = LIMIT_TYPE.off;
                                        break;
                                }
                                k++;
                            }
                            if (account.BalLimitValue.BalLim_CopyTotal != balanceLimits.Unknown && accountsDeviceValue.BalancePattern == balancePatterns.Spilit)
                            {
                                value[i].limit.limit_setting[k].kind = COUNTER_KIND_TYPE.total_copy;
                                if (account.BalItemValue.BalItem_CopyTotal == -1)
                                {
                                    value[i].limit.limit_setting[k].count = (uint)accountsDeviceValue.CountLimit_Max;
                                }
                                else
                                {
                                    value[i].limit.limit_setting[k].count = (uint)account.BalItemValue.BalItem_CopyTotal;
                                }
                                switch (account.BalLimitValue.BalLim_CopyTotal)
                                {
                                    case balanceLimits.CounterLimit:
                                        value[i].limit.limit_setting[k].mode = LIMIT_TYPE.counter_limit;
                                        break;
                                    case balanceLimits.RejectUsage:
                                        value[i].limit.limit_setting[k].mode = LIMIT_TYPE.reject_usage;
                                        break;
                                    case balanceLimits.OFF:
                                        value[i].limit.limit_setting[k].mode = LIMIT_TYPE.off;
                                        break;
                                }
                                k++;
                            }
                            // Total print entries are written only in Total, matching their
                            // counting condition.
                            if (account.BalLimitValue.BalLim_TotalFullColorPrint != balanceLimits.Unknown && accountsDeviceValue.BalancePattern == balancePatterns.Total)
                            {
                                value[i].limit.limit_setting[k].kind = COUNTER_KIND_TYPE.full_color_print;
                                if (account.BalItemValue.BalItem_TotalFullColorPrint == -1)
                                {
                                    value[i].limit.limit_setting[k].count = (uint)accountsDeviceValue.CountLimit_Max;
                                }
                                else
                                {
                                    value[i].limit.limit_setting[k].count = (uint)account.BalItemValue.BalItem_TotalFullColorPrint;
                                }
                                switch (account.BalLimitValue.BalLim_TotalFullColorPrint)
                                {
                                    case balanceLimits.CounterLimit:
                                        value[i].limit.limit_setting[k].mode = LIMIT_TYPE.counter_limit;
                                        break;
                                    case balanceLimits.RejectUsage:
                                        value[i].limit.limit_setting[k].mode = LIMIT_TYPE.reject_usage;
                                        break;
                                    case balanceLimits.OFF:
                                        value[i].limit.limit_setting[k].mode = LIMIT_TYPE.off;
                                        break;
                                }
                                k++;
                            }
                            if (account.BalLimitValue.BalLim_TotalMonoColorPrint != balanceLimits.Unknown && accountsDeviceValue.BalancePattern == balancePatterns.Total)
                            {
                                value[i].limit.limit_setting[k].kind = COUNTER_KIND_TYPE.mono_color_print;
                                if (account.BalItemValue.BalItem_TotalMonoColorPrint == -1)
                                {
                                    value[i].limit.limit_setting[k].count = (uint)accountsDeviceValue.CountLimit_Max;
                                }
                                else
                                {
                                    value[i].limit.limit_setting[k].count = (uint)account.BalItemValue.BalItem_TotalMonoColorPrint;
                                }
                                switch (account.BalLimitValue.BalLim_TotalMonoColorPrint)
                                {
                                    case balanceLimits.CounterLimit:
                                        value[i].limit.limit_setting[k].mode = LIMIT_TYPE.counter_limit;
                                        break;
                                    case balanceLimits.RejectUsage:
                                        value[i].limit.limit_setting[k].mode = LIMIT_TYPE.reject_usage;
                                        break;
                                    case balanceLimits.OFF:
                                        value[i].limit.limit_setting[k].mode = LIMIT_TYPE.off;
                                        break;
                                }
                                k++;
                            }
                            if (account.BalLimitValue.BalLim_TotalPrint != balanceLimits.Unknown && accountsDeviceValue.BalancePattern == balancePatterns.Total)
                            {
                                value[i].limit.limit_setting[k].kind = COUNTER_KIND_TYPE.total_print;
                                if (account.BalItemValue.BalItem_TotalPrint == -1)
                                {
                                    value[i].limit.limit_setting[k].count = (uint)accountsDeviceValue.CountLimit_Max;
                                }
                                else
                                {
                                    value[i].limit.limit_setting[k].count = (uint)account.BalItemValue.BalItem_TotalPrint;
                                }
                                switch (account.BalLimitValue.BalLim_TotalPrint)
                                {
                                    case balanceLimits.CounterLimit:
                                        value[i].limit.limit_setting[k].mode = LIMIT_TYPE.counter_limit;
                                        break;
                                    case balanceLimits.RejectUsage:
                                        value[i].limit.limit_setting[k].mode = LIMIT_TYPE.reject_usage;
                                        break;
                                    case balanceLimits.OFF:
                                        value[i].limit.limit_setting[k].mode = LIMIT_TYPE.off;
                                        break;
                                }
                                k++;
                            }
                            // The printer total entry comes last. Example for an MFP in Split with
                            // at least one fax port and every copy, printer, fax and scan kind
                            // set: seven entries are written, in the order printer_color,
                            // fax_send, full_color_copy, mono_color_copy, scan_other, total_copy,
                            // printer_total.
                            if (account.BalLimitValue.BalLim_PrinterTotal != balanceLimits.Unknown)
                            {
                                if (accountsDeviceValue.BalancePattern == balancePatterns.Spilit || 
                                    !accountMdoel.IsMFP)
                                {
                                    value[i].limit.limit_setting[k].kind = COUNTER_KIND_TYPE.printer_total;
                                    if (account.BalItemValue.BalItem_PrinterTotal == -1)
                                    {
                                        value[i].limit.limit_setting[k].count = (uint)accountsDeviceValue.CountLimit_Max;
                                    }
                                    else
                                    {
                                        value[i].limit.limit_setting[k].count = (uint)account.BalItemValue.BalItem_PrinterTotal;
                                    }
                                    switch (account.BalLimitValue.BalLim_PrinterTotal)
                                    {
                                        case balanceLimits.CounterLimit:
                                            value[i].limit.limit_setting[k].mode = LIMIT_TYPE.counter_limit;
                                            break;
                                        case balanceLimits.RejectUsage:
                                            value[i].limit.limit_setting[k].mode = LIMIT_TYPE.reject_usage;
                                            break;
                                        case balanceLimits.OFF:
                                            value[i].limit.limit_setting[k].mode = LIMIT_TYPE.off;
                                            break;
                                    }
                                    k++;
                                }
                            }
                        }
                    }
                    else
                    {
                        if (accountModel.IsMFP && accountsDeviceValue.BalancePattern == balancePatterns.Spilit)
                        {
                            //                  MFP      Copy
                            value[i].limit.limit_setting = new RESTRICTION_SETTING_ENTRY[1];
                            value[i].limit.limit_setting[0] = new RESTRICTION_SETTING_ENTRY();
                            value[i].limit.limit_setting[0].kind = COUNTER_KIND_TYPE.total_copy;
                            AccountsValue dummyAccount = new AccountsValue(account.AccountID);
                            if (addNew.Equals(false))
                            {
                                // Unlike the zero-count path, this passes the caller's own account
                                // object. GetAccountInformation therefore overwrites its names,
                                // fax restriction and limits with the device's values.
                                dummyAccount = GetAccountInformation(account, account.AccountID);
                                switch (dummyAccount.BalLimitValue.BalLim_CopyTotal)
                                {
                                    case balanceLimits.CounterLimit:
                                        value[i].limit.limit_setting[0].mode = LIMIT_TYPE.counter_limit;
                                        break;
                                    case balanceLimits.RejectUsage:
                                        value[i].limit.limit_setting[0].mode = LIMIT_TYPE.reject_usage;
                                        break;
                                    case balanceLimits.OFF:
                                        value[i].limit.limit_setting[0].mode = LIMIT_TYPE.off;
                                        break;
                                }
                                value[i].limit.limit_setting[0].count = (uint)dummyAccount.BalItemValue.BalItem_CopyTotal;
                            }
                            else
                            {
                                // When adding, only kind and mode are set; count keeps its
                                // default.
                                value[i].limit.limit_setting[0].mode = LIMIT_TYPE.off;
                            }
                        }
                        else if (accountModel.IsMFP && accountsDeviceValue.BalancePattern == balancePatterns.Total)
                        {
                            //  Print
                            value[i].limit.limit_setting = new RESTRICTION_SETTING_ENTRY[1];
                            value[i].limit.limit_setting[0] = new RESTRICTION_SETTING_ENTRY();
                            value[i].limit.limit_setting[0].kind = COUNTER_KIND_TYPE.total_print;
                            AccountsValue dummyAccount = new AccountsValue(account.AccountID);
                            if (addNew.Equals(false))
                            {
                                dummyAccount = GetAccountInformation(account, account.AccountID);
                                switch (dummyAccount.BalLimitValue.BalLim_TotalPrint)
                                {
                                    case balanceLimits.CounterLimit:
                                        value[i].limit.limit_setting[0].mode = LIMIT_TYPE.counter_limit;
                                        break;
                                    case balanceLimits.RejectUsage:
                                        value[i].limit.limit_setting[0].mode = LIMIT_TYPE.reject_usage;
                                        break;
                                    case balanceLimits.OFF:
                                        value[i].limit.limit_setting[0].mode = LIMIT_TYPE.off;
                                        break;
                                }
                                value[i].limit.limit_setting[0].count = (uint)dummyAccount.BalItemValue.BalItem_TotalPrint;
                            }
                            else
                            {
                                value[i].limit.limit_setting[0].mode = LIMIT_TYPE.off;
                            }
                        }
                        else
                        {
                            value[i].limit.limit_setting = new RESTRICTION_SETTING_ENTRY[1];
                            value[i].limit.limit_setting[0] = new RESTRICTION_SETTING_ENTRY();
                            value[i].limit.limit_setting[0].kind = COUNTER_KIND_TYPE.total_copy;
                            AccountsValue dummyAccount = new AccountsValue(account.AccountID);
                            if (addNew.Equals(false))
                            {
                                dummyAccount = GetAccountInformation(account, account.AccountID);
                                switch (dummyAccount.BalLimitValue.BalLim_CopyTotal)
                                {
                                    case balanceLimits.CounterLimit:
                                        value[i].limit.limit_setting[0].mode = LIMIT_TYPE.counter_limit;
                                        break;
                                    case balanceLimits.RejectUsage:
                                        value[i].limit.limit_setting[0].mode = LIMIT_TYPE.reject_usage;
                                        break;
                                    case balanceLimits.OFF:
                                        value[i].limit.limit_setting[0].mode = LIMIT_TYPE.off;
                                        break;
                                }
                                value[i].limit.limit_setting[0].count = (uint)dummyAccount.BalItemValue.BalItem_CopyTotal;
                            }
                            else
                            {
                                value[i].limit.limit_setting[0].mode = LIMIT_TYPE.off;
                            }

                        }
                    }
                    // i is the index into value, so entry i always belongs to accounts[i].
                    i++;
                }
            }
            catch (Exception exc)
            {
                // Exceptions from GetDeviceAccountSettings and GetAccountInformation also arrive
                // here and follow the usual mapping.
                Log.ErrorFormat("BRAVALIAAccountController.CreateSetData.Exceprion.Message: {0}", exc.Message);
                Log.ErrorFormat("BRAVALIAAccountController.CreateSetData.Exceprion.StackTrace: {0}", exc.StackTrace);
                if (exc is AccountControllerException)
                {
                    throw exc;
                }
                throw new AccountOperatorException("exc_timeout");
            }
            return value;
        }

        /// <summary>
        /// Fetches the counters of one account and derives the missing totals. A counter left at -1
        /// was not reported by the device, and a sum includes only the parts that are not -1.
        /// </summary>
        public AccountsValue 
            GetCounters(AccountsValue value)
        {
            Log.Debug("BRAVALIAAccountController.GetCounters: Get getResponse.");
            // The list cache is cleared on every counter fetch, so during a listing it keeps data
            // only until the next account's counters are fetched.
            accountListCache = null; // Caсhе cleared
            AccountingManagement.get_counterRequest countRequest = new AccountingManagement.get_counterRequest();
            countRequest.code = value.AccountID;
            // The code is sent as value holds it, without the "Other" conversion used elsewhere.
            // GetAccount and GetAccountList pass AccountID values that came from the device.
            AccountingManagement.get_counterResponse counter = service.get_counter(countRequest);
            if (counter.result != RESULT_CODE_TYPE.result_success)
            {
                if (counter.result == RESULT_CODE_TYPE.no_such_entry)
                {
                    Log.ErrorFormat("BRAVALIAAccountController.EditAccount: update_accountResponse.result == {0}", counter.result.ToString());
                    throw new AccountOperatorException("exc_nosuch_account");
                }
                Log.ErrorFormat("BRAVALIAAccountController.EditAccount: update_accountResponse.result == {0}", counter.result.ToString());
                throw new AccountOperatorException("exc_unexpected");
            }

            // Kinds not in the switch are ignored. A counter the device leaves out keeps its prior
            // value, and the sums below treat -1 as not reported.
            foreach (ACCOUNT_COUNTER_ENTRY outcome in counter.counter)
            {
                switch (outcome.kind)
                {
                    case COUNTER_KIND_TYPE.total_print:
                        // A reported total_print stops the derived total further down from
                        // replacing it.
                        value.Count_TotalPrint = (int)outcome.count;
                        break;
                    case COUNTER_KIND_TYPE.full_color_print:
                        value.Count_TotalFullColorPrint = (int)outcome.count;
                        break;
                    case COUNTER_KIND_TYPE.full_color_copy:
                        value.Count_CopyFullColor = (int)outcome.count;
                        break;
                    case COUNTER_KIND_TYPE.full_color_copy_1:
                        value.Count_CopyFullColor1 = (int)outcome.count;
                        break;
                    case COUNTER_KIND_TYPE.full_color_copy_2:
                        value.Count_CopyFullColor2 = (int)outcome.count;
                        break;
                    case COUNTER_KIND_TYPE.full_color_copy_3:
                        value.Count_CopyFullColor3 = (int)outcome.count;
                        break;
                    case COUNTER_KIND_TYPE.mono_color_copy:
                        value.Count_CopyMonoColor = (int)outcome.count;
                        break;
                    case COUNTER_KIND_TYPE.black_white_copy:
                        value.Count_CopyBlackWhite = (int)outcome.count;
                        break;
                    case COUNTER_KIND_TYPE.printer_color:
                        value.Count_PrinterFullColor = (int)outcome.count;
                        break;
                    case COUNTER_KIND_TYPE.printer_color_1:
                        value.Count_PrinterFullColor1 = (int)outcome.count;
                        break;
                    case COUNTER_KIND_TYPE.printer_color_2:
                        value.Count_PrinterFullColor2 = (int)outcome.count;
                        break;
                    case COUNTER_KIND_TYPE.printer_color_3:
                        value.Count_PrinterFullColor3 = (int)outcome.count;
                        break;
                    case COUNTER_KIND_TYPE.printer_black_white:
                        value.Count_PrinterBlackWhite = (int)outcome.count;
                        break;
                    case COUNTER_KIND_TYPE.scan_copy:
                        value.Count_ScanCopy = (int)outcome.count;
                        break;
                    case COUNTER_KIND_TYPE.scan_fax:
                        value.Count_ScanFax = (int)outcome.count;
                        break;
                    case COUNTER_KIND_TYPE.scan_other:
                        value.Count_ScanOther = (int)outcome.count;
                        break;
                    case COUNTER_KIND_TYPE.fax_send:
                        value.Count_FaxSend = (int)outcome.count;
                        break;
                    case COUNTER_KIND_TYPE.fax_receive_print:
                        value.Count_FaxReceivePrint = (int)outcome.count;
                        break;
                    case COUNTER_KIND_TYPE.fax_send_time:
                        value.FaxSendTime = (int)outcome.count;
                        break;
                    case COUNTER_KIND_TYPE.duplex:
                        value.Count_Duplex = (int)outcome.count;
                        break;
                    case COUNTER_KIND_TYPE.simplex:
                        value.Count_Simplex = (int)outcome.count;
                        break;
                    case COUNTER_KIND_TYPE.nup_none:
                        value.Count_NupNone = (int)outcome.count;
                        break;
                    case COUNTER_KIND_TYPE.nup_two_in_one:
                        value.Count_NupTwoInOne = (int)outcome.count;
                        break;
                    case COUNTER_KIND_TYPE.nup_four_in_one:
                        value.Count_NupFourInOne = (int)outcome.count;
                        break;
                    case COUNTER_KIND_TYPE.media1:
                        value.Count_Media1 = (int)outcome.count;
                        break;
                    case COUNTER_KIND_TYPE.media2:
                        value.Count_Media2 = (int)outcome.count;
                        break;
                    case COUNTER_KIND_TYPE.media3:
                        value.Count_Media3 = (int)outcome.count;
                        break;
                    case COUNTER_KIND_TYPE.media4:
                        value.Count_Media4 = (int)outcome.count;
                        break;
                    case COUNTER_KIND_TYPE.media5:
                        value.Count_Media5 = (int)outcome.count;
                        break;
                    case COUNTER_KIND_TYPE.media_other:
                        value.Count_MediaOther = (int)outcome.count;
                        break;
                }
            }

            // The printer total is always recomputed from its parts. For example, colour 120 and
            // black/white -1 give a total of 120.
            if (value.Count_PrinterFullColor != -1 || value.Count_PrinterBlackWhite != -1)
            {
                value.Count_PrinterTotal = 0;
                if (value.Count_PrinterFullColor != -1)
                {
                    value.Count_PrinterTotal += value.Count_PrinterFullColor;
                }
                if (value.Count_PrinterBlackWhite != -1)
                {
                    value.Count_PrinterTotal += value.Count_PrinterBlackWhite;
                }
            }
            // The copy total is built the same way. When the mono colour copy counter is reported,
            // it also becomes Count_TotalMonoColorPrint.
            if (value.Count_CopyFullColor != -1 || value.Count_CopyMonoColor != -1 || value.Count_CopyBlackWhite != -1)
            {
                value.Count_CopyTotal = 0;
                if (value.Count_CopyFullColor != -1)
                {
                    value.Count_CopyTotal += value.Count_CopyFullColor;
                }
                if (value.Count_CopyMonoColor != -1)
                {
                    value.Count_CopyTotal += value.Count_CopyMonoColor;
                    value.Count_TotalMonoColorPrint = 0;
                    value.Count_TotalMonoColorPrint = value.Count_CopyMonoColor;
                }
                if (value.Count_CopyBlackWhite != -1)
                {
                    value.Count_CopyTotal += value.Count_CopyBlackWhite;
                }
            }
            // The full colour total is derived only when the device did not report
            // full_color_print itself. For example, copy 30 plus printer 120 gives 150.
            if (value.Count_TotalFullColorPrint == -1)
            {
                if (value.Count_CopyFullColor != -1 || value.Count_PrinterFullColor != -1)
                {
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
            // The three numbered colour totals follow the full colour rule: each is derived only
            // while still -1, adding the copy and printer parts that are not -1. None of them is
            // set by the switch above.
            if (value.Count_TotalFullColor1 == -1)
            {
                if (value.Count_CopyFullColor1 != -1 || value.Count_PrinterFullColor1 != -1)
                {
                    value.Count_TotalFullColor1 = 0;
                    if (value.Count_CopyFullColor1 != -1)
                    {
                        value.Count_TotalFullColor1 += value.Count_CopyFullColor1;
                    }
                    if (value.Count_PrinterFullColor1 != -1)
                    {
                        value.Count_TotalFullColor1 += value.Count_PrinterFullColor1;
                    }
                }
            }
            if (value.Count_TotalFullColor2 == -1)
            {
                if (value.Count_CopyFullColor2 != -1 || value.Count_PrinterFullColor2 != -1)
                {
                    value.Count_TotalFullColor2 = 0;
                    if (value.Count_CopyFullColor2 != -1)
                    {
                        value.Count_TotalFullColor2 += value.Count_CopyFullColor2;
                    }
                    if (value.Count_PrinterFullColor2 != -1)
                    {
                        value.Count_TotalFullColor2 += value.Count_PrinterFullColor2;
                    }
                }
            }
            if (value.Count_TotalFullColor3 == -1)
            {
                if (value.Count_CopyFullColor3 != -1 || value.Count_PrinterFullColor3 != -1)
                {
                    value.Count_TotalFullColor3 = 0;
                    if (value.Count_CopyFullColor3 != -1)
                    {
                        value.Count_TotalFullColor3 += value.Count_CopyFullColor3;
                    }
                    if (value.Count_PrinterFullColor3 != -1)
                    {
                        value.Count_TotalFullColor3 += value.Count_PrinterFullColor3;
                    }
                }
            }
            // The total print count is derived only when total_print was not reported. It uses the
            // printer and copy totals computed above, so this must stay after them.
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
            // Example: copy 10, fax -1 and other 5 give 15. If all three parts are -1, every
            // addition is skipped and the total stays -1.
            if (value.Count_ScanTotal == -1)
            {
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
            // The black/white total is always recomputed from the printer and copy black/white
            // counters.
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
            // The same object that was passed in is returned, with the counters and derived totals
            // set on it.
            return value;
        }
        #endregion
    }
}
