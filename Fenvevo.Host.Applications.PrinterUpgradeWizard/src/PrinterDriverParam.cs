/*
 * Carries the data for one printer driver: its name, bit type and installed version; the INF
 * driver versions for 32-bit and 64-bit; separate INF paths for each architecture; presence and
 * support flags; the names of the print queues; and the driver category from HostController. Every
 * member is a plain read-write property with no checks. Strings start null, flags start false, and
 * the category starts at the enum's zero value.
 */
using System.Collections.Generic;
using Fenvevo.Device.Applications.CommonDeviceProperties;
using Fenvevo.Host.HostController;

namespace Fenvevo.Host.Applications.PrinterUpgradeWizard
{
	public class PrinterDriverParam
	{
		public PrinterDriverParam()
		{
		}
		
		private bool is32bitpresent;
		private bool is64bitpresent;
		private string drivername;
		private string driver_bit_type;
		private string driver_version;
		private string INF_driver_version32bit;
		private string new_inf_driver_version64bit;
		private string new_inf_driver_version32bit;
		/// <summary>
		/// The 32-bit and 64-bit INF paths are stored separately, so a caller can set one without
		/// the other.
		/// </summary>
		private string inf_filepath;
		private string inf_filepath_64bit;		
		private bool driverSupported;
		
		/// <summary>
		/// Starts as an empty list, so callers can add queue names without creating it first. The
		/// setter can still replace it with null.
		/// </summary>
		private List<string> queuelist = new List<string>();
		
		private HostController.HostController.EDriverCategory drivercategory;
		
		public string DriverName
		{
			set{drivername = value;}
			get{return drivername;}
		}
		
		public string Driver_Bit_Type
		{
			set{driver_bit_type = value;}
			get{return driver_bit_type;}
		}
		
		public string Driver_Version
		{
			set{driver_version = value;}
			get{return driver_version;}
		}
		
		public string INF_Driver_Version32bit
		{
			set{INF_driver_version32bit = value;}
			get{return INF_driver_version32bit;}
		}
		
		public string New_INF_Driver_Version_32
		{
			set{new_inf_driver_version32bit = value;}
			get{return new_inf_driver_version32bit;}
		}
		
		public string New_INF_Driver_Version_64
		{
			set{new_inf_driver_version64bit =value;}
			get{return new_inf_driver_version64bit;}
		}
		
		public string Inf_Filepath
		{
			set{inf_filepath = value;}
			get{return inf_filepath;}
		}
		
		public string Inf_Filepath64
		{
			set{inf_filepath_64bit = value;}
			get{return inf_filepath_64bit;}
		}
	
		public bool Is32BitDriverPresent
		{
			set{is32bitpresent = value;}
			get{return is32bitpresent;}
		}
		
		public bool IsDriverSupported
		{
			set{driverSupported = value;}
			get{return driverSupported;}
		}

		public bool Is64BitDriverPresent
		{
			set{is64bitpresent =value;}
			get{return is64bitpresent;}
		}
		
		public List<string> QueueList
		{
			set{queuelist =value;}
			get{return queuelist;}
		}
		
		public HostController.HostController.EDriverCategory DriverCategory
		{
			set{drivercategory = value;}
			get{return drivercategory;}
		}
	}
	
}
