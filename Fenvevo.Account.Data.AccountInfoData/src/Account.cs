/*
 * Holds one account's usage counters and status on a device as plain public fields. Counts are
 * nullable longs, so a value that was never set stays null and can be told apart from a real zero.
 * The underscore-prefixed read-only properties expose a subset of the string fields to code that
 * reads properties rather than fields.
 */
using System;

namespace Fenvevo.Account.Data.AccountInfoData
{
    public class Account
    {

        public string DeviceID;
        public string AccountID;
        public string AccountStatus;
        /// <summary>
        /// Nullable, unlike the text AccountStatus, so it must be checked for a value before being
        /// passed as an int to AccountInfoDBConstant.GetAccountStatusByInt.
        /// </summary>
        public Nullable<long> AccountStatusInt;
        public string AccountName;
        public string AccountSubName;
        /// <summary>
        /// Null here means no count is present, which differs from 0; adding or comparing these
        /// lifted values yields null or false when either side is null.
        /// </summary>
        public Nullable<long> PrintTotal;
        public Nullable<long> PrintFullColor;
        public Nullable<long> PrintFullColorLevel1;
        public Nullable<long> PrintFullColorLevel2;
        public Nullable<long> PrintFullColorLevel3;
        public Nullable<long> PrintSingleColor;
        public Nullable<long> PrintMonoColor;
        public Nullable<long> CopyTotal;
        public Nullable<long> CopyFullColor;
        public Nullable<long> CopyFullColorLevel1;
        public Nullable<long> CopyFullColorLevel2;
        public Nullable<long> CopyFullColorLevel3;
        public Nullable<long> CopySingleColor;
        public Nullable<long> CopyMonoColor;
        public Nullable<long> FAXReceive;
        public Nullable<long> ScanTotal;
        public Nullable<long> ScanCopy;
        public Nullable<long> ScanFAX;
        public Nullable<long> ScanOther;
        public Nullable<long> FAXTransmissionPages;
        public Nullable<long> FAXTransmissionTime;
        public Nullable<long> Duplex1Sided;
        public Nullable<long> Duplex2Sided;
        public Nullable<long> CombineNone;
        public Nullable<long> Combine2In1;
        public Nullable<long> Combine4In1;
        public Nullable<long> PS1;
        public Nullable<long> PS2;
        public Nullable<long> PS3;
        public Nullable<long> PS4;
        public Nullable<long> PS5;
        public Nullable<long> PSOTHER;
        /// <summary>
        /// The R-suffixed counters are kept as strings, not numbers, so parsing and empty or null
        /// text are left to whoever reads them.
        /// </summary>
        public string PrinterTotalR;
        public string PrinterFullColorR;
        public string PrintTotalR;
        public string PrintFullColorR;
        public string PrintSingleColorR;
        public string CopyTotalR;
        public string CopyFullColorR;
        public string CopySinglecolorR;
        public string ScanTotalR;
        public string ScanOtherR;
        public string FAXTransmissionR;
        public string FAXTransmissionPortR;
        public string TotalCounter;
        /// <summary>
        /// Not nullable, so an Account that never had this set reads DateTime.MinValue rather than
        /// null.
        /// </summary>
        public DateTime Updated;

        /// <summary>
        /// Each property returns the field's current value on every read and has no setter, so
        /// writes still go through the fields; PrinterTotalR, PrinterFullColorR and TotalCounter
        /// have no such property.
        /// </summary>
        public string _AccountID { get { return this.AccountID; } }
        public string _AccountName { get { return this.AccountName; } }
        public string _AccountSubName { get { return this.AccountSubName; } }
        public string _PrintTotalR { get { return this.PrintTotalR; } }
        public string _PrintFullColorR { get { return this.PrintFullColorR; } }
        public string _PrintSingleColorR { get { return this.PrintSingleColorR; } }
        public string _CopyTotalR { get { return this.CopyTotalR; } }
        public string _CopyFullColorR { get { return this.CopyFullColorR; } }
        public string _CopySinglecolorR { get { return this.CopySinglecolorR; } }
        public string _ScanTotalR { get { return this.ScanTotalR; } }
        public string _ScanOtherR { get { return this.ScanOtherR; } }
        public string _FAXTransmissionR { get { return this.FAXTransmissionR; } }
        public string _FAXTransmissionPortR { get { return this.FAXTransmissionPortR; } }
    }
}
