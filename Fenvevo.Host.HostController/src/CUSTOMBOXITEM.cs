/*
 * Holds one custom box: id, name, user name and password start empty, and isShared starts false.
 */
namespace Fenvevo.Host.HostController
{
	public class CUSTOMBOXITEM
	{
		public string id;
		public string boxName;
		public string boxUserName;
		public string password;
		public bool isShared;		

		public CUSTOMBOXITEM()
		{		
			id="";
			boxName = "";
			boxUserName = "";
			password = "";
			isShared = false;
		}
	}
}
