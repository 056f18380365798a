using System;

namespace Fenvevo.Host.HostController
{
	public class PrinterObject : DriverObject
	{
        /// <summary>
        /// eDisable means the option is already installed, and eNotSupported means the device can't
        /// take it.
        /// </summary>
        public enum EStatus
        {
            eEnable = 0 ,
            eDisable =1,       // option already installed
            eNotSupported = 2, // option not supported
        }

        private string _sPrinterName = "";
        private string shareName = "";
		private bool bShared = false;
		private string portname = "" ;
		private bool bDefault = false;
		private string sComment = "";
		private string _portaddress = "";
		private string _PortMonitor = "";
		private bool _PrintConnection = false;
        private bool _bIp = false;

		/// <summary>
		/// Property for the Printer Name.
		/// </summary>
		public string PrinterName
		{
			set{ _sPrinterName = value; }
			get{ return _sPrinterName;}
		}

		/// <summary>
		/// Property for the Sharing Name in the Windows Environment.
		/// </summary>
		public string ShareName
		{
			set{ shareName = value; }
			get{ return shareName; }
		}

        public bool Shared
        {
            set { bShared = value; }
            get { return bShared; }
        }
		/// <summary>
		/// Property for the Port Name in the Windows Printers Folder.
		/// </summary>
		public string PortName
		{
			set{ portname = value; }
			get{ return portname; }
		}

        /// <summary>
        /// Derived only from the monitor name, compared case-insensitively by ToUpper. The _bIp
        /// field is never read here.
        /// </summary>
        public bool IsIp
        {
            get
            {
                bool ret = false;
                // A null PortMonitor assigned through the setter makes this throw.
                if (_PortMonitor.ToUpper() == "TCPMON.DLL")
                    ret = true;
                return ret;
            }
        }
		/// <summary>
		/// Property for the Port Hostname/IP Address including the extension if a network printer.
		/// </summary>
		public string PortHost_IP
		{
			set{ _portaddress = value; }
			get{ return _portaddress; }
		}

		/// <summary>
		/// Property for the Port Monitor of the Port.
		/// </summary>
		public string PortMonitor
		{
			set{ _PortMonitor = value; }
			get{ return _PortMonitor; }
		}

		/// <summary>
		/// Property if this printer is the Default Printer.
		/// </summary>
		public bool Default
		{
			set{ bDefault = value; }
			get{ return bDefault; }
		}

		/// <summary>
		/// Property for the Comment Field.
		/// </summary>
		public string Comment
		{
			set{ sComment = value; }
			get{ return sComment; }
		}

		/// <summary>
		/// Property if this is to be installed as a Print Connection.
		/// </summary>
		public bool IsPrintConnection
		{
			set{ _PrintConnection = value; }
			get{ return _PrintConnection; }
		}
	}
}
