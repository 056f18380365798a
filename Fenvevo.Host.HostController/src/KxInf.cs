/*
 * Wraps the native KxINF.dll so managed code can read facts about a driver INF file, about named
 * models in it, and about files passed as sMdx. Each public method works alone: it loads the DLL
 * from the executing assembly's folder, binds DllStart and one query export to StdCall delegates,
 * hands the INF path to DllStart, runs the query, then frees the DLL, so no handle or result is
 * kept between calls. Strings go to the DLL as UTF-16 bytes, text comes back in 512-byte buffers
 * cut at the first null character, and yes-or-no queries count only a native return of 1 as true.
 * The EFEA numbers feed the two generic feature queries.
 */
using System;
using System.Text;
using System.Collections;
using System.Runtime.InteropServices;
using System.Reflection;

namespace Fenvevo.Host.HostController
{
	/// <summary>
	/// Instance data plays no part in the queries: every public method keeps its handle and
	/// delegates in locals, so two instances give the same answers for the same arguments.
	/// </summary>
	public class KxInf
	{
		#region Constructor
		public KxInf()
		{
		}
		#endregion

		#region Delegate
		/// <summary>
		/// Every delegate below mirrors one KxINF.dll export and is bound at run time with
		/// GetProcAddress and Marshal.GetDelegateForFunctionPointer. The StdCall convention and the
		/// parameter lists must match the exports exactly, or the call passes wrong arguments and
		/// unbalances the stack. A byte[] argument is blittable, so the marshaler pins it and
		/// passes a pointer to its first element; bytes the DLL writes there show up in the managed
		/// array.
		/// </summary>
		[UnmanagedFunctionPointer(CallingConvention.StdCall)] 
		private delegate int FP_INF_DLLSTART(byte[] lpInfFile);

		[UnmanagedFunctionPointer(CallingConvention.StdCall)] 
		private delegate int FP_INF_DLLGETMODELCOUNT();

		[UnmanagedFunctionPointer(CallingConvention.StdCall)] 
		private delegate int FP_INF_DLLGETMODEL(int nIndex,
												byte[] lpModelName);

		[UnmanagedFunctionPointer(CallingConvention.StdCall)] 
		private delegate int FP_INF_DLLGETMANUFACTURER(byte[] lpManufacturer);
		
		[UnmanagedFunctionPointer(CallingConvention.StdCall)] 
		private delegate int FP_INF_DLLINFVERSION(byte[] lpInfVersion);

		[UnmanagedFunctionPointer(CallingConvention.StdCall)] 
		private delegate int FP_INF_DLLGETDISPLAYVERSION(byte[] lpInfVersion);

		[UnmanagedFunctionPointer(CallingConvention.StdCall)] 
		private delegate int FP_INF_DLLGETINFDRIVERTYPE();

		[UnmanagedFunctionPointer(CallingConvention.StdCall)] 
		private delegate int FP_INF_DLLISKXDRIVER();

		[UnmanagedFunctionPointer(CallingConvention.StdCall)] 
		private delegate int FP_INF_DLLISMINIDRIVER();

		[UnmanagedFunctionPointer(CallingConvention.StdCall)] 
		private delegate int FP_INF_DLLGETINFCLASS(byte[] lpInfClass);

		[UnmanagedFunctionPointer(CallingConvention.StdCall)] 
		private delegate int FP_INF_DLLISKXMODELCOLOR(byte[] lpKxModel);

		[UnmanagedFunctionPointer(CallingConvention.StdCall)] 
		private delegate int FP_INF_DLLISMDXCOLOR(byte[] lpMdxFile);

		[UnmanagedFunctionPointer(CallingConvention.StdCall)] 
		private delegate int FP_INF_DLLISMODELJAPANESE(byte[] lpKxModel);

		[UnmanagedFunctionPointer(CallingConvention.StdCall)] 
		private delegate int FP_INF_DLLISMDXJAPANESE(byte[] lpMdxFile);

		[UnmanagedFunctionPointer(CallingConvention.StdCall)] 
		private delegate int FP_INF_DLLGETINFMINOS();

		[UnmanagedFunctionPointer(CallingConvention.StdCall)] 
		private delegate int FP_INF_DLLISMODELSNMPSUPPORT(byte[] lpKxModel);

		[UnmanagedFunctionPointer(CallingConvention.StdCall)] 
		private delegate int FP_INF_DLLISMDXSNMPSUPPORT(byte[] lpMdxFile);

		[UnmanagedFunctionPointer(CallingConvention.StdCall)] 
		private delegate int FP_INF_DLLISMODELGX(byte[] lpKxModel);

		[UnmanagedFunctionPointer(CallingConvention.StdCall)] 
		private delegate int FP_INF_DLLISMDXGX(byte[] lpMdxFile);

		[UnmanagedFunctionPointer(CallingConvention.StdCall)] 
		private delegate int FP_INF_DLLGETINFDATAFILEBYMODEL(byte[] lpInfModel,
															 byte[] lpInfDataFile);

		[UnmanagedFunctionPointer(CallingConvention.StdCall)] 
		private delegate int FP_INF_DLLGETMODELPDFVERSION(byte[] lpKxModel);

		[UnmanagedFunctionPointer(CallingConvention.StdCall)] 
		private delegate int FP_INF_DLLGETMDXPDFVERSION(byte[] lpMdxFile);

		[UnmanagedFunctionPointer(CallingConvention.StdCall)] 
		private delegate int FP_INF_DLLISMODELGRAYCHECKCASS1(byte[] lpKxModel);

		[UnmanagedFunctionPointer(CallingConvention.StdCall)] 
		private delegate int FP_INF_DLLISMDXGRAYCHECKCASS1(byte[] lpMdxFile);

		[UnmanagedFunctionPointer(CallingConvention.StdCall)] 
		private delegate int FP_INF_DLLISMODELSUPPORTUSERLOGIN(byte[] lpKxModel);

		[UnmanagedFunctionPointer(CallingConvention.StdCall)] 
		private delegate int FP_INF_DLLISMDXSUPPORTUSERLOGIN(byte[] lpMdxFile);

		[UnmanagedFunctionPointer(CallingConvention.StdCall)] 
		private delegate int FP_INF_DLLISMODELSUPPORTJOBACCOUNTANDPANEL(byte[] lpKxModel);

		[UnmanagedFunctionPointer(CallingConvention.StdCall)] 
		private delegate int FP_INF_DLLISMDXSUPPORTJOBACCOUNTANDPANEL(byte[] lpMdxFile);

		[UnmanagedFunctionPointer(CallingConvention.StdCall)] 
		private delegate int FP_INF_DLLGETMODELUSERLOGINIDLENGTH(byte[] lpKxModel);

		[UnmanagedFunctionPointer(CallingConvention.StdCall)] 
		private delegate int FP_INF_DLLGETMDXUSERLOGINIDLENGTH(byte[] lpMdxFile);

		[UnmanagedFunctionPointer(CallingConvention.StdCall)] 
		private delegate int FP_INF_DLLISMODELDISABLEREVERSEORDER(byte[] lpKxModel);

		[UnmanagedFunctionPointer(CallingConvention.StdCall)] 
		private delegate int FP_INF_DLLISMDXDISABLEREVERSEORDER(byte[] lpMdxFile);

		[UnmanagedFunctionPointer(CallingConvention.StdCall)] 
		private delegate int FP_INF_DLLISMODELFRONTPANEL(byte[] lpKxModel);
		
		[UnmanagedFunctionPointer(CallingConvention.StdCall)] 
		private delegate int FP_INF_DLLISMDXFRONTPANEL(byte[] lpMdxFile);

		[UnmanagedFunctionPointer(CallingConvention.StdCall)] 
		private delegate int FP_INF_DLLISMODELEMAILNOTIFICATION(byte[] lpKxModel);

		[UnmanagedFunctionPointer(CallingConvention.StdCall)] 
		private delegate int FP_INF_DLLISMDXEMAILNOTIFICATION(byte[] lpMdxFile);

		[UnmanagedFunctionPointer(CallingConvention.StdCall)] 
		private delegate int FP_INF_DLLGETMODELEFEATURE(byte[] lpKxModel,
														int nFeature);

		[UnmanagedFunctionPointer(CallingConvention.StdCall)] 
		private delegate int FP_INF_DLLGETMDXFEATURE(byte[] lpMdxFile,
													 int nFeature);
		#endregion

		#region Feature
		/// <summary>
		/// Feature numbers for GetModelFeature and GetMdxFeature, used after a cast, so
		/// (int)EFEA.eMinRamMemMb sends 6. The DLL sees only these integers, so renumbering or
		/// reordering members changes which feature is asked about.
		/// </summary>
		public enum EFEA
		{
			eFrontPanel					= 0,
			eEmailNotification			= 1,
			eExtUserLogin				= 2,
			eMaxUserName				= 3,
			eJOBSupport					= 4,
			eSupportUserBox				= 5,
			eMinRamMemMb				= 6,
			eDisableMediaTypeSW			= 7,
		}
		#endregion

		#region Local variable
		private object locker = new object();
		#endregion

		#region Public method
		/// <summary>
		/// Replaces the contents of alList with the model names the DLL reports for sInfFile, one
		/// string per index in index order. The list is cleared only after the DLL loads, so a
		/// failed load leaves the caller's old entries in place; alList must not be null once the
		/// DLL has loaded, since Count is read on it.
		/// </summary>
		public bool LoadModelList(string sInfFile, ref ArrayList alList)
		{
			bool bRet = false;
			IntPtr hModule = IntPtr.Zero;	
		
			// The DLL path is the running assembly's folder plus KxINF.dll: for a Location of
			// C:\App\Host.dll the last backslash sits at index 6, Substring(0, 7) keeps C:\App\
			// and the load targets C:\App\KxINF.dll. With no backslash, LastIndexOf gives -1, the
			// prefix is empty and only the bare name reaches the loader.
			hModule = Win32Native.LoadLibrary(Assembly.GetExecutingAssembly().Location.Substring(0, Assembly.GetExecutingAssembly().Location.LastIndexOf('\\') + 1) + "KxINF.dll");
			// A zero handle means the load failed; every native step is then skipped and the
			// method returns its starting value.
			if(hModule != IntPtr.Zero)
			{
				// GetProcAddress feeds GetDelegateForFunctionPointer directly, and that call
				// throws ArgumentNullException for a zero pointer, so all three exports have to
				// exist in the DLL for this method to run.
				FP_INF_DLLSTART		fpStart				= (FP_INF_DLLSTART)Marshal.GetDelegateForFunctionPointer(Win32Native.GetProcAddress(hModule, "DllStart"), typeof(FP_INF_DLLSTART));
				FP_INF_DLLGETMODELCOUNT		fpGetModelCount		= (FP_INF_DLLGETMODELCOUNT)Marshal.GetDelegateForFunctionPointer(Win32Native.GetProcAddress(hModule, "DllGetModelCount"), typeof(FP_INF_DLLGETMODELCOUNT));
				FP_INF_DLLGETMODEL			fpGetModel			= (FP_INF_DLLGETMODEL)Marshal.GetDelegateForFunctionPointer(Win32Native.GetProcAddress(hModule, "DllGetModel"), typeof(FP_INF_DLLGETMODEL));

				byte[] byteInfFile = new byte[512];

				// Encoding.Unicode gives little-endian UTF-16 without a byte order mark, two bytes
				// per character: a 20-character path becomes 40 bytes.
				byteInfFile = Encoding.Unicode.GetBytes(sInfFile);

				// DllStart must come first: DllGetModelCount and DllGetModel take no file
				// argument, so this call is the only way sInfFile reaches the DLL.
				fpStart(byteInfFile);

				if(alList.Count > 0)
				{
					// Clearing here keeps names from an earlier call out of the result; entries
					// are appended below, never inserted.
					alList.Clear();
				}

				int nCount = 0;

				// A count of zero or less leaves the loop unentered, so the list ends up empty.
				nCount = fpGetModelCount();

				for(int i = 0; i < nCount; i++)
				{
					// A fresh zero-filled buffer each pass keeps bytes of an earlier, longer name
					// out of this one; 512 bytes hold 256 UTF-16 characters.
					byte[] bytesModelName = new byte[512];

					fpGetModel(i, bytesModelName);

					// GetString decodes the whole buffer, padding included: if the DLL writes A, B
					// and a null character, the result is A, B and 254 null characters, IndexOf
					// returns 2 and Substring(0, 2) leaves AB.
					string strModelName = Encoding.Unicode.GetString(bytesModelName);

					int n = strModelName.IndexOf('\0');
					
					// When the DLL fills all 256 characters without a null, n is -1 and the full
					// 256-character string is added.
					if(n >= 0)
					{
						strModelName = strModelName.Substring(0, n);
					}

					alList.Add(strModelName);
				}

				// The DLL is freed inside the same call, so the next method loads it again and
				// repeats DllStart.
				Win32Native.FreeLibrary(hModule);
			}

			return bRet;
		}

		/// <summary>
		/// Reads the manufacturer text that DllGetManufacturer reports for sInfFile and delivers it
		/// through the ref argument. If the DLL does not load, sManufacturer keeps whatever the
		/// caller passed in.
		/// </summary>
		public bool GetManufacturer(string sInfFile, ref string sManufacturer)
		{
			bool bRet = false;
			IntPtr hModule = IntPtr.Zero;
					
			hModule = Win32Native.LoadLibrary(Assembly.GetExecutingAssembly().Location.Substring(0, Assembly.GetExecutingAssembly().Location.LastIndexOf('\\') + 1) + "KxINF.dll");
			if(hModule != IntPtr.Zero)
			{
				FP_INF_DLLSTART		fpStart				= (FP_INF_DLLSTART)Marshal.GetDelegateForFunctionPointer(Win32Native.GetProcAddress(hModule, "DllStart"), typeof(FP_INF_DLLSTART));
				FP_INF_DLLGETMANUFACTURER fpGetMan		= (FP_INF_DLLGETMANUFACTURER)Marshal.GetDelegateForFunctionPointer(Win32Native.GetProcAddress(hModule, "DllGetManufacturer"), typeof(FP_INF_DLLGETMANUFACTURER));

				byte[] byteInfFile = new byte[512];

				byteInfFile = Encoding.Unicode.GetBytes(sInfFile);

				fpStart(byteInfFile);

				byte[] bytesManufacturer = new byte[512];

				// DllGetManufacturer has no file argument; it reports on the INF passed to
				// DllStart just above.
				fpGetMan(bytesManufacturer);

				string strManufacturer = Encoding.Unicode.GetString(bytesManufacturer);

				// Same cut as in LoadModelList: keep the characters before the first null, or all
				// 256 when there is none.
				int n = strManufacturer.IndexOf('\0');
		
				if(n >= 0)
				{
					strManufacturer = strManufacturer.Substring(0, n);
				}

				sManufacturer = strManufacturer;
				
				Win32Native.FreeLibrary(hModule);
			}

			return bRet;
		}

		/// <summary>
		/// Reads the INF version text from DllGetInfVersion into sVersion, following the load,
		/// start, query, trim and free order used throughout.
		/// </summary>
		public bool GetInfVersion(string sInfFile, ref string sVersion)
		{
			bool bRet = false;
			IntPtr hModule = IntPtr.Zero;
					
			hModule = Win32Native.LoadLibrary(Assembly.GetExecutingAssembly().Location.Substring(0, Assembly.GetExecutingAssembly().Location.LastIndexOf('\\') + 1) + "KxINF.dll");
			if(hModule != IntPtr.Zero)
			{
				FP_INF_DLLSTART			fpStart				= (FP_INF_DLLSTART)Marshal.GetDelegateForFunctionPointer(Win32Native.GetProcAddress(hModule, "DllStart"), typeof(FP_INF_DLLSTART));
				FP_INF_DLLINFVERSION	fpGetInfVersion		= (FP_INF_DLLINFVERSION)Marshal.GetDelegateForFunctionPointer(Win32Native.GetProcAddress(hModule, "DllGetInfVersion"), typeof(FP_INF_DLLINFVERSION));

				byte[] byteInfFile = new byte[512];

				byteInfFile = Encoding.Unicode.GetBytes(sInfFile);

				fpStart(byteInfFile);

				byte[] bytesInfVersion = new byte[512];
				// sVersion is a ref argument, so this write reaches the caller at once: if
				// anything after this line throws, the caller is left with "0"; a completed query
				// replaces it with the decoded text, and a failed load never touches it.
				sVersion = "0";

				fpGetInfVersion(bytesInfVersion);

				string strInfVersion = Encoding.Unicode.GetString(bytesInfVersion);

				int n = strInfVersion.IndexOf('\0');
		
				if(n >= 0)
				{
					strInfVersion = strInfVersion.Substring(0, n);
				}

				sVersion = strInfVersion;
				Win32Native.FreeLibrary(hModule);
			}

			return bRet;
		}

		/// <summary>
		/// Same steps as GetInfVersion, but the text comes from DllGetDisplayVersion; sVersion is
		/// set to "0" before the query for the same reason.
		/// </summary>
		public int GetDisplayVersion(string sInfFile, ref string sVersion)
		{
			int nVersion = 0;
			IntPtr hModule = IntPtr.Zero;
					
			hModule = Win32Native.LoadLibrary(Assembly.GetExecutingAssembly().Location.Substring(0, Assembly.GetExecutingAssembly().Location.LastIndexOf('\\') + 1) + "KxINF.dll");
			if(hModule != IntPtr.Zero)
			{
				FP_INF_DLLSTART				fpStart				= (FP_INF_DLLSTART)Marshal.GetDelegateForFunctionPointer(Win32Native.GetProcAddress(hModule, "DllStart"), typeof(FP_INF_DLLSTART));
				FP_INF_DLLGETDISPLAYVERSION	fpGetDisplayVersion	= (FP_INF_DLLGETDISPLAYVERSION)Marshal.GetDelegateForFunctionPointer(Win32Native.GetProcAddress(hModule, "DllGetDisplayVersion"), typeof(FP_INF_DLLGETDISPLAYVERSION));

				byte[] byteInfFile = new byte[512];

				byteInfFile = Encoding.Unicode.GetBytes(sInfFile);

				fpStart(byteInfFile);

				byte[] bytesInfVersion = new byte[512];
				sVersion = "0";

				fpGetDisplayVersion(bytesInfVersion);

				string strInfVersion = Encoding.Unicode.GetString(bytesInfVersion);
			
				// Text after the first null is padding from the zero-filled buffer and is dropped.
				int n = strInfVersion.IndexOf('\0');
		
				if(n >= 0)
				{
					strInfVersion = strInfVersion.Substring(0, n);
				}

				sVersion = strInfVersion;
				Win32Native.FreeLibrary(hModule);
			}

			return nVersion;
		}

		/// <summary>
		/// Passes back the DLL's driver-type number for sInfFile unchanged. A result of 0 can mean
		/// either that the DLL did not load or that DllGetInfDriverType returned 0; the caller
		/// cannot tell which.
		/// </summary>
		public int GetInfDriverType(string sInfFile)
		{
			int nType = 0;
			IntPtr hModule = IntPtr.Zero;
					
			hModule = Win32Native.LoadLibrary(Assembly.GetExecutingAssembly().Location.Substring(0, Assembly.GetExecutingAssembly().Location.LastIndexOf('\\') + 1) + "KxINF.dll");
			if(hModule != IntPtr.Zero)
			{
				FP_INF_DLLSTART					fpStart				= (FP_INF_DLLSTART)Marshal.GetDelegateForFunctionPointer(Win32Native.GetProcAddress(hModule, "DllStart"), typeof(FP_INF_DLLSTART));
				FP_INF_DLLGETINFDRIVERTYPE		fpGetDriverType		= (FP_INF_DLLGETINFDRIVERTYPE)Marshal.GetDelegateForFunctionPointer(Win32Native.GetProcAddress(hModule, "DllGetInfDriverType"), typeof(FP_INF_DLLGETINFDRIVERTYPE));

				byte[] byteInfFile = new byte[512];

				byteInfFile = Encoding.Unicode.GetBytes(sInfFile);

				fpStart(byteInfFile);

				nType = fpGetDriverType();

				Win32Native.FreeLibrary(hModule);
			}

			return nType;
		}

		/// <summary>
		/// True only when DllIsKxDriver returns exactly 1; 0, 2, -1 and every other value give
		/// false, as does a DLL that fails to load.
		/// </summary>
		public bool IsKXDriver(string sInfFile)
		{
			bool bRet = false;
			IntPtr hModule = IntPtr.Zero;
					
			hModule = Win32Native.LoadLibrary(Assembly.GetExecutingAssembly().Location.Substring(0, Assembly.GetExecutingAssembly().Location.LastIndexOf('\\') + 1) + "KxINF.dll");
			if(hModule != IntPtr.Zero)
			{
				FP_INF_DLLSTART			fpStart				= (FP_INF_DLLSTART)Marshal.GetDelegateForFunctionPointer(Win32Native.GetProcAddress(hModule, "DllStart"), typeof(FP_INF_DLLSTART));
				FP_INF_DLLISKXDRIVER	fpIsKxDriver		= (FP_INF_DLLISKXDRIVER)Marshal.GetDelegateForFunctionPointer(Win32Native.GetProcAddress(hModule, "DllIsKxDriver"), typeof(FP_INF_DLLISKXDRIVER));

				byte[] byteInfFile = new byte[512];

				byteInfFile = Encoding.Unicode.GetBytes(sInfFile);

				fpStart(byteInfFile);

				if(fpIsKxDriver() == 1)
				{
					bRet = true;
				}

				Win32Native.FreeLibrary(hModule);
			}

			return bRet;
		}

		/// <summary>
		/// Same shape as IsKXDriver, asking DllIsMiniDriver; only a native 1 maps to true.
		/// </summary>
		public bool IsMiniDriver(string sInfFile)
		{
			bool bRet = false;
			IntPtr hModule = IntPtr.Zero;
					
			hModule = Win32Native.LoadLibrary(Assembly.GetExecutingAssembly().Location.Substring(0, Assembly.GetExecutingAssembly().Location.LastIndexOf('\\') + 1) + "KxINF.dll");
			if(hModule != IntPtr.Zero)
			{
				FP_INF_DLLSTART			fpStart				= (FP_INF_DLLSTART)Marshal.GetDelegateForFunctionPointer(Win32Native.GetProcAddress(hModule, "DllStart"), typeof(FP_INF_DLLSTART));
				FP_INF_DLLISMINIDRIVER	fpIsMiniDriver		= (FP_INF_DLLISMINIDRIVER)Marshal.GetDelegateForFunctionPointer(Win32Native.GetProcAddress(hModule, "DllIsMiniDriver"), typeof(FP_INF_DLLISMINIDRIVER));

				byte[] byteInfFile = new byte[512];

				byteInfFile = Encoding.Unicode.GetBytes(sInfFile);

				fpStart(byteInfFile);

				if(fpIsMiniDriver() == 1)
				{
					bRet = true;
				}

				Win32Native.FreeLibrary(hModule);
			}

			return bRet;
		}

		/// <summary>
		/// Reads the class text DllGetInfClass reports for sInfFile into sClass, trimmed at the
		/// first null.
		/// </summary>
		public bool GetInfClass(string sInfFile, ref string sClass)
		{
			bool bRet = false;
			IntPtr hModule = IntPtr.Zero;
					
			hModule = Win32Native.LoadLibrary(Assembly.GetExecutingAssembly().Location.Substring(0, Assembly.GetExecutingAssembly().Location.LastIndexOf('\\') + 1) + "KxINF.dll");
			if(hModule != IntPtr.Zero)
			{
				FP_INF_DLLSTART			fpStart				= (FP_INF_DLLSTART)Marshal.GetDelegateForFunctionPointer(Win32Native.GetProcAddress(hModule, "DllStart"), typeof(FP_INF_DLLSTART));
				FP_INF_DLLGETINFCLASS	fpGetInfClass		= (FP_INF_DLLGETINFCLASS)Marshal.GetDelegateForFunctionPointer(Win32Native.GetProcAddress(hModule, "DllGetInfClass"), typeof(FP_INF_DLLGETINFCLASS));

				byte[] byteInfFile = new byte[512];

				byteInfFile = Encoding.Unicode.GetBytes(sInfFile);

				fpStart(byteInfFile);

				byte[] bytesInfClass = new byte[512];
				// Cleared first so that, once the DLL has loaded, sClass no longer holds the
				// caller's earlier value; an all-null buffer leaves it empty.
				sClass = "";

				fpGetInfClass(bytesInfClass);

				string strInfClass = Encoding.Unicode.GetString(bytesInfClass);

				int n = strInfClass.IndexOf('\0');
		
				if(n >= 0)
				{
					strInfClass = strInfClass.Substring(0, n);
				}

				sClass = strInfClass;
				Win32Native.FreeLibrary(hModule);
			}

			return bRet;
		}

		/// <summary>
		/// Reports DllIsModelColor's answer for model sModel of sInfFile. The export is named
		/// DllIsModelColor although the delegate type is FP_INF_DLLISKXMODELCOLOR, so match by the
		/// export string when pairing it with the DLL.
		/// </summary>
		public bool IsKxModelColor(string sInfFile, string sModel)
		{
			bool bRet = false;
			IntPtr hModule = IntPtr.Zero;
					
			hModule = Win32Native.LoadLibrary(Assembly.GetExecutingAssembly().Location.Substring(0, Assembly.GetExecutingAssembly().Location.LastIndexOf('\\') + 1) + "KxINF.dll");
			if(hModule != IntPtr.Zero)
			{
				FP_INF_DLLSTART				fpStart				= (FP_INF_DLLSTART)Marshal.GetDelegateForFunctionPointer(Win32Native.GetProcAddress(hModule, "DllStart"), typeof(FP_INF_DLLSTART));
				FP_INF_DLLISKXMODELCOLOR	fpIsModelColor		= (FP_INF_DLLISKXMODELCOLOR)Marshal.GetDelegateForFunctionPointer(Win32Native.GetProcAddress(hModule, "DllIsModelColor"), typeof(FP_INF_DLLISKXMODELCOLOR));

				byte[] byteInfFile = new byte[512];

				byteInfFile = Encoding.Unicode.GetBytes(sInfFile);

				fpStart(byteInfFile);

				byte[] byteModel = new byte[512];

				// The model name goes over as UTF-16 bytes, the same encoding used for the INF
				// path.
				byteModel = Encoding.Unicode.GetBytes(sModel);

				if(fpIsModelColor(byteModel) == 1)
				{
					bRet = true;
				}

				Win32Native.FreeLibrary(hModule);
			}

			return bRet;
		}

		/// <summary>
		/// The Mdx variants have no INF argument: they still call DllStart, with an empty path, so
		/// the start-then-query order holds, and then pass sMdx to the query export.
		/// </summary>
		public bool IsMdxColor(string sMdx)
		{
			bool bRet = false;
			IntPtr hModule = IntPtr.Zero;
					
			hModule = Win32Native.LoadLibrary(Assembly.GetExecutingAssembly().Location.Substring(0, Assembly.GetExecutingAssembly().Location.LastIndexOf('\\') + 1) + "KxINF.dll");
			if(hModule != IntPtr.Zero)
			{
				FP_INF_DLLSTART			fpStart				= (FP_INF_DLLSTART)Marshal.GetDelegateForFunctionPointer(Win32Native.GetProcAddress(hModule, "DllStart"), typeof(FP_INF_DLLSTART));
				FP_INF_DLLISMDXCOLOR	fpIsMdxColor		= (FP_INF_DLLISMDXCOLOR)Marshal.GetDelegateForFunctionPointer(Win32Native.GetProcAddress(hModule, "DllIsMdxColor"), typeof(FP_INF_DLLISMDXCOLOR));

				string sInfFile = "";
				byte[] byteInfFile = new byte[512];

				byteInfFile = Encoding.Unicode.GetBytes(sInfFile);

				fpStart(byteInfFile);

				byte[] byteMdx = new byte[512];

				byteMdx = Encoding.Unicode.GetBytes(sMdx);

				// As with the Model queries, only a return of exactly 1 counts as true.
				if(fpIsMdxColor(byteMdx) == 1)
				{
					bRet = true;
				}

				Win32Native.FreeLibrary(hModule);
			}

			return bRet;
		}

		/// <summary>
		/// Model form of the DllIsModelJapanese query: sInfFile reaches the DLL through DllStart,
		/// sModel through the query itself.
		/// </summary>
		public bool IsKxModelJapanese(string sInfFile, string sModel)
		{
			bool bRet = false;
			IntPtr hModule = IntPtr.Zero;
					
			hModule = Win32Native.LoadLibrary(Assembly.GetExecutingAssembly().Location.Substring(0, Assembly.GetExecutingAssembly().Location.LastIndexOf('\\') + 1) + "KxINF.dll");
			if(hModule != IntPtr.Zero)
			{
				FP_INF_DLLSTART				fpStart					= (FP_INF_DLLSTART)Marshal.GetDelegateForFunctionPointer(Win32Native.GetProcAddress(hModule, "DllStart"), typeof(FP_INF_DLLSTART));
				FP_INF_DLLISMODELJAPANESE	fpIsModelJapanese		= (FP_INF_DLLISMODELJAPANESE)Marshal.GetDelegateForFunctionPointer(Win32Native.GetProcAddress(hModule, "DllIsModelJapanese"), typeof(FP_INF_DLLISMODELJAPANESE));

				byte[] byteInfFile = new byte[512];

				byteInfFile = Encoding.Unicode.GetBytes(sInfFile);

				fpStart(byteInfFile);

				byte[] byteModel = new byte[512];

				byteModel = Encoding.Unicode.GetBytes(sModel);

				if(fpIsModelJapanese(byteModel) == 1)
				{
					bRet = true;
				}

				Win32Native.FreeLibrary(hModule);
			}

			return bRet;
		}

		/// <summary>
		/// Mdx form of the same query: DllStart gets an empty path, DllIsMdxJapanese gets sMdx.
		/// </summary>
		public bool IsMdxJapanese(string sMdx)
		{
			bool bRet = false;
			IntPtr hModule = IntPtr.Zero;
					
			hModule = Win32Native.LoadLibrary(Assembly.GetExecutingAssembly().Location.Substring(0, Assembly.GetExecutingAssembly().Location.LastIndexOf('\\') + 1) + "KxINF.dll");
			if(hModule != IntPtr.Zero)
			{
				FP_INF_DLLSTART				fpStart				= (FP_INF_DLLSTART)Marshal.GetDelegateForFunctionPointer(Win32Native.GetProcAddress(hModule, "DllStart"), typeof(FP_INF_DLLSTART));
				FP_INF_DLLISMDXJAPANESE		fpIsMdxJapanese		= (FP_INF_DLLISMDXJAPANESE)Marshal.GetDelegateForFunctionPointer(Win32Native.GetProcAddress(hModule, "DllIsMdxJapanese"), typeof(FP_INF_DLLISMDXJAPANESE));

				string sInfFile = "";
				byte[] byteInfFile = new byte[512];

				byteInfFile = Encoding.Unicode.GetBytes(sInfFile);

				fpStart(byteInfFile);

				byte[] byteMdx = new byte[512];

				byteMdx = Encoding.Unicode.GetBytes(sMdx);

				if(fpIsMdxJapanese(byteMdx) == 1)
				{
					bRet = true;
				}

				Win32Native.FreeLibrary(hModule);
			}

			return bRet;
		}

		/// <summary>
		/// Returns DllGetInfMinOS's number for sInfFile. The starting value -1 is what comes back
		/// when the DLL fails to load, so a load failure is distinguishable from any other native
		/// result, though not from a native -1.
		/// </summary>
		public int GetInfMinOs(string sInfFile)
		{
			int nRet = -1;
			
			IntPtr hModule = IntPtr.Zero;
					
			hModule = Win32Native.LoadLibrary(Assembly.GetExecutingAssembly().Location.Substring(0, Assembly.GetExecutingAssembly().Location.LastIndexOf('\\') + 1) + "KxINF.dll");
			if(hModule != IntPtr.Zero)
			{
				FP_INF_DLLSTART				fpStart				= (FP_INF_DLLSTART)Marshal.GetDelegateForFunctionPointer(Win32Native.GetProcAddress(hModule, "DllStart"), typeof(FP_INF_DLLSTART));
				// The export name ends in OS in capitals; GetProcAddress matches export names with
				// exact case.
				FP_INF_DLLGETINFMINOS		fpGetInfMinOs		= (FP_INF_DLLGETINFMINOS)Marshal.GetDelegateForFunctionPointer(Win32Native.GetProcAddress(hModule, "DllGetInfMinOS"), typeof(FP_INF_DLLGETINFMINOS));

				byte[] byteInfFile = new byte[512];

				byteInfFile = Encoding.Unicode.GetBytes(sInfFile);

				fpStart(byteInfFile);

				nRet = fpGetInfMinOs();

				Win32Native.FreeLibrary(hModule);
			}

			return nRet;
		}

		/// <summary>
		/// Asks DllIsModelSnmpSupport about sModel within sInfFile; true only for a native 1.
		/// </summary>
		public bool IsKxModelSnmpSupport(string sInfFile, string sModel)
		{
			bool bRet = false;
			IntPtr hModule = IntPtr.Zero;
					
			hModule = Win32Native.LoadLibrary(Assembly.GetExecutingAssembly().Location.Substring(0, Assembly.GetExecutingAssembly().Location.LastIndexOf('\\') + 1) + "KxINF.dll");
			if(hModule != IntPtr.Zero)
			{
				FP_INF_DLLSTART					fpStart						= (FP_INF_DLLSTART)Marshal.GetDelegateForFunctionPointer(Win32Native.GetProcAddress(hModule, "DllStart"), typeof(FP_INF_DLLSTART));
				FP_INF_DLLISMODELSNMPSUPPORT	fpIsModelSnmpSupport		= (FP_INF_DLLISMODELSNMPSUPPORT)Marshal.GetDelegateForFunctionPointer(Win32Native.GetProcAddress(hModule, "DllIsModelSnmpSupport"), typeof(FP_INF_DLLISMODELSNMPSUPPORT));

				byte[] byteInfFile = new byte[512];

				byteInfFile = Encoding.Unicode.GetBytes(sInfFile);

				fpStart(byteInfFile);

				byte[] byteModel = new byte[512];

				byteModel = Encoding.Unicode.GetBytes(sModel);

				if(fpIsModelSnmpSupport(byteModel) == 1)
				{
					bRet = true;
				}

				Win32Native.FreeLibrary(hModule);
			}

			return bRet;
		}

		/// <summary>
		/// sMdx-only counterpart of IsKxModelSnmpSupport, started with an empty INF path.
		/// </summary>
		public bool IsMdxSnmpSupport(string sMdx)
		{
			bool bRet = false;
			IntPtr hModule = IntPtr.Zero;
					
			hModule = Win32Native.LoadLibrary(Assembly.GetExecutingAssembly().Location.Substring(0, Assembly.GetExecutingAssembly().Location.LastIndexOf('\\') + 1) + "KxINF.dll");
			if(hModule != IntPtr.Zero)
			{
				FP_INF_DLLSTART					fpStart						= (FP_INF_DLLSTART)Marshal.GetDelegateForFunctionPointer(Win32Native.GetProcAddress(hModule, "DllStart"), typeof(FP_INF_DLLSTART));
				FP_INF_DLLISMDXSNMPSUPPORT		fpIsMdxSnmpSupport			= (FP_INF_DLLISMDXSNMPSUPPORT)Marshal.GetDelegateForFunctionPointer(Win32Native.GetProcAddress(hModule, "DllIsMdxSnmpSupport"), typeof(FP_INF_DLLISMDXSNMPSUPPORT));

				string sInfFile = "";
				byte[] byteInfFile = new byte[512];

				byteInfFile = Encoding.Unicode.GetBytes(sInfFile);

				fpStart(byteInfFile);

				byte[] byteMdx = new byte[512];

				byteMdx = Encoding.Unicode.GetBytes(sMdx);

				if(fpIsMdxSnmpSupport(byteMdx) == 1)
				{
					bRet = true;
				}

				Win32Native.FreeLibrary(hModule);
			}

			return bRet;
		}

		/// <summary>
		/// Reports DllIsModelGx for sModel of sInfFile; any return other than 1, or a DLL that does
		/// not load, yields false.
		/// </summary>
		public bool IsKxModelGx(string sInfFile, string sModel)
		{
			bool bRet = false;
			IntPtr hModule = IntPtr.Zero;
					
			hModule = Win32Native.LoadLibrary(Assembly.GetExecutingAssembly().Location.Substring(0, Assembly.GetExecutingAssembly().Location.LastIndexOf('\\') + 1) + "KxINF.dll");
			if(hModule != IntPtr.Zero)
			{
				FP_INF_DLLSTART			fpStart				= (FP_INF_DLLSTART)Marshal.GetDelegateForFunctionPointer(Win32Native.GetProcAddress(hModule, "DllStart"), typeof(FP_INF_DLLSTART));
				FP_INF_DLLISMODELGX		fpIsModelGx			= (FP_INF_DLLISMODELGX)Marshal.GetDelegateForFunctionPointer(Win32Native.GetProcAddress(hModule, "DllIsModelGx"), typeof(FP_INF_DLLISMODELGX));

				byte[] byteInfFile = new byte[512];

				byteInfFile = Encoding.Unicode.GetBytes(sInfFile);

				fpStart(byteInfFile);

				byte[] byteModel = new byte[512];

				byteModel = Encoding.Unicode.GetBytes(sModel);

				if(fpIsModelGx(byteModel) == 1)
				{
					bRet = true;
				}

				Win32Native.FreeLibrary(hModule);
			}

			return bRet;
		}

		/// <summary>
		/// Counterpart of IsKxModelGx that passes sMdx to DllIsMdxGx after starting the DLL with an
		/// empty path.
		/// </summary>
		public bool IsMdxGx(string sMdx)
		{
			bool bRet = false;
			IntPtr hModule = IntPtr.Zero;
					
			hModule = Win32Native.LoadLibrary(Assembly.GetExecutingAssembly().Location.Substring(0, Assembly.GetExecutingAssembly().Location.LastIndexOf('\\') + 1) + "KxINF.dll");
			if(hModule != IntPtr.Zero)
			{
				FP_INF_DLLSTART			fpStart				= (FP_INF_DLLSTART)Marshal.GetDelegateForFunctionPointer(Win32Native.GetProcAddress(hModule, "DllStart"), typeof(FP_INF_DLLSTART));
				FP_INF_DLLISMDXGX		fpIsMdxGx			= (FP_INF_DLLISMDXGX)Marshal.GetDelegateForFunctionPointer(Win32Native.GetProcAddress(hModule, "DllIsMdxGx"), typeof(FP_INF_DLLISMDXGX));

				string sInfFile = "";
				byte[] byteInfFile = new byte[512];

				byteInfFile = Encoding.Unicode.GetBytes(sInfFile);

				fpStart(byteInfFile);

				byte[] byteMdx = new byte[512];

				byteMdx = Encoding.Unicode.GetBytes(sMdx);

				if(fpIsMdxGx(byteMdx) == 1)
				{
					bRet = true;
				}

				Win32Native.FreeLibrary(hModule);
			}

			return bRet;
		}

		/// <summary>
		/// Looks up the data file DllGetInfDatafileByModel names for sModel in sInfFile and writes
		/// the trimmed text to sDataFile. The query takes the model but not the INF, so DllStart
		/// has to run first for the lookup to refer to sInfFile.
		/// </summary>
		public bool GetInfDataFile(string sInfFile, string sModel, ref string sDataFile)
		{
			bool bRet = false;
			IntPtr hModule = IntPtr.Zero;
					
			hModule = Win32Native.LoadLibrary(Assembly.GetExecutingAssembly().Location.Substring(0, Assembly.GetExecutingAssembly().Location.LastIndexOf('\\') + 1) + "KxINF.dll");
			if(hModule != IntPtr.Zero)
			{
				FP_INF_DLLSTART					fpStart						= (FP_INF_DLLSTART)Marshal.GetDelegateForFunctionPointer(Win32Native.GetProcAddress(hModule, "DllStart"), typeof(FP_INF_DLLSTART));
				// The export string spells Datafile with a lower-case f while the delegate type
				// reads DATAFILE; GetProcAddress compares case-sensitively, so this string is the
				// spelling that must match.
				FP_INF_DLLGETINFDATAFILEBYMODEL	fpGetInfDataFileByModel		= (FP_INF_DLLGETINFDATAFILEBYMODEL)Marshal.GetDelegateForFunctionPointer(Win32Native.GetProcAddress(hModule, "DllGetInfDatafileByModel"), typeof(FP_INF_DLLGETINFDATAFILEBYMODEL));

				byte[] byteInfFile = new byte[512];

				byteInfFile = Encoding.Unicode.GetBytes(sInfFile);

				fpStart(byteInfFile);

				byte[] byteModel = new byte[512];

				byteModel = Encoding.Unicode.GetBytes(sModel);

				byte[] byteDataFile = new byte[512];
				// Cleared before the query so that, after a loaded call, sDataFile holds only this
				// lookup's text, which is empty when the DLL leaves the buffer all zeros.
				sDataFile = "";

				fpGetInfDataFileByModel(byteModel, byteDataFile);

				string strDataFile = Encoding.Unicode.GetString(byteDataFile);

				int n = strDataFile.IndexOf('\0');
		
				if(n >= 0)
				{
					strDataFile = strDataFile.Substring(0, n);
				}

				sDataFile = strDataFile;

				Win32Native.FreeLibrary(hModule);
			}

			return bRet;
		}

		/// <summary>
		/// Returns DllGetModelPdfVersion's number for sModel of sInfFile unchanged; -1 marks a DLL
		/// that did not load, and the value is not checked or mapped here.
		/// </summary>
		public int GetModelPdfVersion(string sInfFile, string sModel)
		{
			int nRet = -1;
			IntPtr hModule = IntPtr.Zero;
					
			hModule = Win32Native.LoadLibrary(Assembly.GetExecutingAssembly().Location.Substring(0, Assembly.GetExecutingAssembly().Location.LastIndexOf('\\') + 1) + "KxINF.dll");
			if(hModule != IntPtr.Zero)
			{
				FP_INF_DLLSTART					fpStart						= (FP_INF_DLLSTART)Marshal.GetDelegateForFunctionPointer(Win32Native.GetProcAddress(hModule, "DllStart"), typeof(FP_INF_DLLSTART));
				FP_INF_DLLGETMODELPDFVERSION	fpGetModelPdfVersion		= (FP_INF_DLLGETMODELPDFVERSION)Marshal.GetDelegateForFunctionPointer(Win32Native.GetProcAddress(hModule, "DllGetModelPdfVersion"), typeof(FP_INF_DLLGETMODELPDFVERSION));

				byte[] byteInfFile = new byte[512];

				byteInfFile = Encoding.Unicode.GetBytes(sInfFile);

				fpStart(byteInfFile);

				byte[] byteModel = new byte[512];

				byteModel = Encoding.Unicode.GetBytes(sModel);

				nRet = fpGetModelPdfVersion(byteModel);

				Win32Native.FreeLibrary(hModule);
			}

			return nRet;
		}

		/// <summary>
		/// Mdx counterpart: empty INF path to DllStart, sMdx to DllGetMdxPdfVersion, -1 if the DLL
		/// does not load.
		/// </summary>
		public int GetMdxPdfVersion(string sMdx)
		{
			int nRet = -1;
			IntPtr hModule = IntPtr.Zero;
					
			hModule = Win32Native.LoadLibrary(Assembly.GetExecutingAssembly().Location.Substring(0, Assembly.GetExecutingAssembly().Location.LastIndexOf('\\') + 1) + "KxINF.dll");
			if(hModule != IntPtr.Zero)
			{
				FP_INF_DLLSTART					fpStart						= (FP_INF_DLLSTART)Marshal.GetDelegateForFunctionPointer(Win32Native.GetProcAddress(hModule, "DllStart"), typeof(FP_INF_DLLSTART));
				FP_INF_DLLGETMDXPDFVERSION		fpGetMdxPdfVersion			= (FP_INF_DLLGETMDXPDFVERSION)Marshal.GetDelegateForFunctionPointer(Win32Native.GetProcAddress(hModule, "DllGetMdxPdfVersion"), typeof(FP_INF_DLLGETMDXPDFVERSION));

				string sInfFile = "";
				byte[] byteInfFile = new byte[512];

				byteInfFile = Encoding.Unicode.GetBytes(sInfFile);

				fpStart(byteInfFile);

				byte[] byteMdx = new byte[512];

				byteMdx = Encoding.Unicode.GetBytes(sMdx);

				nRet = fpGetMdxPdfVersion(byteMdx);

				Win32Native.FreeLibrary(hModule);
			}

			return nRet;
		}

		/// <summary>
		/// Reports DllIsModelGrayCheckCass1 for sModel of sInfFile; only a native 1 gives true.
		/// </summary>
		public bool IsModelGrayCheckCass1(string sInfFile, string sModel)
		{
			bool bRet = false;
			IntPtr hModule = IntPtr.Zero;
					
			hModule = Win32Native.LoadLibrary(Assembly.GetExecutingAssembly().Location.Substring(0, Assembly.GetExecutingAssembly().Location.LastIndexOf('\\') + 1) + "KxINF.dll");
			if(hModule != IntPtr.Zero)
			{
				FP_INF_DLLSTART						fpStart							= (FP_INF_DLLSTART)Marshal.GetDelegateForFunctionPointer(Win32Native.GetProcAddress(hModule, "DllStart"), typeof(FP_INF_DLLSTART));
				FP_INF_DLLISMODELGRAYCHECKCASS1		fpIsModelGrayCheckCass1			= (FP_INF_DLLISMODELGRAYCHECKCASS1)Marshal.GetDelegateForFunctionPointer(Win32Native.GetProcAddress(hModule, "DllIsModelGrayCheckCass1"), typeof(FP_INF_DLLISMODELGRAYCHECKCASS1));

				byte[] byteInfFile = new byte[512];

				byteInfFile = Encoding.Unicode.GetBytes(sInfFile);

				fpStart(byteInfFile);

				byte[] byteModel = new byte[512];

				byteModel = Encoding.Unicode.GetBytes(sModel);

				if(fpIsModelGrayCheckCass1(byteModel) == 1)
				{
					bRet = true;
				}

				Win32Native.FreeLibrary(hModule);
			}

			return bRet;
		}

		/// <summary>
		/// Same query for sMdx alone, through DllIsMdxGrayCheckCass1 after an empty-path DllStart.
		/// </summary>
		public bool IsMdxGrayCheckCass1(string sMdx)
		{
			bool bRet = false;
			IntPtr hModule = IntPtr.Zero;
					
			hModule = Win32Native.LoadLibrary(Assembly.GetExecutingAssembly().Location.Substring(0, Assembly.GetExecutingAssembly().Location.LastIndexOf('\\') + 1) + "KxINF.dll");
			if(hModule != IntPtr.Zero)
			{
				FP_INF_DLLSTART						fpStart							= (FP_INF_DLLSTART)Marshal.GetDelegateForFunctionPointer(Win32Native.GetProcAddress(hModule, "DllStart"), typeof(FP_INF_DLLSTART));
				FP_INF_DLLISMDXGRAYCHECKCASS1		fpIsMdxGrayCheckCass1			= (FP_INF_DLLISMDXGRAYCHECKCASS1)Marshal.GetDelegateForFunctionPointer(Win32Native.GetProcAddress(hModule, "DllIsMdxGrayCheckCass1"), typeof(FP_INF_DLLISMDXGRAYCHECKCASS1));

				string sInfFile = "";
				byte[] byteInfFile = new byte[512];

				byteInfFile = Encoding.Unicode.GetBytes(sInfFile);

				fpStart(byteInfFile);

				byte[] byteMdx = new byte[512];

				byteMdx = Encoding.Unicode.GetBytes(sMdx);

				if(fpIsMdxGrayCheckCass1(byteMdx) == 1)
				{
					bRet = true;
				}

				Win32Native.FreeLibrary(hModule);
			}

			return bRet;
		}

		/// <summary>
		/// Reports whether DllIsModelSupportUserLogin returns 1 for sModel of sInfFile.
		/// </summary>
		public bool IsModelSupportUserLogin(string sInfFile, string sModel)
		{
			bool bRet = false;
			IntPtr hModule = IntPtr.Zero;
					
			hModule = Win32Native.LoadLibrary(Assembly.GetExecutingAssembly().Location.Substring(0, Assembly.GetExecutingAssembly().Location.LastIndexOf('\\') + 1) + "KxINF.dll");
			if(hModule != IntPtr.Zero)
			{
				FP_INF_DLLSTART					fpStart							= (FP_INF_DLLSTART)Marshal.GetDelegateForFunctionPointer(Win32Native.GetProcAddress(hModule, "DllStart"), typeof(FP_INF_DLLSTART));
				FP_INF_DLLISMODELSUPPORTUSERLOGIN		fpIsModelSupportUserLogin			= (FP_INF_DLLISMODELSUPPORTUSERLOGIN)Marshal.GetDelegateForFunctionPointer(Win32Native.GetProcAddress(hModule, "DllIsModelSupportUserLogin"), typeof(FP_INF_DLLISMODELSUPPORTUSERLOGIN));

				byte[] byteInfFile = new byte[512];

				byteInfFile = Encoding.Unicode.GetBytes(sInfFile);

				fpStart(byteInfFile);

				byte[] byteModel = new byte[512];

				byteModel = Encoding.Unicode.GetBytes(sModel);

				if(fpIsModelSupportUserLogin(byteModel) == 1)
				{
					bRet = true;
				}

				Win32Native.FreeLibrary(hModule);
			}

			return bRet;
		}

		/// <summary>
		/// sMdx form of the user-login query; the INF passed to DllStart is empty.
		/// </summary>
		public bool IsMdxSupportUserLogin(string sMdx)
		{
			bool bRet = false;
			IntPtr hModule = IntPtr.Zero;
					
			hModule = Win32Native.LoadLibrary(Assembly.GetExecutingAssembly().Location.Substring(0, Assembly.GetExecutingAssembly().Location.LastIndexOf('\\') + 1) + "KxINF.dll");
			if(hModule != IntPtr.Zero)
			{
				FP_INF_DLLSTART							fpStart							= (FP_INF_DLLSTART)Marshal.GetDelegateForFunctionPointer(Win32Native.GetProcAddress(hModule, "DllStart"), typeof(FP_INF_DLLSTART));
				FP_INF_DLLISMDXSUPPORTUSERLOGIN			fpIsMdxSupportUserLogin			= (FP_INF_DLLISMDXSUPPORTUSERLOGIN)Marshal.GetDelegateForFunctionPointer(Win32Native.GetProcAddress(hModule, "DllIsMdxSupportUserLogin"), typeof(FP_INF_DLLISMDXSUPPORTUSERLOGIN));

				string sInfFile = "";
				byte[] byteInfFile = new byte[512];

				byteInfFile = Encoding.Unicode.GetBytes(sInfFile);

				fpStart(byteInfFile);

				byte[] byteMdx = new byte[512];

				byteMdx = Encoding.Unicode.GetBytes(sMdx);

				if(fpIsMdxSupportUserLogin(byteMdx) == 1)
				{
					bRet = true;
				}

				Win32Native.FreeLibrary(hModule);
			}

			return bRet;
		}
		
		/// <summary>
		/// Reports whether DllIsModelSupportJobAccountAndPanel returns exactly 1 for sModel of
		/// sInfFile.
		/// </summary>
		public bool IsModelSupportJobAccountAndPanel(string sInfFile, string sModel)
		{
			bool bRet = false;
			IntPtr hModule = IntPtr.Zero;
					
			hModule = Win32Native.LoadLibrary(Assembly.GetExecutingAssembly().Location.Substring(0, Assembly.GetExecutingAssembly().Location.LastIndexOf('\\') + 1) + "KxINF.dll");
			if(hModule != IntPtr.Zero)
			{
				FP_INF_DLLSTART						fpStart								= (FP_INF_DLLSTART)Marshal.GetDelegateForFunctionPointer(Win32Native.GetProcAddress(hModule, "DllStart"), typeof(FP_INF_DLLSTART));
				FP_INF_DLLISMODELSUPPORTJOBACCOUNTANDPANEL		fpIsModelSupportJobAccountAndPanel	= (FP_INF_DLLISMODELSUPPORTJOBACCOUNTANDPANEL)Marshal.GetDelegateForFunctionPointer(Win32Native.GetProcAddress(hModule, "DllIsModelSupportJobAccountAndPanel"), typeof(FP_INF_DLLISMODELSUPPORTJOBACCOUNTANDPANEL));

				byte[] byteInfFile = new byte[512];

				byteInfFile = Encoding.Unicode.GetBytes(sInfFile);

				fpStart(byteInfFile);

				byte[] byteModel = new byte[512];

				byteModel = Encoding.Unicode.GetBytes(sModel);

				if(fpIsModelSupportJobAccountAndPanel(byteModel) == 1)
				{
					bRet = true;
				}

				Win32Native.FreeLibrary(hModule);
			}

			return bRet;
		}

		/// <summary>
		/// sMdx form of the job-account-and-panel query, with the usual empty-path DllStart before
		/// it.
		/// </summary>
		public bool IsMdxSupportJobAccountAndPanel(string sMdx)
		{
			bool bRet = false;
			IntPtr hModule = IntPtr.Zero;
					
			hModule = Win32Native.LoadLibrary(Assembly.GetExecutingAssembly().Location.Substring(0, Assembly.GetExecutingAssembly().Location.LastIndexOf('\\') + 1) + "KxINF.dll");
			if(hModule != IntPtr.Zero)
			{
				FP_INF_DLLSTART							fpStart								= (FP_INF_DLLSTART)Marshal.GetDelegateForFunctionPointer(Win32Native.GetProcAddress(hModule, "DllStart"), typeof(FP_INF_DLLSTART));
				FP_INF_DLLISMDXSUPPORTJOBACCOUNTANDPANEL		fpIsMdxSupportJobAccountAndPanel	= (FP_INF_DLLISMDXSUPPORTJOBACCOUNTANDPANEL)Marshal.GetDelegateForFunctionPointer(Win32Native.GetProcAddress(hModule, "DllIsMdxSupportJobAccountAndPanel"), typeof(FP_INF_DLLISMDXSUPPORTJOBACCOUNTANDPANEL));

				string sInfFile = "";
				byte[] byteInfFile = new byte[512];

				byteInfFile = Encoding.Unicode.GetBytes(sInfFile);

				fpStart(byteInfFile);

				byte[] byteMdx = new byte[512];

				byteMdx = Encoding.Unicode.GetBytes(sMdx);

				if(fpIsMdxSupportJobAccountAndPanel(byteMdx) == 1)
				{
					bRet = true;
				}

				Win32Native.FreeLibrary(hModule);
			}

			return bRet;
		}

		/// <summary>
		/// Returns DllGetModelUserLoginIDLength's number for sModel of sInfFile. Unlike the PDF
		/// version getters, the starting value here is 0, so a failed DLL load and a native 0 look
		/// the same to the caller.
		/// </summary>
		public int GetModelUserLoginIDLength(string sInfFile, string sModel)
		{
			int nRet = 0;
			IntPtr hModule = IntPtr.Zero;
					
			hModule = Win32Native.LoadLibrary(Assembly.GetExecutingAssembly().Location.Substring(0, Assembly.GetExecutingAssembly().Location.LastIndexOf('\\') + 1) + "KxINF.dll");
			if(hModule != IntPtr.Zero)
			{
				FP_INF_DLLSTART					fpStart							= (FP_INF_DLLSTART)Marshal.GetDelegateForFunctionPointer(Win32Native.GetProcAddress(hModule, "DllStart"), typeof(FP_INF_DLLSTART));
				FP_INF_DLLGETMODELUSERLOGINIDLENGTH		fpGetModelUserLoginIDLength			= (FP_INF_DLLGETMODELUSERLOGINIDLENGTH)Marshal.GetDelegateForFunctionPointer(Win32Native.GetProcAddress(hModule, "DllGetModelUserLoginIDLength"), typeof(FP_INF_DLLGETMODELUSERLOGINIDLENGTH));

				byte[] byteInfFile = new byte[512];

				byteInfFile = Encoding.Unicode.GetBytes(sInfFile);

				fpStart(byteInfFile);

				byte[] byteModel = new byte[512];

				byteModel = Encoding.Unicode.GetBytes(sModel);

				nRet = fpGetModelUserLoginIDLength(byteModel);

				Win32Native.FreeLibrary(hModule);
			}

			return nRet;
		}

		/// <summary>
		/// sMdx form of the login ID length query; 0 when the DLL does not load.
		/// </summary>
		public int GetMdxUserLoginIDLength(string sMdx)
		{
			int nRet = 0;
			IntPtr hModule = IntPtr.Zero;

			hModule = Win32Native.LoadLibrary(Assembly.GetExecutingAssembly().Location.Substring(0, Assembly.GetExecutingAssembly().Location.LastIndexOf('\\') + 1) + "KxINF.dll");
			if(hModule != IntPtr.Zero)
			{
				FP_INF_DLLSTART							fpStart							= (FP_INF_DLLSTART)Marshal.GetDelegateForFunctionPointer(Win32Native.GetProcAddress(hModule, "DllStart"), typeof(FP_INF_DLLSTART));
				FP_INF_DLLGETMDXUSERLOGINIDLENGTH		fpGetMdxUserLoginIDLength			= (FP_INF_DLLGETMDXUSERLOGINIDLENGTH)Marshal.GetDelegateForFunctionPointer(Win32Native.GetProcAddress(hModule, "DllGetMdxUserLoginIDLength"), typeof(FP_INF_DLLGETMDXUSERLOGINIDLENGTH));

				string sInfFile = "";
				byte[] byteInfFile = new byte[512];

				byteInfFile = Encoding.Unicode.GetBytes(sInfFile);

				fpStart(byteInfFile);

				byte[] byteMdx = new byte[512];

				byteMdx = Encoding.Unicode.GetBytes(sMdx);

				nRet = fpGetMdxUserLoginIDLength(byteMdx);

				Win32Native.FreeLibrary(hModule);
			}

			return nRet;
		}
		
		/// <summary>
		/// True only when DllIsModelDisableReverseOrder returns 1 for sModel of sInfFile.
		/// </summary>
		public bool IsModelDisableReverseOrder(string sInfFile, string sModel)
		{
			bool bRet = false;
			IntPtr hModule = IntPtr.Zero;
					
			hModule = Win32Native.LoadLibrary(Assembly.GetExecutingAssembly().Location.Substring(0, Assembly.GetExecutingAssembly().Location.LastIndexOf('\\') + 1) + "KxINF.dll");
			if(hModule != IntPtr.Zero)
			{
				FP_INF_DLLSTART							fpStart							= (FP_INF_DLLSTART)Marshal.GetDelegateForFunctionPointer(Win32Native.GetProcAddress(hModule, "DllStart"), typeof(FP_INF_DLLSTART));
				FP_INF_DLLISMODELDISABLEREVERSEORDER	fpIsModelDisableReverseOrder	= (FP_INF_DLLISMODELDISABLEREVERSEORDER)Marshal.GetDelegateForFunctionPointer(Win32Native.GetProcAddress(hModule, "DllIsModelDisableReverseOrder"), typeof(FP_INF_DLLISMODELDISABLEREVERSEORDER));

				byte[] byteInfFile = new byte[512];

				byteInfFile = Encoding.Unicode.GetBytes(sInfFile);

				fpStart(byteInfFile);

				byte[] byteModel = new byte[512];

				byteModel = Encoding.Unicode.GetBytes(sModel);

				if(fpIsModelDisableReverseOrder(byteModel) == 1)
				{
					bRet = true;
				}

				Win32Native.FreeLibrary(hModule);
			}

			return bRet;
		}

		/// <summary>
		/// sMdx form through DllIsMdxDisableReverseOrder, preceded by an empty-path DllStart.
		/// </summary>
		public bool IsMdxDisableReverseOrder(string sMdx)
		{
			bool bRet = false;
			IntPtr hModule = IntPtr.Zero;
					
			hModule = Win32Native.LoadLibrary(Assembly.GetExecutingAssembly().Location.Substring(0, Assembly.GetExecutingAssembly().Location.LastIndexOf('\\') + 1) + "KxINF.dll");
			if(hModule != IntPtr.Zero)
			{
				FP_INF_DLLSTART							fpStart							= (FP_INF_DLLSTART)Marshal.GetDelegateForFunctionPointer(Win32Native.GetProcAddress(hModule, "DllStart"), typeof(FP_INF_DLLSTART));
				FP_INF_DLLISMDXDISABLEREVERSEORDER		fpIsMdxDisableReverseOrder		= (FP_INF_DLLISMDXDISABLEREVERSEORDER)Marshal.GetDelegateForFunctionPointer(Win32Native.GetProcAddress(hModule, "DllIsMdxDisableReverseOrder"), typeof(FP_INF_DLLISMDXDISABLEREVERSEORDER));

				string sInfFile = "";
				byte[] byteInfFile = new byte[512];

				byteInfFile = Encoding.Unicode.GetBytes(sInfFile);

				fpStart(byteInfFile);

				byte[] byteMdx = new byte[512];

				byteMdx = Encoding.Unicode.GetBytes(sMdx);

				if(fpIsMdxDisableReverseOrder(byteMdx) == 1)
				{
					bRet = true;
				}

				Win32Native.FreeLibrary(hModule);
			}

			return bRet;
		}

		// Panel
		public bool IsModelFrontPanel(string sInfFile, string sModel)
		{
			// Unlike the methods above, this one looks the query export up before binding it and
			// answers false when the DLL lacks DllIsModelFrontPanel, in which case DllStart is
			// never called.
			bool bRet = false;
			IntPtr hModule = IntPtr.Zero;
					
			hModule = Win32Native.LoadLibrary(Assembly.GetExecutingAssembly().Location.Substring(0, Assembly.GetExecutingAssembly().Location.LastIndexOf('\\') + 1) + "KxINF.dll");
			if(hModule != IntPtr.Zero)
			{
				FP_INF_DLLSTART				fpStart							= (FP_INF_DLLSTART)Marshal.GetDelegateForFunctionPointer(Win32Native.GetProcAddress(hModule, "DllStart"), typeof(FP_INF_DLLSTART));

				// GetDelegateForFunctionPointer throws for a zero pointer, so the check has to
				// come before binding.
				IntPtr						hMethod							= Win32Native.GetProcAddress(hModule, "DllIsModelFrontPanel");

				if(hMethod != IntPtr.Zero)
				{
					FP_INF_DLLISMODELFRONTPANEL	fpIsModelFrontPanel				= (FP_INF_DLLISMODELFRONTPANEL)Marshal.GetDelegateForFunctionPointer(hMethod, typeof(FP_INF_DLLISMODELFRONTPANEL));
					byte[] byteInfFile = new byte[512];

					byteInfFile = Encoding.Unicode.GetBytes(sInfFile);

					// DllStart runs only once the query export is known to exist, still ahead of
					// the query itself.
					fpStart(byteInfFile);

					byte[] byteModel = new byte[512];

					byteModel = Encoding.Unicode.GetBytes(sModel);

					if(fpIsModelFrontPanel(byteModel) == 1)
					{
						bRet = true;
					}
				}				

				// Sits outside the export check, so the DLL is freed whether or not the export was
				// found.
				Win32Native.FreeLibrary(hModule);
			}

			return bRet;
		}
	
		// Panel
		public bool IsMdxFrontPanel(string sMdx)
		{
			// sMdx form of IsModelFrontPanel with the same export check: no DllIsMdxFrontPanel
			// export means false and no DllStart call.
			bool bRet = false;
			IntPtr hModule = IntPtr.Zero;
					
			hModule = Win32Native.LoadLibrary(Assembly.GetExecutingAssembly().Location.Substring(0, Assembly.GetExecutingAssembly().Location.LastIndexOf('\\') + 1) + "KxINF.dll");
			if(hModule != IntPtr.Zero)
			{
				FP_INF_DLLSTART					fpStart							= (FP_INF_DLLSTART)Marshal.GetDelegateForFunctionPointer(Win32Native.GetProcAddress(hModule, "DllStart"), typeof(FP_INF_DLLSTART));
				IntPtr							hMethod							= Win32Native.GetProcAddress(hModule, "DllIsMdxFrontPanel");

				if(hMethod != IntPtr.Zero)
				{
					FP_INF_DLLISMDXFRONTPANEL		fpIsMdxFrontPanel				= (FP_INF_DLLISMDXFRONTPANEL)Marshal.GetDelegateForFunctionPointer(hMethod, typeof(FP_INF_DLLISMDXFRONTPANEL));

					string sInfFile = "";
					byte[] byteInfFile = new byte[512];

					byteInfFile = Encoding.Unicode.GetBytes(sInfFile);

					fpStart(byteInfFile);

					byte[] byteMdx = new byte[512];

					byteMdx = Encoding.Unicode.GetBytes(sMdx);

					if(fpIsMdxFrontPanel(byteMdx) == 1)
					{
						bRet = true;
					}
				}				

				Win32Native.FreeLibrary(hModule);
			}

			return bRet;
		}
		
		// Email Notification
		public bool IsModelJobEmailNotification(string sInfFile, string sModel)
		{
			// Same guarded pattern for DllIsModelEmailNotification: a DLL without that export
			// yields false rather than an exception from binding a zero pointer.
			bool bRet = false;
			IntPtr hModule = IntPtr.Zero;
					
			hModule = Win32Native.LoadLibrary(Assembly.GetExecutingAssembly().Location.Substring(0, Assembly.GetExecutingAssembly().Location.LastIndexOf('\\') + 1) + "KxINF.dll");
			if(hModule != IntPtr.Zero)
			{
				FP_INF_DLLSTART					fpStart							= (FP_INF_DLLSTART)Marshal.GetDelegateForFunctionPointer(Win32Native.GetProcAddress(hModule, "DllStart"), typeof(FP_INF_DLLSTART));
				IntPtr							hMethod							= Win32Native.GetProcAddress(hModule, "DllIsModelEmailNotification");

				if(hMethod != IntPtr.Zero)
				{
					FP_INF_DLLISMODELEMAILNOTIFICATION	fpIsModelEmailNotification				= (FP_INF_DLLISMODELEMAILNOTIFICATION)Marshal.GetDelegateForFunctionPointer(hMethod, typeof(FP_INF_DLLISMODELEMAILNOTIFICATION));
					byte[] byteInfFile = new byte[512];

					byteInfFile = Encoding.Unicode.GetBytes(sInfFile);

					fpStart(byteInfFile);

					byte[] byteModel = new byte[512];

					byteModel = Encoding.Unicode.GetBytes(sModel);

					if(fpIsModelEmailNotification(byteModel) == 1)
					{
						bRet = true;
					}
				}				

				Win32Native.FreeLibrary(hModule);
			}

			return bRet;
		}
	
		// Email Notification
		public bool IsMdxJobEmailNotification(string sMdx)
		{
			// sMdx form of the e-mail notification query, guarded the same way, with an empty INF
			// path handed to DllStart.
			bool bRet = false;
			IntPtr hModule = IntPtr.Zero;
					
			hModule = Win32Native.LoadLibrary(Assembly.GetExecutingAssembly().Location.Substring(0, Assembly.GetExecutingAssembly().Location.LastIndexOf('\\') + 1) + "KxINF.dll");
			if(hModule != IntPtr.Zero)
			{
				FP_INF_DLLSTART					fpStart							= (FP_INF_DLLSTART)Marshal.GetDelegateForFunctionPointer(Win32Native.GetProcAddress(hModule, "DllStart"), typeof(FP_INF_DLLSTART));
				IntPtr							hMethod							= Win32Native.GetProcAddress(hModule, "DllIsMdxEmailNotification");

				if(hMethod != IntPtr.Zero)
				{
					FP_INF_DLLISMDXEMAILNOTIFICATION		fpIsMdxEmailNotification				= (FP_INF_DLLISMDXEMAILNOTIFICATION)Marshal.GetDelegateForFunctionPointer(hMethod, typeof(FP_INF_DLLISMDXEMAILNOTIFICATION));

					string sInfFile = "";
					byte[] byteInfFile = new byte[512];

					byteInfFile = Encoding.Unicode.GetBytes(sInfFile);

					fpStart(byteInfFile);

					byte[] byteMdx = new byte[512];

					byteMdx = Encoding.Unicode.GetBytes(sMdx);

					if(fpIsMdxEmailNotification(byteMdx) == 1)
					{
						bRet = true;
					}
				}				

				Win32Native.FreeLibrary(hModule);
			}

			return bRet;
		}
		
		// general function
		public int GetModelFeature(string sInfFile, string sModel, int nFeature)
		{
			// Generic feature query: nFeature, usually a cast EFEA member, goes unchanged to
			// DllGetModelFeature with the model name, and the DLL's number comes back unchanged.
			// The result stays 0 when the DLL does not load or lacks the export, which a caller
			// cannot tell from a native 0.
			int nRet = 0;
			IntPtr hModule = IntPtr.Zero;
					
			hModule = Win32Native.LoadLibrary(Assembly.GetExecutingAssembly().Location.Substring(0, Assembly.GetExecutingAssembly().Location.LastIndexOf('\\') + 1) + "KxINF.dll");
			if(hModule != IntPtr.Zero)
			{
				FP_INF_DLLSTART					fpStart							= (FP_INF_DLLSTART)Marshal.GetDelegateForFunctionPointer(Win32Native.GetProcAddress(hModule, "DllStart"), typeof(FP_INF_DLLSTART));
				IntPtr							hMethod							= Win32Native.GetProcAddress(hModule, "DllGetModelFeature");

				if(hMethod != IntPtr.Zero)
				{
					FP_INF_DLLGETMODELEFEATURE		fpGetModelFeature				= (FP_INF_DLLGETMODELEFEATURE)Marshal.GetDelegateForFunctionPointer(hMethod, typeof(FP_INF_DLLGETMODELEFEATURE));
					byte[] byteInfFile = new byte[512];

					byteInfFile = Encoding.Unicode.GetBytes(sInfFile);

					fpStart(byteInfFile);

					byte[] byteModel = new byte[512];

					byteModel = Encoding.Unicode.GetBytes(sModel);

					// For example, GetModelFeature(inf, model, (int)EFEA.eMaxUserName) sends 3
					// here.
					nRet = fpGetModelFeature(byteModel, nFeature);
				}				

				Win32Native.FreeLibrary(hModule);
			}

			return nRet;
		}
	
		/// <summary>
		/// sMdx form of the generic feature query; 0 when the DLL or DllGetMdxFeature is missing.
		/// </summary>
		public int GetMdxFeature(string sMdx, int nFeature)
		{
			int nRet = 0;
			IntPtr hModule = IntPtr.Zero;
					
			hModule = Win32Native.LoadLibrary(Assembly.GetExecutingAssembly().Location.Substring(0, Assembly.GetExecutingAssembly().Location.LastIndexOf('\\') + 1) + "KxINF.dll");
			if(hModule != IntPtr.Zero)
			{
				FP_INF_DLLSTART					fpStart							= (FP_INF_DLLSTART)Marshal.GetDelegateForFunctionPointer(Win32Native.GetProcAddress(hModule, "DllStart"), typeof(FP_INF_DLLSTART));
				IntPtr							hMethod							= Win32Native.GetProcAddress(hModule, "DllGetMdxFeature");

				if(hMethod != IntPtr.Zero)
				{
					FP_INF_DLLGETMDXFEATURE		fpGetMdxFeature			= (FP_INF_DLLGETMDXFEATURE)Marshal.GetDelegateForFunctionPointer(hMethod, typeof(FP_INF_DLLGETMDXFEATURE));

					string sInfFile = "";
					byte[] byteInfFile = new byte[512];

					byteInfFile = Encoding.Unicode.GetBytes(sInfFile);

					fpStart(byteInfFile);

					byte[] byteMdx = new byte[512];

					byteMdx = Encoding.Unicode.GetBytes(sMdx);

					// nFeature is forwarded as given; no range check against EFEA happens here, so
					// a value outside 0 to 7 reaches the DLL as is.
					nRet = fpGetMdxFeature(byteMdx, nFeature);
				}				

				Win32Native.FreeLibrary(hModule);
			}

			return nRet;
		}
		#endregion
	}
}
