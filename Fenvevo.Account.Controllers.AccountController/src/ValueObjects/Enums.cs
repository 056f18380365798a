namespace Fenvevo.Account.Controllers.AccountController.ValueObjects
{
    // The numbers are the device's (SNMP) values, which are also the values stored in the
    // accounting database; Unknown is -1, the value SendGetIntMessage gives on a failed read.

    /// <summary>Who keeps the accounting: the device itself or a job accounting server.</summary>
    public enum ManagementTypes { Unknown = -1, On_Device = 0, Job_Accounting_Server = 1 }

    /// <summary>Account mode of a printer.</summary>
    public enum accountModes { Unknown = -1, OFF = 0, Print = 1 }

    /// <summary>Account mode of an MFP.</summary>
    public enum accountModesMain { Unknown = -1, OFF = 0, ON = 1 }

    /// <summary>Restriction of one counter.</summary>
    public enum balanceLimits { Unknown = -1, OFF = 0, CounterLimit = 1, RejectUsage = 2 }

    /// <summary>Copy/printer counters kept split or as one total.</summary>
    public enum balancePatterns { Unknown = -1, Spilit = 0, Total = 1 }

    /// <summary>Report on an illegal account code (first) and on an exceeded limit (second).</summary>
    public enum errorReports
    {
        Unknown = -1,
        Illegal_OFF_Exceed_OFF = 0,
        Illegal_OFF_Exceed_ON = 1,
        Illegal_ON_Exceed_OFF = 2,
        Illegal_ON_Exceed_ON = 3
    }

    /// <summary>Job handling on an illegal account code (first) and on an exceeded limit (second).</summary>
    public enum errorCancels
    {
        Unknown = -1,
        Illegal_OFF_Exceeded_OFF = 0,
        Illegal_OFF_Exceeded_Subsequently = 1,
        Illegal_OFF_Exceeded_Immediately = 2,
        Illegal_ON_Exceeded_OFF_MFPAlert = 3,
        Illegal_ON_Exceeded_Subsequently = 4,
        Illegal_ON_Exceeded_Immediately = 5
    }

    /// <summary>Fax transmission port restriction of an account.</summary>
    public enum faxPortRestrictions { Unknouwn = -1, No_Restriction = 0, Inhibition_Port1 = 1, Inhibition_Port2 = 2 }

    /// <summary>Printing with an unknown account code.</summary>
    public enum printPermittions { Unknown = -1, Prohibit = 0, Permit = 1 }

    /// <summary>kmGroupSecurityMode value.</summary>
    public enum securityModes { Unknown = -1 }
}
