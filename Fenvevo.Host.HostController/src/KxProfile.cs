/*
 * Loads a native library from the running assembly's folder, binds three of its exports as
 * delegates, and reads the profile names stored in a file for a given model. The calls run in
 * order: init, a count query, a fill call sized from that count, then close, and finally the
 * library is freed. Names reach the caller's list only when the count is positive.
 */
using System;
using System.Collections;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Text;
using System.Net.NetworkInformation;
using Microsoft.Win32;

namespace Fenvevo.Host.HostController
{
	public class KxProfile
	{
		#region "kxp ŒÄ‚Ño‚µ‚P"

		[UnmanagedFunctionPointer(CallingConvention.StdCall)]
		private delegate int KXP_API_INITKXP(IntPtr hWnd,string sModelName);
		[UnmanagedFunctionPointer(CallingConvention.StdCall)]
		private delegate int KXP_API_GETPROFLIST(string sModelName, byte[] lpList, byte[] lpDesc,byte[] lpModel,int nCount);
		[UnmanagedFunctionPointer(CallingConvention.StdCall)]
		private delegate int KXP_API_CLOSEKXP(IntPtr hWnd, string sModelName);

		private object locker = new object();

		public KxProfile()	{}

		/// <summary>
		///  ƒvƒƒƒtƒ@ƒCƒ‹—p‚k‚h‚r‚s‚AŠ‘L@
		/// </summary>
		/// <param name="sModel">‹@í–¼</param>
		/// <param name="sKxpFile">KXP FILE</param>
		/// <param name="alList">ƒvƒƒƒtƒ@ƒCƒ‹</param>
		public bool LoadProfileList(string sModel,string sKxpFile, ref ArrayList alList)
		{
			bool bRet = false;
			IntPtr hDLL = IntPtr.Zero;
			// The path is cut after the assembly location's last backslash, so the library is
			// looked for next to the running assembly.
			hDLL = Win32Native.LoadLibrary(System.Reflection.Assembly.GetExecutingAssembly().Location.Substring(0, Assembly.GetExecutingAssembly().Location.LastIndexOf('\\') + 1) + "KcProfInst.dll");
			if (hDLL != IntPtr.Zero)
			{
				KXP_API_INITKXP initKxp = (KXP_API_INITKXP)Marshal.GetDelegateForFunctionPointer(Win32Native.GetProcAddress(hDLL, "InitKxpApi"), typeof(KXP_API_INITKXP));
				KXP_API_GETPROFLIST getProfList = (KXP_API_GETPROFLIST)Marshal.GetDelegateForFunctionPointer(Win32Native.GetProcAddress(hDLL, "GetProfileListFromKxp"), typeof(KXP_API_GETPROFLIST));
				KXP_API_CLOSEKXP closeKxp = (KXP_API_CLOSEKXP)Marshal.GetDelegateForFunctionPointer(Win32Native.GetProcAddress(hDLL, "CloseKxpApi"), typeof(KXP_API_CLOSEKXP));

				int iRet = initKxp(IntPtr.Zero, sModel);
				// Null buffers and a count of zero ask only how many profiles exist.
				int nCount = getProfList(sKxpFile,null,null,null,0);
				if  (nCount > 0)	
				{
					// 32 bytes per entry matches the slot width decoded below, so 3 profiles need
					// 96 bytes.
					byte[] bList = new byte[nCount * 32];
					// The loop uses the count returned by this second call.
					nCount = getProfList(sKxpFile,bList,null,null,nCount);
					// The list is cleared only after a positive count, so if there are no profiles
					// the caller keeps its old entries.
					if(alList.Count > 0)	
					{
						alList.Clear();
					}
					for	(int i=0; i < nCount; i++)	
					{
						// Each name is a fixed 32-byte slot of UTF-16 text, so 16 characters; any
						// null padding after a shorter name is trimmed from the string.
						string temp = Encoding.Unicode.GetString(bList,i*32,32).TrimEnd('\0');
						alList.Add(temp);
					}
					bRet = true;
				}
	
				// Close and free run whether or not profiles were found.
				closeKxp(IntPtr.Zero, sModel);

				Win32Native.FreeLibrary(hDLL);
			}
			return bRet;
		}
		#endregion
	}
}
