namespace Fenvevo.Host.Data.HostInfoData
{
    /// <summary>
    /// DriverValue
    /// </summary>
    public class DriverValue
    {
        /// <summary>
        /// driverName
        /// </summary>
        private string driverName;
        /// <summary>
        /// DriverName
        /// </summary>
        public string DriverName
        {
            get {return driverName;}
            // Stored as given; null, empty and untrimmed names are all accepted.
            set {driverName = value;}
        }

        /// <summary>
        /// driverVersion
        /// </summary>
        private string driverVersion;

        /// <summary>
        /// DriverVersion
        /// </summary>
        public string DriverVersion
        {
            get {return driverVersion;}
            // Version text is kept as given and never parsed or validated here.
            set {driverVersion = value;}
        }

        /// <summary>
        /// hostName
        /// </summary>
        private string hostName;
        
        /// <summary>
        /// HostName
        /// </summary>
		public string HostName
        {
            get {return hostName;}
            set {hostName = value;}
        }

        /// <summary>
        /// category
        /// </summary>
        private int category;

        /// <summary>
        /// Category
        /// </summary>
        public int Category
        {
            get { return category; }
            // Any int is stored as given, with no range check, so zero and negative values pass
            // through unchanged.
            set { category = value; }
        }
    }
}
