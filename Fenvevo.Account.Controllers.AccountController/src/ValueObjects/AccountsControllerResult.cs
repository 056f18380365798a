namespace Fenvevo.Account.Controllers.AccountController.ValueObjects
{
    /// <summary>
    /// Message object from AccountController to all UpdatableAccountLists.
    /// This object is serialized as XML.
    /// </summary>
    public class AccountsControllerResult
    {
        /// <summary>
        /// Only result and account have no explicit default. Result stays false, meaning failure,
        /// unless it is set to true.
        /// </summary>
        private string deviceID;
        private bool result;
        private string reason;
        private AccountsValue account;
        /// <summary>
        /// Defaults to 1, so results for a single account need not set it. Only removals of several
        /// accounts need to change it.
        /// </summary>
        private int count = 1;

        /// <summary>
        /// Device ID in Admim tree
        /// </summary>
        public string DeviceID
        {
            get { return deviceID; }
            set { deviceID = value; }
        }
        /// <summary>
        /// Was the communication successful?
        /// </summary>
        public bool Result
        {
            get { return result; }
            set { result = value; }
        }
        /// <summary>
        /// In case of communication failure, cancellation cause
        /// </summary>
        public string Reason
        {
            get { return reason; }
            set { reason = value; }
        }
        /// <summary>
        /// If the Add / Edit / Delete account model
        /// </summary>
        public AccountsValue Account
        {
            get { return account; }
            set { account = value; }
        }
        /// <summary>
        /// Specify the number of deleted accounts if the Remove the operation is selected
        /// </summary>
        public int Count
        {
            get { return count; }
            set { count = value; }
        }
        /// <summary>
        /// Message of acceptance of AccountController Events Result.
        /// If Name of Message
        /// </summary>
        public const string ACCOUNT_CONTROLLER_RESULT = "ACCOUNT_CONTROLLER_RESULT";

        /// <summary>
        /// Event Cancellation Message Name
        /// </summary>
        public const string ACCOUNT_CONTROLLER_CANCLE_EVENT = "ACCOUNT_CONTROLLER_CANCLE_EVENT";
    }
}
