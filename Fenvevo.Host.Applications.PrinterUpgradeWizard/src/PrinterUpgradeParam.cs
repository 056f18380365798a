/*
 * Holds the wizard's overall upgrade state: the source type, a flag for unsupported drivers, the
 * available hosts, and the host property list. Both host lists start empty.
 */
using System.Collections.Generic;

namespace Fenvevo.Host.Applications.PrinterUpgradeWizard
{
	internal class PrinterUpgradeParam
	{
		public List<HostProperties> HostPropertyList
		{
			set{hostPropertyList = value;}
			get{return hostPropertyList;}
		}
		
		private List<HostProperties> availablehostlist = new List<HostProperties> ();
		
		/// <summary>
		/// The public field and the HostPropertyList property share the same storage, so a list
		/// assigned through either one is seen by both.
		/// </summary>
		public List<HostProperties> hostPropertyList = new List<HostProperties> ();

		private SourceType sourcetype;
		
		private bool not_supporteddrivers;
		
		public SourceType SourceType
		{
			set{sourcetype = value;}
			get{return sourcetype;}
		}

		public bool NotSupported_Driver
		{
			set{not_supporteddrivers = value;}
			get{return not_supporteddrivers;}
		}
		
		public List<HostProperties> AvailableHosts 
		{
			set{availablehostlist = value;}
			get{return availablehostlist;}
		}
	}
	
}
