using System;
using System.Collections.Generic;
using System.IO;
using Ionic.Zip;
using ObjectConverter.Debug;

namespace ObjectConverter.Common
{
	/// <summary>
	/// Packs the XML files into the password zip of a settings file (AES-256 entries) and unpacks
	/// it into the XML temp folder. The flag argument is handed on by the converter; nothing shows
	/// what it selects, so it changes nothing here.
	/// </summary>
	public class ZipUtility
	{
		/// <summary>decompressTempZipFile's result for a wrong password; other failures give 2.</summary>
		public const int RESULT_BAD_PASSWORD = 1;
		public const int RESULT_BAD_FORMAT = 2;

		public RETCODE compressTempZipFile(List<string> file_paths, string password, bool flag)
		{
			try
			{
				using (ZipFile zip = new ZipFile())
				{
					if (!String.IsNullOrEmpty(password))
					{
						zip.Password = password;
						zip.Encryption = EncryptionAlgorithm.WinZipAes256;
					}
					foreach (string path in file_paths)
					{
						zip.AddEntry(entryName(path), File.ReadAllBytes(path));
					}
					zip.Save(CommonDef.getZipFilePath());
				}
				return RETCODE.OK;
			}
			catch (Exception ex)
			{
				Log.e("zip compress failed [{0}]", ex.Message);
				return RETCODE.ERR;
			}
		}

		public RETCODE decompressTempZipFile(ref List<string> file_paths, string password, out int result, bool flag)
		{
			result = 0;
			try
			{
				using (ZipFile zip = ZipFile.Read(CommonDef.getZipFilePath()))
				{
					foreach (ZipEntry entry in zip)
					{
						if (entry.IsDirectory)
						{
							continue;
						}
						string path = Path.Combine(CommonDef.getXMLTempFolderPath(), entryName(entry.FileName));
						using (FileStream fs = new FileStream(path, FileMode.Create))
						{
							entry.ExtractWithPassword(fs, password);
						}
						file_paths.Add(path);
					}
				}
				return RETCODE.OK;
			}
			catch (BadPasswordException ex)
			{
				Log.e("zip password error [{0}]", ex.Message);
				result = RESULT_BAD_PASSWORD;
			}
			catch (Exception ex)
			{
				Log.e("zip decompress failed [{0}]", ex.Message);
				result = RESULT_BAD_FORMAT;
			}
			return RETCODE.ERR;
		}

		/// <summary>
		/// The file name alone: the converter joins its temp paths with '\', and an entry never
		/// names a folder outside the temp folder.
		/// </summary>
		private static string entryName(string path)
		{
			return Path.GetFileName(path.Replace('\\', '/'));
		}
	}
}
