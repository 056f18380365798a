/*
 * Gives a single shared object that reads the bytes of modelsupport.xml from a data folder next to
 * the running assembly. The Instance getter creates the object on first use and returns that same
 * object afterward. Load only calls LoadDataFile and returns nothing, so the bytes it reads are
 * not passed back to Load's caller.
 */
using System;
using System.Reflection;
using System.Runtime.Serialization.Formatters;
using System.IO;
using System.Windows.Forms;


namespace Fenvevo.Host.HostController
{
	/// <summary>
	/// This codes access modelsupport.xml data file.
	/// </summary>
	public class PostInstModelSupport
	{
		private static PostInstModelSupport instance;

		private PostInstModelSupport()
		{
		}

		/// <summary>
		/// Singleton instance
		/// </summary>
		public static PostInstModelSupport Instance
		{
			// Creates the object on the first call and returns the stored one on later calls.
			get 
			{
				if (instance != null)
				{
					return instance;
				}
				else
				{
					instance = new PostInstModelSupport();
					return instance;
				}
			}
		}

		public void Load()
		{
			LoadDataFile();
		}
		
		#region XML load
		protected byte[] LoadDataFile()
		{
			string szAsmPath = System.Reflection.Assembly.GetExecutingAssembly().Location;
			// Keeps everything up to and including the last backslash; "C:\app\bin\X.dll" gives
			// "C:\app\bin\". With no backslash, LastIndexOf returns -1, so the prefix is empty and
			// the path becomes relative "data\modelsupport.xml".
			string szCurrentDir = szAsmPath.Substring(0, szAsmPath.LastIndexOf('\\') + 1);    
			string szXMLFile = szCurrentDir + @"data\" + @"modelsupport.xml";

			FileInfo fi = new FileInfo(szXMLFile);

			byte[] buffer;
			if (fi.Exists)
			{
				FileStream fs = new FileStream(szXMLFile, FileMode.Open, FileAccess.Read);
				BinaryReader br = new BinaryReader(fs);
				// Reads the whole file in one call, sized by the stream length.
				buffer = br.ReadBytes((int)fs.Length);
				// Closing the BinaryReader also closes the FileStream beneath it.
				br.Close();
			}
			else
			{
				// A missing file yields null instead of an exception, so callers must check for
				// null.
				buffer = null;
			}
			return buffer;
		}
		#endregion

	}
}
