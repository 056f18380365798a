/*
 * Wraps an untyped ArrayList of DriverObject entries, adding through Add and reading by position
 * through a casting indexer.
 */
using System;
using System.Collections;

namespace Fenvevo.Host.HostController
{
	/// <summary>
	/// DriverList is a collection of Drivers.
	/// </summary>
	public class DriverList
	{
		private ArrayList m_list = new ArrayList();

        /// <summary>
        /// Builds a DriverObject from the arguments and returns its zero-based index from
        /// ArrayList.Add; DisplayVersion is not set and keeps its default.
        /// </summary>
        public int Add(string sDriverName, string sHardwareID, string sMFG, string sInf, int nConfigFlag, string sVersion, string sDataFile)
        {
            DriverObject newDriver = new DriverObject();
            newDriver.DriverName = sDriverName;
            newDriver.HardwareID = sHardwareID;
            newDriver.Manufacturer = sMFG;
            newDriver.InfFile = sInf;
            newDriver.ConfigFlag = nConfigFlag;
            newDriver.Version = sVersion;
            newDriver.DataFile = sDataFile;
            return m_list.Add(newDriver);
        }

		public int Count
		{
			get{return m_list.Count; }
		}
        public DriverObject this[int index]
		{
			get{ return (DriverObject)m_list[index]; }
		}
	}
}
