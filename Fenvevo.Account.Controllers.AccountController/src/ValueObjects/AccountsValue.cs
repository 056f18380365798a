using System;

namespace Fenvevo.Account.Controllers.AccountController.ValueObjects
{
    /// <summary>
    /// Account Model
    /// </summary>
    public class AccountsValue
    {
        #region Fields
        /// <summary>
        /// The only field with no default; the constructor sets it. Lookups in AccountsListValue
        /// call Equals on it, so it should not be null.
        /// </summary>
        private string accountID;
        /// <summary>
        /// -1 until a controller assigns an index.
        /// </summary>
        private int accountIndex = -1;
        private string accountName = String.Empty;
        private string accountSubName = String.Empty;
        /// <summary>
        /// -1 in any counter means the device did not report it, which is different from a real
        /// count of 0.
        /// </summary>
        private int count_TotalPrint = -1;
        private int count_TotalFullColorPrint = -1;
        private int count_TotalMonoColorPrint = -1;
        private int count_TotalBlackWhite = -1;
        private int count_TotalFullColor1 = -1;
        private int count_TotalFullColor2 = -1;
        private int count_TotalFullColor3 = -1;
        private int count_CopyTotal = -1;
        private int count_CopyFullColor = -1;
        private int count_CopyFullColor1 = -1;
        private int count_CopyFullColor2 = -1;
        private int count_CopyFullColor3 = -1;
        private int count_CopyMonoColor = -1;
        private int count_CopyBlackWhite = -1;
        private int count_PrinterTotal = -1;
        private int count_PrinterFullColor = -1;
        private int count_PrinterFullColor1 = -1;
        private int count_PrinterFullColor2 = -1;
        private int count_PrinterFullColor3 = -1;
        private int count_PrinterBlackWhite = -1;
        private int count_ScanTotal = -1;
        private int count_ScanCopy = -1;
        private int count_ScanFax = -1;
        private int count_ScanOther = -1;
        private int count_FaxSend = -1;
        private int count_FaxReceivePrint = -1;
        private int count_Duplex = -1;
        private int count_Simplex = -1;
        private int count_NnpNone = -1;
        private int count_NupTwoInOne = -1;
        private int count_NupFourInOne = -1;
        private int count_Media1 = -1;
        private int count_Media2 = -1;
        private int count_Media3 = -1;
        private int count_Media4 = -1;
        private int count_Media5 = -1;
        private int count_MediaOther = -1;
        private int faxSendTime = -1;
        /// <summary>
        /// Starts as Unknouwn until the device reports a restriction.
        /// </summary>
        private faxPortRestrictions faxPortRestriction =
            faxPortRestrictions.Unknouwn;
        /// <summary>
        /// Both balance objects stay null unless a controller fills them, so readers must check for
        /// null.
        /// </summary>
        private AccountsBalanceItemValue balItemValue = null;
        private AccountsBalanceLimitValue balLimitValue = null;
        /// <summary>
        /// -1 in every setting reference means no setting destination has been assigned.
        /// </summary>
        private int printerCSetRef = -1;
        private int copierCSetRef = -1;
        private int faxCSetRef = -1;
        private int scannerCSetRef = -1;
        private int faxReceiveCSetRef = -1;
        private int mediaKindCSetRef = -1;
        private int copyScannerCSetRef = -1;
        private int otherScannerCSetRef = -1;
        private int duplexPrintCSetRef = -1;
        private int simplexPrintCSetRef = -1;

        #endregion

        /// <summary>
        /// Account Identification Number
        /// </summary>
        /// <remarks>
        /// This property is used only by NewGeneration controller with SOAP protocol.
        /// Older controllers and SNMP always returns 0 as account index.
        /// </remarks>
        public int AccountIndex
        {
            // Holds -1 until a controller sets it, whatever value a given protocol later writes.
            get { return accountIndex; }
            set { accountIndex = value; }
        }

        /// <summary>
        /// Account account for user identification (password)
        /// </summary>
        public string AccountID
        {
            // The key for every lookup and duplicate check in AccountsListValue.
            get { return accountID; }
            set { accountID = value; }
        }

        /// <summary>
        /// Account Name 
        /// It is a meaningful name for the administrator (only SOAP)
        /// </summary>
        public string AccountName
        {
            get { return accountName; }
            set { accountName = value; }
        }

        /// <summary>
        /// Account Name (Subname)
        /// </summary>
        public string AccountSubName
        {
            get { return accountSubName; }
            set { accountSubName = value; }
        }

        /// <summary>
        /// TOTAL print
        /// </summary>
        public int Count_TotalPrint
        {
            get { return count_TotalPrint; }
            set { count_TotalPrint = value; }
        }

        /// <summary>
        /// Full-color total print
        /// </summary>
        public int Count_TotalFullColorPrint
        {
            get { return count_TotalFullColorPrint; }
            set { count_TotalFullColorPrint = value; }
        }

        /// <summary>
        /// Full-color print TotalPrintFullColor1
        /// </summary>
        public int Count_TotalFullColor1
        {
            get { return count_TotalFullColor1; }
            set { count_TotalFullColor1 = value; }
        }

        /// <summary>
        /// Full-color print TotalPrintFullColor2
        /// </summary>
        public int Count_TotalFullColor2
        {
            get { return count_TotalFullColor2; }
            set { count_TotalFullColor2 = value; }
        }

        /// <summary>
        /// Full-color print TotalPrintFullColor3
        /// </summary>
        public int Count_TotalFullColor3
        {
            get { return count_TotalFullColor3; }
            set { count_TotalFullColor3 = value; }
        }

        /// <summary>
        /// Monochrome total print
        /// </summary>
        public int Count_TotalMonoColorPrint
        {
            get { return count_TotalMonoColorPrint; }
            set { count_TotalMonoColorPrint = value; }
        }

        /// <summary>
        /// TotalPrintBlackWhite
        /// </summary>
        public int Count_TotalBlackWhite
        {
            get { return count_TotalBlackWhite; }
            set { count_TotalBlackWhite = value; }
        }        

        /// <summary>
        /// COPY total
        /// </summary>
        public int Count_CopyTotal
        {
            get { return count_CopyTotal; }
            set { count_CopyTotal = value; }
        }

        /// <summary>
        /// Full-color copying
        /// </summary>
        public int Count_CopyFullColor
        {
            get { return count_CopyFullColor; }
            set { count_CopyFullColor = value; }
        }

        /// <summary>
        /// Full Color Copy CopyFullColor1
        /// </summary>
        public int Count_CopyFullColor1
        {
            get { return count_CopyFullColor1; }
            set { count_CopyFullColor1 = value; }
        }

        /// <summary>
        /// CopyFullColor2 Full color copy
        /// </summary>
        public int Count_CopyFullColor2
        {
            get { return count_CopyFullColor2; }
            set { count_CopyFullColor2 = value; }
        }

        /// <summary>
        /// Color copy CopyFullColor3
        /// </summary>
        public int Count_CopyFullColor3
        {
            get { return count_CopyFullColor3; }
            set { count_CopyFullColor3 = value; }
        }

        /// <summary>
        /// Monochrome copy
        /// </summary>
        public int Count_CopyMonoColor
        {
            get { return count_CopyMonoColor; }
            set { count_CopyMonoColor = value; }
        }

        /// <summary>
        /// Monochrome copy
        /// </summary>
        public int Count_CopyBlackWhite
        {
            get { return count_CopyBlackWhite; }
            set { count_CopyBlackWhite = value; }
        }
        /// <summary>
        /// Printer total
        /// </summary>
        public int Count_PrinterTotal
        {
            get { return count_PrinterTotal; }
            set { count_PrinterTotal = value; }
        }

        /// <summary>
        /// Printer full color
        /// </summary>
        public int Count_PrinterFullColor
        {
            get { return count_PrinterFullColor; }
            set { count_PrinterFullColor = value; }
        }

        /// <summary>
        /// Printer full color
        /// </summary>
        public int Count_PrinterFullColor1
        {
            get { return count_PrinterFullColor1; }
            set { count_PrinterFullColor1 = value; }
        }

        /// <summary>
        /// Printer full color
        /// </summary>
        public int Count_PrinterFullColor2
        {
            get { return count_PrinterFullColor2; }
            set { count_PrinterFullColor2 = value; }
        }

        /// <summary>
        /// Printer full color
        /// </summary>
        public int Count_PrinterFullColor3
        {
            get { return count_PrinterFullColor3; }
            set { count_PrinterFullColor3 = value; }
        }

        /// <summary>
        /// Printer black
        /// </summary>
        public int Count_PrinterBlackWhite
        {
            get { return count_PrinterBlackWhite; }
            set { count_PrinterBlackWhite = value; }
        }

        /// <summary>
        /// Scan total
        /// </summary>
        public int Count_ScanTotal
        {
            get { return count_ScanTotal; }
            set { count_ScanTotal = value; }
        }

        /// <summary>
        /// Scan for copy
        /// </summary>
        public int Count_ScanCopy
        {
            get { return count_ScanCopy; }
            set { count_ScanCopy = value; }
        }

        /// <summary>
        /// Scan scan for faxes
        /// </summary>
        public int Count_ScanFax
        {
            get { return count_ScanFax; }
            set { count_ScanFax = value; }
        }

        /// <summary>
        /// Scan other than counting
        /// </summary>
        public int Count_ScanOther
        {
            get { return count_ScanOther; }
            set { count_ScanOther = value; }
        }

        /// <summary>
        /// FAX count
        /// </summary>
        public int Count_FaxSend
        {
            get { return count_FaxSend; }
            set { count_FaxSend = value; }
        }

        /// <summary>
        /// FAX to print
        /// </summary>
        public int Count_FaxReceivePrint
        {
            get { return count_FaxReceivePrint; }
            set { count_FaxReceivePrint = value; }
        }

        /// <summary>
        /// Double-sided count
        /// </summary>
        public int Count_Duplex
        {
            get { return count_Duplex; }
            set { count_Duplex = value; }
        }

        /// <summary>
        /// Single-sided count
        /// </summary>
        public int Count_Simplex
        {
            get { return count_Simplex; }
            set { count_Simplex = value; }
        }

        /// <summary>
        /// N-up None
        /// </summary>
        public int Count_NupNone
        {
            // Backed by the field count_NnpNone.
            get { return count_NnpNone; }
            set { count_NnpNone = value; }
        }

        /// <summary>
        /// 2-in-1 count
        /// </summary>
        public int Count_NupTwoInOne
        {
            get { return count_NupTwoInOne; }
            set { count_NupTwoInOne = value; }
        }

        /// <summary>
        /// 4-in-1 count
        /// </summary>
        public int Count_NupFourInOne
        {
            get { return count_NupFourInOne; }
            set { count_NupFourInOne = value; }
        }

        /// <summary>
        /// Recording media category 1 count
        /// </summary>
        public int Count_Media1
        {
            get { return count_Media1; }
            set { count_Media1 = value; }
        }

        /// <summary>
        /// Recording media category 2 count
        /// </summary>
        public int Count_Media2
        {
            get { return count_Media2; }
            set { count_Media2 = value; }
        }

        /// <summary>
        /// Recording medium kind 3 count
        /// </summary>
        public int Count_Media3
        {
            get { return count_Media3; }
            set { count_Media3 = value; }
        }

        /// <summary>
        /// Recording media category 4 count
        /// </summary>
        public int Count_Media4
        {
            get { return count_Media4; }
            set { count_Media4 = value; }
        }

        /// <summary>
        /// Recording media category 5 count
        /// </summary>
        public int Count_Media5
        {
            get { return count_Media5; }
            set { count_Media5 = value; }
        }

        /// <summary>
        /// Printing other than the recording media category count
        /// </summary>
        public int Count_MediaOther
        {
            get { return count_MediaOther; }
            set { count_MediaOther = value; }
        }

        /// <summary>
        /// Fax Send Time
        /// </summary>
        public int FaxSendTime
        {
            get { return faxSendTime; }
            set { faxSendTime = value; }
        }

        /// <summary>
        /// FAX transmission number restriction
        /// </summary>
        public faxPortRestrictions FaxPortRestriction
        {
            get { return faxPortRestriction; }
            set { faxPortRestriction = value; }
        }

        /// <summary>
        /// Balance model
        /// </summary>
        public AccountsBalanceItemValue BalItemValue
        {
            get { return balItemValue; }
            set { balItemValue = value; }
        }

        /// <summary>
        /// Balance Limit Model
        /// </summary>
        public AccountsBalanceLimitValue BalLimitValue
        {
            get { return balLimitValue; }
            set { balLimitValue = value; }
        }

        /// <summary>
        /// The setting destination for the printer function
        /// </summary>
        public int PrinterCSetRef
        {
            get { return printerCSetRef; }
            set { printerCSetRef = value; }
        }

        /// <summary>
        /// The setting destination for the copy function
        /// </summary>
        public int CopierCSetRef
        {
            get { return copierCSetRef; }
            set { copierCSetRef = value; }
        }

        /// <summary>
        /// The setting destination for the FAX transmission function
        /// </summary>
        public int FaxCSetRef
        {
            get { return faxCSetRef; }
            set { faxCSetRef = value; }
        }

        /// <summary>
        /// Setting destination of scan function
        /// </summary>
        public int ScannerCSetRef
        {
            get { return scannerCSetRef; }
            set { scannerCSetRef = value; }
        }

        /// <summary>
        /// The setting destination of the FAX reception function
        /// </summary>
        public int FaxReceiveCSetRef
        {
            get { return faxReceiveCSetRef; }
            set { faxReceiveCSetRef = value; }
        }

        /// <summary>
        /// Recording media category count setting destination
        /// </summary>
        public int MediaKindCSetRef
        {
            get { return mediaKindCSetRef; }
            set { mediaKindCSetRef = value; }
        }

        /// <summary>
        /// Scan for copying the set destination
        /// </summary>
        public int CopyScannerCSetRef
        {
            get { return copyScannerCSetRef; }
            set { copyScannerCSetRef = value; }
        }

        /// <summary>
        /// The setting destination for the scan function except for copying
        /// </summary>
        public int OtherScannerCSetRef
        {
            get { return otherScannerCSetRef; }
            set { otherScannerCSetRef = value; }
        }

        /// <summary>
        /// The setting destination counter both sides
        /// </summary>
        public int DuplexPrintCSetRef
        {
            get { return duplexPrintCSetRef; }
            set { duplexPrintCSetRef = value; }
        }

        /// <summary>
        /// One-sided counter setting destination
        /// </summary>
        public int SimplexPrintCSetRef
        {
            get { return simplexPrintCSetRef; }
            set { simplexPrintCSetRef = value; }
        }
        
        #region C'tor & D'tor
        /// <summary>
        /// Only the ID is set here. Every count, reference and limit keeps its default until
        /// filled.
        /// </summary>
        public AccountsValue(string code)
        {
            accountID = code;
        }
        #endregion
    }
}
