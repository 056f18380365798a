using System.Collections.Generic;

namespace Fenvevo.Account.Controllers.AccountController.ModelHandling
{
    /// <summary>
    /// What one device model supports for accounting, read from Conf\AccountModelGroup.xml by
    /// AccountModelGroupHandler.
    /// </summary>
    public class AccountModel
    {
        /// <summary>
        /// Device generation: the modeltype names of the model file, with the numbers of
        /// AccountController.DeviceGenerations.
        /// </summary>
        public enum DeviceGenerations
        {
            Unknown = 0,
            SF = 1,
            WC1 = 2,
            WC2 = 3,
            WC3 = 4,
            GDI3 = 5,
            WC4 = 7,
            // Generations 011 tests for that no model of the model file has (bits above WC4's).
            RF = 8,
            NC = 16,
            ST = 32,
            GENERATION_IAFAXC = 64,
            GENERATION_IMAGERUN = 128,
            GENERATION_IWAVE = 256,
            GENERATION_PANGOLIN = 512
        }

        private readonly List<string> supportlist_balance = new List<string>();
        private readonly List<string> media_Type = new List<string>();
        private readonly List<string> media_Size = new List<string>();

        public string ModelName { get; set; }
        public string ModelGroup { get; set; }
        public DeviceGenerations DeviceGeneration { get; set; }
        public int MaxAccount { get; set; }
        public int MaxFaxPortNum { get; set; }
        public int MediaCounters { get; set; }
        public bool Caption { get; set; }
        public bool IsMFP { get; set; }
        public bool IsColor { get; set; }
        public bool IsSingleColor { get; set; }
        public bool DetailedCountersSupport { get; set; }
        public bool Support_JobAccountAccess { get; set; }
        public bool Support_AccountModeMain { get; set; }
        public bool Support_ErrorReport { get; set; }
        public bool Support_ErrorReport_EachSetting { get; set; }
        public bool Support_Cancel_IllegalAccount { get; set; }
        public bool Support_Cancel_Exceeded_AlertOnly { get; set; }
        public bool CanBeSource { get; set; }
        public bool CanBeDestination { get; set; }

        /// <summary>Counters that can be restricted (TotalPrint, CopyTotal, ...).</summary>
        public List<string> Supportlist_balance
        {
            get { return supportlist_balance; }
        }

        /// <summary>Media type names; a device's media type index is a position in this list.</summary>
        public List<string> Media_Type
        {
            get { return media_Type; }
        }

        /// <summary>Media size names; a device's media size index is a position in this list.</summary>
        public List<string> Media_Size
        {
            get { return media_Size; }
        }
    }
}
