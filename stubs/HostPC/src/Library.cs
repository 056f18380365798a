// Stand-in for the native libraries the host controller (007) loads with LoadLibrary: here the
// driver INF library KxINF.dll, its exports as managed delegates over the Inf reader. Off Windows
// 007's Win32Native.LoadLibrary asks Library.Open for the file name and GetProcAddress takes the
// export from the table. Strings cross as UTF-16 buffers, as with the native library: the caller's
// text arrives without a closing NUL, so a file name is read up to its extension and a model name up
// to the longest model of the file that it starts with; answers are written NUL-terminated into
// the caller's 512-byte buffers.
using System;
using System.Collections;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text;

namespace HostPC
{
	public static class Library
	{
		/// <summary>
		/// The export table of the library with this file name, or null when there is none.
		/// </summary>
		public static IDictionary Open(string fileName)
		{
			return string.Equals(fileName, "KxINF.dll", StringComparison.OrdinalIgnoreCase) ? KxInfExports.Table : null;
		}
	}

	internal static class KxInfExports
	{
		public delegate int NoArgument();
		public delegate int OneBuffer(IntPtr buffer);
		public delegate int IndexAndBuffer(int index, IntPtr buffer);
		public delegate int TwoBuffers(IntPtr first, IntPtr second);

		/// <summary>
		/// The file DllStart opened, per calling thread.
		/// </summary>
		[ThreadStatic]
		private static Inf current;

		public static readonly Hashtable Table = new Hashtable
		{
			{ "DllStart", new OneBuffer(DllStart) },
			{ "DllGetModelCount", new NoArgument(() => (current == null) ? 0 : current.Models.Count) },
			{ "DllGetModel", new IndexAndBuffer(DllGetModel) },
			{ "DllGetManufacturer", new OneBuffer(b => Write(b, (current == null) ? "" : current.Manufacturer)) },
			{ "DllGetInfVersion", new OneBuffer(b => Write(b, (current == null) ? "" : current.Version)) },
			{ "DllGetDisplayVersion", new OneBuffer(b => Write(b, (current == null) ? "" : current.Version)) },
			{ "DllGetInfClass", new OneBuffer(b => Write(b, (current == null) ? "" : current.Class)) },
			{ "DllGetInfDriverType", new NoArgument(() => (current == null) ? 0 : current.DriverType) },
			{ "DllIsKxDriver", new NoArgument(() => (current != null && current.IsKxDriver) ? 1 : 0) },
			{ "DllIsMiniDriver", new NoArgument(() => (current != null && current.IsMiniDriver) ? 1 : 0) },
			{ "DllGetInfDatafileByModel", new TwoBuffers((m, b) => Write(b, (current == null) ? "" : current.DataFile(ReadModel(m)))) },
			{ "DllIsModelGx", new OneBuffer(m => (current != null && current.IsModelGx(ReadModel(m))) ? 1 : 0) },
			{ "DllIsMdxGx", new OneBuffer(f => Inf.IsMdxGx(ReadPath(f, ".mdx")) ? 1 : 0) },
		};

		private static int DllStart(IntPtr infFile)
		{
			current = Inf.Load(ReadPath(infFile, ".inf"));
			return (current == null) ? 0 : 1;
		}

		private static int DllGetModel(int index, IntPtr buffer)
		{
			if (current == null || index < 0 || index >= current.Models.Count)
			{
				return 0;
			}
			return Write(buffer, current.Models[index]);
		}

		private static string ReadPath(IntPtr p, string extension)
		{
			string path = ReadText(p);
			int end = path.LastIndexOf(extension, StringComparison.OrdinalIgnoreCase);
			return (end < 0) ? path : path.Substring(0, end + extension.Length);
		}

		private static string ReadText(IntPtr p)
		{
			StringBuilder text = new StringBuilder();
			for (int i = 0; i < 260; i++)
			{
				char c = (char)Marshal.ReadInt16(p, i * 2);
				if (c == '\0')
				{
					break;
				}
				text.Append(c);
			}
			return text.ToString();
		}

		private static string ReadModel(IntPtr p)
		{
			string text = ReadText(p);
			string model = current.Models.Where(m => text.StartsWith(m)).OrderByDescending(m => m.Length).FirstOrDefault();
			return model ?? text;
		}

		private static int Write(IntPtr buffer, string text)
		{
			if (text.Length > 255)
			{
				text = text.Substring(0, 255);
			}
			byte[] bytes = Encoding.Unicode.GetBytes(text + "\0");
			Marshal.Copy(bytes, 0, buffer, bytes.Length);
			return 1;
		}
	}
}
