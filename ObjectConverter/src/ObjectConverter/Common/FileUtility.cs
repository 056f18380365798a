using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using ObjectConverter.Debug;

namespace ObjectConverter.Common
{
	/// <summary>
	/// File access for one path, plus the converter's shared temp folder.
	/// </summary>
	public class FileUtility
	{
		/// <summary>Prefix of a settings file made for an IC card (see HeaderConverter).</summary>
		private static readonly byte[] kcfg_prefix_ = Encoding.ASCII.GetBytes("!R!KCFG\"ETRG\",1;");

		private readonly string path_;

		public FileUtility(string path)
		{
			path_ = path;
		}

		public RETCODE createTempDir()
		{
			return run("create temp dir", () => Directory.CreateDirectory(CommonDef.getXMLTempFolderPath()));
		}

		public RETCODE deleteTempDir()
		{
			return run("delete temp dir", () =>
			{
				if (Directory.Exists(CommonDef.getTempFolderPath()))
				{
					Directory.Delete(CommonDef.getTempFolderPath(), true);
				}
			});
		}

		public RETCODE createBrankFile()
		{
			return run("create blank file", () => File.WriteAllBytes(path_, new byte[0]));
		}

		public bool isExist()
		{
			return File.Exists(path_);
		}

		public RETCODE deleteFile()
		{
			return run("delete file", () => File.Delete(path_));
		}

		public RETCODE moveFile(string dest)
		{
			return run("move file", () => File.Move(path_, dest));
		}

		public int getFileSize()
		{
			return File.Exists(path_) ? (int)new FileInfo(path_).Length : 0;
		}

		/// <summary>Appends size bytes read from offset to buf; a short file is an error.</summary>
		public RETCODE readFile(ref List<byte> buf, int size, int offset)
		{
			byte[] data = new byte[Math.Max(size, 0)];
			int read = 0;
			RETCODE ret = run("read file", () =>
			{
				using (FileStream fs = new FileStream(path_, FileMode.Open, FileAccess.Read))
				{
					fs.Seek(offset, SeekOrigin.Begin);
					int n;
					while (read < data.Length && (n = fs.Read(data, read, data.Length - read)) > 0)
					{
						read += n;
					}
				}
			});
			if (ret == RETCODE.OK && read != data.Length)
			{
				Log.e("short read [{0}] {1}/{2}", path_, read, size);
				ret = RETCODE.ERR;
			}
			if (ret == RETCODE.OK)
			{
				buf.AddRange(data);
			}
			return ret;
		}

		public RETCODE writeFile(List<byte> data, int count)
		{
			return write(data, count, FileMode.Create);
		}

		public RETCODE writeAddFile(List<byte> data, int count)
		{
			return write(data, count, FileMode.Append);
		}

		/// <summary>Writes the archive part of a settings file where ZipUtility unpacks it from.</summary>
		public RETCODE saveTempZipFile(List<byte> data)
		{
			return new FileUtility(CommonDef.getZipFilePath()).writeFile(data, data.Count);
		}

		/// <summary>True when the file starts with the IC card prefix; size gets its length.</summary>
		public bool isKCFGFormatData(ref int size)
		{
			List<byte> head = new List<byte>();
			if (getFileSize() < kcfg_prefix_.Length || readFile(ref head, kcfg_prefix_.Length, 0) != RETCODE.OK)
			{
				return false;
			}
			for (int i = 0; i < kcfg_prefix_.Length; ++i)
			{
				if (head[i] != kcfg_prefix_[i])
				{
					return false;
				}
			}
			size = kcfg_prefix_.Length;
			return true;
		}

		private RETCODE write(List<byte> data, int count, FileMode mode)
		{
			return run("write file", () =>
			{
				using (FileStream fs = new FileStream(path_, mode, FileAccess.Write))
				{
					fs.Write(data.ToArray(), 0, count);
				}
			});
		}

		private RETCODE run(string what, Action action)
		{
			try
			{
				action();
				return RETCODE.OK;
			}
			catch (Exception ex)
			{
				Log.e("{0} failed [{1}] {2}", what, path_, ex.Message);
				return RETCODE.ERR;
			}
		}
	}
}
