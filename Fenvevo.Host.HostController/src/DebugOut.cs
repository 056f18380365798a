/*
 * Process-wide tracing switch: SetDbgFlag may enable it from a registry DWORD, and DbgOut writes
 * timestamped messages to Trace only while it is enabled.
 */
using System;
using System.Diagnostics;
using Microsoft.Win32;

namespace Fenvevo.Host.HostController
{
	public class DebugOut
	{
		private static bool m_bEnabled = false;
		public static bool EnableDebug
		{
			get{return m_bEnabled;}
			set{m_bEnabled = value;}
		}

		public static void SetDbgFlag(string sModule)
		{
			RegistryKey hkTop = Registry.LocalMachine;
			hkTop = hkTop.OpenSubKey(string.Format("Software\\Jalrovik Caldaza\\{0}",sModule),false);
			// Only ever sets the flag to true, when the Debug value is a DWORD equal to 1; any
			// other value leaves the flag as it was.
			if( hkTop != null && hkTop.ValueCount > 0 ){
				object oFlag = hkTop.GetValue("Debug");
				if( oFlag != null && hkTop.GetValueKind("Debug") == RegistryValueKind.DWord )
					if( (int)oFlag == 1 )
						m_bEnabled = true;
				hkTop.Close();
			}

		}

		public static void DbgOut(string sFmt,params object[] parm)
		{
			if( !m_bEnabled )
				return;
			string sEntry = DateTime.Now.ToString("MM/dd/yyyy hh:mm:ss:ffff");
			string sMsg = string.Format(sFmt,parm);
			Trace.Write(sEntry+" "+sMsg);
		}
	}
}
