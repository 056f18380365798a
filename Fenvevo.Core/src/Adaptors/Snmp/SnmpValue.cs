using System.Text;

namespace Fenvevo.Core.Adaptors.Snmp
{
	/// <summary>
	/// One SNMP value. Type is the BER tag (a SnmpWrapper.SnmpType); integer types carry Num,
	/// string types (octet string, bit string) carry Octet.
	/// </summary>
	public class SnmpValue
	{
		public SnmpValue()
		{
			Type = (byte)SnmpWrapper.SnmpType.Null;
		}

		public byte Type { get; set; }

		public long Num { get; set; }

		public byte[] Octet { get; set; }

		public void SetValue(byte[] value)
		{
			Octet = value;
		}

		/// <summary>Text is sent as UTF-8, the encoding the readers decode with.</summary>
		public void SetValue(string value)
		{
			Octet = Encoding.UTF8.GetBytes(value ?? string.Empty);
		}

		public void SetValue(long value)
		{
			Num = value;
		}
	}
}
