using System;
using System.Collections;
using System.Collections.Generic;

namespace Fenvevo.Host.HostController
{
	// The WMI classes HostController.cs uses (GetSystemInfo, IsServerSupportRPC), under the
	// System.Management names it writes; declared in this namespace, they are the ones its code
	// sees, so that code stays as it is. On Windows each call goes to System.Management. Mono
	// does not implement System.Management (its constructors throw NotImplementedException), so
	// elsewhere the connection and the queries go to the host stand-in beside this assembly
	// (HostPC.dll, class HostPC.Wmi, stubs/HostPC), which answers from its hosts file and
	// refuses a wrong account with UnauthorizedAccessException and an unknown host with
	// COMException, as WMI does.

	public class ConnectionOptions
	{
		public string Username { get; set; }
		public string Password { get; set; }
		public System.Management.ImpersonationLevel Impersonation { get; set; }
	}

	public class ManagementPath
	{
		public ManagementPath(string path)
		{
			Path = path;
		}

		public string Path { get; private set; }

		/// <summary>
		/// The server of a \\server\namespace path.
		/// </summary>
		public string Server
		{
			get
			{
				string s = Path.TrimStart('\\');
				int n = s.IndexOf('\\');
				return (n < 0) ? s : s.Substring(0, n);
			}
		}
	}

	public class ManagementScope
	{
		private readonly ManagementPath path;
		private System.Management.ManagementScope scope;

		public ManagementScope(ManagementPath path, ConnectionOptions options)
		{
			this.path = path;
			Options = options;
		}

		public ConnectionOptions Options { get; private set; }

		public void Connect()
		{
			if (!Win32Native.IsWindows)
			{
				Win32Native.CallHostSide("HostPC.Wmi", "Connect", path.Server, Options.Username, Options.Password);
				return;
			}
			System.Management.ConnectionOptions options = new System.Management.ConnectionOptions();
			options.Username = Options.Username;
			options.Password = Options.Password;
			options.Impersonation = Options.Impersonation;
			scope = new System.Management.ManagementScope(new System.Management.ManagementPath(path.Path), options);
			try
			{
				scope.Connect();
			}
			catch (System.Management.ManagementException e)
			{
				throw new ManagementException(e.ErrorCode, e.Message, e);
			}
		}

		internal List<ManagementObject> Query(string sQuery)
		{
			List<ManagementObject> result = new List<ManagementObject>();
			if (!Win32Native.IsWindows)
			{
				foreach (IDictionary row in (IEnumerable)Win32Native.CallHostSide("HostPC.Wmi", "Query", path.Server, Options.Username, Options.Password, sQuery))
				{
					result.Add(new ManagementObject(row));
				}
				return result;
			}
			if (scope == null)
			{
				Connect();
			}
			try
			{
				foreach (System.Management.ManagementBaseObject obj in new System.Management.ManagementObjectSearcher(scope, new System.Management.ObjectQuery(sQuery)).Get())
				{
					Hashtable row = new Hashtable();
					foreach (System.Management.PropertyData property in obj.Properties)
					{
						row[property.Name] = property.Value;
					}
					result.Add(new ManagementObject(row));
				}
			}
			catch (System.Management.ManagementException e)
			{
				throw new ManagementException(e.ErrorCode, e.Message, e);
			}
			return result;
		}
	}

	public class ObjectQuery
	{
		public ObjectQuery(string query)
		{
			QueryString = query;
		}

		public string QueryString { get; private set; }
	}

	public class ManagementObjectSearcher
	{
		private readonly ManagementScope scope;
		private readonly ObjectQuery query;

		public ManagementObjectSearcher(ManagementScope scope, ObjectQuery query)
		{
			this.scope = scope;
			this.query = query;
		}

		public ManagementObjectCollection Get()
		{
			return new ManagementObjectCollection(scope.Query(query.QueryString));
		}
	}

	public class ManagementObjectCollection : IEnumerable
	{
		private readonly List<ManagementObject> objects;

		internal ManagementObjectCollection(List<ManagementObject> objects)
		{
			this.objects = objects;
		}

		public int Count
		{
			get { return objects.Count; }
		}

		public IEnumerator GetEnumerator()
		{
			return objects.GetEnumerator();
		}
	}

	public class ManagementObject
	{
		private readonly Hashtable properties = new Hashtable(StringComparer.OrdinalIgnoreCase);

		internal ManagementObject(IDictionary row)
		{
			foreach (DictionaryEntry entry in row)
			{
				properties[entry.Key] = entry.Value;
			}
		}

		/// <summary>
		/// Property names match ignoring case, as in WMI; an absent property reads as null.
		/// </summary>
		public object this[string propertyName]
		{
			get { return properties[propertyName]; }
		}
	}

	public class ManagementException : Exception
	{
		public ManagementException(System.Management.ManagementStatus errorCode, string message, Exception inner)
			: base(message, inner)
		{
			ErrorCode = errorCode;
		}

		public System.Management.ManagementStatus ErrorCode { get; private set; }
	}
}
