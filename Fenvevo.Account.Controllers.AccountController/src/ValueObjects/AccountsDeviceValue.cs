using System;
using System.Collections.Generic;

namespace Fenvevo.Account.Controllers.AccountController.ValueObjects
{
    /// <summary>
    /// User management information model
    /// </summary>
    public class AccountsDeviceValue
    {
        #region Fields
        /// <summary>
        /// Defaults mark "not read": false for the flags, -1 for numbers, Unknown for the enums,
        /// and null for the lists.
        /// </summary>
        private bool mfpModel = false;
        private int faxPortNum = -1;
        /// <summary>
        /// The one flag that defaults to true, so an unread value reads as metric.
        /// </summary>
        private bool japan_Metric = true;
        private bool scanInstalled = false;
        private int accountsNum = -1;
        /// <summary>
        /// -1 means the device did not report the bound. When both are set, Base is the lower limit
        /// and Max the upper limit.
        /// </summary>
        private int countLimit_Base = -1;
        private int countLimit_Max = -1;
        private accountModes accountMode = accountModes.Unknown;
        private accountModesMain accountModesMain = ValueObjects.accountModesMain.Unknown;
        private balancePatterns balancePattern = balancePatterns.Unknown;
        /// <summary>
        /// All four lists are null until set, so readers must check for null before iterating.
        /// </summary>
        private List<string> mediaSizeList = null;
        private List<string> mediaTypeList = null;
        private List<string> mediaSize = null;
        private List<string> mediaType = null;
        private errorReports errorReport = ValueObjects.errorReports.Unknown;
        private errorCancels errorCancel = ValueObjects.errorCancels.Unknown;
        private printPermittions printPermittion = ValueObjects.printPermittions.Unknown;
        private ManagementTypes managementType = Controllers.AccountController.ValueObjects.ManagementTypes.Unknown;
        #endregion
        #region Properties
        /// <summary>
        /// Is it coping with MFP?
        /// </summary>
        /// <value></value>
        public bool MfpModel
        {
            get { return mfpModel; }
            set { mfpModel = value; }
        }

        /// <summary>
        /// The maximum number of ports to allow transmitting FAX
        /// </summary>
        public int FaxPortNum
        {
            get { return faxPortNum; }
            set { faxPortNum = value; }
        }

        /// <summary>
        /// So was it in the country of Japan as a unit
        /// </summary>
        public bool Japan_Metric
        {
            get { return japan_Metric; }
            set { japan_Metric = value; }
        }

        /// <summary>
        /// The scan is installed
        /// </summary>
        public bool ScanInstalled
        {
            get { return scanInstalled; }
            set { scanInstalled = value; }
        }

        /// <summary>
        /// Number of users NewLevel controller can use up to 1000 SOAP to acquire all users may have significantly longer.
        /// </summary>
        public int AccountsNum
        {
            // -1 until read from the device.
            get { return accountsNum; }
            set { accountsNum = value; }
        }

        /// <summary>
        /// Lower limit
        /// </summary>
        public int CountLimit_Base
        {
            get { return countLimit_Base; }
            set { countLimit_Base = value; }
        }

        /// <summary>
        /// The upper limit
        /// </summary>
        public int CountLimit_Max
        {
            get { return countLimit_Max; }
            set { countLimit_Max = value; }
        }

        /// <summary>
        /// So there is restrictions on the device
        /// </summary>
        public accountModes AccountMode
        {
            get { return accountMode; }
            set { accountMode = value; }
        }

        /// <summary>
        /// AccountModeMain
        /// </summary>
        public accountModesMain AccountModeMain
        {
            get { return this.accountModesMain; }
            set { this.accountModesMain = value; }
        }

        /// <summary>
        /// Balance adjustment method
        /// </summary>
        public balancePatterns BalancePattern
        {
            get { return balancePattern; }
            set { balancePattern = value; }
        }

        /// <summary>
        /// The size of recording media category
        /// </summary>
        public List<string> MediaSizeList
        {
            get { return mediaSizeList; }
            set { mediaSizeList = value; }
        }

        /// <summary>
        /// Recording media type category
        /// </summary>
        public List<string> MediaTypeList
        {
            get { return mediaTypeList; }
            set { mediaTypeList = value; }
        }

        /// <summary>
        /// The size setting of permission
        /// </summary>
        public List<string> MediaSize
        {
            get { return mediaSize; }
            set { mediaSize = value; }
        }

        /// <summary>
        /// Type setting of permission to record media
        /// </summary>
        public List<string> MediaType
        {
            get { return mediaType; }
            set { mediaType = value; }
        }

        /// <summary>
        /// Error report
        /// </summary>
        public errorReports ErrorReport
        {
            get { return errorReport; }
            set { errorReport = value; }
        }

        /// <summary>
        /// Error cancel
        /// </summary>
        public errorCancels ErrorCancel
        {
            get { return errorCancel; }
            set { errorCancel = value; }
        }

        /// <summary>
        /// PrintPermittion
        /// </summary>
        public printPermittions PrintPermittion
        {
            get { return printPermittion; }
            set { printPermittion = value; }
        }

        /// <summary>
        /// 'It settings for the management type for a new generation controller.
        /// Not used to set for older controllers.
        /// </summary>
        public ManagementTypes ManagementType
        {
            get { return managementType; }
            set { managementType = value; }
        }
        #endregion
        #region C'tor & D'tor
        /// <summary>
        /// Leaves every field at the defaults declared above.
        /// </summary>
        public AccountsDeviceValue()
        {

        } 
        #endregion
    }
}
