// Stand-in reader of printer driver setup (INF) files, for the INF library (KxINF.dll) and the
// helper's driver install: [Version] Class and DriverVer, [Manufacturer] with its NTx86/NTamd64
// model sections, each model's install section and its DataFile, and [Strings] for %tokens%.
// A model's kind follows its data file: .mdx is the maker's own (KX) driver, .gpd/.ppd a mini
// driver; a .mdx file holding the line "Gx=1" marks a GX model.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace HostPC
{
	public class Inf
	{
		private readonly Dictionary<string, List<KeyValuePair<string, string>>> sections =
			new Dictionary<string, List<KeyValuePair<string, string>>>(StringComparer.OrdinalIgnoreCase);
		private readonly List<string[]> models = new List<string[]>();
		private readonly string folder;

		public static Inf Load(string path)
		{
			return File.Exists(path) ? new Inf(path) : null;
		}

		private Inf(string path)
		{
			folder = Path.GetDirectoryName(Path.GetFullPath(path));
			List<KeyValuePair<string, string>> current = null;
			foreach (string raw in File.ReadAllLines(path))
			{
				string line = StripComment(raw).Trim();
				if (line.StartsWith("[") && line.EndsWith("]"))
				{
					string name = line.Substring(1, line.Length - 2).Trim();
					if (!sections.TryGetValue(name, out current))
					{
						sections[name] = current = new List<KeyValuePair<string, string>>();
					}
				}
				else if (line != "" && current != null)
				{
					int eq = line.IndexOf('=');
					current.Add((eq < 0)
						? new KeyValuePair<string, string>("", line)
						: new KeyValuePair<string, string>(line.Substring(0, eq).Trim(), line.Substring(eq + 1).Trim()));
				}
			}
			// [Manufacturer]: %MFG% = Models[,NTx86][,NTamd64]; each model line: "Name" = Install, HardwareId
			foreach (string modelSection in ModelSections())
			{
				foreach (KeyValuePair<string, string> entry in Section(modelSection))
				{
					string[] value = entry.Value.Split(',');
					string name = Resolve(entry.Key);
					if (!models.Any(m => m[0] == name))
					{
						models.Add(new string[] { name, value[0].Trim(), (value.Length > 1) ? Resolve(value[1]) : "" });
					}
				}
			}
		}

		private static string StripComment(string line)
		{
			bool quoted = false;
			for (int i = 0; i < line.Length; i++)
			{
				if (line[i] == '"')
				{
					quoted = !quoted;
				}
				else if (line[i] == ';' && !quoted)
				{
					return line.Substring(0, i);
				}
			}
			return line;
		}

		private List<KeyValuePair<string, string>> Section(string name)
		{
			List<KeyValuePair<string, string>> section;
			return sections.TryGetValue(name, out section) ? section : new List<KeyValuePair<string, string>>();
		}

		private string Value(string section, string key)
		{
			foreach (KeyValuePair<string, string> entry in Section(section))
			{
				if (string.Equals(entry.Key, key, StringComparison.OrdinalIgnoreCase))
				{
					return Resolve(entry.Value);
				}
			}
			return "";
		}

		/// <summary>
		/// Replaces %token% by its [Strings] value and drops surrounding quotes.
		/// </summary>
		private string Resolve(string s)
		{
			s = s.Trim();
			if (s.Length > 1 && s.StartsWith("%") && s.EndsWith("%"))
			{
				s = Value("Strings", s.Substring(1, s.Length - 2));
			}
			return (s.Length > 1 && s.StartsWith("\"") && s.EndsWith("\"")) ? s.Substring(1, s.Length - 2) : s;
		}

		private string[] ManufacturerEntry()
		{
			List<KeyValuePair<string, string>> section = Section("Manufacturer");
			return (section.Count == 0) ? new string[0] : section[0].Value.Split(',').Select(v => v.Trim()).ToArray();
		}

		private IEnumerable<string> ModelSections()
		{
			string[] entry = ManufacturerEntry();
			if (entry.Length > 0)
			{
				yield return entry[0];
				for (int i = 1; i < entry.Length; i++)
				{
					yield return entry[0] + "." + entry[i];
				}
			}
		}

		public string Class
		{
			get { return Value("Version", "Class"); }
		}

		/// <summary>
		/// The version part of DriverVer = date, version.
		/// </summary>
		public string Version
		{
			get
			{
				string[] driverVer = Value("Version", "DriverVer").Split(',');
				return (driverVer.Length > 1) ? driverVer[1].Trim() : "";
			}
		}

		public string Manufacturer
		{
			get
			{
				List<KeyValuePair<string, string>> section = Section("Manufacturer");
				return (section.Count == 0) ? "" : Resolve(section[0].Key);
			}
		}

		public List<string> Models
		{
			get { return models.Select(m => m[0]).ToList(); }
		}

		/// <summary>
		/// 1 for x86 only, 2 for x64 only, 3 for both, 0 when the model sections name neither.
		/// </summary>
		public int DriverType
		{
			get
			{
				string[] entry = ManufacturerEntry();
				bool x86 = entry.Skip(1).Any(d => d.StartsWith("NTx86", StringComparison.OrdinalIgnoreCase));
				bool x64 = entry.Skip(1).Any(d => d.StartsWith("NTamd64", StringComparison.OrdinalIgnoreCase));
				return (x86 ? 1 : 0) + (x64 ? 2 : 0);
			}
		}

		public string HardwareId(string model)
		{
			string[] m = models.FirstOrDefault(x => x[0] == model);
			return (m == null) ? "" : m[2];
		}

		public string DataFile(string model)
		{
			string[] m = models.FirstOrDefault(x => x[0] == model);
			return (m == null) ? "" : Value(m[1], "DataFile");
		}

		public bool IsKxDriver
		{
			get { return models.Any(m => DataFile(m[0]).ToLowerInvariant().EndsWith(".mdx")); }
		}

		public bool IsMiniDriver
		{
			get { return models.Any(m => DataFile(m[0]).ToLowerInvariant().EndsWith(".gpd") || DataFile(m[0]).ToLowerInvariant().EndsWith(".ppd")); }
		}

		public bool IsModelGx(string model)
		{
			string dataFile = DataFile(model);
			return dataFile != "" && IsMdxGx(Path.Combine(folder, dataFile));
		}

		public static bool IsMdxGx(string mdxFile)
		{
			return File.Exists(mdxFile)
				&& File.ReadAllLines(mdxFile).Any(l => l.Replace(" ", "").Equals("Gx=1", StringComparison.OrdinalIgnoreCase));
		}
	}
}
