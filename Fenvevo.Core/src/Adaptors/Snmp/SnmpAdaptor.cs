using Fenvevo.Core.Adaptors.Interfaces;

namespace Fenvevo.Core.Adaptors.Snmp
{
	/// <summary>ISnmpAdaptor over SnmpWrapper: GET and GETNEXT with the read community, SET with the write community.</summary>
	public class SnmpAdaptor : Adaptor, ISnmpAdaptor
	{
		public SnmpData SendGet(SnmpTarget target, string oid)
		{
			return SendGet(target, new string[] { oid });
		}

		public SnmpData SendGet(SnmpTarget target, string[] oids)
		{
			return SnmpWrapper.Request(target, SnmpWrapper.PduType.Get, target.ReadCommunity, oids, null);
		}

		public SnmpData SendGetNext(SnmpTarget target, string oid)
		{
			return SnmpWrapper.Request(target, SnmpWrapper.PduType.GetNext, target.ReadCommunity, new string[] { oid }, null);
		}

		public SnmpData SendSet(SnmpTarget target, string oid, SnmpValue value)
		{
			return SnmpWrapper.Request(target, SnmpWrapper.PduType.Set, target.WriteCommunity, new string[] { oid }, new SnmpValue[] { value });
		}
	}
}
