using System.Collections.Generic;

namespace Fenvevo.Core.Adaptors.Snmp
{
	/// <summary>
	/// The outcome of one SNMP request: the exchange status, the agent's error status (0 = no
	/// error; -1 when no answer came) and the variable bindings of the answer.
	/// </summary>
	public class SnmpData
	{
		private readonly List<string> oids = new List<string>();
		private readonly List<SnmpValue> values = new List<SnmpValue>();

		public SnmpData(SnmpWrapper.OperationStatus opStatus, int errorStatus, int errorIndex)
		{
			OpStatus = opStatus;
			ErrorStatus = errorStatus;
			ErrorIndex = errorIndex;
		}

		public SnmpWrapper.OperationStatus OpStatus { get; private set; }

		public int ErrorStatus { get; private set; }

		public int ErrorIndex { get; private set; }

		public int Count
		{
			get { return oids.Count; }
		}

		internal void Add(string oid, SnmpValue value)
		{
			oids.Add(oid);
			values.Add(value);
		}

		/// <summary>The OID of binding i (for GETNEXT, the next OID), or null.</summary>
		public string GetOid(int i)
		{
			return i < oids.Count ? oids[i] : null;
		}

		/// <summary>The value of binding i; null when absent or when the agent answered noSuchObject, noSuchInstance or endOfMibView.</summary>
		public SnmpValue ToValue(int i)
		{
			return i < values.Count ? values[i] : null;
		}
	}
}
