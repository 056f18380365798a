using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.IO.Pipes;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

namespace Fenvevo.Host.HostController
{
	/// <summary>
	/// The kernel32 calls the host controller makes: the named pipe to its helper program, the
	/// processor architecture, and loading the driver INF library. Declared in this namespace so
	/// that it, not mscorlib's internal Microsoft.Win32.Win32Native, is the one the files see.
	/// On Windows these are the kernel32 functions. Elsewhere (Mono on Linux) managed code carries
	/// them: the pipe through System.IO.Pipes, one frame per WriteFile as a message-mode pipe
	/// gives; the architecture from the runtime; LoadLibrary/GetProcAddress through the host
	/// stand-in beside this assembly (HostPC.dll, stubs/HostPC), whose library exports are
	/// managed delegates.
	/// </summary>
	public class Win32Native
	{
		public const uint GENERIC_READ = 0x80000000;
		public const uint GENERIC_WRITE = 0x40000000;
		public const uint OPEN_EXISTING = 3;
		public const int ERROR_FILE_NOT_FOUND = 2;
		public const int ERROR_INVALID_HANDLE = 6;
		public const int ERROR_BROKEN_PIPE = 109;
		public const int ERROR_PIPE_BUSY = 231;
		public const ushort PROCESSOR_ARCHITECTURE_INTEL = 0;
		public const ushort PROCESSOR_ARCHITECTURE_IA64 = 6;
		public const ushort PROCESSOR_ARCHITECTURE_AMD64 = 9;

		public enum Platform
		{
			PT_WIN32 = 0,
			PT_IA64,
			PT_AMD64
		}

		internal static readonly bool IsWindows = Environment.OSVersion.Platform == PlatformID.Win32NT;

		private const string PipePrefix = @"\\.\pipe\";
		private static readonly Dictionary<int, object> handles = new Dictionary<int, object>();
		private static int nextHandle = 0x100;
		[ThreadStatic]
		private static int lastError;

		private static class Kernel32
		{
			[DllImport("kernel32.dll", CharSet = CharSet.Unicode, SetLastError = true)]
			public static extern IntPtr CreateFile(string lpFileName, uint dwDesiredAccess, uint dwShareMode, IntPtr lpSecurityAttributes, uint dwCreationDisposition, uint dwFlagsAndAttributes, IntPtr hTemplateFile);
			[DllImport("kernel32.dll", SetLastError = true)]
			public static extern bool ReadFile(IntPtr hFile, byte[] lpBuffer, uint nNumberOfBytesToRead, byte[] lpNumberOfBytesRead, IntPtr lpOverlapped);
			[DllImport("kernel32.dll", SetLastError = true)]
			public static extern bool WriteFile(IntPtr hFile, byte[] lpBuffer, uint nNumberOfBytesToWrite, byte[] lpNumberOfBytesWritten, IntPtr lpOverlapped);
			[DllImport("kernel32.dll", SetLastError = true)]
			public static extern bool CloseHandle(IntPtr hObject);
			[DllImport("kernel32.dll")]
			public static extern void GetNativeSystemInfo([Out] SYSTEM_INFO lpSystemInfo);
			[DllImport("kernel32.dll", CharSet = CharSet.Unicode, SetLastError = true)]
			public static extern IntPtr LoadLibrary(string lpFileName);
			[DllImport("kernel32.dll", CharSet = CharSet.Ansi, ExactSpelling = true, SetLastError = true)]
			public static extern IntPtr GetProcAddress(IntPtr hModule, string lpProcName);
			[DllImport("kernel32.dll", SetLastError = true)]
			public static extern bool FreeLibrary(IntPtr hModule);
		}

		public static IntPtr CreateFile(string lpFileName, uint dwDesiredAccess, uint dwShareMode, object lpSecurityAttributes, uint dwCreationDisposition, uint dwFlagsAndAttributes, int hTemplateFile)
		{
			if (IsWindows)
			{
				return Kernel32.CreateFile(lpFileName, dwDesiredAccess, dwShareMode, IntPtr.Zero, dwCreationDisposition, dwFlagsAndAttributes, new IntPtr(hTemplateFile));
			}
			// Only pipes are opened through here.
			if (!lpFileName.StartsWith(PipePrefix))
			{
				lastError = ERROR_FILE_NOT_FOUND;
				return new IntPtr(-1);
			}
			NamedPipeClientStream pipe = new NamedPipeClientStream(".", lpFileName.Substring(PipePrefix.Length), PipeDirection.InOut);
			try
			{
				pipe.Connect(50);
			}
			catch (Exception)
			{
				pipe.Dispose();
				lastError = ERROR_FILE_NOT_FOUND;
				return new IntPtr(-1);
			}
			lock (handles)
			{
				handles[nextHandle] = pipe;
				return new IntPtr(nextHandle++);
			}
		}

		public static bool WriteFile(IntPtr hFile, byte[] lpBuffer, uint nNumberOfBytesToWrite, byte[] lpNumberOfBytesWritten, int lpOverlapped)
		{
			if (IsWindows)
			{
				return Kernel32.WriteFile(hFile, lpBuffer, nNumberOfBytesToWrite, lpNumberOfBytesWritten, new IntPtr(lpOverlapped));
			}
			int nWritten = 0;
			Stream pipe = GetPipe(hFile);
			if (pipe != null)
			{
				try
				{
					pipe.Write(BitConverter.GetBytes((int)nNumberOfBytesToWrite), 0, 4);
					pipe.Write(lpBuffer, 0, (int)nNumberOfBytesToWrite);
					pipe.Flush();
					nWritten = (int)nNumberOfBytesToWrite;
				}
				catch (IOException)
				{
					lastError = ERROR_BROKEN_PIPE;
				}
			}
			BitConverter.GetBytes(nWritten).CopyTo(lpNumberOfBytesWritten, 0);
			return pipe != null && nWritten == (int)nNumberOfBytesToWrite;
		}

		/// <summary>
		/// Reads one message; a longer message than the buffer is cut to the buffer's size.
		/// </summary>
		public static bool ReadFile(IntPtr hFile, byte[] lpBuffer, uint nNumberOfBytesToRead, byte[] lpNumberOfBytesRead, int lpOverlapped)
		{
			if (IsWindows)
			{
				return Kernel32.ReadFile(hFile, lpBuffer, nNumberOfBytesToRead, lpNumberOfBytesRead, new IntPtr(lpOverlapped));
			}
			int nRead = 0;
			Stream pipe = GetPipe(hFile);
			if (pipe != null)
			{
				try
				{
					byte[] size = new byte[4];
					if (ReadAll(pipe, size))
					{
						byte[] message = new byte[BitConverter.ToInt32(size, 0)];
						if (ReadAll(pipe, message))
						{
							nRead = Math.Min(message.Length, (int)nNumberOfBytesToRead);
							Array.Copy(message, lpBuffer, nRead);
						}
					}
				}
				catch (IOException)
				{
				}
				if (nRead == 0)
				{
					lastError = ERROR_BROKEN_PIPE;
				}
			}
			BitConverter.GetBytes(nRead).CopyTo(lpNumberOfBytesRead, 0);
			return nRead > 0;
		}

		private static bool ReadAll(Stream pipe, byte[] buffer)
		{
			for (int n = 0; n < buffer.Length; )
			{
				int got = pipe.Read(buffer, n, buffer.Length - n);
				if (got <= 0)
				{
					return false;
				}
				n += got;
			}
			return true;
		}

		private static Stream GetPipe(IntPtr hFile)
		{
			object pipe;
			lock (handles)
			{
				handles.TryGetValue(hFile.ToInt32(), out pipe);
			}
			if (pipe == null)
			{
				lastError = ERROR_INVALID_HANDLE;
			}
			return pipe as Stream;
		}

		public static bool CloseHandle(IntPtr hObject)
		{
			if (IsWindows)
			{
				return Kernel32.CloseHandle(hObject);
			}
			Stream pipe = GetPipe(hObject);
			lock (handles)
			{
				handles.Remove(hObject.ToInt32());
			}
			if (pipe != null)
			{
				pipe.Dispose();
			}
			return pipe != null;
		}

		public static int GetLastError()
		{
			return IsWindows ? Marshal.GetLastWin32Error() : lastError;
		}

		public static void GetNativeSystemInfo(SYSTEM_INFO lpSystemInfo)
		{
			if (IsWindows)
			{
				Kernel32.GetNativeSystemInfo(lpSystemInfo);
				return;
			}
			lpSystemInfo.wProcessorArchitecture = Environment.Is64BitOperatingSystem ? PROCESSOR_ARCHITECTURE_AMD64 : PROCESSOR_ARCHITECTURE_INTEL;
			lpSystemInfo.dwNumberOfProcessors = (uint)Environment.ProcessorCount;
		}

		/// <summary>
		/// Off Windows the library is the host stand-in's library of that file name; a name
		/// without a folder is looked for beside this assembly, as Windows looks in the
		/// application's folder. Returns IntPtr.Zero when there is no such library.
		/// </summary>
		public static IntPtr LoadLibrary(string lpFileName)
		{
			if (IsWindows)
			{
				return Kernel32.LoadLibrary(lpFileName);
			}
			string name = lpFileName.Substring(lpFileName.LastIndexOfAny(new char[] { '\\', '/' }) + 1);
			IDictionary exports = CallHostSide("HostPC.Library", "Open", name) as IDictionary;
			if (exports == null)
			{
				lastError = ERROR_FILE_NOT_FOUND;
				return IntPtr.Zero;
			}
			lock (handles)
			{
				handles[nextHandle] = exports;
				return new IntPtr(nextHandle++);
			}
		}

		/// <summary>
		/// Off Windows the export, a managed delegate, is reached through a jump stub of its own:
		/// Mono's GetDelegateForFunctionPointer gives back the original delegate for an address it
		/// made itself, which the caller could not cast to its own delegate type.
		/// </summary>
		public static IntPtr GetProcAddress(IntPtr hModule, string lpProcName)
		{
			if (IsWindows)
			{
				return Kernel32.GetProcAddress(hModule, lpProcName);
			}
			IDictionary exports;
			lock (handles)
			{
				object module;
				handles.TryGetValue(hModule.ToInt32(), out module);
				exports = module as IDictionary;
			}
			Delegate export = (exports == null) ? null : exports[lpProcName] as Delegate;
			return (export == null) ? IntPtr.Zero : JumpStub(export);
		}

		public static bool FreeLibrary(IntPtr hModule)
		{
			if (IsWindows)
			{
				return Kernel32.FreeLibrary(hModule);
			}
			lock (handles)
			{
				return handles.Remove(hModule.ToInt32());
			}
		}

		/// <summary>
		/// Mono starts a process under the current account whatever ProcessStartInfo.UserName
		/// holds, so off Windows the account the helper is to act as goes to it in its
		/// environment.
		/// </summary>
		public static void PassLogon(ProcessStartInfo startInfo, string sUser, string sPassword, string sDomain)
		{
			if (IsWindows)
			{
				return;
			}
			startInfo.EnvironmentVariables["KMHOSTINST_USER"] = sUser;
			startInfo.EnvironmentVariables["KMHOSTINST_PASSWORD"] = sPassword;
			startInfo.EnvironmentVariables["KMHOSTINST_DOMAIN"] = sDomain;
		}

		/// <summary>
		/// Calls a static method of the host stand-in HostPC.dll beside this assembly, with the
		/// stand-in's own exceptions passed on as they are.
		/// </summary>
		internal static object CallHostSide(string sType, string sMethod, params object[] args)
		{
			string sFolder = Path.GetDirectoryName(typeof(Win32Native).Assembly.Location);
			Type type = Assembly.LoadFrom(Path.Combine(sFolder, "HostPC.dll")).GetType(sType, true);
			try
			{
				return type.GetMethod(sMethod).Invoke(null, args);
			}
			catch (TargetInvocationException e)
			{
				ExceptionDispatchInfo.Capture(e.InnerException).Throw();
				throw;
			}
		}

		#region Jump stubs (x86-64)
		[DllImport("libc", SetLastError = true)]
		private static extern IntPtr mmap(IntPtr addr, UIntPtr length, int prot, int flags, int fd, IntPtr offset);

		private const int StubPageSize = 4096;
		private const int StubSize = 16;
		private static readonly Dictionary<Delegate, IntPtr> stubs = new Dictionary<Delegate, IntPtr>();
		private static IntPtr stubPage = IntPtr.Zero;
		private static int stubUsed = StubPageSize;

		private static IntPtr JumpStub(Delegate export)
		{
			lock (stubs)
			{
				IntPtr stub;
				if (stubs.TryGetValue(export, out stub))
				{
					return stub;
				}
				if (IntPtr.Size != 8)
				{
					throw new PlatformNotSupportedException("Jump stubs are written for x86-64.");
				}
				if (stubUsed + StubSize > StubPageSize)
				{
					// PROT_READ | PROT_WRITE | PROT_EXEC, MAP_PRIVATE | MAP_ANONYMOUS
					stubPage = mmap(IntPtr.Zero, (UIntPtr)StubPageSize, 7, 0x22, -1, IntPtr.Zero);
					if (stubPage == new IntPtr(-1))
					{
						throw new OutOfMemoryException("mmap failed: " + Marshal.GetLastWin32Error());
					}
					stubUsed = 0;
				}
				// mov r11, <export's address>; jmp r11
				byte[] code = new byte[] { 0x49, 0xBB, 0, 0, 0, 0, 0, 0, 0, 0, 0x41, 0xFF, 0xE3 };
				BitConverter.GetBytes(Marshal.GetFunctionPointerForDelegate(export).ToInt64()).CopyTo(code, 2);
				stub = new IntPtr(stubPage.ToInt64() + stubUsed);
				Marshal.Copy(code, 0, stub, code.Length);
				stubUsed += StubSize;
				stubs[export] = stub;
				return stub;
			}
		}
		#endregion
	}

	/// <summary>
	/// SYSTEM_INFO as GetNativeSystemInfo fills it; a class, so the caller reads back the fields
	/// of the object it passed.
	/// </summary>
	[StructLayout(LayoutKind.Sequential)]
	public class SYSTEM_INFO
	{
		public ushort wProcessorArchitecture;
		public ushort wReserved;
		public uint dwPageSize;
		public IntPtr lpMinimumApplicationAddress;
		public IntPtr lpMaximumApplicationAddress;
		public UIntPtr dwActiveProcessorMask;
		public uint dwNumberOfProcessors;
		public uint dwProcessorType;
		public uint dwAllocationGranularity;
		public ushort wProcessorLevel;
		public ushort wProcessorRevision;
	}
}
