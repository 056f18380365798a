namespace Fenvevo.Host.Data.HostInfoData
{
    /// <summary>
    /// HostDataConstant
    /// </summary>
    public class HostDataConstant
    {
        /// <summary>
        /// TBL_HOST_HOST_INFO
        /// </summary>
        public const string TBL_HOST_HOST_INFO = "HOST_HOST_INFO";
        
        /// <summary>
        /// TBL_HOST_QUEUE_INFO
        /// </summary>
        public const string TBL_HOST_QUEUE_INFO = "HOST_QUEUE_INFO";

        /// <summary>
        /// TBL_HOST_DRIVER_INFO
        /// </summary>
        public const string TBL_HOST_DRIVER_INFO = "HOST_DRIVER_INFO";

        /// <summary>
        /// TBL_EXLUDED_HOST
        /// </summary>
        public const string TBL_EXLUDED_HOST = "HOST_EXCLUDED_HOST";

        /// <summary>
        /// COL_HOST_NAME
        /// </summary>
        public const string COL_HOST_NAME = "HOST_NAME";

        /// <summary>
        /// COL_IP_ADDRESS
        /// </summary>
        public const string COL_IP_ADDRESS = "IP_ADDRESS";

        /// <summary>
        /// COL_IP_ADDRESS_FOR_SORT
        /// </summary>
        public const string COL_IP_ADDRESS_FOR_SORT = "IP_ADDRESS_FOR_SORT";

        /// <summary>
        /// COL_OS_INFO
        /// </summary>
        public const string COL_OS_INFO = "OS_INFO";

        /// <summary>
        /// COL_BIT_TYPE
        /// </summary>
        public const string COL_BIT_TYPE = "BIT_TYPE";

        /// <summary>
        /// COL_MAC_ADDRESS
        /// </summary>
        public const string COL_MAC_ADDRESS = "MAC_ADDRESS";

        /// <summary>
        /// COL_STATUS
        /// </summary>
        public const string COL_STATUS = "STATUS";

        /// <summary>
        /// COL_MEMORY
        /// </summary>
        public const string COL_MEMORY = "MEMORY";

        /// <summary>
        /// COL_QUEUE_ID
        /// </summary>
        public const string COL_QUEUE_ID = "QUEUE_ID";

        /// <summary>
        /// COL_QUEUE_NAME
        /// </summary>
        public const string COL_QUEUE_NAME = "QUEUE_NAME";

        /// <summary>
        /// COL_DRIVER_NAME
        /// </summary>
        public const string COL_DRIVER_NAME = "DRIVER_NAME";

        /// <summary>
        /// COL_SHARE_NAME
        /// </summary>
        public const string COL_SHARE_NAME = "SHARE_NAME";

        /// <summary>
        /// COL_DRIVER_VERSION
        /// </summary>
        public const string COL_DRIVER_VERSION = "DRIVER_VERSION";

        /// <summary>
        /// COL_CATEGORY
        /// </summary>
        public const string COL_CATEGORY = "CATEGORY";

        /// <summary>
        /// COL_PLUGIN
        /// </summary>
        public const string COL_PLUGIN = "PLUGIN";
        
        /// <summary>
        /// STATUS_CONNECTED
        /// </summary>
        public const string STATUS_CONNECTED = "Connected";
        
        /// <summary>
        /// STATUS_NOT_CONNECTED
        /// </summary>
        public const string STATUS_NOT_CONNECTED = "Disconnected";
        
        /// <summary>
        /// KEY_SEPARATOR
        /// </summary>
        public const string KEY_SEPARATOR = ",";
        
        /// <summary>
        /// CHAR_KEY_SEPARATOR
        /// </summary>
        public const char CHAR_KEY_SEPARATOR = ',';
    }
}
