using System;
using System.Collections.Generic;
using System.IO;
using System.Xml;
using Fenvevo.Core.Adaptors;
using Fenvevo.Core.Adaptors.Snmp;

namespace Fenvevo.Device.Controllers.DeviceController.Functions
{
	/// <summary>SNMP reads of one device object.</summary>
	public static class SnmpFunctions
	{
		static Dictionary<string, string> oidOfKey;

		public static SnmpData Get(AdaptorParams adaptorParams, string oid)
		{
			return AdaptorFactory.Instance.GetSnmpAdaptor().SendGet(new SnmpTarget(adaptorParams.AdaptorSnmpParams), oid);
		}

		/// <summary>The OID of a key of the map Conf/AccountMib.xml beside the program; null when unknown.</summary>
		public static string OidOfKey(string key)
		{
			lock (typeof(SnmpFunctions))
			{
				if (oidOfKey == null)
				{
					oidOfKey = new Dictionary<string, string>();
					string map = Path.Combine(Path.Combine(Path.GetDirectoryName(typeof(SnmpFunctions).Assembly.Location), "Conf"), "AccountMib.xml");
					if (File.Exists(map))
					{
						XmlDocument document = new XmlDocument();
						document.Load(map);
						foreach (XmlElement entry in document.SelectNodes("/mib-map/entry[@oid]"))
						{
							oidOfKey[entry.GetAttribute("key")] = entry.GetAttribute("oid");
						}
					}
				}
				string oid;
				return oidOfKey.TryGetValue(key, out oid) ? oid : null;
			}
		}
	}
}
