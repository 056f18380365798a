/*
 * Holds a user login: a user id, a password and a user name, each starting empty.
 */
namespace Fenvevo.Host.HostController
{
	public class USERLOGINITEM
	{
		public string userid;
		public string password;
		public string username;

		public USERLOGINITEM()
		{		
			userid="";
			password="";
			username="";
		}
	}
}
