/*
 * Carries the outcome of polling one device, including success, reason, timeout, progress counts
 * and account ID, and is what PollingExecutiveContext passes to DeviceHasRefreshed handlers.
 */
using Fenvevo.Core.Services;
using System;

namespace Fenvevo.Account.Services.AccountInfoPolling.Api
{
    public class AccountPollingResult : ICloneable
    {
        /// <summary>
        /// String keys whose values are identical to their constant names.
        /// </summary>
        public const string ACCOUNT_POLLING_RESULT = "ACCOUNT_POLLING_RESULT";
        public const string REFRESH_ACCOUNT_RESULT = "REFRESH_ACCOUNT_RESULT";
        public const string ACCOUNT_POLLING_CANCLE_EVENT = "ACCOUNT_POLLING_CANCLE_EVENT";

        private string deviceID;
        public string DeviceID
        {
            get { return deviceID; }
            set { deviceID = value; }
        }

        private bool result;
        public bool Result
        {
            get { return result; }
            set { result = value; }
        }

        private string reason;
        public string Reason
        {
            get { return reason; }
            set { reason = value; }
        }

        private bool isTimeout;
        public bool IsTimeout
        {
            get { return isTimeout; }
            set { isTimeout = value; }
        }

        private int progress;
        public int Progress
        {
            get { return progress; }
            set { progress = value; }
        }

        private int totalProgress;
        public int TotalProgress
        {
            get { return totalProgress; }
            set { totalProgress = value; }
        }

        private string accountID;
        public string AccountID
        {
            get { return accountID; }
            set { accountID = value; }
        }

        /// <summary>
        /// Copies all seven properties into a new instance, so later changes to either object do
        /// not affect the other; strings are shared, which is harmless as they are immutable. A
        /// property added later must be added here too or clones will lose it.
        /// </summary>
        public object Clone()
        {
            return new AccountPollingResult
            {
                DeviceID = DeviceID,
                AccountID= AccountID,
                IsTimeout = IsTimeout,
                Progress = Progress,
                TotalProgress= TotalProgress,
                Reason = Reason,
                Result = Result,
            };
        }
    }
}
