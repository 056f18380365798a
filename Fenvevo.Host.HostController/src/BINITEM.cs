/*
 * Holds an id, name and value, each starting empty.
 */
namespace Fenvevo.Host.HostController
{
	public class BINITEM
	{
		public string id;
		public string name;
		public string value;

		public BINITEM()
		{		
			id="";
			name="";
			value="";
		}
	}
}
