using System.Collections;

namespace Fenvevo.Device.Data.DeviceInfoData
{
	/// <summary>
	/// One device record: its id and its values keyed by property name (DeviceInfoDBConstant, e.g.
	/// DEV_IPADDRESS, DEV_MODELNAME).
	/// </summary>
	public class ObjectEntry
	{
		public ObjectEntry(string id)
		{
			ID = id;
			Properties = new Hashtable();
		}

		public string ID { get; private set; }

		public Hashtable Properties { get; private set; }
	}
}
