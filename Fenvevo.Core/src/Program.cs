using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Resources;
using System.Windows.Forms;
using ICSharpCode.Core;
using log4net;
using Fenvevo.Core.Extension;
using Fenvevo.Core.Launcher;
using Fenvevo.Core.Services.Configuration;
using Fenvevo.Core.Workbench;
using Fenvevo.Core.Workspace;

namespace Fenvevo.Core
{
	/// <summary>
	/// The program's start: loads the properties, the core strings and every .addin beside the
	/// program, creates the parts' activators (Initialize, then Start), opens the workspace and
	/// shows the workbench; on exit closes the workspace and stops the activators. With a launcher's
	/// name as first argument it runs that launcher instead of the workbench.
	/// </summary>
	public static class Program
	{
		public const string ActivatorsPath = "/Fenvevo/Activators";
		/// <summary>Activators started once the workspace is open and the workbench shown (e.g. 019's WorkbenchAutoStart).</summary>
		public const string AutoStartPath = "/Fenvevo/Workbench/AutoStart";
		public const string LaunchersPath = "/Fenvevo/Launchers";

		static readonly ILog logger = LogManager.GetLogger("fenvevo.log");
		static readonly List<IActivator> activators = new List<IActivator>();

		/// <summary>The parts' activators, in the order they were started.</summary>
		public static List<IActivator> Activators {
			get { return activators; }
		}

		/// <summary>The user's folder for the program: &lt;application data&gt;/&lt;product&gt;.</summary>
		public static string DataDirectory {
			get { return Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), Configuration.ProductLabel); }
		}

		static string ProgramDirectory {
			get { return Path.GetDirectoryName(typeof(Program).Assembly.Location); }
		}

		[STAThread]
		static int Main(string[] args)
		{
			log4net.Config.BasicConfigurator.Configure(LogManager.GetRepository(typeof(Program).Assembly));
			((log4net.Repository.Hierarchy.Hierarchy)LogManager.GetRepository(typeof(Program).Assembly)).Root.Level = log4net.Core.Level.Info;
			Application.EnableVisualStyles();
			Application.SetCompatibleTextRenderingDefault(false);
			Application.ThreadException += delegate(object sender, System.Threading.ThreadExceptionEventArgs e) {
				logger.Error("Unhandled exception", e.Exception);
				MessageBox.Show(e.Exception.Message, Configuration.ProductLabel, MessageBoxButtons.OK, MessageBoxIcon.Error);
			};

			LoadServices(ProgramDirectory, DataDirectory);
			ILauncher launcher = args.Length > 0 ? FindLauncher(args[0]) : null;
			if (launcher != null)
				return RunLauncher(launcher, ParseParameters(args), DataDirectory);
			WorkbenchForm workbench = StartWorkbench(DataDirectory);
			try {
				Application.Run(workbench);
			} finally {
				Stop();
			}
			return 0;
		}

		/// <summary>Everything Main does to open the workbench, except running its message loop.</summary>
		public static WorkbenchForm Start(string addInDirectory, string dataDirectory)
		{
			LoadServices(addInDirectory, dataDirectory);
			return StartWorkbench(dataDirectory);
		}

		static void LoadServices(string addInDirectory, string dataDirectory)
		{
			PropertyService.Load(Path.Combine(dataDirectory, Configuration.ProductLabel + "Properties.xml"));
			ResourceService.RegisterNeutralStrings(new ResourceManager("Fenvevo.Core.Resources.StringResources", typeof(Program).Assembly));
			// The core's own add-in first, so its menus come before the parts' menus.
			string coreAddIn = Path.Combine(addInDirectory, "Fenvevo.Core.addin");
			if (File.Exists(coreAddIn))
				AddInTree.Load(coreAddIn, File.ReadAllText(coreAddIn));
			AddInTree.Load(addInDirectory);
		}

		static WorkbenchForm StartWorkbench(string dataDirectory)
		{
			WorkbenchForm workbench = new WorkbenchForm();
			StartActivators(workbench, ActivatorsPath);
			OpenWorkspace(dataDirectory);
			workbench.BuildFromAddInTree();
			workbench.Show();
			StartActivators(workbench, AutoStartPath);
			return workbench;
		}

		/// <summary>Creates every activator registered at the path, then initializes all, then starts all.</summary>
		static void StartActivators(object owner, string path)
		{
			Dictionary<string, string[]> args = new Dictionary<string, string[]>();
			AddInTreeNode node = AddInTree.GetTreeNode(path, false);
			if (node == null)
				return;
			List<IActivator> created = new List<IActivator>();
			foreach (Codon codon in node.Codons) {
				try {
					IActivator activator = (IActivator)codon.BuildItem(owner);
					activator.Owner = owner;
					created.Add(activator);
				} catch (Exception ex) {
					logger.Error("Program: activator " + codon.Id + " not created", ex);
				}
			}
			foreach (IActivator activator in created) {
				try {
					activator.Initialize(args);
				} catch (Exception ex) {
					logger.Error("Program: " + activator.GetType().FullName + ".Initialize failed", ex);
				}
			}
			foreach (IActivator activator in created) {
				try {
					activator.Start(args);
					activators.Add(activator);
				} catch (Exception ex) {
					logger.Error("Program: " + activator.GetType().FullName + ".Start failed", ex);
				}
			}
		}

		// ---- Workspace: where the program opens it (at start; a launcher's own one in RunLauncher) ----
		static void OpenWorkspace(string dataDirectory)
		{
			string directory = Environment.GetEnvironmentVariable("FENVEVO_WORKSPACE");
			WorkspaceManager.Instance.Open(string.IsNullOrEmpty(directory) ? Path.Combine(dataDirectory, "Workspace") : directory);
		}

		/// <summary>Closes the workbench if still open, closes the workspace, stops the activators and saves the properties.</summary>
		public static void Stop()
		{
			WorkbenchForm workbench = WorkbenchForm.Instance;
			if (workbench != null && !workbench.IsDisposed)
				workbench.Close();
			// ---- Workspace: the one place the program closes it (at exit) ----
			WorkspaceManager.Instance.Close();
			Dictionary<string, string[]> args = new Dictionary<string, string[]>();
			foreach (IActivator activator in activators) {
				try {
					activator.Stop(args);
				} catch (Exception ex) {
					logger.Error("Program: " + activator.GetType().FullName + ".Stop failed", ex);
				}
			}
			activators.Clear();
			PropertyService.Save();
		}

		static ILauncher FindLauncher(string name)
		{
			foreach (ILauncher launcher in AddInTree.BuildItems<ILauncher>(LaunchersPath, null, false))
				if (string.Equals(launcher.Name, name, StringComparison.OrdinalIgnoreCase))
					return launcher;
			return null;
		}

		/// <summary>"-w a -a 1.2.3.4 5.6.7.8 -sp" after the launcher name gives {w: [a], a: [1.2.3.4, 5.6.7.8], sp: []}.</summary>
		static Dictionary<string, string[]> ParseParameters(string[] args)
		{
			Dictionary<string, List<string>> lists = new Dictionary<string, List<string>>();
			List<string> values = null;
			for (int i = 1; i < args.Length; i++) {
				if (args[i].StartsWith("-"))
					lists[args[i].TrimStart('-')] = values = new List<string>();
				else if (values != null)
					values.Add(args[i]);
			}
			Dictionary<string, string[]> parameters = new Dictionary<string, string[]>();
			foreach (KeyValuePair<string, List<string>> entry in lists)
				parameters[entry.Key] = entry.Value.ToArray();
			return parameters;
		}

		/// <summary>Starts the parts without the workbench, behind a splash screen, and runs the launcher; a message tells of a failure.</summary>
		static int RunLauncher(ILauncher launcher, Dictionary<string, string[]> parameters, string dataDirectory)
		{
			Form splash = new Form();
			splash.FormBorderStyle = FormBorderStyle.None;
			splash.StartPosition = FormStartPosition.CenterScreen;
			splash.Size = new Size(360, 90);
			splash.Controls.Add(new Label { Dock = DockStyle.Fill, TextAlign = ContentAlignment.MiddleCenter, Text = Configuration.ProductLabel + Environment.NewLine + launcher.TranslatedName });
			splash.Show();
			Application.DoEvents();
			LauncherAppContext context = new LauncherAppContext(splash);

			StartActivators(null, ActivatorsPath);
			// The launcher's "-w" names its workspace folder; without it, the window start's workspace.
			string[] workspace;
			if (parameters.TryGetValue("w", out workspace) && workspace.Length > 0 && workspace[0].Length > 0)
				WorkspaceManager.Instance.Open(workspace[0]);
			else
				OpenWorkspace(dataDirectory);
			string error = launcher.ValidateParam(parameters);
			if (error == null)
				error = launcher.Launch(parameters, context);
			context.CloseSplashScreen();
			Stop();
			if (error == null)
				return 0;
			MessageBox.Show(error, Configuration.ProductLabel, MessageBoxButtons.OK, MessageBoxIcon.Error);
			return 1;
		}
	}
}
