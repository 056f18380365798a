/*
 * Holds one SNMP setting, with name and value, read and write communities, user credentials,
 * authentication, privacy and an SDK result. Every string starts empty rather than null.
 */
using System.Runtime.Serialization.Formatters;

namespace Fenvevo.Host.HostController
{
	public class SNMP
	{
		public string name;
		public string val;
		public string readcommunity;
		public string writecommunity;
		public string username;
		public string password;
		public string authentication;
		public string privacy;
		public string sdkresult;

		public SNMP()
		{		
			name="";
			val="";
			readcommunity="";
			writecommunity="";
			username="";
			password="";
			authentication="";
			privacy="";
			sdkresult="";
		}
	}
}
