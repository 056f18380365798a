using System.Text;
using Fenvevo.Core.Adaptors.Snmp;

namespace Fenvevo.Device.Controllers.DeviceController.Utils
{
	/// <summary>Turns SNMP values into the device's property values.</summary>
	public static class ValueUtils
	{
		public static string Text(SnmpValue value)
		{
			return value.Octet == null ? value.Num.ToString() : Encoding.UTF8.GetString(value.Octet).TrimEnd('\0');
		}

		/// <summary>sysDescr "model generation version" as {model, generation, version}; a text of fewer words is all model.</summary>
		public static string[] SplitSysDescr(string sysDescr)
		{
			string[] words = sysDescr.Split(' ');
			if (words.Length < 3)
			{
				return new string[] { sysDescr.Trim(), string.Empty, string.Empty };
			}
			return new string[] { string.Join(" ", words, 0, words.Length - 2).Trim(), words[words.Length - 2], words[words.Length - 1] };
		}

		/// <summary>A MAC address as twelve upper-case hex digits; empty for none.</summary>
		public static string MacAddress(SnmpValue value)
		{
			StringBuilder mac = new StringBuilder();
			if (value.Octet != null)
			{
				foreach (byte b in value.Octet)
				{
					mac.Append(b.ToString("X2"));
				}
			}
			return mac.ToString();
		}
	}
}
