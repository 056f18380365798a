using Fenvevo.Core.Adaptors.Snmp;

namespace Fenvevo.Core.Adaptors.Interfaces
{
	/// <summary>SNMP requests to one target. A failed exchange comes back as SnmpData with a non-zero ErrorStatus.</summary>
	public interface ISnmpAdaptor
	{
		SnmpData SendGet(SnmpTarget target, string oid);

		SnmpData SendGet(SnmpTarget target, string[] oids);

		SnmpData SendGetNext(SnmpTarget target, string oid);

		SnmpData SendSet(SnmpTarget target, string oid, SnmpValue value);
	}
}
