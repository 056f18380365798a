/*
 * Holds host information records, a process-wide pool of ApiKmInst cores keyed by user, domain and
 * password, and a gate class that launches a helper executable and exchanges Unicode text commands
 * with it over a named pipe. Callers start a core through the pool, later look it up with the same
 * credentials, and shut all cores down at the end. A KmApiGate needs a successful LoadApiLib
 * before any command, because that call records the pipe name ConnectToPipe opens. Each command
 * opens a fresh pipe connection, writes, optionally reads, then sends ENDINSTANCE and closes.
 * KxApi maps processor architecture and OS version numbers to its own constants.
 */
using System;
using System.Management;
using System.Security.Cryptography;
using System.Diagnostics;
using Microsoft.Win32;
using System.Collections;
using System.Text;
using System.Windows.Forms;

namespace Fenvevo.Host.HostController
{
	//////////////////////////////////////////////////////////////////////
	// OS Informaion Storage
	//////////////////////////////////////////////////////////////////////
	public class OSINFO
	{
		public string sHostName;		//Host Name
		public string sOsType;			//OS Type
		public string osInfo;			//OS 정보
		public string osServicePack;	//OS SPinfo
		public string ipAddress;		//IP주소
		public string macAddress;		//Mac Address
		public int    spMajor;
		public int	  spMinor;
		public long   memory;			//Physical memory
		public string sVersion;			//OS버전

		/// <summary>
		/// Every string field except sVersion starts empty and the numeric fields start at zero.
		/// </summary>
		public OSINFO()
		{
			sHostName = "";
			sOsType = "";			
			osInfo = "";			
			osServicePack = "";	
			ipAddress = "";		
			macAddress = "";		
			memory = 0;			
			spMajor = 0;			
			spMinor = 0;
			
		}
	};

	//////////////////////////////////////////////////////////////////////
	// Host Contoller 결과 Structure
	//////////////////////////////////////////////////////////////////////
	public class HostResult
	{
		public const int RPC_NOTSUPPORTED	= 1722;


		public int			LastErrorCode;
		public bool			Status;

		/// <summary>
		/// A new result reads as failure with error code zero until the caller sets Status.
		/// </summary>
		public HostResult()
		{
			LastErrorCode = 0;
			Status = false;
		}
	}

	/// <summary>
	/// Pairs a core instance with the credentials it was started under, so GetCore can find it by
	/// those same credentials.
	/// </summary>
	public class CoreObject
	{
		public ApiKmInst oInst;
		public string sUser;
		public string sPassword;
		public string sDomain;
	}


	//////////////////////////////////////////////////////////////////////
	// Host Controller Pool
	//////////////////////////////////////////////////////////////////////
	public class HostControllerPool
	{
		/// <summary>
		/// Singleton 형식 선언
		/// </summary>
		public static HostControllerPool Instance
		{
			// Creation happens inside the shared static lock, so concurrent first calls still
			// produce a single pool; the same lock also guards the core list.
			get
			{
				lock (locker)
				{
					if (poolInstance == null)
					{
						poolInstance = new HostControllerPool();
					}
				}
				return poolInstance;
			}
		}

		/// <summary>
		/// Entries of type CoreObject, added by StartCore and removed only by ShutdownAll.
		/// </summary>
		private ArrayList m_oCoreList = new ArrayList();
		/// <summary>
		/// Singleton 생성자 정의
		/// </summary>
		private HostControllerPool()
		{
		}

		/// <summary>
		/// API DLL 포인터 CHECK
		/// </summary>
		/// <returns></returns>
		public ApiKmInst GetCore(string sUser, string sPassword,string sDomain)
		{
			// User and domain are compared case-insensitively and the password exactly; the loop
			// does not stop at a hit, so if several entries match, the last one wins, and null
			// means no match.
			ApiKmInst ret = null;

			lock (locker)
			{
				for (int nLoop = 0; nLoop < m_oCoreList.Count; nLoop++)
				{
					CoreObject oObj = (CoreObject)m_oCoreList[nLoop];
					{
						if (oObj.sUser.ToLower() == sUser.ToLower()
							&& oObj.sDomain.ToLower() ==sDomain.ToLower()
							&& oObj.sPassword == sPassword)
						{
							ret = oObj.oInst;
						}
					}
				}
			}

			return ret;
		}
		
		/// <summary>
		/// API DLL CORE 를 강제로 실행함
		/// </summary>
		/// <param name="sUser"></param>
		/// <param name="sPassword"></param>
		/// <param name="sDomain"></param>
		public void StartCore(string sUser,string sPassword,string sDomain)
		{
			// The core is created with a zero window handle and kept only if IsGateLoaded reports
			// success; otherwise it is dropped with no error. There is no duplicate check, so
			// starting the same credentials twice adds two entries.
			ApiKmInst Inst = new ApiKmInst(IntPtr.Zero, sUser, sPassword, sDomain);
			if (Inst.IsGateLoaded())
			{
				CoreObject oCobj = new CoreObject();
				oCobj.oInst = Inst;
				oCobj.sDomain = sDomain;
				oCobj.sPassword = sPassword;
				oCobj.sUser = sUser;
				lock (locker)
				{
					m_oCoreList.Add(oCobj);
				}
			}
		}
		
		/// <summary>
		/// HostController가 보유한 API.DLL 을 해제함 (End condition)
		/// </summary>
		public void ShutdownAll()
		{
			// Each core is shut down and the list is cleared inside one lock, so GetCore cannot
			// return a core that is mid-shutdown.
			lock (locker)
			{
				for (int nLoop = 0; nLoop < m_oCoreList.Count; nLoop++)
				{
					((CoreObject)m_oCoreList[nLoop]).oInst.SHUTDOWN();
				}
				m_oCoreList.Clear();
			}
		}

		public void Release(HostController objHc)
		{
		}

		public void RemoveAll()
		{

		}

		private static object locker = new object();
		
		// 객체 인스턴스
		private static HostControllerPool poolInstance = null;
	}


	/// <summary>
	/// API.dll 로딩 및 언 로딩
	/// </summary>
	public class KmApiGate
	{
		/// <summary>
		/// An empty user id makes LoadApiLib start the helper under the current account instead of
		/// these credentials.
		/// </summary>
		private string m_tszDomain;
		private string m_tszUserId;
		private string m_tszPasswd;
		/// <summary>
		/// Set only by a successful LoadApiLib; ConnectToPipe builds the pipe path from it.
		/// </summary>
		private string m_tszPipe;

		private Process m_pProcess;
		/// <summary>
		/// Per-instance lock, so it serialises pipe opening only within one gate.
		/// </summary>
		private object locker = new object();

		// empty constuctor
		public KmApiGate()
		{
			m_tszDomain = "";
			m_tszUserId = "";
			m_tszPasswd = "";
			m_pProcess = null;
			m_tszPipe = "";

			InitMembers();
		}
		/// <summary>
		/// 신규 생성
		/// </summary>
		/// <param name="sUserID"></param>
		/// <param name="sPassword"></param>
		/// <param name="sDomain"></param>
		public KmApiGate(string sUserID, string sPassword,string sDomain)
		{
			m_tszDomain = sDomain;
			m_tszUserId = sUserID;
			m_tszPasswd = sPassword;
			m_pProcess = null;

			InitMembers();
		}

		private void InitMembers()
		{
			// 초기화 영역
		}

		///////////////////////////////////////////////////////////////////////////////////////////////
		public bool LoadApiLib(IntPtr hWnd,string tszExePath,string tszPipe)
		{
			bool ret = false;
			// For example, a zero window handle and pipe name P1 give the argument string "API 0
			// P1".
			string parameter = "API " + hWnd.ToString() + " " + tszPipe;
			bool startResult = false;
			if (this.m_tszUserId != "")
			{
				ProcessStartInfo startInfo = new ProcessStartInfo(tszExePath,parameter);
				startInfo.UserName = this.m_tszUserId;
				// The plain password is copied character by character into a read-only
				// SecureString, the form ProcessStartInfo.Password takes.
				System.Security.SecureString password = new System.Security.SecureString();
				for(int nLoop=0;nLoop < this.m_tszPasswd.Length;nLoop ++)
				{
					password.AppendChar(this.m_tszPasswd[nLoop]);
				}
				password.MakeReadOnly();
				startInfo.Password = password;
				startInfo.Domain = this.m_tszDomain;
				startInfo.Verb = "runas";
				startInfo.ErrorDialog = true;
				// Starting a process under another user's credentials requires UseShellExecute to
				// be false.
				startInfo.UseShellExecute = false;
				Win32Native.PassLogon(startInfo, this.m_tszUserId, this.m_tszPasswd, this.m_tszDomain);

				try
				{
					m_pProcess = Process.Start(startInfo);
					if (m_pProcess!= null)
					{
						startResult = true;
					}
				}
				catch (Exception e)
				{
					// A failed start is logged and rethrown, so the caller sees an exception here
					// instead of a false result.
					e.ToString();
					DebugOut.DbgOut(e.ToString());
					throw e;
				}

			}
			else
			{
				m_pProcess = new Process();
				m_pProcess.StartInfo.FileName = tszExePath;
				m_pProcess.StartInfo.Arguments = parameter;
				startResult = m_pProcess.Start();
			}

			// The pipe name is recorded only on success, so a failed load keeps whatever name was
			// stored before.
			if (startResult)
			{
				m_tszPipe = tszPipe;
				ret = true;
			}
			return ret;
		}

		public void FreeApiLib(string _sPipeName)
		{
			// Sends QUIT without a terminator and without ENDINSTANCE, then waits one second so
			// the helper can read it before the handle closes.
			IntPtr hPipe = (IntPtr)(- 1);
			hPipe = ConnectToPipe();
			if (hPipe.ToInt32() != - 1)
			{
				Byte[] dwWritten = new Byte[4];
				Byte[] writeBuff = new Byte[256];
				writeBuff = Encoding.Unicode.GetBytes(String.Format("QUIT"));
				Win32Native.WriteFile(hPipe,writeBuff,(uint) writeBuff.Length,dwWritten, 0);
				System.Threading.Thread.Sleep(1000);
				Win32Native.CloseHandle(hPipe);
			}
		}

		/// <summary>
		/// Send a message to named pipe.
		/// </summary>
		/// <param name="hPipe"></param>
		/// <param name="wszCommand"></param>
		/// <returns></returns>
		public int SendMsg(IntPtr hPipe, string wszCommand)
		{
			int nRet = 0;
			// The command is encoded as UTF-16 with two extra zero bytes as a terminator: "STOP"
			// encodes to 8 bytes, so 10 bytes are written. The return is the byte count the write
			// reports, or 0 for an invalid handle or null command.
			if (hPipe.ToInt32() != - 1 && wszCommand != null)
			{
				Byte[] dwWritten = new Byte[4];
				uint nc = (uint) Encoding.Unicode.GetBytes(wszCommand).Length;
				Byte[] writeBuff = new Byte[nc + sizeof(Int16)];
				Encoding.Unicode.GetBytes(wszCommand, 0, wszCommand.Length, writeBuff, 0);
				Win32Native.WriteFile(hPipe,writeBuff,(uint) nc + sizeof(Int16), dwWritten, 0);
				nRet = BitConverter.ToInt32(dwWritten,0);
			}
			return nRet;

		}

		public int ReadMsg(IntPtr hPipe, ref string wszReturn)
		{
			int nRet = 0;

			// wszReturn only has to be non-null, for example "". A single read takes up to 8192
			// bytes and drops the last two as the terminator: 10 bytes read decode to 4
			// characters. Zero bytes read leave wszReturn unchanged and return 0.
			if (hPipe.ToInt32() != - 1 && wszReturn != null)
			{
				byte[] sReply = new byte[8192];
				byte[] dwRead = new byte[4];
				Win32Native.ReadFile(hPipe,sReply ,8192u,dwRead , 0);
				int nSize = BitConverter.ToInt32(dwRead, 0) ;
				if (nSize > 0)
				{
					wszReturn = Encoding.Unicode.GetString(sReply,0,nSize-2);
					nRet = nSize;
				}
			}

			return nRet;
		}

		/// <summary>
		/// Receive a message to pipe.
		/// </summary>
		/// <param name="wszCommand"></param>
		/// <param name="wszReturn"></param>
		/// <returns></returns>
		public int ProcessCommand(string wszCommand, ref string wszReturn)
		{
			// A reply is read only if the caller passes a non-null wszReturn and the write sent
			// bytes; the result is the reply's byte count, or 0. Any opened connection is closed
			// through DisconnectPipe.
			int nRet = 0;
			IntPtr hPipe = ConnectToPipe();
			
			if (hPipe.ToInt32() != - 1)
			{
				#region debug code
				DebugOut.DbgOut("ProcessCommand [{0}]\n", wszCommand);
				#endregion
				int nWritten = SendMsg(hPipe,wszCommand);
				if (wszReturn != null && nWritten > 0)
				{
					nRet = 0;
					#region debug code
					DebugOut.DbgOut("[{0}] Waiting...\n", hPipe);
					#endregion

					nRet = ReadMsg(hPipe,ref wszReturn);
					#region debug code
					DebugOut.DbgOut("[{0}] wszReturn [{1}]\n", hPipe,wszReturn);
					#endregion
				}
				DisconnectPipe(hPipe);
			}
			else
			{
				DebugOut.DbgOut("Not here\n");
				
			}
			return nRet;

		}

		/// <summary>
		/// The first non-empty reply becomes sReturn, and its first space-separated token must
		/// parse as an integer; a 0 there ends the exchange. Later non-empty replies go into alList
		/// until a zero-byte read or the text EOF. Replies "2 rows", "a", "b", "EOF" give sReturn
		/// "2 rows", alList [a, b] and a return of 8, the byte count of the last read. With
		/// bIsMulti false, only one message is read.
		/// </summary>
		public int ProcessCommand(string sCommand, ref string sReturn, ArrayList alList, bool bIsMulti)
		{
			int nRet = 0;
			IntPtr hPipe = ConnectToPipe();
			if (hPipe.ToInt32() != - 1)
			{
				int dwWritten = SendMsg(hPipe,sCommand);
				if (sReturn != null && dwWritten > 0)
				{
					sReturn = "";
					nRet = 0;
					bool bEOF = false;
					do
					{
						string sGet = "";
				
						nRet = ReadMsg(hPipe,ref sGet);
						DebugOut.DbgOut("- [{0}][{1}]\n", nRet, sGet);
						if (nRet == 0)
						{
							bEOF = true;
						}
						if (sGet == "EOF")
						{
							bEOF = true;
						}
						if (!bIsMulti)
						{
							bEOF =true;
						}
						if (bEOF == false)
						{
							// This check runs before sReturn is first assigned, so the first reply
							// never lands in alList.
							if (sReturn != "" && sGet != "")
							{
								alList.Add(sGet);
							}
						}
						if (sReturn == "" && sGet != "")
						{
							sReturn = sGet;
							if (Convert.ToInt32(sReturn.Split(' ')[0]) == 0)
							{
								bEOF = true;
							}
						}
		
					} while(bEOF == false);
				}
				DisconnectPipe(hPipe);
			}
			return nRet;
		}

		public int SetHWND(IntPtr hWnd)
		{
			int nRet =0;
			string sSet = String.Format("SETHWND {0}",hWnd.ToInt32());
			return nRet;
		}

		public IntPtr ConnectToPipe()
		{
			IntPtr hPipe = (IntPtr)(- 1);
			// Up to 200 attempts 100 ms apart, roughly 20 seconds, before giving up with the
			// handle value -1 (INVALID_HANDLE_VALUE).
			for (int nLoop = 0 ; (hPipe.ToInt32() == - 1) && ( nLoop < 200) ; nLoop ++)
			{
				string wszName = "";
				wszName = @"\\.\pipe\" + m_tszPipe;

				lock (locker)
				{
					hPipe = Win32Native.CreateFile(wszName, // pipe name 
						Win32Native.GENERIC_READ | // read and write access 
						Win32Native.GENERIC_WRITE,
						0,     // no sharing 
						null, // default security attributes
						Win32Native.OPEN_EXISTING,  // opens existing pipe 
						0,              // default attributes 
						0);        // no template file 
				}
				if (hPipe.ToInt32() == - 1 ) 
				{
					if (Win32Native.GetLastError() == Win32Native.ERROR_PIPE_BUSY)
					{
						DebugOut.DbgOut("Server must be busy, connect after 1 second.\n");

					}
					System.Threading.Thread.Sleep(100);


				}			

			}
			if (hPipe.ToInt32() == - 1)
			{
				DebugOut.DbgOut("Pipe = INVALID_HANDLE_VALUE\n");
			}
			else
			{
				DebugOut.DbgOut("Pipe = [{0}]\n", hPipe);
			}
			return hPipe;
		}

		/// <summary>
		/// Disconnect Pipe
		/// </summary>
		/// <param name="hPipe"></param>
		public void DisconnectPipe(IntPtr hPipe)
		{
			// ENDINSTANCE tells the helper this connection's exchange is over before the handle is
			// closed.
			if (hPipe.ToInt32() != - 1)
			{
				Byte[] dwWritten = new Byte[4];
				Byte[] writeBuff = new Byte[256];
				writeBuff = Encoding.Unicode.GetBytes(String.Format("ENDINSTANCE"));
				Win32Native.WriteFile(hPipe,writeBuff,(uint) writeBuff.Length, dwWritten, 0);
				Win32Native.CloseHandle(hPipe);
			}

		}

	}

	public class KxApi
	{
		public const int VERSION_WINNT	= 17;
		public const int VERSION_WIN2K	= 18;
		public const int VERSION_WINXP	= 19;
		public const int VERSION_W2003	= 20;
		public const int VERSION_VISTA	= 21;
		public const int VERSION_W2008	= 22;

		/// <summary>
		/// GetNativeSystemInfo reports the machine's real architecture even from a 32-bit process
		/// running under WOW64; unrecognised values fall back to PT_WIN32.
		/// </summary>
		public static Win32Native.Platform Get64ProcessType()
		{
			SYSTEM_INFO sysInfo = new SYSTEM_INFO();

			Win32Native.GetNativeSystemInfo(sysInfo);
			ushort wProcessArchitecture = sysInfo.wProcessorArchitecture;

			switch (wProcessArchitecture)
			{
				case Win32Native.PROCESSOR_ARCHITECTURE_INTEL:
					return Win32Native.Platform.PT_WIN32;
				case Win32Native.PROCESSOR_ARCHITECTURE_IA64:
					return Win32Native.Platform.PT_IA64;
				case Win32Native.PROCESSOR_ARCHITECTURE_AMD64:
					return Win32Native.Platform.PT_AMD64;
				default:
					return Win32Native.Platform.PT_WIN32;
			}
		}
		/// <summary>
		/// 시스템 버전을 확인 하기 위하여
		/// </summary>
		/// <returns></returns>
		public static int GetSystemVersion()
		{
			// The checks are independent, and at most one matches: version 5.1 gives VERSION_WINXP
			// (19). Major 6 with a nonzero minor, or any major above 6, returns 0, and
			// VERSION_W2008 is never returned.
			int nRet = 0;

			if (Environment.OSVersion.Version.Major <= 4)
			{
				nRet = VERSION_WINNT;
			}

			if (Environment.OSVersion.Version.Major == 5
				&& Environment.OSVersion.Version.Minor == 0)
			{
				nRet = VERSION_WIN2K;
			}

			if (Environment.OSVersion.Version.Major == 5
				&& Environment.OSVersion.Version.Minor == 1)
			{
				nRet = VERSION_WINXP;
			}

			if (Environment.OSVersion.Version.Major == 5
				&& Environment.OSVersion.Version.Minor == 2)
			{
				nRet = VERSION_W2003;
			}

			if (Environment.OSVersion.Version.Major == 6
				&& Environment.OSVersion.Version.Minor == 0)
			{
				nRet = VERSION_VISTA;
			}

			return nRet;
		}
	}
}
