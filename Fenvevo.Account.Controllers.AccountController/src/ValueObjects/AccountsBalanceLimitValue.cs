namespace Fenvevo.Account.Controllers.AccountController.ValueObjects
{
    /// <summary>
    /// Balance model
    /// </summary>
    public class AccountsBalanceLimitValue
    {
        /// <summary>
        /// The index given here replaces the field's default of 0.
        /// </summary>
        public AccountsBalanceLimitValue(int index)
        {
            this.id = index;
        }

        #region Fields

        private int id = 0;
        /// <summary>
        /// Every limit starts as Unknown until a controller sets it, so Unknown means "not
        /// provided" and is not a real limit.
        /// </summary>
        private balanceLimits balLim_TotalPrint = Fenvevo.Account.Controllers.AccountController.ValueObjects.balanceLimits.Unknown;
        private balanceLimits balLim_TotalFullColorPrint = Fenvevo.Account.Controllers.AccountController.ValueObjects.balanceLimits.Unknown;
        private balanceLimits balLim_TotalMonoColorPrint = Fenvevo.Account.Controllers.AccountController.ValueObjects.balanceLimits.Unknown;
        private balanceLimits balLim_CopyTotal = Fenvevo.Account.Controllers.AccountController.ValueObjects.balanceLimits.Unknown;
        private balanceLimits balLim_CopyFullColor = Fenvevo.Account.Controllers.AccountController.ValueObjects.balanceLimits.Unknown;
        private balanceLimits balLim_CopyMonoColor = Fenvevo.Account.Controllers.AccountController.ValueObjects.balanceLimits.Unknown;
        private balanceLimits balLim_PrinterTotal = Fenvevo.Account.Controllers.AccountController.ValueObjects.balanceLimits.Unknown;
        private balanceLimits balLim_PrinterFullColor = Fenvevo.Account.Controllers.AccountController.ValueObjects.balanceLimits.Unknown;
        private balanceLimits balLim_ScanOther = Fenvevo.Account.Controllers.AccountController.ValueObjects.balanceLimits.Unknown;
        private balanceLimits balLim_ScanTotal = Fenvevo.Account.Controllers.AccountController.ValueObjects.balanceLimits.Unknown;
        private balanceLimits balLim_FaxSend = Fenvevo.Account.Controllers.AccountController.ValueObjects.balanceLimits.Unknown;
        #endregion
        #region Propeties

        /// <summary>
        /// Gets or sets the balance limit identity.
        /// </summary>
        /// <value>The balance limit identity.</value>
        public int Id
        {
            get { return id; }
            set { id = value; }
        }

        /// <summary>
        /// Gets or sets total print balance limit.
        /// </summary>
        /// <value>The total print balance limit.</value>
        public balanceLimits BalLim_TotalPrint
        {
            get { return balLim_TotalPrint; }
            set { balLim_TotalPrint = value; }
        }

        /// <summary>
        /// Gets or sets total full color print balance limit.
        /// </summary>
        /// <value>The total full color print balance limit.</value>
        public balanceLimits BalLim_TotalFullColorPrint
        {
            get { return balLim_TotalFullColorPrint; }
            set { balLim_TotalFullColorPrint = value; }
        }

        /// <summary>
        /// Gets or sets total mono color print balance limit.
        /// </summary>
        /// <value>The total mono color print balance limit.</value>
        public balanceLimits BalLim_TotalMonoColorPrint
        {
            get { return balLim_TotalMonoColorPrint; }
            set { balLim_TotalMonoColorPrint = value; }
        }

        /// <summary>
        /// Gets or sets total copy balance limit.
        /// </summary>
        /// <value>The total copy balance limit.</value>
        public balanceLimits BalLim_CopyTotal
        {
            get { return balLim_CopyTotal; }
            set { balLim_CopyTotal = value; }
        }

        /// <summary>
        /// Gets or sets the full color copy balance limit.
        /// </summary>
        /// <value>The full color copy balance limit.</value>
        public balanceLimits BalLim_CopyFullColor
        {
            get { return balLim_CopyFullColor; }
            set { balLim_CopyFullColor = value; }
        }

        /// <summary>
        /// Gets or sets the mono color copy balance limit.
        /// </summary>
        /// <value>The mono color copy balance limit.</value>
        public balanceLimits BalLim_CopyMonoColor
        {
            get { return balLim_CopyMonoColor; }
            set { balLim_CopyMonoColor = value; }
        }

        /// <summary>
        /// Gets or sets the total printer balance limit.
        /// </summary>
        /// <value>The total printer balance limit.</value>
        public balanceLimits BalLim_PrinterTotal
        {
            get { return balLim_PrinterTotal; }
            set { balLim_PrinterTotal = value; }
        }

        /// <summary>
        /// Gets or sets the printer full color balance limit.
        /// </summary>
        /// <value>The printer full color balance limit.</value>
        public balanceLimits BalLim_PrinterFullColor
        {
            get { return balLim_PrinterFullColor; }
            set { balLim_PrinterFullColor = value; }
        }

        /// <summary>
        /// Gets or sets the other scan balance limit.
        /// </summary>
        /// <value>The other scan balance limit.</value>
        public balanceLimits BalLim_ScanOther
        {
            get { return balLim_ScanOther; }
            set { balLim_ScanOther = value; }
        }
        /// <summary>
        /// Gets or sets the total scan balance limit.
        /// </summary>
        /// <value>The total scan balance limit.</value>
        public balanceLimits BalLim_ScanTotal
        {
            get { return balLim_ScanTotal; }
            set { balLim_ScanTotal = value; }
        }
        /// <summary>
        /// Gets or sets the fax send balance limit.
        /// </summary>
        /// <value>The fax send balance limit.</value>
        public balanceLimits BalLim_FaxSend
        {
            get { return balLim_FaxSend; }
            set { balLim_FaxSend = value; }
        } 
        #endregion
    }
}
