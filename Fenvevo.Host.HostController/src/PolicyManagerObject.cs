using System.Runtime.Serialization.Formatters;

namespace Fenvevo.Host.HostController
{
	public class PolicyManagerObject
	{
		/// <summary>
		/// SPECIFY is 0, so it is also what an unset field of this type holds.
		/// </summary>
		public enum AuthentTypes { SPECIFY = 0, WINDOWS = 1 };
		/// <summary>
		/// Numbering starts at 1, so the zero default matches no member; the constructor sets POPUP
		/// so a new object holds a defined value.
		/// </summary>
		public enum NotificationTypes { POPUP = 1, NOPOPUP_CONTINUE_PRINT = 2, NOPOPUP_CANCEL_PRINT = 3 }

		private bool policyManagerInstall;
		private bool policyManager;
		private string userName;
		private string password;
		private string server;
		/// <summary>
		/// Kept as text; nothing here checks that it is numeric or within the port range.
		/// </summary>
		private string port;
		private AuthentTypes authent;
		private NotificationTypes notify;
		private bool displayUserAcctInfo;

		/// <summary>
		/// Constructor
		/// </summary>
		public PolicyManagerObject()
		{
			// Everything starts off or empty: not installed, not in use, SPECIFY authentication,
			// popup notification, no account info shown.
			this.policyManager = false;
			this.policyManagerInstall = false;
			this.userName = "";
			this.password = "";
			this.server = "";
			this.port = "";
			this.authent = AuthentTypes.SPECIFY;
			this.notify = NotificationTypes.POPUP;
			this.displayUserAcctInfo = false;		
		}

		/// <summary>
		/// Policy Manager's install state
		/// </summary>
		public bool IsPolicyManagerInstall
		{
			get
			{
				return this.policyManagerInstall;
			}
			set
			{
				this.policyManagerInstall = value;
			}
		}

		/// <summary>
		/// The use policy manager value
		/// </summary>
		public bool PolicyManager
		{
			get
			{
				return this.policyManager;
			}
			set
			{
				this.policyManager = value;
			}
		}

		/// <summary>
		/// Policy Manager settings: User Name
		/// </summary>
		public string UserName
		{
			get
			{
				return this.userName;
			}
			set
			{
				this.userName = value;
			}
		}

		/// <summary>
		/// Policy Manager settings: Password
		/// </summary>
		public string Password
		{
			get
			{
				return this.password;
			}
			set
			{
				this.password = value;
			}
		}

		/// <summary>
		/// Policy Manager settings: Server
		/// </summary>
		public string Server
		{
			get
			{
				return this.server;
			}
			set
			{
				this.server = value;
			}
		}

		/// <summary>
		/// Policy Manager settings: port
		/// </summary>
		public string Port
		{
			get
			{
				return this.port;
			}
			set
			{
				this.port = value;
			}
		}

		/// <summary>
		/// Policy Manager settings: Authentication
		/// </summary>
		public AuthentTypes Authent
		{
			get
			{
				return this.authent;
			}
			set
			{
				this.authent = value;
			}
		}

		/// <summary>
		/// Policy Manager settings: Notify
		/// </summary>
		public NotificationTypes Notify
		{
			get
			{
				return this.notify;
			}
			set
			{
				this.notify = value;
			}
		}

		/// <summary>
		/// Policy Manager settings: Display user account information with job
		/// </summary>
		public bool DisplayUserAcctInfo
		{
			get
			{
				return this.displayUserAcctInfo;
			}
			set
			{
				this.displayUserAcctInfo = value;
			}
		}

	}
}
