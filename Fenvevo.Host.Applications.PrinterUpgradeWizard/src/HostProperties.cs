/*
 * Groups what the wizard holds for one host: its name, a bit-type flag, and lists of
 * additional-driver and printer-driver entries. Both lists start empty, but their setters accept
 * any list, including null.
 */
using System.Collections.Generic;

namespace Fenvevo.Host.Applications.PrinterUpgradeWizard
{
	public class HostProperties
	{
		public HostProperties(string hostname)
		{
			HostName = hostname;
		}
		
		private string hostname;
		private bool bit_type;
		
		private List<AddtionalDriverParam> additionaldriverparam = new List<AddtionalDriverParam> ();
		
		private List<PrinterDriverParam> printerdriverparam = new List<PrinterDriverParam> ();
		
		public string HostName
		{
			set{hostname = value;}
			get{return hostname;}
		}
		
		public bool Bit_Type
		{
			set{bit_type =value;}
			get{return bit_type;}
		}
		
		public List<AddtionalDriverParam> AddlDriverParam
		{
			set{additionaldriverparam = value;}
			get{return additionaldriverparam;}
		}
		
		public List<PrinterDriverParam> Printer_DriverParam
		{
			set{printerdriverparam = value;}
			get{return printerdriverparam;}
		}
		
	}
}
