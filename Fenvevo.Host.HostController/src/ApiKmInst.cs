/*
 * Wraps a KmApiGate that is loaded with the path of a helper executable (KmHostInst32.exe or
 * KmHostInst64.exe) and a uniquely named pipe. It exposes printer, driver, port, plugin and
 * profile operations as text commands sent to that gate. The constructor loads the gate. Each
 * public operation checks m_bGateLoaded, builds a command line from a keyword and quoted switches,
 * hands it to m_oGate.ProcessCommand, and turns the reply string into a Result through
 * ResultParser. When the gate is not loaded, an operation sends nothing and returns a Result that
 * still holds its defaults (nResult -1). The pipe name chosen at load time is kept so that
 * FreeApiLib, reached through Dispose, releases that same pipe.
 */
using System;
using System.Collections;

namespace Fenvevo.Host.HostController
{
	/// <summary>
	/// Owns one KmApiGate for its lifetime: construct it, call operations, then Dispose to release
	/// the pipe. Every operation follows the same steps of escape, gate check, build command, send
	/// and parse, so a new command is added by following that pattern.
	/// </summary>
	public class ApiKmInst : IDisposable
	{
		/// <summary>
		/// Set only from the return value of the gate's LoadApiLib and cleared by FreeApiLib. Every
		/// operation tests it before touching m_oGate.
		/// </summary>
		private bool m_bGateLoaded;
		/// <summary>
		/// Stays null until LoadApiLib gets past its path setup. It is assigned before the gate's
		/// own load call, so it can be non-null while m_bGateLoaded is still false.
		/// </summary>
		private KmApiGate  m_oGate = null;
		/// <summary>
		/// Window handle forwarded to the gate's LoadApiLib when loading.
		/// </summary>
		private IntPtr m_hWnd = new IntPtr(0);
		/// <summary>
		/// Domain, user and password are handed to the KmApiGate constructor on each load and are
		/// used nowhere else in this class.
		/// </summary>
		private string m_sDomain;
		private string m_sUserID;
		private string m_sPasswd;
		
		/// <summary>
		/// Stores the credentials and loads the gate at once. LoadApiLib catches its exceptions, so
		/// a failed load does not throw here: the object is still built and IsGateLoaded reports
		/// false.
		/// </summary>
		public ApiKmInst(IntPtr hWnd, string tszUserId, string tszPasswd, string tszDomain) {
			m_hWnd = hWnd;
			m_sDomain = tszDomain;
			m_sUserID = tszUserId;
			m_sPasswd = tszPasswd;
			m_bGateLoaded = false;

			// Load Api Library
			LoadApiLib();
			// FreeApiLib is the only place that sets this flag back to true.
			_disposed = false;
		}

		#region IDisposable Support
		/// <summary>
		/// Becomes true only inside FreeApiLib, so a second Dispose, or a Dispose after a direct
		/// FreeApiLib call, frees nothing again.
		/// </summary>
		bool _disposed;
		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}
		/// <summary>
		/// The library is freed only on the disposing path, and only once, because of the _disposed
		/// test.
		/// </summary>
		protected virtual void Dispose(bool disposing)
		{
			if (!_disposed) 
			{
				if (disposing) 
				{
					// Free Api Library
					FreeApiLib();
				}
			}
		}
		#endregion

		/// <summary>
		/// Bit flags combined with | into dwOption. Each set bit adds one switch: 0x0001 adds -f,
		/// 0x0002 adds -cpy and 0x0004 adds -verchk. InstallPrinterByApi reads only the first two.
		/// </summary>
		public int KMOPT_FORCE_INSTALL = (0x0001);
		public int KMOPT_COPY_FILES = (0x0002);
		public int KMOPT_COPY_VERSION_CHECK = (0x0004);
		
		/// <summary>
		/// Empty until a load reaches its gate call. After that it holds the prefix plus a
		/// 36-character GUID string, for example KmHostInst64 followed by the GUID.
		/// </summary>
		private string _sPipeName = "";
		private object locker = new object();

		/// <summary>
		/// Picks the helper by KxApi.Get64ProcessType: 0 selects the 32-bit executable and any
		/// other value selects the 64-bit one. A fresh GUID makes the pipe name unique for each
		/// load, so several instances do not share a pipe. Win32Exception is swallowed silently and
		/// other exceptions are logged. The return value is whatever m_bGateLoaded holds
		/// afterwards.
		/// </summary>
		public bool LoadApiLib() {
			try {
				// The helper executables are looked for in the folder of the executing assembly.
				String app_location = System.Reflection.Assembly.GetExecutingAssembly().Location;
				// Keeps the trailing separator, so the exe names can be appended directly.
				String app_location_dir = app_location.Substring (0, app_location.LastIndexOf (System.IO.Path.DirectorySeparatorChar) + 1);
				string strExe32 = app_location_dir + "KmHostInst32.exe";
				string strExe64 = app_location_dir + "KmHostInst64.exe";
				// Test if Windows 64Bit or 32Bit:
				if (KxApi.Get64ProcessType () == 0) { //32 Bit
					string strPipeName64 = "KmHostInst32" + Guid.NewGuid ().ToString ();
					DebugOut.DbgOut ("sPipeName " + strPipeName64);
					// A new gate is created on every call. The pipe name is stored only after the
					// gate's LoadApiLib returns, so an exception there leaves _sPipeName as it
					// was.
					m_oGate = new KmApiGate (m_sUserID, m_sPasswd, m_sDomain);
					m_bGateLoaded = m_oGate.LoadApiLib (m_hWnd, strExe32, strPipeName64);
					_sPipeName = strPipeName64;
				} else { //64 Bit
					string strPipeName64 = "KmHostInst64" + Guid.NewGuid ().ToString ();
					m_oGate = new KmApiGate (m_sUserID, m_sPasswd, m_sDomain);
					m_bGateLoaded = m_oGate.LoadApiLib (m_hWnd, strExe64, strPipeName64);
					_sPipeName = strPipeName64;
				}
			} catch(System.ComponentModel.Win32Exception) {
				;
			}
			catch(Exception e) {
				DebugOut.DbgOut(e.ToString());
			}
			return m_bGateLoaded;
		}

		/// <summary>
		/// Passes the stored pipe name so the gate releases the pipe it opened at load, then marks
		/// the object disposed. m_oGate must already have been assigned by LoadApiLib; if it is
		/// still null, this call throws NullReferenceException.
		/// </summary>
		public void FreeApiLib() {
			m_oGate.FreeApiLib(_sPipeName);
			m_bGateLoaded = false;
			_disposed = true;
		}

		public bool IsGateLoaded() {
			return m_bGateLoaded;
		}
		/// <summary>
		/// Read-only view of the pipe name; it is empty if loading never reached the gate.
		/// </summary>
		public string PipeName {
			get {
				return _sPipeName;
			}
		}

		/// <summary>
		/// Splits the reply at its first two spaces. The text before the first space becomes
		/// nResult, the text between the spaces becomes nErrorCode, and everything after the second
		/// space becomes sAddiInfo, inner spaces included. For "1 0 Model X" this gives 1, 0 and
		/// "Model X". With no space at all, the whole string is parsed as nResult. Any conversion
		/// failure is swallowed, so an empty reply leaves nResult at -1.
		/// </summary>
		private ApiKmInst.Result ResultParser(string sRawResult) {
		// PARAMETERS:
		//      main    -   main return value
		//      error   -   error code
		//      info    -   additional information
		DebugOut.DbgOut("ResultParser: " + sRawResult);
		Result retResultObj = new Result();
		try
		{
			string strMain = "";
			string strError = "";
			string strInfo = "";

			int nPos = 0;
			int nPos2 = 0;
			nPos2 = sRawResult.IndexOf(' ');
			if (nPos2 >= 0)
			{
				strMain = sRawResult.Substring(nPos, nPos2 - nPos);
				// nResult is assigned before the error field is parsed. A reply like "1 x info"
				// therefore keeps nResult 1 while nErrorCode stays 0 and sAddiInfo stays "".
				retResultObj.nResult = Convert.ToInt32(strMain);
				nPos = nPos2 + 1;
				nPos2 = sRawResult.IndexOf(' ', nPos);
				// With only one space, as in "1 5", this branch is skipped: nResult becomes 1 and
				// the 5 is discarded, leaving nErrorCode 0 and sAddiInfo "".
				if (nPos2 >= 0)
				{
					strError = sRawResult.Substring(nPos, nPos2 - nPos);
					retResultObj.nErrorCode = Convert.ToInt32(strError);
					strInfo = sRawResult.Substring(nPos2 + 1);
					retResultObj.sAddiInfo = strInfo;
				}
			}
			else
			{
				retResultObj.nResult = Convert.ToInt32(sRawResult);
			}
		}
		catch(Exception)
		{
		}
		return retResultObj;
	}
		
	/// <summary>
	/// Builds ADDTCPPORT from the escaped port name and an address taken from either the host name
	/// or the IP. -r is added only for a non-empty remote; a null or empty remote gives a command
	/// with no -r switch. Only the port name is escaped; the remote and the address are inserted as
	/// given.
	/// </summary>
	public ApiKmInst.Result GenerateTcpIpPort(string wszRemote, string wszPortName, string wszIpAddr, string wszHostName, bool bUseHostName, bool bSimulation) {
		ApiKmInst.Result r;
		r = new ApiKmInst.Result();
		string pt = wszPortName;
		// A double quote inside the name would end the quoted argument early, so it is sent as the
		// entity &#034; instead. The same is done for every quoted name, share and comment below.
		pt = pt.Replace("\"", "&#034;");
		string lps = "";
		if (m_bGateLoaded == true) {
			string wszIp = "";
			// The host name is used only when bUseHostName is true and the name is non-empty. For
			// example, bUseHostName true with a host name of "" falls back to wszIpAddr.
			if (bUseHostName == true) {
				if (wszHostName != "") {
					wszIp = wszHostName;
				} else {
					wszIp = wszIpAddr;
				}
			} else {
				wszIp = wszIpAddr;
			}
			if ((wszRemote != null) && (wszRemote != "")) {
				lps = string.Format ("ADDTCPPORT -r \"{0}\" -pt \"{1}\" -ip \"{2}\"", wszRemote, pt, wszIp);
			} else {
				lps = string.Format ("ADDTCPPORT -pt \"{0}\" -ip \"{1}\"", pt, wszIp);
			}
			// -sim comes last. For an empty remote, port "P1" and simulation on, the command reads
			// ADDTCPPORT -pt "P1" -ip "<address>" -sim.
			if (bSimulation == true) {
				lps += " -sim";
			}
			string nRes = "";
			// ProcessCommand fills nRes through its ref parameter. If nRes stays empty,
			// ResultParser yields nResult -1.
			m_oGate.ProcessCommand (lps, ref nRes);
			ApiKmInst.Result _r;
			_r = this.ResultParser (nRes);
			// The parsed values are copied into r, the object created at the start, and r is what
			// the caller receives.
			r.Copy (_r);
		}
		return r;
	}

		/// <summary>
		///  GenerateLocalPort
		/// </summary>
		public ApiKmInst.Result GenerateLocalPort(string wszRemote, string wszPortName, bool bSimulation) {
		// Same steps as GenerateTcpIpPort but without an address: ADDLOCALPORT with -pt, plus
		// optional -r and -sim.
		ApiKmInst.Result r;
		r = new ApiKmInst.Result();
		string pt = wszPortName;
		pt = pt.Replace("\"", "&#034;");
		string lps = "";
		if (m_bGateLoaded == true) {
			if ((wszRemote != null) && (wszRemote != "")) {
				lps = string.Format ("ADDLOCALPORT -r \"{0}\" -pt \"{1}\"", wszRemote, pt);
			} else {
				lps = string.Format ("ADDLOCALPORT -pt \"{0}\"", pt);
			}
			if (bSimulation == true) {
				lps += " -sim";
			}
			string nRes = "";
			m_oGate.ProcessCommand (lps, ref nRes);
			ApiKmInst.Result _r;
			_r = this.ResultParser (nRes);
			r.Copy (_r);
		}
		return r;
	}

		/// <summary>
		///  GetOSVersion 
		/// </summary>
		public ApiKmInst.Result GetOSVersion(string wszRemote) {
		// Unlike most operations, GETOSVERSION2 always carries -r: a null or empty remote becomes
		// the loopback address 127.0.0.1. The outcome reaches the caller only through the Result
		// fields.
		ApiKmInst.Result r;
		r = new ApiKmInst.Result();
		string tszRemote = "";
		if (m_bGateLoaded == true) {
			if ((wszRemote != null) && (wszRemote != "")) {
				tszRemote = string.Format ("GETOSVERSION2 -r \"{0}\"", wszRemote);
			} else {
				tszRemote = string.Format ("GETOSVERSION2 -r \"{0}\"", "127.0.0.1");
			}
			string szRes = "";
			m_oGate.ProcessCommand (tszRemote, ref szRes);
			ApiKmInst.Result _r;
			_r = this.ResultParser (szRes);
			r.Copy (_r);
		}
		return r;
	}

		/// <summary>
		/// TestKxSvc
		/// </summary>
		public ApiKmInst.Result TestKxSvc(string wszRemote) {
		// When the gate is not loaded, this logs and returns the default Result (nResult -1).
		// Otherwise it sends STARTSVCTEST, again defaulting the remote to 127.0.0.1.
		DebugOut.DbgOut("TestKxSvc\n");
		ApiKmInst.Result r;
		r = new ApiKmInst.Result();
		string lps = "";
		if (m_bGateLoaded == true) {
			if ((wszRemote != null) && (wszRemote != "")) {
				lps = string.Format ("STARTSVCTEST -r \"{0}\"", wszRemote);
			} else {
				lps = string.Format ("STARTSVCTEST -r \"{0}\"", "127.0.0.1");
			}
			string nRes = "";
			m_oGate.ProcessCommand (lps, ref nRes);
			ApiKmInst.Result _r;
			_r = this.ResultParser (nRes);
			r.Copy (_r);
		} else {
			DebugOut.DbgOut("TestKxSvc: Process not started\n");
		}
		return r;
	}

		/// <summary>
		///  IsPluginOn
		/// </summary>
		public ApiKmInst.Result IsPluginOn(string sRemote, string sPrinterName, string sPlugClass) {
		// ISPLUGON pairs the escaped printer name with -m. sPlugClass and sRemote are inserted
		// unescaped, as are the plugin arguments of EnablePlugin and DisablePlugin.
		ApiKmInst.Result r;
		r = new ApiKmInst.Result();
		string lps = "";
		string p = sPrinterName;
		p = p.Replace("\"", "&#034;");
		if (m_bGateLoaded == true) {
			if ((sRemote != null) && (sRemote != "")) {
				lps = string.Format ("ISPLUGON -r \"{0}\" -p \"{1}\" -m \"{2}\"", sRemote, p, sPlugClass);
			} else {
				lps = string.Format ("ISPLUGON -p \"{0}\" -m \"{1}\"", p, sPlugClass);
			}
			string nRes = "";
			m_oGate.ProcessCommand (lps, ref nRes);
			ApiKmInst.Result _r;
			_r = this.ResultParser (nRes);
			r.Copy (_r);
		}
		return r;

	}

		/// <summary>
		/// Passes the plugin DLL with -plugdll, whereas IsPluginOn and DisablePlugin identify the
		/// plugin by class with -m.
		/// </summary>
		public ApiKmInst.Result EnablePlugin(string sRemote, string sPrinterName, string sPlugDll) {
		ApiKmInst.Result r;
		r = new ApiKmInst.Result ();
		string lps = "";
		string p = sPrinterName;
		p = p.Replace ("\"", "&#034;");
		if (m_bGateLoaded == true) {
			if ((sRemote != null) && (sRemote != "")) {
				lps = string.Format ("ENABLEPLUGIN -r \"{0}\" -p \"{1}\" -plugdll \"{2}\"", sRemote, p, sPlugDll);
			} else {
				lps = string.Format ("ENABLEPLUGIN -p \"{0}\" -plugdll \"{1}\"", p, sPlugDll);
			}
			string nRes = "";
			m_oGate.ProcessCommand (lps, ref nRes);
			ApiKmInst.Result _r;
			_r = this.ResultParser (nRes);
			r.Copy (_r);
		}
		return r;

	}

		/// <summary>
		/// Mirrors IsPluginOn under the DISABLEPLUGIN keyword, including the escaped printer name
		/// and the optional -r.
		/// </summary>
		public ApiKmInst.Result DisablePlugin(string sRemote, string sPrinterName, string sPlugClass) {
		ApiKmInst.Result r;
		r = new ApiKmInst.Result ();
		string lps = "";
		string p = sPrinterName;
		p = p.Replace ("\"", "&#034;");
		if (m_bGateLoaded == true) {
			if ((sRemote != null) && (sRemote != "")) {
				lps = string.Format ("DISABLEPLUGIN -r \"{0}\" -p \"{1}\" -m \"{2}\"", sRemote, p, sPlugClass);
			} else {
				lps = string.Format ("DISABLEPLUGIN -p \"{0}\" -m \"{1}\"", p, sPlugClass);
			}
			string nRes = "";
			m_oGate.ProcessCommand (lps, ref nRes);
			ApiKmInst.Result _r;
			_r = this.ResultParser (nRes);
			r.Copy (_r);
		}
		return r;

	}

		/// <summary>
		/// This query and the two setters below differ only in their keyword
		/// (ISCOLORPAGECOUNTENABLED, ENABLECOLORPAGE, DISABLECOLORPAGE); each sends -p and an
		/// optional -r.
		/// </summary>
		public ApiKmInst.Result IsColorPageCountEnabled(string sRemote, string sPrinterName) {
		ApiKmInst.Result r;
		r = new ApiKmInst.Result ();
		string lps = "";
		string p = sPrinterName;
		p = p.Replace ("\"", "&#034;");
		if (m_bGateLoaded == true) {
			if ((sRemote != null) && (sRemote != "")) {
				lps = string.Format ("ISCOLORPAGECOUNTENABLED -r \"{0}\" -p \"{1}\"", sRemote, p);
			} else {
				lps = string.Format ("ISCOLORPAGECOUNTENABLED -p \"{0}\"", p);
			}

			string nRes = "";
			m_oGate.ProcessCommand (lps, ref nRes);
			ApiKmInst.Result _r;
			_r = this.ResultParser (nRes);
			r.Copy (_r);
		}
		return r;

	}

		public ApiKmInst.Result EnableColorPageCount(string sRemote, string sPrinterName) {
		ApiKmInst.Result r;
		r = new ApiKmInst.Result ();
		string lps = "";
		string p = sPrinterName;
		p = p.Replace ("\"", "&#034;");
		if (m_bGateLoaded == true) {
			if ((sRemote != null) && (sRemote != "")) {
				lps = string.Format ("ENABLECOLORPAGE -r \"{0}\" -p \"{1}\"", sRemote, p);
			} else {
				lps = string.Format ("ENABLECOLORPAGE -p \"{0}\"", p);
			} 
			string nRes = "";
			m_oGate.ProcessCommand (lps, ref nRes);
			ApiKmInst.Result _r;
			_r = this.ResultParser (nRes);
			r.Copy (_r);
		}
		return r;

	}

		public ApiKmInst.Result DisableColorPageCount(string sRemote, string sPrinterName) {
		ApiKmInst.Result r;
		r = new ApiKmInst.Result ();
		string lps = "";
		string p = sPrinterName;
		p = p.Replace ("\"", "&#034;");
		if (m_bGateLoaded == true) {
			if ((sRemote != null) && (sRemote != "")) {
				lps = string.Format ("DISABLECOLORPAGE -r \"{0}\" -p \"{1}\"", sRemote, p);
			} else {
				lps = string.Format ("DISABLECOLORPAGE -p \"{0}\"", p);
			}
			string nRes = "";
			m_oGate.ProcessCommand (lps, ref nRes);
			ApiKmInst.Result _r;
			_r = this.ResultParser (nRes);
			r.Copy (_r);
		}
		return r;

	}

		public ApiKmInst.Result IsServerSupportRPC(string sRemote) {
		ApiKmInst.Result r;
		r = new ApiKmInst.Result ();
		string lps = "";
		if (m_bGateLoaded == true) {
			if ((sRemote != null) && (sRemote != "")) {
				lps = string.Format ("CHECKRPC -r \"{0}\"", sRemote);
			} else {
				lps = string.Format ("CHECKRPC -r \"{0}\"", "127.0.0.1");
			}
			string nRes = "";
			m_oGate.ProcessCommand (lps, ref nRes);
			ApiKmInst.Result _r;
			_r = this.ResultParser (nRes);
			r.Copy (_r);
			// Diagnostics are logged only for a positive nResult; the copied Result is returned
			// either way.
			if (_r.nResult > 0) {
				int nVal;
				nVal = _r.nErrorCode;
				DebugOut.DbgOut ("CHECKRPC _sPipeName {0}\n", _sPipeName);
				DebugOut.DbgOut ("CHECKRPC m_nErrorCode returns {0}\n", nVal);
				DebugOut.DbgOut ("CHECKRPC m_tszResult returns {0}\n", _r.sAddiInfo);
			}
		}
		return r;

	}

		/// <summary>
		/// Version switches are appended only inside the environment branch, so with sEnvironment
		/// "" the value of nVersion has no effect. With an environment set, 0, 2 and 3 map to -v0,
		/// -v2 and -v3, and any other value adds nothing.
		/// </summary>
		public ApiKmInst.Result IsDriverInstalled(string sRemote, string sInfFile, string sModelName, string sEnvironment, int nVersion) {
		ApiKmInst.Result r;
		r = new ApiKmInst.Result ();
		string lps = "";
		if (m_bGateLoaded == true) {
			if ((sRemote != null) && (sRemote != "")) {
				lps = string.Format ("ISDRIVERINSTALLED -r \"{0}\" -i \"{1}\" -d \"{2}\"", sRemote, sInfFile, sModelName);
			} else {
				lps = string.Format ("ISDRIVERINSTALLED -i \"{0}\" -d \"{1}\"", sInfFile, sModelName);
			}
			if (sEnvironment != "") 
			{
				string stmp = "";
				stmp = string.Format(" -env \"{0}\"", sEnvironment);
				lps += stmp;
				switch (nVersion)
				{
				case 0:
					lps += " -v0";
					break;
				case 2:
					lps += " -v2";
					break;
				case 3:
					lps += " -v3";
					break;
				}
			}
			string nRes = "";
			m_oGate.ProcessCommand (lps, ref nRes);
			ApiKmInst.Result _r;
			_r = this.ResultParser (nRes);
			r.Copy (_r);
			DebugOut.DbgOut ("ISDRIVERINSTALLED m_nErrorCode returns {0}\n", _r.nErrorCode);
			DebugOut.DbgOut ("ISDRIVERINSTALLED m_tszResult returns {0}\n", _r.sAddiInfo);
		}
		return r;

	}

		/// <summary>
		/// Uses the ProcessCommand overload that also fills a list, with the class fixed to
		/// Printer. alDrivers is replaced only when the gate is loaded; otherwise the caller's list
		/// is left as it was.
		/// </summary>
		public ApiKmInst.Result EnumDrivers(string sRemote, string sEnvironment, ref ArrayList alDrivers) {
		ApiKmInst.Result r;
		r = new ApiKmInst.Result ();
		string lps = "";
		if (m_bGateLoaded == true) {
			if ((sRemote != null) && (sRemote != "")) {
				lps = string.Format ("ENUMDRIVERS -r \"{0}\" -c \"{1}\"", sRemote, "Printer");
			} else {
				lps = string.Format ("ENUMDRIVERS -c \"{0}\"", "Printer");
			}
			if (sEnvironment != "") 
			{
				string stmp = "";
				stmp = string.Format(" -env \"{0}\"", sEnvironment);
				lps += stmp;
			}
			ArrayList result = new ArrayList();
			string nRes = "";
			m_oGate.ProcessCommand (lps, ref nRes, result, true);
			// The shallow clone detaches the list handed back from the one the gate filled.
			alDrivers = ((ArrayList)result.Clone ());

			ApiKmInst.Result _r;
			_r = this.ResultParser (nRes);
			r.Copy (_r);
			DebugOut.DbgOut ("ENUMDRIVERS m_nErrorCode returns {0}\n", _r.nErrorCode);
			DebugOut.DbgOut ("ENUMDRIVERS m_tszResult returns {0}\n", _r.sAddiInfo);
		}
		return r;

	}

		/// <summary>
		/// Sends ENUMDEVICES for class Printer with -i sInfFile always included, even when the file
		/// name is empty. The list is returned the same way as in EnumDrivers.
		/// </summary>
		public ApiKmInst.Result EnumPrinters(string sRemote, string sInfFile, ref ArrayList alPrinters) {
		ApiKmInst.Result r;
		r = new ApiKmInst.Result ();
		string lps = "";
		if (m_bGateLoaded == true) {
			if ((sRemote != null) && (sRemote != "")) {
				lps = string.Format ("ENUMDEVICES -r \"{0}\" -c \"{1}\" -i \"{2}\"", sRemote, "Printer", sInfFile);
			} else {
				lps = string.Format ("ENUMDEVICES -c \"{0}\" -i \"{1}\"", "Printer", sInfFile);
			}
			ArrayList result = new ArrayList();
			string nRes = "";
			m_oGate.ProcessCommand (lps, ref nRes, result, true);
			alPrinters = ((ArrayList)result.Clone ());
			ApiKmInst.Result _r;
			_r = this.ResultParser (nRes);
			r.Copy (_r);
			DebugOut.DbgOut ("ENUMDEVICES m_nErrorCode returns {0}\n", _r.nErrorCode);
			DebugOut.DbgOut ("ENUMDEVICES m_tszResult returns {0}\n", _r.sAddiInfo);
		}
		return r;

	}

		/// <summary>
		/// Without a remote, the command is the bare keyword ENUMPORTS with no switches.
		/// </summary>
		public ApiKmInst.Result EnumPorts(string sRemote, ref ArrayList alPorts) {
		ApiKmInst.Result r;
		r = new ApiKmInst.Result ();
		string sCommand = "";
		if (m_bGateLoaded == true) {
			if ((sRemote != null) && (sRemote != "")) {
				sCommand = string.Format ("ENUMPORTS -r \"{0}\"", sRemote);
			} else {
				sCommand = string.Format ("ENUMPORTS");
			}
			ArrayList result = new ArrayList();
			string nRes = "";
			m_oGate.ProcessCommand (sCommand, ref nRes, result, true);
			alPorts = ((ArrayList)result.Clone ());

			ApiKmInst.Result _r;
			_r = this.ResultParser (nRes);
			r.Copy (_r);
			DebugOut.DbgOut ("ENUMPORTS m_nErrorCode returns {0}\n", _r.nErrorCode);
			DebugOut.DbgOut ("ENUMPORTS m_tszResult returns {0}\n", _r.sAddiInfo);
		}
		return r;

	}

		/// <summary>
		/// Uses the default options KMOPT_COPY_FILES | KMOPT_COPY_VERSION_CHECK, which is 0x0006.
		/// That adds -cpy and -verchk but not -f.
		/// </summary>
		public ApiKmInst.Result InstallDriverByApi(IntPtr hWnd, bool bSimulation, string sRemote, string sInfFile, string sDriverName, string sEnvironment, int nVersion) {
		return this.InstallDriverByApi (hWnd, bSimulation, sRemote, sInfFile, sDriverName, sEnvironment, nVersion, (KMOPT_COPY_FILES | KMOPT_COPY_VERSION_CHECK));
	}

		/// <summary>
		/// Switches are appended in a fixed order: -env, version, -f, -cpy, -verchk, -sim. Here the
		/// version switch applies whether or not an environment is given. For example, dwOption 7
		/// with nVersion 3 and no environment ends in -v3 -f -cpy -verchk.
		/// </summary>
		public ApiKmInst.Result InstallDriverByApi(IntPtr hWnd, bool bSimulation, string sRemote, string sInfFile, string sDriverName, string sEnvironment, int nVersion, int dwOption) {
		ApiKmInst.Result r;
		r = new ApiKmInst.Result ();
		string lps = "";
		if (m_bGateLoaded == true) {
			if ((sRemote != null) && (sRemote != "")) {
				lps = string.Format ("ADDDRV -r \"{0}\" -i \"{1}\" -d \"{2}\"", sRemote, sInfFile, sDriverName);
			} else {
				lps = string.Format ("ADDDRV -i \"{0}\" -d \"{1}\"", sInfFile, sDriverName);
			}
			if (sEnvironment != "") 
			{
				string stmp = "";
				stmp = string.Format(" -env \"{0}\"", sEnvironment);
				lps += stmp;
			}
			switch (nVersion)
			{
			case 0:
				lps += " -v0";
				break;
			case 2:
				lps += " -v2";
				break;
			case 3:
				lps += " -v3";
				break;
			}
			// Each flag is tested by masking. (7 & 0x0001) == 0x0001 holds, but (6 & 0x0001) is 0,
			// so option 6 omits -f.
			if ((dwOption & KMOPT_FORCE_INSTALL) == KMOPT_FORCE_INSTALL)
			{
				lps += " -f";
			}
			if ((dwOption & KMOPT_COPY_FILES) == KMOPT_COPY_FILES)
			{
				lps += " -cpy";
			}
			if ((dwOption & KMOPT_COPY_VERSION_CHECK) == KMOPT_COPY_VERSION_CHECK)
			{
				lps += " -verchk";
			}
			if (bSimulation == true) 
			{
			lps += " -sim";
			}
			string nRes = "";
			m_oGate.ProcessCommand (lps, ref nRes);
			ApiKmInst.Result _r;
			_r = this.ResultParser (nRes);
			r.Copy (_r);
			DebugOut.DbgOut ("ADDDRV m_nErrorCode returns {0}\n", _r.nErrorCode);
			DebugOut.DbgOut ("ADDDRV m_tszResult returns {0}\n", _r.sAddiInfo);
		}
		return r;

	}

		/// <summary>
		/// Escapes the printer, share, comment and port names before the gate check, so a null in
		/// any of the four throws NullReferenceException. Only the -f and -cpy bits of dwOption are
		/// read. The share name is sent whenever bShared is true, even if it is empty, while -cmt
		/// depends on the unescaped comment being non-empty.
		/// </summary>
		public ApiKmInst.Result InstallPrinterByApi(IntPtr hWnd, 
			bool bSimulation, 
			string sRemote, 
			string sInfFile, 
			string sPrinterName, 
			string sDriverName, 
			string sPortName, 
			bool bShared, 
			string sShareName, 
			bool bDefault, 
			string sComment, 
			int dwOption) {
		ApiKmInst.Result r;
		r = new ApiKmInst.Result ();
		string p = sPrinterName;
		string sn = sShareName;
		string cm = sComment;
		string pt = sPortName;
		p = p.Replace ("\"", "&#034;");
		sn = sn.Replace ("\"", "&#034;");
		cm = cm.Replace ("\"", "&#034;");
		pt = pt.Replace ("\"", "&#034;");
		string lps = "";
		if (m_bGateLoaded == true) {
			if ((sRemote != null) && (sRemote != "")) {
				lps = string.Format ("ADDPRN -r \"{0}\" -d \"{1}\" -p \"{2}\" -pt \"{3}\"", sRemote, sDriverName, p, pt);
			} else {
				lps = string.Format ("ADDPRN -d \"{0}\" -p \"{1}\" -pt \"{2}\"", sDriverName, p, pt);
			}
			if ((dwOption & KMOPT_FORCE_INSTALL) == KMOPT_FORCE_INSTALL)
			{
				lps += " -f";
			}
			if ((dwOption & KMOPT_COPY_FILES) == KMOPT_COPY_FILES)
			{
				lps += " -cpy";
			}
			// -i is added only for a non-empty INF file, while the driver name is always sent with
			// -d.
			if (sInfFile != "") 
			{
				string stmp = "";
				stmp = string.Format(" -i \"{0}\"", sInfFile);
				lps += stmp;
			}
			if (bShared == true) 
			{
				string stmp = "";
				stmp = string.Format (" -sh \"{0}\"", sn);
				lps += stmp;
			}
			if (sComment != "")
			{
				string stmp = "";
				stmp = string.Format (" -cmt \"{0}\"", cm);
				lps += stmp;
			}
			if (bDefault == true) 
			{
				string stmp = "";
				stmp = " -df";
				lps += stmp;
			}
			if (bSimulation == true) 
			{
				lps += " -sim";
			}
			string nRes = "";
			m_oGate.ProcessCommand (lps, ref nRes);
			ApiKmInst.Result _r;
			_r = this.ResultParser (nRes);
			r.Copy (_r);
			DebugOut.DbgOut ("ADDPRN m_tszResult returns {0}\n", _r.sAddiInfo);
		}
		return r;
	}

		/// <summary>
		/// sRawData is overwritten with sAddiInfo only when nResult is positive and nErrorCode is
		/// 0. Otherwise it keeps the caller's value.
		/// </summary>
		public ApiKmInst.Result GetPrinterInfo(IntPtr hWnd, 
			bool bSimulation, 
			string sRemote, 
			string sPrinterName,
			ref String sRawData) {
		ApiKmInst.Result r;
		r = new ApiKmInst.Result ();
		string p = sPrinterName;
		p = p.Replace ("\"", "&#034;");
		string lpCommand = "";
		if (m_bGateLoaded == true) {
			if ((sRemote != null) && (sRemote != "")) {
				lpCommand = string.Format ("GETPRNINFO -r \"{0}\" -p \"{1}\"", sRemote, p);
			} else {
				lpCommand = string.Format ("GETPRNINFO -p \"{0}\"", p);
			}
			if (bSimulation == true) {
				lpCommand += " -sim";
			}
			string nRes = "";
			m_oGate.ProcessCommand (lpCommand, ref nRes);
			ApiKmInst.Result _r;
			_r = this.ResultParser (nRes);
			r.Copy (_r);
			if (_r.nResult > 0) {
				if (_r.nErrorCode == 0) {
					sRawData = _r.sAddiInfo;
				}
			}
			DebugOut.DbgOut ( "GETPRNINFO m_nErrorCode returns {0}\n", _r.nErrorCode);
			DebugOut.DbgOut ( "GETPRNINFO m_tszResult returns {0}\n", _r.sAddiInfo);
		}
		return r;
	}

		/// <summary>
		/// Delegates with nOption 0, which still puts -opt "0" on the command line.
		/// </summary>
		public ApiKmInst.Result SetPrinter(IntPtr hWnd, 
			bool bSimulation, 
			string sRemote, 
			string sPrinterName, 
			string sExistingPrinterName, 
			string sPortName, 
			bool bShared, 
			string sShareName, 
			bool bDefault, 
			string sComment) {
			return SetPrinter(hWnd, 
				bSimulation, 
				sRemote, 
				sPrinterName, 
				sExistingPrinterName, 
				sPortName, 
				bShared, 
				sShareName, 
				bDefault, 
				sComment, 
				0);
	}
		/// <summary>
		/// Adds -oldp when the escaped existing name is non-empty, and -pt only when the original
		/// port name is non-empty. The share, comment and default switches follow the same rules as
		/// in InstallPrinterByApi.
		/// </summary>
		public ApiKmInst.Result SetPrinter(IntPtr hWnd, 
			bool bSimulation, 
			string sRemote, 
			string sPrinterName, 
			string sExistingPrinterName, 
			string sPortName, 
			bool bShared, 
			string sShareName, 
			bool bDefault, 
			string sComment, 
			int nOption) {
		ApiKmInst.Result r;
		r = new ApiKmInst.Result ();
		string op = sExistingPrinterName;
		string p = sPrinterName;
		string sn = sShareName;
		string cm = sComment;
		string pt = sPortName;
		op = op.Replace ("\"", "&#034;");
		p = p.Replace ("\"", "&#034;");
		sn = sn.Replace ("\"", "&#034;");
		cm = cm.Replace ("\"", "&#034;");
		pt = pt.Replace ("\"", "&#034;");
		string lps = "";
		if (m_bGateLoaded == true) {
			if ((sRemote != null) && (sRemote != "")) {
				lps = string.Format ("SETPRN -r \"{0}\" -p \"{1}\"", sRemote, p);
			} else {
				lps = string.Format ("SETPRN -p \"{0}\"", p);
			}
			if (op != "") 
			{
				string stmp = "";
				stmp = string.Format(" -oldp \"{0}\"", op);
				lps += stmp;
			}
			if (bShared == true) 
			{
				string stmp = "";
				stmp = string.Format (" -sh \"{0}\"", sn);
				lps += stmp;
			}
			if (sComment != "")
			{
				string stmp = "";
				stmp = string.Format (" -cmt \"{0}\"", cm);
				lps += stmp;
			}
			if (bDefault == true) 
			{
				string stmp = "";
				stmp = " -df";
				lps += stmp;
			}
			if (sPortName != "") 
			{
				string stmp = "";
				stmp = string.Format(" -pt \"{0}\"", pt);
				lps += stmp;
			}
			if (bSimulation == true)
			{
				lps += " -sim";
			}
			{
				// This block runs unconditionally, so -opt always follows -sim as a quoted
				// decimal; for example, nOption 2 yields -opt "2".
				string stmp = "";
				stmp = string.Format(" -opt \"{0}\"", nOption);
				lps += stmp;
			}

			string nRes = "";
			m_oGate.ProcessCommand (lps, ref nRes);
			ApiKmInst.Result _r;
			_r = this.ResultParser (nRes);
			r.Copy (_r);
			DebugOut.DbgOut ("SETPRN m_nErrorCode returns {0}\n", _r.nErrorCode);
			DebugOut.DbgOut ("SETPRN m_tszResult returns {0}\n", _r.sAddiInfo);
		}
		return r;

	}

		public ApiKmInst.Result GetPrinterData(IntPtr hWnd, 
			bool bSimulation, 
			string sRemote, 
			string sPrinterName, 
			string sValueName, 
			string sValue) {
		// Sends only -p, an optional -db value name and -sim. The outcome comes back through the
		// Result fields.
		ApiKmInst.Result r;
		r = new ApiKmInst.Result ();
		string p = sPrinterName;
		p = p.Replace ("\"", "&#034;");
		string lps = "";
		if (m_bGateLoaded == true) {
			if ((sRemote != null) && (sRemote != "")) {
				lps = string.Format ("GETPRNDATA -r \"{0}\" -p \"{1}\"", sRemote, p);
			} else {
				lps = string.Format ("GETPRNDATA -p \"{0}\"", p);
			}
			if (sValueName != "") 
			{
				string stmp = "";
				stmp = string.Format(" -db \"{0}\"", sValueName);
				lps += stmp;
			}
			if (bSimulation == true) {
				lps += " -sim";
			}
			string nRes = "";
			m_oGate.ProcessCommand (lps, ref nRes);
			ApiKmInst.Result _r;
			_r = this.ResultParser (nRes);
			r.Copy (_r);
			DebugOut.DbgOut ("GETPRNDATA m_nErrorCode returns {0}\n", _r.nErrorCode);
			DebugOut.DbgOut ("GETPRNDATA m_tszResult returns {0}\n", _r.sAddiInfo);
		}
		return r;

	}

		/// <summary>
		/// -db and -dbv are each added only when non-empty. Unlike the printer name, they are
		/// inserted as given.
		/// </summary>
		public ApiKmInst.Result SetPrinterData(IntPtr hWnd, 
			bool bSimulation, 
			string sRemote, 
			string sPrinterName, 
			string sValueName, 
			string sValue) {
		ApiKmInst.Result r;
		r = new ApiKmInst.Result ();
		string p = sPrinterName;
		p = p.Replace ("\"", "&#034;");
		string lps = "";
		if (m_bGateLoaded == true) {
			if ((sRemote != null) && (sRemote != "")) {
				lps = string.Format ("SETPRNDATA -r \"{0}\" -p \"{1}\"", sRemote, p);
			} else {
				lps = string.Format ("SETPRNDATA -p \"{0}\"", p);
			}
			if (sValueName != "") 
			{
				string stmp = "";
				stmp = string.Format(" -db \"{0}\"", sValueName);
				lps += stmp;
			}
			if (sValue != "")
			{
				string stmp = "";
				stmp = string.Format(" -dbv \"{0}\"", sValue);
				lps += stmp;
			}
			if (bSimulation == true) {
				lps += " -sim";
			}
			string nRes = "";
			m_oGate.ProcessCommand (lps, ref nRes);
			ApiKmInst.Result _r;
			_r = this.ResultParser (nRes);
			r.Copy (_r);
			DebugOut.DbgOut ("SETPRNDATA m_nErrorCode returns {0}\n", _r.nErrorCode);
			DebugOut.DbgOut ("SETPRNDATA m_tszResult returns {0}\n", _r.sAddiInfo);
		}
		return r;

	}

		/// <summary>
		/// -kxpfile is always appended with sNKXP, even when it is empty.
		/// </summary>
		public ApiKmInst.Result SetPrinterDataViaSdkNkxp(IntPtr hWnd, 
			bool bSimulation, 
			string sRemote, 
			string sPrinterName, 
			string sNKXP) {
		ApiKmInst.Result r;
		r = new ApiKmInst.Result ();
		string p = sPrinterName;
		p = p.Replace ("\"", "&#034;");
		string lps = "";
		if (m_bGateLoaded == true) {
			if ((sRemote != null) && (sRemote != "")) {
				lps = string.Format ("SETPRNDATASDK -r \"{0}\" -p \"{1}\"", sRemote, p);
			} else {
				lps = string.Format ("SETPRNDATASDK -p \"{0}\"", p);
			}
			string stmp = "";
			stmp = string.Format(" -kxpfile \"{0}\"", sNKXP);
			lps += stmp;
			if (bSimulation == true) {
				lps += " -sim";
			}
			string nRes = "";
			m_oGate.ProcessCommand (lps, ref nRes);
			ApiKmInst.Result _r;
			_r = this.ResultParser (nRes);
			r.Copy (_r);
			DebugOut.DbgOut ("SETPRNDATA m_nErrorCode returns {0}\n", _r.nErrorCode);
			DebugOut.DbgOut ("SETPRNDATA m_tszResult returns {0}\n", _r.sAddiInfo);
		}
		return r;

	}
		
		/// <summary>
		/// The feature and the value name are sent as quoted decimal numbers. For example, eUser
		/// with nValueName 5 gives -n "12" -db "5". -dbv follows only when the value is non-empty.
		/// </summary>
		public ApiKmInst.Result SetPrinterDataViaSdk(IntPtr hWnd, 
			bool bSimulation, 
			string sRemote, 
			string sPrinterName, 
			ApiKmInst.EDriverMainFeature eMain,
			int nValueName, 
			string sValue) {
		ApiKmInst.Result r;
		r = new ApiKmInst.Result ();
		string p = sPrinterName;
		p = p.Replace ("\"", "&#034;");
		string lps = "";
		if (m_bGateLoaded == true) {
			if ((sRemote != null) && (sRemote != "")) {
				lps = string.Format ("SETPRNDATASDK -r \"{0}\" -p \"{1}\"", sRemote, p);
			} else {
				lps = string.Format ("SETPRNDATASDK -p \"{0}\"", p);
			}
			string stmp = "";
			// The int cast sends the enum's numeric value, not its member name.
			stmp = string.Format(" -n \"{0}\"", (int)eMain);
			lps += stmp;
			stmp = "";
			stmp = string.Format(" -db \"{0}\"", nValueName);
			lps += stmp;

			if (sValue != "")
			{
				stmp = "";
				stmp = string.Format(" -dbv \"{0}\"", sValue);
				lps += stmp;
			}
			if (bSimulation == true) {
				lps += " -sim";
			}
			string nRes = "";
			m_oGate.ProcessCommand (lps, ref nRes);
			ApiKmInst.Result _r;
			_r = this.ResultParser (nRes);
			r.Copy (_r);
			DebugOut.DbgOut ("SETPRNDATA m_nErrorCode returns {0}\n", _r.nErrorCode);
			DebugOut.DbgOut ("SETPRNDATA m_tszResult returns {0}\n", _r.sAddiInfo);
		}
		return r;

	}
		/// <summary>
		/// Same switches as SetPrinterDataViaSdk, under the GETPRNDATASDK keyword.
		/// </summary>
		public ApiKmInst.Result GetPrinterDataViaSdk(IntPtr hWnd, 
			bool bSimulation, 
			string sRemote, 
			string sPrinterName, 
			ApiKmInst.EDriverMainFeature eMain,
			int nValueName, 
			string sValue) {
		ApiKmInst.Result r;
		r = new ApiKmInst.Result ();
		string p = sPrinterName;
		p = p.Replace ("\"", "&#034;");
		string lps = "";
		if (m_bGateLoaded == true) {
			if ((sRemote != null) && (sRemote != "")) {
				lps = string.Format ("GETPRNDATASDK -r \"{0}\" -p \"{1}\"", sRemote, p);
			} else {
				lps = string.Format ("GETPRNDATASDK -p \"{0}\"", p);
			}
			string stmp = "";
			stmp = string.Format(" -n \"{0}\"", (int)eMain);
			lps += stmp;
			stmp = "";
			stmp = string.Format(" -db \"{0}\"", nValueName);
			lps += stmp;

			if (sValue != "")
			{
				stmp = "";
				stmp = string.Format(" -dbv \"{0}\"", sValue);
				lps += stmp;
			}
			if (bSimulation == true) {
				lps += " -sim";
			}
			string nRes = "";
			m_oGate.ProcessCommand (lps, ref nRes);
			ApiKmInst.Result _r;
			_r = this.ResultParser (nRes);
			r.Copy (_r);
			DebugOut.DbgOut ("GETPRNDATASDK m_nErrorCode returns {0}\n", _r.nErrorCode);
			DebugOut.DbgOut ("GETPRNDATASDK m_tszResult returns {0}\n", _r.sAddiInfo);
		}
		return r;

	}
		public ApiKmInst.Result GetPrinterDataViaSdk(IntPtr hWnd, 
			bool bSimulation, 
			string sRemote, 
			string sPrinterName
			) {
		// Sends GETPRNDATASDK with a -kxpfile path to a new .nkxp file in a temp subfolder of the
		// common application data folder. The folder is created on demand and each call uses a
		// fresh GUID file name. That path is not returned; the caller gets only the Result.
		ApiKmInst.Result r;
		r = new ApiKmInst.Result ();
		string p = sPrinterName;
		p = p.Replace ("\"", "&#034;");
		string lps = "";
		if (m_bGateLoaded == true) {
			// Create temporary directory
			string sTempLocation = Environment.GetFolderPath (Environment.SpecialFolder.CommonApplicationData);
			sTempLocation = System.IO.Path.Combine (sTempLocation, "temp");
			if (!System.IO.Directory.Exists (sTempLocation))
				System.IO.Directory.CreateDirectory (sTempLocation);
			
			if ((sRemote != null) && (sRemote != "")) {
				lps = string.Format ("GETPRNDATASDK -r \"{0}\" -p \"{1}\"", sRemote, p);
			} else {
				lps = string.Format ("GETPRNDATASDK -p \"{0}\"", p);
			}
			string stmp = "";
			// The path is joined with a literal backslash rather than Path.Combine, giving
			// <folder>\temp\<guid>.nkxp.
			stmp = string.Format (" -kxpfile \"{0}\\{1}.nkxp\"", sTempLocation, Guid.NewGuid ().ToString ());
			lps += stmp;
			if (bSimulation == true) {
				lps += " -sim";
			}
			string nRes = "";
			m_oGate.ProcessCommand (lps, ref nRes);
			ApiKmInst.Result _r;
			_r = this.ResultParser (nRes);
			r.Copy (_r);
			DebugOut.DbgOut ("GETPRNDATASDK m_nErrorCode returns {0}\n", _r.nErrorCode);
			DebugOut.DbgOut ("GETPRNDATASDK m_tszResult returns {0}\n", _r.sAddiInfo);
		}
		return r;

	}

		public ApiKmInst.Result ImportProfile(IntPtr hWnd, 
			bool bSimulation,
			string sRemote, 
			string sPrinterName, 
			string sKxpFile) {
		// Sends ADDPROF with the escaped printer name and the profile file path. The path is
		// inserted unescaped.
		ApiKmInst.Result r;
		r = new ApiKmInst.Result ();
		string p = sPrinterName;
		p = p.Replace ("\"", "&#034;");
		string lps = "";
		if (m_bGateLoaded == true) {
			if ((sRemote != null) && (sRemote != "")) {
				lps = string.Format ("ADDPROF -r \"{0}\" -p \"{1}\" -kxpfile \"{2}\"", sRemote, p, sKxpFile);
			} else {
				lps = string.Format ("ADDPROF -p \"{0}\" -kxpfile \"{1}\"", p, sKxpFile);
			}
			if (bSimulation == true) {
				lps += " -sim";
			}
			string nRes = "";
			m_oGate.ProcessCommand (lps, ref nRes);
			ApiKmInst.Result _r;
			_r = this.ResultParser (nRes);
			r.Copy (_r);
			DebugOut.DbgOut ("ADDPROF m_nErrorCode returns {0}\n", _r.nErrorCode);
			DebugOut.DbgOut ("ADDPROF m_tszResult returns {0}\n", _r.sAddiInfo);
		}
		return r;
	}

		public ApiKmInst.Result SetDefaultProfile(IntPtr hWnd, 
			bool bSimulation,
			string sRemote, 
			string sPrinterName,
			string sKxpFile, 
			string sDefaultProfile, 
			bool bSkipDeviceSetting) {
		// -pd carries sDefaultProfile. -skipds is appended after -sim when bSkipDeviceSetting is
		// true.
		ApiKmInst.Result r;
		r = new ApiKmInst.Result ();
		string p = sPrinterName;
		p = p.Replace ("\"", "&#034;");
		string lps = "";
		if (m_bGateLoaded == true) {
			if ((sRemote != null) && (sRemote != "")) {
				lps = string.Format ("SETDEFPROF -r \"{0}\" -p \"{1}\" -kxpfile \"{2}\" -pd \"{3}\"", sRemote, p, sKxpFile, sDefaultProfile);
			} else {
				lps = string.Format ("SETDEFPROF -p \"{0}\" -kxpfile \"{1}\" -pd \"{2}\"", p, sKxpFile, sDefaultProfile);
			}
			if (bSimulation == true) {
				lps += " -sim";
			}
			if (bSkipDeviceSetting) {
				lps += " -skipds";
			}
			string nRes = "";
			m_oGate.ProcessCommand (lps, ref nRes);
			ApiKmInst.Result _r;
			_r = this.ResultParser (nRes);
			r.Copy (_r);
			DebugOut.DbgOut ("SETDEFPROF m_nErrorCode returns {0}\n", _r.nErrorCode);
			DebugOut.DbgOut ("SETDEFPROF m_tszResult returns {0}\n", _r.sAddiInfo);
		}
		return r;
	}

		/// <summary>
		/// sModel is set from sAddiInfo only when nResult is positive and nErrorCode is 0. The
		/// command names only the file and has no -r switch.
		/// </summary>
		public ApiKmInst.Result GetProfileModel(string sKxpFile, ref string sModel) {
		ApiKmInst.Result r;
		r = new ApiKmInst.Result ();
		string lps = "";
		if (m_bGateLoaded == true) {
			lps = string.Format ("GETMODELNAMEFROMKXP -kxpfile \"{0}\"", sKxpFile);
			string nRes = "";
			m_oGate.ProcessCommand (lps, ref nRes);
			ApiKmInst.Result _r;
			_r = this.ResultParser (nRes);
			r.Copy (_r);
			if (_r.nResult > 0) {
				if (_r.nErrorCode == 0) {
					sModel = _r.sAddiInfo;
				}
			}
			DebugOut.DbgOut ("GETMODELNAMEFROMKXP m_nErrorCode returns {0}\n", _r.nErrorCode);
			DebugOut.DbgOut ("GETMODELNAMEFROMKXP m_tszResult returns {0}\n", _r.sAddiInfo);
		}
		return r;
	}

		/// <summary>
		/// Fills alProfList the same way the enumerators do: with a clone of the gate-filled list,
		/// assigned only when the gate is loaded.
		/// </summary>
		public ApiKmInst.Result GetProfileList(string sKxpFile, ref ArrayList alProfList) {
		ApiKmInst.Result r;
		r = new ApiKmInst.Result ();
		string lps = "";
		if (m_bGateLoaded == true) {
			lps = string.Format ("GETPROFLISTFROMKXP -kxpfile \"{0}\" ", sKxpFile);
			ArrayList result = new ArrayList();
			string nRes = "";
			m_oGate.ProcessCommand (lps, ref nRes, result, true);
			alProfList = ((ArrayList)result.Clone ());

			ApiKmInst.Result _r;
			_r = this.ResultParser (nRes);
			r.Copy (_r);
			DebugOut.DbgOut ("GETPROFLISTFROMKXP m_nErrorCode returns {0}\n", _r.nErrorCode);
			DebugOut.DbgOut ("GETPROFLISTFROMKXP m_tszResult returns {0}\n", _r.sAddiInfo);
		}
		return r;
	}

		public ApiKmInst.Result RemovePrinter(bool bSimulation,
			string sRemote, 
			string sPrinterName, 
			bool bDeleteDriver) {
		// bDeleteDriver maps to the -f switch, placed after -sim.
		ApiKmInst.Result r;
		r = new ApiKmInst.Result ();
			string p = sPrinterName;
			p = p.Replace ("\"", "&#034;");

		string lps = "";
		if (m_bGateLoaded == true) {
			if ((sRemote != null) && (sRemote != "")) {
				lps = string.Format ("RMVPRN -r \"{0}\" -p \"{1}\"", sRemote, p);
			} else {
				lps = string.Format ("RMVPRN -p \"{0}\"", p);
			}
			if (bSimulation == true) {
				lps += " -sim";
			}
			if (bDeleteDriver) {
				lps += " -f";
			}
			string nRes = "";
			m_oGate.ProcessCommand (lps, ref nRes);
			ApiKmInst.Result _r;
			_r = this.ResultParser (nRes);
			r.Copy (_r);
			DebugOut.DbgOut ("RMVPRN m_nErrorCode returns {0}\n", _r.nErrorCode);
			DebugOut.DbgOut ("RMVPRN m_tszResult returns {0}\n", _r.sAddiInfo);
		}
		return r;
	}

		public ApiKmInst.Result RemovePrinterDriver(bool bSimulation,
			string sRemote, 
			string sDriverName, 
			string sEnvironment, 
			bool bForce) {
		// -v3 is tied to the environment switch, so it is sent only with a non-empty environment,
		// and -rmdp is always appended last. For driver "D", environment "E" and bForce true, the
		// command is RMVDRV -d "D" -env "E" -v3 -f -rmdp.
		ApiKmInst.Result r;
		r = new ApiKmInst.Result ();
		string lps = "";
		if (m_bGateLoaded == true) {
			if ((sRemote != null) && (sRemote != "")) {
				lps = string.Format ("RMVDRV -r \"{0}\" -d \"{1}\"", sRemote, sDriverName);
			} else {
				lps = string.Format("RMVDRV -d \"{0}\"", sDriverName);
			}
			if (sEnvironment != "") 
			{
				string stmp = "";
				stmp = string.Format(" -env \"{0}\" -v3", sEnvironment);
				lps += stmp;
			}
			if (bSimulation == true) {
				lps += " -sim";
			}
			if (bForce) {
				lps += " -f";
			}
			lps += " -rmdp";
			string nRes = "";
			m_oGate.ProcessCommand (lps, ref nRes);
			ApiKmInst.Result _r;
			_r = this.ResultParser (nRes);
			r.Copy (_r);
			DebugOut.DbgOut ("RMVDRV m_nErrorCode returns {0}\n", _r.nErrorCode);
			DebugOut.DbgOut ("RMVDRV m_tszResult returns {0}\n", _r.sAddiInfo);
		}
		return r;

	}

		/// <summary>
		/// Shut down the KmHostInst desktop application
		/// </summary>
		public bool SHUTDOWN() {
		// Sends QUIT over the same pipe. m_bGateLoaded and the pipe name are left unchanged, so
		// Dispose still calls the gate's FreeApiLib afterwards.
		bool bRC = false;
		string lps = "";
		if (m_bGateLoaded == true) {
			lps = string.Format ("QUIT");
			string nRes = "";
			m_oGate.ProcessCommand (lps, ref nRes);
			ApiKmInst.Result _r;
			_r = this.ResultParser (nRes);
		}
		return bRC;
	}

		/// <summary>
		/// Holds one parsed reply. nResult -1 is the default that callers receive when the gate is
		/// not loaded or the reply had no parsable leading number.
		/// </summary>
		public class Result
	{
		public int nResult;
		public int nErrorCode;
		public string sAddiInfo;
		public Result()
		{
			nResult = -1;
			nErrorCode = 0;
			sAddiInfo = "";
		}
		/// <summary>
		/// Restores exactly the constructor defaults.
		/// </summary>
		public void ClearResult()
		{
			nResult = -1;
			nErrorCode = 0;
			sAddiInfo = "";
		}

			/// <summary>
			/// Copies all three fields from rst into this instance.
			/// </summary>
			public void Copy(ApiKmInst.Result rst)
		{
			this.nResult = rst.nResult;
			this.nErrorCode = rst.nErrorCode;
			this.sAddiInfo = rst.sAddiInfo;
		}
	}

		/// <summary>
		/// EDriverMainFeature for SetPrinterDataViaSdk()
		/// </summary>
		public enum EDriverMainFeature : int
	{
		/// <summary>
		/// Administrator
		/// </summary>
		eAdministrator = 11,
		/// <summary>
		/// User
		/// </summary>
		eUser = 12,
		/// <summary>
		/// PDL
		/// </summary>
		ePDL = 13,
		/// <summary>
		/// Compatibility
		/// </summary>
		eCompatibility = 14,
		/// <summary>
		/// DeviceOption
		/// </summary>
		eDeviceOption = 15,
		/// <summary>
		/// KMPM
		/// </summary>
		eKMPM = 17,
	};

		/// <summary>
		/// EAdministratorSettings for  SetPrinterDataViaSdk()
		/// </summary>
		public enum EAdministratorSettings : int
	{
		/// <summary>
		/// The SDK methods take nValueName as an int, so a member of this enum must be cast to int
		/// before it is passed.
		/// </summary>
		eCheckAdminPassword = 22,
		eCheckAdminLockSettingPassword = 23
	};

		public enum ECompatibilitySettings : int
	{
		eResetCompatibility = 5
	};

		public enum EDeviceOption : int
	{
		eHarddisk = 1,
		eHarddiskList = 100
	};

		public enum EKMPMSettings : int
	{
		/// <summary>
		/// eIsOn and ePlugOnOff both equal 1, so either one produces the same number when cast.
		/// </summary>
		eIsOn = 1,
		ePlugOnOff = 1
	};
	}
}
