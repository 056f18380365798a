/*
 * Holds a set of administrative settings as plain data, with no checks and no behaviour beyond
 * storing values. AdministrationSettingsObject is the root. It keeps its own flags, mode values
 * and password strings, and it builds five nested settings objects once, in its constructor. Those
 * nested objects, and the lists inside the login and accounting objects, are exposed through
 * get-only properties, so callers change them in place and cannot replace them. Every field not
 * given a value below starts at its C# default: false, null or the zero member of its enum.
 */
using System.Management;

namespace Fenvevo.Host.HostController
{
	/// <summary>
	/// Administrative Settings object
	/// </summary>
	public class AdministrationSettingsObject
	{
		#region Constructors

		/// <summary>
		/// Creating all five nested objects here keeps their get-only properties from returning
		/// null on a new instance. Without these lines, callers would get a NullReferenceException
		/// on first access.
		/// </summary>
		public AdministrationSettingsObject()
		{
			loginParams = new LoginParams();
			jobAccountingParams = new JobAccountingParams();
			showQuickPrintParams = new ShowQuickPrintParams();
            lockSettings = new LockSettings();
            snmpSettings = new SNMPSettings();
        }
		#endregion

		#region Properties

        /// <summary>
        /// Returns the single instance made in the constructor, so edits through this reference
        /// land in this settings object and are shared by every holder of it.
        /// </summary>
        public LoginParams LoginParams
		{
			get{return loginParams;}
		}

        public JobAccountingParams JobAccountingParams
		{
			get{return jobAccountingParams;}
		}

        public ShowQuickPrintParams ShowQuickPrintParams
		{
			get{return showQuickPrintParams;}
		}

		/// <summary>
		/// Starts false, like the other plain bool settings in this class.
		/// </summary>
		public bool SendCountInformation
		{
			get{return sendCountInformation;}
			set{sendCountInformation = value;}
		}

		public bool SendApplicationName
		{
			get{return sendApplicationName;}
			set{sendApplicationName = value;}
		}

		public bool AssociateProfileWithApplication
		{
			get{return associateProfileWithApplication;}
			set{associateProfileWithApplication = value;}
		}
		public bool HideFactoryDefaultProfile
		{
			get{return hideFactoryDefaultProfile;}
			set{hideFactoryDefaultProfile = value;}
		}

		/// <summary>
		/// Starts at the enum member whose value is 0, since the field has no initializer.
		/// </summary>
		public JobEmailNotificationTypes JobEmailNotificationMode
		{
			get{return jobEmailNotificationMode;}
			set{jobEmailNotificationMode = value;}
		}

		/// <summary>
		/// Starts null, unlike the string fields of LoginParams and JobAccountingParams, which
		/// start as empty strings.
		/// </summary>
		public string JobEmailNotificationAddress
		{
			get{return jobEmailNotificationAddress;}
			set{jobEmailNotificationAddress = value;}
		}

		public FontPanelMessageTypes FrontPanelMode
		{
			get{return frontPanelMode;}
			set{frontPanelMode = value;}
		}

		public bool PasswordProtectAdministratorSettings
		{
			get{return passwordProtectAdministratorSettings;}
			set{passwordProtectAdministratorSettings = value;}
		}

		/// <summary>
		/// Stored exactly as given. Nothing in this class compares Password with OldPassword or
		/// relates either to PasswordProtectAdministratorSettings.
		/// </summary>
		public string Password
		{
			get{return password;}
			set{password = value;}
		}

		public string OldPassword
		{
			get{return oldpassword;}
			set{oldpassword = value;}
		}

        /// <summary>
        /// Get-only like the other nested objects; the instance comes from the constructor.
        /// </summary>
        public LockSettings LockSettings
        {
            get { return lockSettings; }
        }

        /// <summary>
        /// Get-only like the other nested objects, so the "public" community defaults hold until a
        /// caller changes them.
        /// </summary>
        public SNMPSettings SNMPSettings
        {
            get { return snmpSettings; }
        }
		#endregion

		#region Private Members

		private ShowQuickPrintParams showQuickPrintParams;
		private bool sendCountInformation;
		private bool sendApplicationName;
		private bool associateProfileWithApplication;
        private bool passwordProtectAdministratorSettings;
		private bool hideFactoryDefaultProfile;
		private JobEmailNotificationTypes jobEmailNotificationMode;
		private string jobEmailNotificationAddress;
		private FontPanelMessageTypes frontPanelMode;
		private string password;
		private string oldpassword;
		private LoginParams loginParams;
		private JobAccountingParams jobAccountingParams;
        private LockSettings lockSettings;
        private SNMPSettings snmpSettings;

		#endregion
	}

    /// <summary>
    /// LoginParams object
    /// </summary>
    public class LoginParams
    {
        #region Enumerations

        /// <summary>
        /// The explicit numbers fix each member's integer value, so reordering the members does not
        /// change what a stored number means.
        /// </summary>
        public enum LoginTypes
        {
            Disable = 0,
            UseSpecific = 1,
            PromptForLogin = 2,
            PromptForLoginAndValidate = 3,
            VerifyLogin = 4,
        }
        #endregion

        #region Properties

        /// <summary>
        /// Kept separate from LoginType. A false EnableLogin does not reset LoginType, and nothing
        /// here keeps the two in agreement.
        /// </summary>
        public bool EnableLogin
        {
            get { return enableLogin; }
            set { enableLogin = value; }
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

        /// <summary>
        /// Starts as Disable, because that member is 0, the default of an uninitialized enum field.
        /// </summary>
        public LoginTypes LoginType
        {
            get { return loginType; }
            set { loginType = value; }
        }

        /// <summary>
        /// The list is created when the object is created and has no setter, so it is never null.
        /// Callers add or remove users on it directly. Nothing here prevents duplicate user names.
        /// </summary>
        public System.Collections.Generic.List<UserValue> Users
        {
            get { return users; }
        }


        #endregion

        #region Private Members

        private bool enableLogin;
        /// <summary>
        /// Initialized to "" so a reader gets an empty string, not null, before any value is set.
        /// </summary>
        private string userName = "";
        private string password = "";
        private LoginTypes loginType;
        System.Collections.Generic.List<UserValue> users = new System.Collections.Generic.List<UserValue>();

        #endregion
    }

    /// <summary>
    /// UserValue object
    /// </summary>
    public class UserValue
    {
        #region Properties

        /// <summary>
        /// All three strings on a UserValue start null; nothing here requires them to be set or
        /// unique.
        /// </summary>
        public string LoginUserName
        {
            get { return loginUserName; }
            set { loginUserName = value; }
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


        #endregion

        #region Private Members

        private string loginUserName;
        private string userName;
        private string password;

        #endregion
    }

    /// <summary>
    /// JobAccountingParams object
    /// </summary>
    public class JobAccountingParams
    {
        #region Enumerations

        /// <summary>
        /// Values run from 0 to 5 with explicit numbers, and accountType starts at Disable (0).
        /// </summary>
        public enum AccountTypes
        {
            Disable = 0,
            UseSpecificAccount = 1,
            PromptForAccountID = 2,
            PromptForAccountIDAndValidate = 3,
            DisplayAccountList = 4,
            VerifyUserPC = 5,
        }
        #endregion

        #region Properties

        /// <summary>
        /// Kept separate from AccountType, with no check linking the two.
        /// </summary>
        public bool EnableAccounting
        {
            get { return enableAccounting; }
            set { enableAccounting = value; }
        }

        public string AccountID
        {
            get { return accountID; }
            set { accountID = value; }
        }

        public AccountTypes AccountType
        {
            get { return accountType; }
            set { accountType = value; }
        }

        /// <summary>
        /// Created with the object and exposed without a setter, so callers change accounts in
        /// place and never get null.
        /// </summary>
        public System.Collections.Generic.List<AccountValue> Accounts
        {
            get { return accounts; }
        }

        #endregion

        #region Private Members

        private bool enableAccounting;
        /// <summary>
        /// Starts as "" rather than null, matching the login user name default.
        /// </summary>
        private string accountID = "";
        private AccountTypes accountType;
        System.Collections.Generic.List<AccountValue> accounts = new System.Collections.Generic.List<AccountValue>();

        #endregion
    }

    /// <summary>
    /// AccountValue object
    /// </summary>
    public class AccountValue
    {
        #region Properties

        public string AccountID
        {
            get { return accountID; }
            set { accountID = value; }
        }

        public string Description
        {
            get { return description; }
            set { description = value; }
        }

        /// <summary>
        /// Unlike the other lists in this file, this one has a setter. Assigning null replaces the
        /// initial empty list, so later readers can get null.
        /// </summary>
        public System.Collections.Generic.List<string> UserNames
        {
            get { return userNames; }
            set { userNames = value; }
        }


        #endregion

        #region Private Members

        private string accountID;
        private string description;
        private System.Collections.Generic.List<string> userNames = new System.Collections.Generic.List<string>();

        #endregion
    }

    /// <summary>
    /// ShowQuickPrintParams object
    /// </summary>
    public class ShowQuickPrintParams
    {
        #region Properties

        /// <summary>
        /// Four independent flags, all false at first. Nothing here stops, for example,
        /// HideOtherTabs being true while ShowQuickPrintTab is false.
        /// </summary>
        public bool ShowQuickPrintTab
        {
            get { return showQuickPrintTab; }
            set { showQuickPrintTab = value; }
        }

        public bool HideOtherTabs
        {
            get { return hideOtherTabs; }
            set { hideOtherTabs = value; }
        }

        public bool SetQuickTabAsDefault
        {
            get { return setQuickTabAsDefault; }
            set { setQuickTabAsDefault = value; }
        }

        public bool HideEditQuickPrintControl
        {
            get { return hideEditQuickPrintControl; }
            set { hideEditQuickPrintControl = value; }
        }

        #endregion

        #region Private Members

        private bool showQuickPrintTab;
        private bool hideOtherTabs;
        private bool setQuickTabAsDefault;
        private bool hideEditQuickPrintControl;

        #endregion
    }

    /// <summary>
    /// LockSettings object
    /// </summary>
    public class LockSettings
    {
        #region Properties

        /// <summary>
        /// Every lock flag starts false, so a new LockSettings locks nothing until a caller sets
        /// it.
        /// </summary>
        public bool BlackWhiteMode
        {
            get { return blackWhiteMode; }
            set { blackWhiteMode = value; }
        }

        public bool LockEcoPrint
        {
            get { return lockEcoPrint; }
            set { lockEcoPrint = value; }
        }

        public bool LockDuplex
        {
            get { return lockDuplex; }
            set { lockDuplex = value; }
        }

        public bool LockMultiplePagesPerSheet
        {
            get { return lockMultiplePagesPerSheet; }
            set { lockMultiplePagesPerSheet = value; }
        }

        public bool LockProfileWithApplication
        {
            get { return lockProfileWithApplication; }
            set { lockProfileWithApplication = value; }
        }

        public bool LockJobTab
        {
            get { return lockJobTab; }
            set { lockJobTab = value; }
        }

        public bool LockSecurity
        {
            get { return lockSecurity; }
            set { lockSecurity = value; }
        }

        /// <summary>
        /// Stored apart from Password and NewPassword; nothing in this class reads one to decide
        /// another.
        /// </summary>
        public bool PasswordSettings
        {
            get { return passwordSettings; }
            set { passwordSettings = value; }
        }

        public string Password
        {
            get { return password; }
            set { password = value; }
        }

        /// <summary>
        /// Starts null like Password. No code here compares the two or copies one into the other.
        /// </summary>
        public string NewPassword
        {
            get { return newpassword; }
            set { newpassword = value; }
        }

        #endregion

        #region Private Members

        private bool blackWhiteMode;
        private bool lockEcoPrint;
        private bool lockDuplex;
        private bool lockMultiplePagesPerSheet;
        private bool lockProfileWithApplication;
        private bool lockJobTab;
        private bool lockSecurity;
        private bool passwordSettings;
        private string password;
        private string newpassword;
        #endregion
    }

    /// <summary>
    /// SNMPSettings object
    /// </summary>
    public class SNMPSettings
    {
        #region Enumerations

        /// <summary>
        /// With explicit values, v3AuthenticationMethod starts as MD5 because it is the 0 member.
        /// </summary>
        public enum AuthProtocol
        {
            MD5 = 0,
            SHA = 1
        }

        /// <summary>
        /// v3EncryptionType likewise starts as DES, the 0 member.
        /// </summary>
        public enum PrivProtocol
        {
            DES = 0,
            AES = 1
        }

        #endregion
        #region Properties

        /// <summary>
        /// Starts false. The V3 fields below keep their values whatever this flag is set to.
        /// </summary>
        public bool IsUseSnmpV3
        {
            get { return isUseSnmpV3; }
            set { isUseSnmpV3 = value; }
        }

        public string ReadCommunity
        {
            get { return readCommunity; }
            set { readCommunity = value; }
        }

        public string WriteCommunity
        {
            get { return writeCommunity; }
            set { writeCommunity = value; }
        }

        public string V3Username
        {
            get { return v3Username; }
            set { v3Username = value; }
        }

        public string V3Password
        {
            get { return v3Password; }
            set { v3Password = value; }
        }

        /// <summary>
        /// The Authentication and Encryption flags are stored apart from their method and type
        /// fields, which keep their values even while the flags are false.
        /// </summary>
        public bool V3Authentication
        {
            get { return v3Authentication; }
            set { v3Authentication = value; }
        }

        public AuthProtocol V3AuthenticationMethod
        {
            get { return v3AuthenticationMethod; }
            set { v3AuthenticationMethod = value; }
        }

        public bool V3Encryption
        {
            get { return v3Encryption; }
            set { v3Encryption = value; }
        }

        public PrivProtocol V3EncryptionType
        {
            get { return v3EncryptionType; }
            set { v3EncryptionType = value; }
        }

        /// <summary>
        /// Backed by bSdkStatus. Unlike the V3 fields, it has no link by name to the SNMP version
        /// switch.
        /// </summary>
        public bool SdkStatus
        {
            get{ return bSdkStatus; }
            set{ bSdkStatus = value; }
        }

        #endregion

        #region Private Members

        private bool isUseSnmpV3;
        /// <summary>
        /// Both community strings start as "public" and stay so until a caller sets them, including
        /// when V3 is on.
        /// </summary>
        private string readCommunity = "public";
        private string writeCommunity = "public";
        private string v3Username;
        private string v3Password;
        private bool v3Authentication;
        private AuthProtocol v3AuthenticationMethod;
        private bool v3Encryption;
        private PrivProtocol v3EncryptionType;
        private bool bSdkStatus;

        #endregion
    }
}
