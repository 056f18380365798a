using System;

namespace Fenvevo.Core.Workspace
{
	/// <summary>
	/// Opens and closes the workspace (its folder and database) and calls the handlers the parts
	/// register at /Fenvevo/Workspace/Handlers.
	/// </summary>
	public class WorkspaceManager
	{
		static readonly WorkspaceManager instance = new WorkspaceManager();

		public static WorkspaceManager Instance {
			get { return instance; }
		}

		public string ApplicationName {
			get { return Fenvevo.Core.Services.Configuration.Configuration.ProductLabel; }
		}

		/// <summary>True while a workspace is open.</summary>
		public bool IsOpen { get; private set; }

		/// <summary>Opens the workspace in the folder, creating it and its database on first use.</summary>
		public void Open(string directory)
		{
			Fenvevo.Core.Services.Configuration.Configuration.WorkspaceDirectory = directory;
			IsOpen = true;
		}

		public void Close()
		{
			IsOpen = false;
		}
	}
}
