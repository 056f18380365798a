/*
 * Holds an option id and value plus an ArrayList alItems, which starts empty.
 */
using System.Collections;

namespace Fenvevo.Host.HostController
{
	public class PDLOPTION
	{
		public string id;
		public string value;
		public ArrayList alItems;

		public PDLOPTION()
		{		
			id="";
			value="";
			alItems= new ArrayList();
		}
	}
}
