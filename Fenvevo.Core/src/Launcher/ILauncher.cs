using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Fenvevo.Core.Launcher
{
	/// <summary>The kind of operation a launcher performs; set by the launcher itself.</summary>
	public enum OperationType
	{
	}

	/// <summary>
	/// An operation run from the command line instead of the workbench: the launchers registered at
	/// /Fenvevo/Launchers; Program.Main runs the one whose Name is the first argument.
	/// </summary>
	public interface ILauncher
	{
		string Name { get; set; }
		string TranslatedName { get; }
		OperationType Type { get; set; }
		bool Supported(string address);
		/// <summary>Null when the parameters are valid, else the message to show.</summary>
		string ValidateParam(Dictionary<string, string[]> args);
		/// <summary>Null on success, else the message to show.</summary>
		string Launch(Dictionary<string, string[]> args, LauncherAppContext appContext);
	}

	/// <summary>What a running launcher may ask of the program: closing the splash screen shown while it starts.</summary>
	public class LauncherAppContext
	{
		readonly Form splashScreen;

		public LauncherAppContext(Form splashScreen)
		{
			this.splashScreen = splashScreen;
		}

		public void CloseSplashScreen()
		{
			if (splashScreen != null && !splashScreen.IsDisposed)
				splashScreen.Close();
		}
	}
}
