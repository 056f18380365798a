/*
 * Holds one additional printer driver's name, bit type, version, INF file path and support flag as
 * plain read-write properties with no checks, so each string stays null and the flag false until a
 * caller assigns them.
 */
namespace Fenvevo.Host.Applications.PrinterUpgradeWizard
{
	public class AddtionalDriverParam
	{
		public AddtionalDriverParam()
		{
		}
		
		private string addldrivername;
		private string addl_bit_type;
		private string addldriver_version;
		private string inf_filepath;
		private bool driverSupported;
		
		public string AddlDriverName
		{
			set{addldrivername = value;}
			get{return addldrivername;}
		}
		
		public string Addl_Bit_Type
		{
			set{addl_bit_type = value;}
			get{return addl_bit_type;}
		}
		
		public string AddlDriver_Version
		{
			set{addldriver_version = value;}
			get{return addldriver_version;}
		}
		
		public bool IsDriverSupported
		{
			set{driverSupported = value;}
			get{return driverSupported;}
		}
		
		public string Inf_Filepath
		{
			set{inf_filepath = value;}
			get{return inf_filepath;}
		}

	}
}
