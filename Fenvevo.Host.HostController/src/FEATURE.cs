/*
 * Holds a named feature value, two extra attributes, an SDK result string and an ArrayList;
 * strings start empty and the list starts empty.
 */
using System.Collections;
using System.Runtime.Serialization.Formatters;

namespace Fenvevo.Host.HostController
{
	public class FEATURE
	{
		public string name;
		public string val;
		public ArrayList alList;
		public string addiAttri1;
		public string addiAttri2;
		public string sdkresult;

		public FEATURE()
		{		
			name="";
			val="";
			addiAttri1 = "";
			addiAttri2 = "";
			sdkresult = "";
			alList = new ArrayList();
		}
	}
}
