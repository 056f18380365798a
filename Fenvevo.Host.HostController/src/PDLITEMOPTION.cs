/*
 * Holds an option id and value, both starting as empty strings.
 */
namespace Fenvevo.Host.HostController
{
	public class PDLITEMOPTION
	{
		public string id;
		public string value;

		public PDLITEMOPTION()
		{
			id="";
			value="";
		}
	}
}
