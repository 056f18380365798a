using System;
using System.Collections;
using System.IO;
using System.Reflection;
using System.Xml;
using log4net;

namespace Fenvevo.Host.HostController.ModelHandling
{
	/// <summary>
	/// The model support lists the host controller works with, read once from data/modelsupport.xml
	/// beside this assembly: the manufacturers whose drivers and queues are listed, the OEM words
	/// dropped from a model name to get its model key, and the universal driver names.
	/// </summary>
	public class SupportHelper
	{
		private static readonly ILog Log = LogManager.GetLogger("fenvevo.log");
		private static SupportHelper instance;
		private static object locker = new object();

		private ArrayList manufacturers = new ArrayList();
		private ArrayList oemStrings = new ArrayList();
		private ArrayList upds = new ArrayList();

		public static SupportHelper GetSupportHelper()
		{
			lock (locker)
			{
				if (instance == null)
				{
					instance = new SupportHelper();
				}
				return instance;
			}
		}

		private SupportHelper()
		{
			string file = Path.Combine(Path.Combine(Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location), "data"), "modelsupport.xml");
			if (!File.Exists(file))
			{
				Log.Error("SupportHelper: model support list not found: " + file);
				return;
			}
			XmlDocument doc = new XmlDocument();
			doc.Load(file);
			Fill(doc, "/modelsupport/manufacturers/name", manufacturers);
			Fill(doc, "/modelsupport/oemstrings/name", oemStrings);
			Fill(doc, "/modelsupport/upds/name", upds);
		}

		private static void Fill(XmlDocument doc, string xpath, ArrayList list)
		{
			foreach (XmlNode node in doc.SelectNodes(xpath))
			{
				list.Add(node.InnerText.Trim());
			}
		}

		public ArrayList GetManufacturers()
		{
			return (ArrayList)manufacturers.Clone();
		}

		public ArrayList GetOemStrings()
		{
			return (ArrayList)oemStrings.Clone();
		}

		public ArrayList GetUpds()
		{
			return (ArrayList)upds.Clone();
		}
	}
}
