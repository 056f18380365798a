/*
 * Keeps an ArrayList of PrinterObject entries, built from driver and printer details by Add, read
 * back by position, or emptied with Clear.
 */
using System;
using System.Collections;

namespace Fenvevo.Host.HostController
{
	/// <summary>
	/// PrinterList is a collection of Printers.
	/// </summary>
	public class PrinterList
	{
		private ArrayList m_list = new ArrayList();

		/// <summary>
		/// Unlike DriverList.Add, returns the new PrinterObject itself so callers can set port,
		/// share and other printer fields after adding it; the list holds that same instance.
		/// </summary>
		public PrinterObject Add(string sPrinterName, string sDriverName,string sHardwareID,string sMFG,string sInf,int nConfigFlag, string sVersion, string sDataFile)
		{
            PrinterObject newPrinter = new PrinterObject();
			newPrinter.PrinterName = sPrinterName;
			newPrinter.DriverName = sDriverName;
			newPrinter.HardwareID = sHardwareID;
			newPrinter.Manufacturer = sMFG;
			newPrinter.InfFile = sInf;
            newPrinter.ConfigFlag = nConfigFlag;
            newPrinter.Version = sVersion;
            newPrinter.DataFile = sDataFile;
            m_list.Add(newPrinter);
            return newPrinter;
		}

		public int Count
		{
			get{return m_list.Count; }
		}

		public void Clear()
		{
			m_list.Clear();
		}
        public PrinterObject this[int index]
		{
			get{ return (PrinterObject)m_list[index]; }
		}
	}
}
