/*
 * Plain data holders for a device's options: DeviceOptionsObject carries a hard-disk flag, two
 * integer settings and four lists, which hold DeviceOption and CustomBox records and integer
 * values. The list properties have no setters, so callers fill and edit the lists in place and the
 * object keeps the same list instances for its lifetime.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Management;

namespace Fenvevo.Host.HostController
{
	/// <summary>
	/// This class is used to store device options.
	/// </summary>

	public class DeviceOptionsObject
	{
		private bool bHardDisk = false;
		private int memory = 0;
		private int ram = 0;
		private List<CustomBox> customBoxes = new List<CustomBox>();
		private List<DeviceOption> deviceOptions = new List<DeviceOption>();
		/// <summary>
		/// Memorys and RAMS are separate from the single Memory and RAM values below; nothing here
		/// keeps them in step or checks that Memory appears in Memorys or RAM in RAMS.
		/// </summary>
		private List<int> memorys = new List<int>();
		private List<int> rams = new List<int>();

		public DeviceOptionsObject()
		{
		}

		public bool HardDisk
		{
			set { bHardDisk = value;}
			get { return bHardDisk; }
		}

		public List<CustomBox> CustomBoxes
		{
			get { return customBoxes; }
		}

		public List<DeviceOption> DeviceOptions
		{
			get { return deviceOptions; }
		}

		public List<int> Memorys
		{
			get { return memorys; }
		}

		public List<int> RAMS
		{
			get { return rams; }
		}

		public int Memory
		{
			set { memory = value; }
			get { return memory; }
		}

		public int RAM
		{
			set { ram = value; }
			get { return ram; }
		}
	}

	/// <summary>
	///  This class is used to store device option.
	/// </summary>
	public class DeviceOption
	{		
		/// <summary>
		/// No constructor sets these, so the strings start null and the integers zero until
		/// assigned.
		/// </summary>
		private string id;
        private string name;
		private string _value;
        private int _confliction;
        private int _requirement;

		public string ID
		{
            get { return id; }
            set { id = value; }
		}

        public string Name
        {
            get { return name; }
            set { name = value; }
        }

        public string Value
        {
            get { return _value; }
            set { _value = value; }
        }

        public int Confliction
        {
            get { return _confliction; }
            set { _confliction = value; }
        }

        public int Requirement
        {
            get { return _requirement; }
            set { _requirement = value; }
        }
	}

	/// <summary>
	/// This class is used to store custom boxes.
	/// </summary>
	public class CustomBox
	{
		/// <summary>
		/// Strings start null and both flags false until assigned; no link between Password and
		/// IsPasswordRequired is enforced here.
		/// </summary>
		private string id;
		private string boxName;
		private string boxUserName;
		private string password;
		private bool isShared;
		private bool isPasswordRequired;

		public string BoxName
		{
			get { return boxName; }
			set { boxName = value; }
		}

		public string ID
		{
			get { return id; }
			set { id = value; }
		}

		public string BoxUsername
		{
			get { return boxUserName; }
			set { boxUserName = value; }
		}

		public string Password
		{
			get { return password; }
			set { password = value; }
		}

		public bool IsShared
		{
			get { return isShared; }
			set { isShared = value; }
		}

		public bool IsPasswordRequired
		{
			get { return isPasswordRequired; }
			set { isPasswordRequired = value; }
		}
	}
}
