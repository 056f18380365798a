/*
 * Holds a PDL id and name, both starting as empty strings.
 */
namespace Fenvevo.Host.HostController
{
	public class PDLITEM
	{
		public string id;
		public string name;

		public PDLITEM()
		{		
			id="";
			name="";
		}
	}
}
