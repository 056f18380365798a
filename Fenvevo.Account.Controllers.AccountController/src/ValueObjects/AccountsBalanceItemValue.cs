namespace Fenvevo.Account.Controllers.AccountController.ValueObjects
{
    /// <summary>
    /// Balance model
    /// </summary>
    public class AccountsBalanceItemValue
    {
        #region Fields
        /// <summary>
        /// -1 in every field means "not read or not set". The identity is replaced by the
        /// constructor's index.
        /// </summary>
        private int id = -1;
        private int balItem_TotalPrint = -1;
        private int balItem_TotalFullColorPrint = -1;
        private int balItem_TotalMonoColorPrint = -1;
        private int balItem_CopyTotal = -1;
        private int balItem_CopyFullColor = -1;
        private int balItem_CopyMonoColor = -1;
        private int balItem_PrinterTotal = -1;
        private int balItem_PrinterColor = -1;
        private int balItem_ScanOther = -1;
        private int balItem_ScanTotal = -1;
        private int balItem_FaxSend = -1; 
        #endregion
        #region Propeties

        /// <summary>
        /// Gets or sets the balance model identity.
        /// </summary>
        /// <value>The balance model identity.</value>
        public int Id
        {
            get { return this.id; }
            set { this.id = value; }
        }

        /// <summary>
        /// Gets or sets the total print balance.
        /// </summary>
        /// <value>The total print balance.</value>
        public int BalItem_TotalPrint
        {
            get { return balItem_TotalPrint; }
            set { balItem_TotalPrint = value; }
        }

        /// <summary>
        /// Gets or sets the total full color print balance.
        /// </summary>
        /// <value>The total full color print balance.</value>
        public int BalItem_TotalFullColorPrint
        {
            get { return balItem_TotalFullColorPrint; }
            set { balItem_TotalFullColorPrint = value; }
        }

        /// <summary>
        /// Gets or sets the total mono color print balance.
        /// </summary>
        /// <value>The total mono color print balance.</value>
        public int BalItem_TotalMonoColorPrint
        {
            get { return balItem_TotalMonoColorPrint; }
            set { balItem_TotalMonoColorPrint = value; }
        }

        /// <summary>
        /// Gets or sets the total copy balance.
        /// </summary>
        /// <value>The total copy balance.</value>
        public int BalItem_CopyTotal
        {
            get { return balItem_CopyTotal; }
            set { balItem_CopyTotal = value; }
        }

        /// <summary>
        /// Gets or sets the full color copy balance.
        /// </summary>
        /// <value>The full color copy balance.</value>
        public int BalItem_CopyFullColor
        {
            get { return balItem_CopyFullColor; }
            set { balItem_CopyFullColor = value; }
        }

        /// <summary>
        /// Gets or sets the mono color copy balance.
        /// </summary>
        /// <value>The mono color copy balance.</value>
        public int BalItem_CopyMonoColor
        {
            get { return balItem_CopyMonoColor; }
            set { balItem_CopyMonoColor = value; }
        }

        /// <summary>
        /// Gets or sets the total printer balance.
        /// </summary>
        /// <value>The total printer balance.</value>
        public int BalItem_PrinterTotal
        {
            get { return balItem_PrinterTotal; }
            set { balItem_PrinterTotal = value; }
        }

        /// <summary>
        /// Gets or sets the printer color balance.
        /// </summary>
        /// <value>The printer color balance.</value>
        public int BalItem_PrinterColor
        {
            get { return balItem_PrinterColor; }
            set { balItem_PrinterColor = value; }
        }

        /// <summary>
        /// Gets or sets the total scan balance.
        /// </summary>
        /// <value>The total scan balance.</value>
        public int BalItem_ScanTotal
        {
            get { return balItem_ScanTotal; }
            set { balItem_ScanTotal = value; }
        }

        /// <summary>
        /// Gets or sets the other balance.
        /// </summary>
        /// <value>The other balance.</value>
        public int BalItem_ScanOther
        {
            get { return balItem_ScanOther; }
            set { balItem_ScanOther = value; }
        }

        /// <summary>
        /// Gets or sets the fax send balance.
        /// </summary>
        /// <value>The fax send balance.</value>
        public int BalItem_FaxSend
        {
            get { return balItem_FaxSend; }
            set { balItem_FaxSend = value; }
        } 
        #endregion
        #region C'tors
        /// <summary>
        /// Initializes a new instance of the <see cref="AccountsBalanceItemValue"/> class.
        /// </summary>
        /// <param name="index">The index.</param>
        public AccountsBalanceItemValue(int index)
        {
            // The index is stored as given and is not checked for range.
            this.Id = index;
        }
        #endregion
    }
}
