using System;
using System.Windows.Forms;

namespace Fenvevo.Host.Applications.PrinterUnInstallationWizard
{
	static class Program
	{
		/// <summary>
		/// The main entry point for the application.
		/// </summary>
		[STAThread]
		static void Main()
		{
			// Both settings have to be applied before the first window is created.
			// SetCompatibleTextRenderingDefault throws if any window already exists.
			Application.EnableVisualStyles();
			Application.SetCompatibleTextRenderingDefault(false);
			
		}
	}
}
