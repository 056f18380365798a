/*
 * Holds a job account code and description with an ArrayList alItems, plus a separate username
 * holder; every field starts empty, not null.
 */
using System.Collections;

namespace Fenvevo.Host.HostController
{
	public class JOBACCOUNTITEM
	{
		public string code;
		public string description;
		public ArrayList alItems;

		public JOBACCOUNTITEM()
		{
			code="";
			description="";
			alItems = new ArrayList();
		}
	}

	public class JOBACCOUNTITEMUSERNAME
	{
		public string username;

		public JOBACCOUNTITEMUSERNAME()
		{
			username="";
		}
	}
}
