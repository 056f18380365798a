using System;
using System.Text;
using ICSharpCode.Core;
using Fenvevo.Core.Adaptors.Soap;
using Fenvevo.Account.Controllers.AccountController.Exceptions;
using Fenvevo.Account.Controllers.AccountController.ModelHandling;
using Fenvevo.Account.Controllers.AccountController.ValueObjects;
using Fenvevo.Account.Controllers.AccountController.BRAVALIA;
using Fenvevo.Account.Controllers.AccountController.SNMP;
using Fenvevo.Core.Adaptors;

namespace Fenvevo.Account.Controllers.AccountController
{
    /// <summary>
    /// Base for the protocol-specific account controllers. Callers get an instance through
    /// GetController, which picks the web-service or SNMP subclass for the device.
    /// </summary>
    public abstract class AccountController : IAccountController
    {
        /// <summary>
        /// Account control protocol enum
        /// </summary>
        public enum DeviceGenerations
        {
            Unknown = 0,
            SF = 1,
            WC1 = 2,
            WC2 = 3,
            WC3 = 4,
            /// <summary>
            /// Dx-8050/Dx-2540 (DRUM-i, KHAQs, IP-PCPR/PCL)
            /// </summary>
            GDI3 = 5,
            /// <summary>
            /// WC4(ECUtilitySoap,FarmUsr2Soap)
            /// </summary>
            WC4 = 7
        }

        /// <summary>
        /// Account model of the device
        /// </summary>
        protected AccountModel accountMdoel;

        /// <summary>
        /// Adaptor parameters of the device
        /// </summary>
        public AdaptorParams adaptorParams;

        /// <summary>
        /// Account model of the device
        /// </summary>
        private AccountModel model;

        /// <summary>
        /// Flag parameter
        /// </summary>
        public const int FLAG_PARAM = 2097152;

        // Protocol control method
        #region Control method

        /// <summary>
        /// User's information list acquire
        /// </summary>
        /// <returns>AccountsListValue</returns>
        public abstract AccountsDeviceValue GetDeviceAccountSettings();

        /// <summary>
        /// User list acquire
        /// </summary> 
        /// <returns>AccountsListValue</returns>
        public abstract AccountsListValue GetAccountList();

        /// <summary>
        /// Account information setting
        /// </summary>
        /// <param name="value">AccountsDeviceValue</param>
        public abstract void EditDeviceAccountSettings(AccountsDeviceValue value);

        /// <summary>
        /// Account add
        /// </summary>
        /// <param name="account">Add target</param>
        public abstract void AddAccount(AccountsValue account);

        /// <summary>
        /// Account edit
        /// </summary>
        /// <param name="account">Edit target</param>
        public abstract void EditAccount(AccountsValue account);

        /// <summary>
        /// Account remove
        /// </summary>
        /// <param name="account">Remove target</param>
        public abstract void RemoveAccount(AccountsValue account);

        /// <summary>
        /// Account remove
        /// </summary>
        /// <param name="accounts">Remove target</param>
        public abstract void RemoveAccounts(AccountsValue[] accounts);

        /// <summary>
        /// Account get
        /// </summary>
        /// <param name="AccountCode">user code</param>
        /// <returns>it is acquired Account information</returns>
        public abstract AccountsValue GetAccount(string AccountCode);

        /// <summary>
        /// Account add
        /// </summary>
        /// <param name="accounts">Add target</param>
        public abstract void AddAccounts(AccountsValue[] accounts);

        /// <summary>
        /// Account edit
        /// </summary>
        /// <param name="accounts">Edit target</param>
        public abstract void EditAccounts(AccountsValue[] accounts);

        /// <summary>
        /// All account remove
        /// </summary>
        public abstract void RemoveAllAccounts();

        /// <summary>
        /// Account count reset
        /// </summary>
        /// <param name="account">account</param>
        public abstract void ResetAccountCounter(AccountsValue account);

        /// <summary>
        /// All account count reset
        /// </summary>
        public abstract void ResetAllAccountCounters();

        /// <summary>
        /// Change admin code
        /// </summary>
        /// <param name="oldAdminCode">old admin code</param>
        /// <param name="newAdminCode">new admin code</param>
        public abstract void ChangeAdministratorCode(string oldAdminCode, string newAdminCode);

        /// <summary>
        /// Get the number of accounts
        /// </summary>
        /// <returns>number of accounts</returns>
        public abstract int GetAccountCount();

        /// <summary>
        /// Unlock security
        /// </summary>
        /// <returns></returns>
        public abstract bool UnlockSecurity();

        /// <summary>
        /// Lock operations
        /// </summary>
        /// <returns></returns>
        public abstract bool LockSecurity();

        /// <summary>
        /// Is use SNMP interface in case of WC4
        /// </summary>
        private static bool useAlwaysSnmp = false;

        /// <summary>
        /// Returns supported model information
        /// </summary>
        /// <returns></returns>
        public abstract AccountModel GetModelInfo();

        /// <summary>
        /// For Work Center 4 multi functional printer, minimum version of FAX and COPY firmware that
        /// can read accounting restriction values (via SNMP)
        /// </summary>
        private const int FW_VER_FOR_ACCOUNTING_VALUES = 2108158;

        /// <summary>
        /// Account model controller constructor
        /// </summary>
        protected AccountController(AdaptorParams adaptorParams, string modelName)
        {
            // The parameters are stored before the model lookup, so subclasses can use them even
            // if the lookup gives nothing usable.
            this.adaptorParams = adaptorParams;
            ModelHandler modelHandler = ModelHandler.GetModelHandler();
            // Both model fields are set to the same instance, so either name reads the same model.
            this.accountMdoel = this.model = modelHandler.AccountGroupModelHandler.GetAcconutModel(modelName);
        }
        #endregion

        #region Public methods
        /// <summary>
        /// Returns AccountController object for specified device
        /// </summary>
        public static IAccountController GetController(AdaptorParams adaptorParams, string modelName, string deviceId)
        {
            // This check has to come first: the lines below read AdaptorSnmpParams and
            // AdaptorSoapParams from this object.
            if (adaptorParams == null)
            {
                throw new System.ArgumentNullException("snmpParams");
            }

            // A null or empty model name is rejected here. The message uses the SNMP address, so
            // AdaptorSnmpParams must already be set at this point.
            if (modelName == null || modelName.Equals(string.Empty))
            {
                throw new AccountControllerException(string.Format(ResourceService.GetString("exc_Account_cannot_get_model"), adaptorParams.AdaptorSnmpParams.Address));
            }

            IAccountController accountController = null;

            ModelHandler modelHandler = ModelHandler.GetModelHandler();
            AccountModel accountModel = modelHandler.AccountGroupModelHandler.GetAcconutModel(modelName);

            // The feature check runs whether or not web services are enabled, so it is evaluated
            // even on the SNMP path.
            bool IsSupportSoap = adaptorParams.AdaptorSoapParams.CheckSystemVersion(SoapParams.FeatureList.GetDeviceUserSettingHistory);
            // The web-service controller is used only when all three hold: web services are
            // enabled, SNMP is not forced, and the device reports the feature. If any one fails,
            // the device is handled over SNMP.
            if(true == adaptorParams.AdaptorSoapParams.IsUseSoap &&
                false == useAlwaysSnmp &&
                true == IsSupportSoap)
            {
                Log.Debug("AdaptorParams has BRAVALIA account controller");
                accountController = BRAVALIAAccountController.GetController(adaptorParams, modelName, deviceId);
            }
            else
            {
                // SNMP is the fallback for every device that does not meet all of the conditions
                // above.
                Log.Debug("AdaptorParams has SNMP account controller");
                accountController = SNMPAccountController.GetController(adaptorParams, modelName, deviceId);
            }

            Log.Debug("AccountController created.");

            return accountController;
        }

        /// <summary>
        /// Static check model support method
        /// </summary>
        /// <param name="modelName">Model name check</param>
        /// <returns>Whether it corresponds or not</returns>
        public static bool CheckSupportedModel(string modelName)
        {
            // Static form of the support check. It asks the same model handler as the instance
            // method CheckSupportModel.
            Log.DebugFormat("Checks is model {0} supports users.", modelName);
            Log.Debug("Get model handler.");
            ModelHandler modelHandler = ModelHandler.GetModelHandler();
            bool check = modelHandler.GetAccountModelGroupHandler().CheckModel(modelName);
            Log.DebugFormat("Is model {0} supports users: {1}", modelName, check);

            return check;
        }

        /// <summary>
        /// Static get model method.
        /// Needed only if AccoutController has use SOAP.
        /// </summary>
        /// <param name="modelName">Model name check</param>
        /// <returns>Model</returns>
        public static AccountModel GetDeviceModel(string modelName)
        {
            // Resolves the account model by name through the shared model handler, without
            // creating a controller.
            Log.Debug("Load model handler.");
            ModelHandler modelHandler = ModelHandler.GetModelHandler();
            Log.Debug("Gets user model.");
            return modelHandler.GetAccountModelGroupHandler().GetAcconutModel(modelName);
        }

        /// <summary>
        /// Model name Whether it is a corresponding model or not
        /// </summary>
        /// <param name="modelName"></param>
        /// <returns></returns>
        public bool CheckSupportModel(string modelName)
        {
            // Instance form of CheckSupportedModel. It gives the same result for the same model
            // name.
            Log.Debug("CheckSupportedModel called");
            return ModelHandler.GetModelHandler().GetAccountModelGroupHandler().CheckModel(modelName);
        }        
        #endregion
    }
}
