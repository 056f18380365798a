// Stand-in for ICSharpCode.Core (not served by NuGet): the program-wide property store, kept in
// memory and saved to a properties file (Properties XML) when a file has been given.
using System;
using System.IO;

namespace ICSharpCode.Core
{
	public static class PropertyService
	{
		static Properties properties = new Properties();
		static string propertiesFile;

		/// <summary>Loads the store from <paramref name="fileName"/> when it exists; later Sets are saved there.</summary>
		public static void Load(string fileName)
		{
			propertiesFile = fileName;
			properties = File.Exists(fileName) ? Properties.Load(fileName) : new Properties();
		}

		public static string PropertiesFile {
			get { return propertiesFile; }
		}

		public static T Get<T>(string key, T defaultValue)
		{
			return properties.Get(key, defaultValue);
		}

		public static void Set<T>(string key, T value)
		{
			properties.Set(key, value);
			Save();
		}

		public static void Save()
		{
			if (propertiesFile == null)
				return;
			string dir = Path.GetDirectoryName(Path.GetFullPath(propertiesFile));
			Directory.CreateDirectory(dir);
			properties.Save(propertiesFile);
		}
	}
}
