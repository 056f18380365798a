/*	Port Object Class

	This is used when we query a system to find what ports are installed.
*/
using System;

namespace Fenvevo.Host.HostController
{
	public class PrintPortObject
	{
		private string _PortName = "";
		private string _Monitor = "";
		private string _Description = "";
		private string _Address = "";

		/// <summary>
		/// Property for the Port Name.
		/// </summary>
		public string PortName
		{
			set{ _PortName = value; }
			get{ return _PortName; }
		}

		/// <summary>
		/// Property for the Port Hostname/IP Address including the extension if a network printer.
		/// </summary>
		public string PortAddress
		{
			set{ _Address = value; }
			get{ return _Address; }
		}

		/// <summary>
		/// Property for the Port Monitor of the Port.
		/// </summary>
		public string Monitor
		{
			set{ _Monitor = value; }
			get{ return _Monitor; }
		}

		/// <summary>
		/// Property for the Port Description.
		/// </summary>
		public string Description
		{
			set{ _Description = value; }
			get{ return _Description; }
		}
	}
}
