using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using System.Xml.Linq;
using FirebirdSql.Data.FirebirdClient;
using DeviceStandIn;
using Fenvevo.Account.Applications.AccountInfo;
using Fenvevo.Core;
using Fenvevo.Device.Applications.AddDeviceWizard;
using Fenvevo.Device.Services.DeviceConnection.ValueObjects;
using Fenvevo.Core.Workbench;
using Fenvevo.Host.Applications.HostInfo;
using Fenvevo.Device.Applications.CommonDeviceProperties;
using Fenvevo.Host.HostController;
using Fenvevo.Host.Services.HostPolling;
using ICSharpCode.Core;
using Xunit;

namespace Fenvevo.Tests
{
	/// <summary>
	/// The program started on a new workspace with the stand-in hosts of tests/data/hosts/upgrade.xml
	/// (PRINTSRV1: 64-bit, PRINTSRV2: 32-bit, both taking LAB\admin); the INF files the wizards pick
	/// lie beside them (hostsdata/*.inf).
	/// </summary>
	public class UpgradeWizardFixture : IDisposable
	{
		public readonly string Data = Path.Combine(Path.GetTempPath(), "upgrade-" + Guid.NewGuid().ToString("N"));
		public readonly string Hosts;
		public readonly WorkbenchForm Workbench;

		public UpgradeWizardFixture()
		{
			Workbench = TestProgram.StartOnHosts(Data, "upgrade.xml", "127.0.0.2 PRINTSRV1", "127.0.0.3 PRINTSRV2");
			Hosts = Path.Combine(Data, "hosts.xml");
		}

		public void Dispose()
		{
			TestProgram.Stop();
			FbConnection.ClearAllPools();
			Directory.Delete(Data, true);
		}
	}

	public class UpgradeWizardTests : IClassFixture<UpgradeWizardFixture>
	{
		static readonly string HostsData = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "hostsdata");
		readonly UpgradeWizardFixture fixture;
		readonly HostInfoManager manager = HostInfoManager.Instance;
		/// <summary>Cancel the wizard once its INF files are taken (they are expected to be refused).</summary>
		bool giveUp;
		/// <summary>Runs on a wizard step as Next is pressed on it.</summary>
		Action<Control> atNext = delegate { };
		/// <summary>Texts of the message boxes the wizards showed.</summary>
		readonly List<string> messages = new List<string>();

		/// <summary>Each test starts from the stand-in hosts as the data file has them, polled with the domain login.</summary>
		public UpgradeWizardTests(UpgradeWizardFixture fixture)
		{
			this.fixture = fixture;
			File.Copy(Path.Combine(HostsData, "upgrade.xml"), fixture.Hosts, true);
			HostController.Instance.ShutDown(true);
			manager.DomainLogin = new HostLoginInfo { UserName = "admin", Password = "Secret", Domain = "LAB" };
			TestProgram.Poll(manager.DomainLogin, 40, "127.0.0.2", "127.0.0.3");
			WaitFor(() => manager.GetQueueViewData().Rows.Count == 4);
		}

		static void WaitFor(Func<bool> condition)
		{
			TestProgram.WaitFor(condition, 40);
		}

		static void Pump(int ms)
		{
			DateTime end = DateTime.Now.AddMilliseconds(ms);
			while (DateTime.Now < end) {
				Application.DoEvents();
				Thread.Sleep(20);
			}
		}

		/// <summary>Shows the manager view and selects the items, as a user does before opening a wizard (the views reload while polling ends, so the selection is made once they are still).</summary>
		void Select(string view, Func<int> selectedCount, params string[] ids)
		{
			fixture.Workbench.SelectManagerView(view);
			object mv = fixture.Workbench.ActiveManagerView;
			WaitFor(() => {
				Pump(300);
				((DefaultHostManagerView)mv).SetSelectedItems(new List<string>(ids));
				Pump(300);
				return selectedCount() == ids.Length;
			});
		}

		static IEnumerable<TreeNode> Nodes(TreeNodeCollection nodes)
		{
			foreach (TreeNode n in nodes) {
				yield return n;
				foreach (TreeNode m in Nodes(n.Nodes))
					yield return m;
			}
		}

		/// <summary>Checks a tree node as a mouse click does (the wizards count only user checks).</summary>
		static void Check(TreeView tree, TreeNode node)
		{
			node.Checked = true;
			typeof(TreeView).GetMethod("OnAfterCheck", BindingFlags.NonPublic | BindingFlags.Instance)
				.Invoke(tree, new object[] { new TreeViewEventArgs(node, TreeViewAction.ByMouse) });
		}

		/// <summary>The command the part's .addin registers at the path under the id, once its conditions enable it for the current selection (a host's refresh may be ending), as the menu or toolbar item runs it.</summary>
		static Action Registered(string path, string id)
		{
			Codon codon = AddInTree.GetTreeNode(path).Codons.Single(c => c.Id == id && c.AddIn.Name == "PrinterUpgradeWizard");
			WaitFor(() => codon.GetFailedAction(null) == ConditionFailedAction.Nothing);
			return ((ICommand)codon.BuildItem(null)).Run;
		}

		static T Find<T>(Control parent, string name) where T : Control
		{
			return (T)parent.Controls.Find(name, true).FirstOrDefault();
		}

		/// <summary>
		/// Runs the command and drives what it opens, from a timer on the UI thread: message boxes are
		/// answered OK (their texts kept); the first wizard step gets the test's action (true: it is
		/// done); an INF step gets one Have Disk pass per INF file, where the Have Disk dialog browses
		/// to the file and takes it; other steps go on with Next once it is enabled; the result window
		/// is closed once its run has ended.
		/// </summary>
		void Drive(Action command, Func<Control, bool> firstStep, params string[] infs)
		{
			Queue<string> files = new Queue<string>(infs);
			string inf = null;
			HashSet<Control> done = new HashSet<Control>();
			bool browsed = false, first = true;
			HashSet<Form> opened = new HashSet<Form>();
			DateTime end = DateTime.Now.AddMinutes(1);
			bool timedOut = false;
			System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 150 };
			timer.Tick += delegate {
				List<Form> forms = Application.OpenForms.Cast<Form>().Where(f => f != fixture.Workbench && f.Visible).ToList();
				if (forms.Count == 0)
					return;
				if (DateTime.Now > end) {
					// Stuck: every window ends its modal loop (Mono does not close a disabled form).
					timedOut = true;
					forms.Reverse();
					foreach (Form form in forms) {
						form.Enabled = true;
						form.DialogResult = DialogResult.Cancel;
					}
					return;
				}
				Form top = forms.Last();
				opened.UnionWith(forms);
				switch (top.GetType().Name) {
				case "MessageBoxForm":
					messages.Add((string)top.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(top));
					top.BeginInvoke(new MethodInvoker(top.Controls.OfType<Button>().First().PerformClick));
					return;
				case "HaveDiskDlg":
					if (Find<ListBox>(top, "lsbDevices").Items.Count > 0) {
						browsed = false;
						top.BeginInvoke(new MethodInvoker(Find<Button>(top, "btnOk").PerformClick));
					} else if (!browsed) {
						browsed = true;
						top.BeginInvoke(new MethodInvoker(Find<Button>(top, "btnBrowse").PerformClick));
					}
					return;
				}
				if (top.GetType().FullName == "System.Windows.Forms.CommonDialog+DialogForm") {
					// Mono's file dialog: the file name box, then Open.
					top.Controls.OfType<ComboBox>().First(c => c.GetType() == typeof(ComboBox) && !c.Text.Contains("*.inf")).Text = inf;
					top.BeginInvoke(new MethodInvoker(top.Controls.OfType<Button>().First(b => b.Text == "Open").PerformClick));
					return;
				}
				Control current = top.Controls.OfType<UserControl>().FirstOrDefault();
				Button next = Find<Button>(top, "buttonNext");
				if (current != null && next != null) {
					Label busy = Find<Label>(current, "lbMsg");
					if (!top.Enabled || (busy != null && busy.Visible) || done.Contains(current))
						return;
					Button haveDisk = Find<Button>(current, "button_havedisk");
					if (first && firstStep != null) {
						if (!firstStep(current))
							return;
						first = false;
					} else if (haveDisk != null && files.Count > 0) {
						inf = files.Dequeue();
						top.BeginInvoke(new MethodInvoker(haveDisk.PerformClick));
						return;
					}
					if (haveDisk != null && files.Count == 0 && giveUp) {
						// The INF files are refused: the user gives up.
						done.Add(current);
						top.BeginInvoke(new MethodInvoker(Find<Button>(top, "buttonCancel").PerformClick));
						return;
					}
					if (next.Enabled) {
						done.Add(current);
						atNext(current);
						top.BeginInvoke(new MethodInvoker(next.PerformClick));
					}
					return;
				}
				Button close = Find<Button>(top, "button2");
				if (close != null && close.Enabled) {
					top.BeginInvoke(new MethodInvoker(close.PerformClick));
					return;
				}
			};
			timer.Start();
			try {
				command();
			} finally {
				timer.Dispose();
				// Closed modal windows are only hidden: dispose them here, not in a finalizer.
				foreach (Form form in opened)
					form.Dispose();
			}
			Assert.False(timedOut, "a wizard window stayed open");
		}

		/// <summary>The driver's version on the stand-in host, as its data file now holds it.</summary>
		string Installed(string host, string driver, string env)
		{
			XElement element = XDocument.Load(fixture.Hosts).Root.Elements("host").Single(h => (string)h.Attribute("name") == host)
				.Elements("driver").SingleOrDefault(d => (string)d.Attribute("name") == driver && (string)d.Attribute("env") == env);
			return element == null ? null : (string)element.Attribute("version");
		}

		[Fact]
		public void HostViewUpgradeInstallsTheNewerDriverOnTheHost()
		{
			Select("HostInfo_MV_Hosts", () => manager.GetSelectedHosts().Count, "PRINTSRV2");

			Drive(Registered("/Fenvevo/HostInfoList/ContextMenu", "UpgradeDriver"), current => {
				TreeView tree = Find<TreeView>(current, "treeView_upgrade");
				TreeNode node = Nodes(tree.Nodes).FirstOrDefault(n => n.Text == "Jalrovik FS-1020D KX");
				if (node == null)
					return false;
				Check(tree, node);
				return true;
			}, Path.Combine(HostsData, "jkx86.inf"));

			Assert.Empty(messages);
			Assert.Equal("5.3.2211.0", Installed("PRINTSRV2", "Jalrovik FS-1020D KX", "Windows NT x86"));
			WaitFor(() => DriverViewVersion("PRINTSRV2", "Jalrovik FS-1020D KX") == "5.3.2211.0");
		}

		/// <summary>A driver without a model data file (not supported) is refused; the user then checks a supported one and the wizard goes on to install it.</summary>
		[Fact]
		public void HostViewRefusalThenSupportedDriverProceeds()
		{
			File.WriteAllText(fixture.Hosts, File.ReadAllText(fixture.Hosts).Replace("<printer name=\"Text\"",
				"<driver name=\"Jalrovik Classic\" env=\"Windows x64\" version=\"1.0.0.0\" manufacturer=\"Jalrovik\" dataFile=\"JKCL.DLL\" /><printer name=\"Classic\" driver=\"Jalrovik Classic\" port=\"LPT1:\" /><printer name=\"Text\""));
			Select("HostInfo_MV_Hosts", () => manager.GetSelectedHosts().Count, "PRINTSRV1");

			Drive(Registered("/Fenvevo/HostInfoList/ContextMenu", "UpgradeDriver"), current => {
				TreeView tree = Find<TreeView>(current, "treeView_upgrade");
				TreeNode unsupported = Nodes(tree.Nodes).FirstOrDefault(n => n.Text == "Jalrovik Classic");
				if (unsupported == null || unsupported.Checked)
					return false;
				if (messages.Count == 0) {
					Check(tree, unsupported);
					current.BeginInvoke(new MethodInvoker(Find<Button>(current.FindForm(), "buttonNext").PerformClick));
					return false;
				}
				foreach (TreeNode node in Nodes(tree.Nodes).Where(n => n.Text == "Jalrovik FS-2000D KX").ToList())
					Check(tree, node);
				return true;
			}, Path.Combine(HostsData, "jkx64new.inf"), Path.Combine(HostsData, "jkx86.inf"));

			Assert.Equal(new[] { "Upgrading this printer driver is not supported." }, messages);
			Assert.Equal("5.3.2211.0", Installed("PRINTSRV1", "Jalrovik FS-2000D KX", "Windows x64"));
		}

		string DriverViewVersion(string host, string driver)
		{
			System.Data.DataRow[] rows = manager.GetDriverViewData().Select("HOST_NAME = '" + host + "' AND DRIVER_NAME = '" + driver + "'");
			return rows.Length == 1 ? rows[0]["DRIVER_VERSION"].ToString() : null;
		}

		/// <summary>Manages the added device and waits until the accounting devices view lists and selects it alone.</summary>
		void ManageAndSelect(string id)
		{
			fixture.Workbench.SelectManagerView(AccountInfo.MGN_VIEW_ID_ACCOUNTING_DEVICES);
			AccountInfoTests.Modal(() => AccountInfo.Instance.ManageUnmanageDevices(new List<string> { id }, true));
			WaitFor(() => {
				fixture.Workbench.SelectManagerView(AccountInfo.MGN_VIEW_ID_ACCOUNTING_DEVICES);
				fixture.Workbench.ActiveManagerView.SelectAll();
				Application.DoEvents();
				return fixture.Workbench.ActiveManagerView.SelectedItemIds.SequenceEqual(new[] { id });
			});
		}

		/// <summary>The device view's host step: checks PRINTSRV2 once it is listed.</summary>
		static bool CheckPrintsrv2(Control current)
		{
			ListViewItem host = Find<ListView>(current, "getList").Items.Cast<ListViewItem>().FirstOrDefault(i => i.Text == "PRINTSRV2");
			if (host == null)
				return false;
			host.Checked = true;
			return true;
		}

		/// <summary>A stand-in printer of model TestLP-31 in the accounting devices view: its driver is PRINTSRV2's "Jalrovik TestLP-31 KX".</summary>
		[Fact]
		public void DeviceViewUpgradeInstallsTheDriverOfTheDeviceModelOnTheChosenHost()
		{
			string data = Path.Combine(fixture.Data, "snmp-device.xml");
			File.WriteAllText(data, File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "devicedata", "snmp-device.xml")).Replace("serial=\"STI", "serial=\"UPG"));
			StandInDevice device = new StandInDevice(data, 0, 0, 0, null);
			device.Start();
			try {
				ConnectionInfo connection = new ConnectionInfo();
				connection.IpAddress = "127.0.0.1";
				connection.SnmpPort = device.SnmpPort;
				connection.SoapPort = device.SoapPort;
				connection.TcpPort = device.TcpPort;
				connection.Timeout = 5000;
				connection.Login.UserAccessLogin = "Admin";
				connection.Login.UserAccessPassword = "Admin";
				connection.Login.AccountingAdministratorCode = device.State.AdminCode;
				string id = AddDeviceWizard.AddDevice(connection);
				ManageAndSelect(id);

				Drive(Registered("/Fenvevo/AccountingDevicesList/Toolbar", "UpgradePrinter"), CheckPrintsrv2, Path.Combine(HostsData, "jkx86.inf"));
			} finally {
				device.Stop();
			}

			Assert.Empty(messages);
			Assert.Equal("5.3.2211.0", Installed("PRINTSRV2", "Jalrovik TestLP-31 KX", "Windows NT x86"));
			Assert.Equal("5.1.2.0", Installed("PRINTSRV2", "Jalrovik FS-1020D KX", "Windows NT x86"));
			WaitFor(() => DriverViewVersion("PRINTSRV2", "Jalrovik TestLP-31 KX") == "5.3.2211.0");
		}

		/// <summary>PRINTSRV2's printer of the device model's driver is deleted by the time the device view upgrade is confirmed: Finish shows the error and the wizard closes; nothing is installed.</summary>
		[Fact]
		public void DeviceViewUpgradeClosesWhenNoPrinterOnTheHostUsesTheDriverAtFinish()
		{
			atNext = step => {
				if (step.GetType().Name == "UpgradeConfirmSetting")
					File.WriteAllText(fixture.Hosts, File.ReadAllText(fixture.Hosts).Replace("<printer name=\"Floor\" driver=\"Jalrovik TestLP-31 KX\" port=\"IP_127.0.0.11\" share=\"\" default=\"0\" comment=\"\" plugins=\"\" />", ""));
			};
			string data = Path.Combine(fixture.Data, "snmp-device.xml");
			File.WriteAllText(data, File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "devicedata", "snmp-device.xml")).Replace("serial=\"STI", "serial=\"UPG"));
			StandInDevice device;
			string id = TestProgram.AddDevice(data, out device, 5000);
			try {
				ManageAndSelect(id);

				Drive(Registered("/Fenvevo/AccountingDevicesList/Toolbar", "UpgradePrinter"), CheckPrintsrv2, Path.Combine(HostsData, "jkx86.inf"));
			} finally {
				device.Stop();
			}

			Assert.Equal(new[] { LocalizeManager.GetLocalized("error_case_check") }, messages);
			Assert.Equal("5.1.2.0", Installed("PRINTSRV2", "Jalrovik TestLP-31 KX", "Windows NT x86"));
		}

		/// <summary>Next on the device view upgrade's host step with no host checked, with the UI thread checks on: the step asks for a host (the user then cancels).</summary>
		[Fact]
		public void DeviceViewHostStepAsksForAHostWithTheUIThreadChecked()
		{
			string data = Path.Combine(fixture.Data, "snmp-device.xml");
			File.WriteAllText(data, File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "devicedata", "snmp-device.xml")).Replace("serial=\"STI", "serial=\"UPG"));
			StandInDevice device;
			string id = TestProgram.AddDevice(data, out device, 5000);
			bool next = false, cancel = false;
			try {
				ManageAndSelect(id);

				Drive(Registered("/Fenvevo/AccountingDevicesList/Toolbar", "UpgradePrinter"), current => {
					if (!next) {
						next = true;
						Control.CheckForIllegalCrossThreadCalls = true;
						current.BeginInvoke(new MethodInvoker(Find<Button>(current.FindForm(), "buttonNext").PerformClick));
					} else if (messages.Count > 0 && !cancel) {
						cancel = true;
						current.BeginInvoke(new MethodInvoker(Find<Button>(current.FindForm(), "buttonCancel").PerformClick));
					}
					return false;
				});
			} finally {
				Control.CheckForIllegalCrossThreadCalls = false;
				device.Stop();
			}

			Assert.Equal(new[] { "Select at least one host." }, messages);
		}

		[Fact]
		public void DriverViewUpgradeInstallsBothArchitecturesOfTheDriver()
		{
			Select("HostInfo_MV_Drivers", () => manager.GetSelectedDrivers().Count, "Jalrovik FS-2000D KX,PRINTSRV1");

			Drive(Registered("/Fenvevo/DriverInfoList/ContextMenu", "UpgradeDriver"), null, Path.Combine(HostsData, "jkx86.inf"), Path.Combine(HostsData, "jkx64new.inf"));

			Assert.Empty(messages);
			Assert.Equal("5.3.2211.0", Installed("PRINTSRV1", "Jalrovik FS-2000D KX", "Windows NT x86"));
			Assert.Equal("5.3.2211.0", Installed("PRINTSRV1", "Jalrovik FS-2000D KX", "Windows x64"));
			Assert.Equal("5.2.1106.0", Installed("PRINTSRV1", "Jalrovik FS-4020DN KX", "Windows x64"));
			WaitFor(() => DriverViewVersion("PRINTSRV1", "Jalrovik FS-2000D KX") == "5.3.2211.0");
		}

		/// <summary>An INF older than the installed driver (5.2.0.0 against 5.2.1106.0: lower in the third part only) is refused with the wizard's message; nothing is installed.</summary>
		[Fact]
		public void OlderInfIsRefusedAndTheHostKeepsItsDriver()
		{
			Select("HostInfo_MV_Drivers", () => manager.GetSelectedDrivers().Count, "Jalrovik FS-4020DN KX,PRINTSRV1");

			giveUp = true;
			Drive(Registered("/Fenvevo/DriverInfoList/Toolbar", "UpgradeDriver"), null, Path.Combine(HostsData, "jkold64.inf"));

			Assert.Equal(new[] { LocalizeManager.GetLocalized("inf_lowerversion_compared_prev_file") }, messages);
			Assert.Equal("5.2.1106.0", Installed("PRINTSRV1", "Jalrovik FS-4020DN KX", "Windows x64"));
		}

		/// <summary>The upgrade controller's additional driver check, for PRINTSRV2's x64 copy of "Jalrovik FS-1020D KX" at the installed version against jkx64new.inf at the INF version, the host's printer drivers as given.</summary>
		bool CheckAdditionalDriver(string installed, int[] inf, params string[] printerDrivers)
		{
			Assembly part = typeof(Fenvevo.Host.Applications.PrinterUpgradeWizard.HaveDiskDlg).Assembly;
			object parameters = System.Activator.CreateInstance(part.GetType("Fenvevo.Host.Applications.PrinterUpgradeWizard.PrinterUpgradeParam"), true);
			var host = new Fenvevo.Host.Applications.PrinterUpgradeWizard.HostProperties("PRINTSRV2");
			host.AddlDriverParam.Add(new Fenvevo.Host.Applications.PrinterUpgradeWizard.AddtionalDriverParam { AddlDriverName = "Jalrovik FS-1020D KX", Addl_Bit_Type = "x64", AddlDriver_Version = installed });
			foreach (string driver in printerDrivers)
				host.Printer_DriverParam.Add(new Fenvevo.Host.Applications.PrinterUpgradeWizard.PrinterDriverParam { DriverName = driver });
			((List<Fenvevo.Host.Applications.PrinterUpgradeWizard.HostProperties>)parameters.GetType().GetProperty("HostPropertyList").GetValue(parameters)).Add(host);
			object controller = System.Activator.CreateInstance(part.GetType("Fenvevo.Host.Applications.PrinterUpgradeWizard.PrinterUpgradeController"), true);
			bool result = false;
			Drive(() => result = (bool)controller.GetType().GetMethod("checkForAddlDriver").Invoke(controller, new object[] { 0, HostController.EEnvironment.x64, "Jalrovik FS-1020D KX", inf, parameters, Path.Combine(HostsData, "jkx64new.inf") }), null);
			return result;
		}

		/// <summary>The additional driver's own name is looked up among the INF's models, not that of the host's printer driver at the same position.</summary>
		[Fact]
		public void AdditionalDriverCheckTakesAnInfWithTheAdditionalDriversModel()
		{
			Assert.True(CheckAdditionalDriver("5.1.2.0", new[] { 5, 3, 2211, 0 }, "Generic / Text Only"));
			Assert.Empty(messages);
		}

		/// <summary>An INF lower in the first part (5.3.2211.0 against 6.0.0.0) is refused though a later part is higher.</summary>
		[Fact]
		public void AdditionalDriverCheckRefusesAnInfLowerInTheFirstPart()
		{
			Assert.False(CheckAdditionalDriver("6.0.0.0", new[] { 5, 3, 2211, 0 }));
			Assert.Equal(new[] { "The version of the additional driver Jalrovik FS-1020D KX in the selected INF file is not newer than the installed one." }, messages);
		}

		/// <summary>A driver install given no driver type installs the x64 driver and returns the host's code.</summary>
		[Fact]
		public void DriverInstallationWithoutATypeInstallsTheX64Driver()
		{
			Assembly part = typeof(Fenvevo.Host.Applications.PrinterUpgradeWizard.HaveDiskDlg).Assembly;
			object controller = System.Activator.CreateInstance(part.GetType("Fenvevo.Host.Applications.PrinterUpgradeWizard.PrinterUpgradeController"), true);
			object code = controller.GetType().GetMethod("DriverInstallation").Invoke(controller, new object[] { "PRINTSRV1", "Jalrovik FS-2000D KX", Path.Combine(HostsData, "jkx64new.inf"), null, true });
			Assert.Equal(0, code);
			Assert.Equal("5.3.2211.0", Installed("PRINTSRV1", "Jalrovik FS-2000D KX", "Windows x64"));
		}

		[Fact]
		public void QueueViewUpgradeInstallsTheQueueDriver()
		{
			Select("HostInfo_MV_Queues", () => manager.GetSelectedQueues().Count, "Office,PRINTSRV1");

			Drive(Registered("/Fenvevo/QueueInfoList/ContextMenu", "UpgradeDriver"), null, Path.Combine(HostsData, "jkx86.inf"), Path.Combine(HostsData, "jkx64new.inf"));

			Assert.Empty(messages);
			Assert.Equal("5.3.2211.0", Installed("PRINTSRV1", "Jalrovik FS-2000D KX", "Windows NT x86"));
			Assert.Equal("5.3.2211.0", Installed("PRINTSRV1", "Jalrovik FS-2000D KX", "Windows x64"));
			WaitFor(() => DriverViewVersion("PRINTSRV1", "Jalrovik FS-2000D KX") == "5.3.2211.0");
		}

		[Fact]
		public void QueueViewInstallsTheAdditionalDriverOfTheOtherArchitecture()
		{
			Select("HostInfo_MV_Queues", () => manager.GetSelectedQueues().Count, "Lab,PRINTSRV2");

			Drive(Registered("/Fenvevo/QueueInfoList/ContextMenu", "InstallAddlDriver"), null, Path.Combine(HostsData, "jkx64new.inf"));

			Assert.Empty(messages);
			Assert.Equal("5.3.2211.0", Installed("PRINTSRV2", "Jalrovik FS-1020D KX", "Windows x64"));
			Assert.Equal("5.1.2.0", Installed("PRINTSRV2", "Jalrovik FS-1020D KX", "Windows NT x86"));
			Pump(2000);  // the host's refresh the wizard started ends
		}

		/// <summary>The host's login fails by the time the additional driver is confirmed: Finish shows the error and the wizard closes (Mono closes no disabled form); nothing is installed.</summary>
		[Fact]
		public void AdditionalDriverWizardClosesWhenTheHostFailsAtFinish()
		{
			Select("HostInfo_MV_Queues", () => manager.GetSelectedQueues().Count, "Lab,PRINTSRV2");
			atNext = step => {
				if (step.GetType().Name == "QVAddlConfirmSetting")
					File.WriteAllText(fixture.Hosts, File.ReadAllText(fixture.Hosts).Replace("password=\"Secret\"", "password=\"Changed\""));
			};

			Drive(Registered("/Fenvevo/QueueInfoList/ContextMenu", "InstallAddlDriver"), null, Path.Combine(HostsData, "jkx64new.inf"));

			Assert.Equal(new[] { LocalizeManager.GetLocalized("error_case_check") }, messages);
			Assert.Null(Installed("PRINTSRV2", "Jalrovik FS-1020D KX", "Windows x64"));
		}

		/// <summary>The host's login fails by the time the upgrade or the additional driver is confirmed, with the UI thread checks on as a debugger has them: Finish shows the error and the wizard closes; nothing is installed.</summary>
		[Theory]
		[InlineData("HostInfo_MV_Drivers", "UpgradeDriver", "Jalrovik FS-2000D KX,PRINTSRV1", "DVUpgradeConfirmSetting", "jkx86.inf", "jkx64new.inf")]
		[InlineData("HostInfo_MV_Queues", "UpgradeDriver", "Office,PRINTSRV1", "QVUpgradeConfirmSetting", "jkx86.inf", "jkx64new.inf")]
		[InlineData("HostInfo_MV_Queues", "InstallAddlDriver", "Lab,PRINTSRV2", "QVAddlConfirmSetting", "jkx64new.inf")]
		public void WizardClosesWhenTheHostFailsAtFinishWithTheUIThreadChecked(string view, string command, string item, string confirmStep, params string[] infs)
		{
			Select(view, () => view == "HostInfo_MV_Drivers" ? manager.GetSelectedDrivers().Count : manager.GetSelectedQueues().Count, item);
			Func<string> drivers = () => string.Join("\n", XDocument.Load(fixture.Hosts).Descendants("driver").Select(d => d.ToString()));
			string before = drivers();
			atNext = step => {
				if (step.GetType().Name == confirmStep) {
					File.WriteAllText(fixture.Hosts, File.ReadAllText(fixture.Hosts).Replace("password=\"Secret\"", "password=\"Changed\""));
					Control.CheckForIllegalCrossThreadCalls = true;
				}
			};

			try {
				Drive(Registered(view == "HostInfo_MV_Drivers" ? "/Fenvevo/DriverInfoList/ContextMenu" : "/Fenvevo/QueueInfoList/ContextMenu", command), null, infs.Select(inf => Path.Combine(HostsData, inf)).ToArray());
			} finally {
				Control.CheckForIllegalCrossThreadCalls = false;
			}

			Assert.Equal(new[] { LocalizeManager.GetLocalized("error_case_check") }, messages);
			Assert.Equal(before, drivers());
		}

		/// <summary>The queue upgrade's or the additional driver's INF path is empty at Finish (the file system takes no such name, so the check throws), with the UI thread checks on: Finish shows the error and the wizard closes; nothing is installed.</summary>
		[Theory]
		[InlineData("UpgradeDriver", "Office,PRINTSRV1", "QVUpgradeConfirmSetting", "jkx86.inf", "jkx64new.inf")]
		[InlineData("InstallAddlDriver", "Lab,PRINTSRV2", "QVAddlConfirmSetting", "jkx64new.inf")]
		public void QueueWizardClosesWhenTheInfPathIsEmptyAtFinish(string command, string item, string confirmStep, params string[] infs)
		{
			Select("HostInfo_MV_Queues", () => manager.GetSelectedQueues().Count, item);
			Func<string> drivers = () => string.Join("\n", XDocument.Load(fixture.Hosts).Descendants("driver").Select(d => d.ToString()));
			string before = drivers();
			atNext = step => {
				if (step.GetType().Name == confirmStep) {
					object parameters = step.GetType().GetProperty("Parameters").GetValue(step);
					foreach (var host in (List<Fenvevo.Host.Applications.PrinterUpgradeWizard.HostProperties>)parameters.GetType().GetField("hostPropertyList").GetValue(parameters))
						foreach (var driver in host.Printer_DriverParam)
							driver.Inf_Filepath = driver.Inf_Filepath64 = "";
					Control.CheckForIllegalCrossThreadCalls = true;
				}
			};

			try {
				Drive(Registered("/Fenvevo/QueueInfoList/ContextMenu", command), null, infs.Select(inf => Path.Combine(HostsData, inf)).ToArray());
			} finally {
				Control.CheckForIllegalCrossThreadCalls = false;
			}

			Assert.Equal(new[] { LocalizeManager.GetLocalized("error_case_check") }, messages);
			Assert.Equal(before, drivers());
		}

		/// <summary>PRINTSRV1 (64-bit) no longer has the x64 copy of the chosen driver by the time the driver or queue upgrade loads, with the UI thread checks on: the first step shows the error and the wizard closes.</summary>
		[Theory]
		[InlineData("HostInfo_MV_Drivers", "/Fenvevo/DriverInfoList/ContextMenu", "Jalrovik FS-2000D KX,PRINTSRV1")]
		[InlineData("HostInfo_MV_Queues", "/Fenvevo/QueueInfoList/ContextMenu", "Office,PRINTSRV1")]
		public void WizardClosesWhenTheHostLacksTheDriverOfItsArchitectureAtLoadWithTheUIThreadChecked(string view, string path, string item)
		{
			Select(view, () => view == "HostInfo_MV_Drivers" ? manager.GetSelectedDrivers().Count : manager.GetSelectedQueues().Count, item);
			XDocument hosts = XDocument.Load(fixture.Hosts);
			hosts.Descendants("driver").Single(d => (string)d.Attribute("name") == "Jalrovik FS-2000D KX" && (string)d.Attribute("env") == "Windows x64").Remove();
			hosts.Save(fixture.Hosts);

			Control.CheckForIllegalCrossThreadCalls = true;
			try {
				Drive(Registered(path, "UpgradeDriver"), null);
			} finally {
				Control.CheckForIllegalCrossThreadCalls = false;
			}

			Assert.Equal(new[] { LocalizeManager.GetLocalized("error_case_check") }, messages);
		}

		/// <summary>The driver view upgrade's INF step with the UI thread checks on: its load-time scan of the hosts ends on the UI thread and the step waits for the INF files (the user then cancels).</summary>
		[Fact]
		public void DriverViewInfStepLoadsWithTheUIThreadChecked()
		{
			Select("HostInfo_MV_Drivers", () => manager.GetSelectedDrivers().Count, "Jalrovik FS-2000D KX,PRINTSRV1");

			giveUp = true;
			Control.CheckForIllegalCrossThreadCalls = true;
			try {
				Drive(Registered("/Fenvevo/DriverInfoList/ContextMenu", "UpgradeDriver"), null);
			} finally {
				Control.CheckForIllegalCrossThreadCalls = false;
			}

			Assert.Empty(messages);
		}

		/// <summary>The 32-bit text of a UI language that is not the environment's name.</summary>
		class TranslatedBitness : System.Resources.ResourceManager
		{
			public static bool On;

			public override string GetString(string name)
			{
				return On && name == "x_thirtytwo_bit" ? "32 bit" : null;
			}
		}

		/// <summary>Have Disk with the driver type check, in a UI language whose 32-bit text is not the environment's name: an x86 INF is taken for an x86 driver.</summary>
		[Fact]
		public void HaveDiskTypeCheckTakesAMatchingInfUnderATranslatedBitnessText()
		{
			ResourceService.RegisterNeutralStrings(new TranslatedBitness());
			TranslatedBitness.On = true;
			bool taken = false;
			try {
				using (var dlg = new Fenvevo.Host.Applications.PrinterUpgradeWizard.HaveDiskDlg(true, Fenvevo.Host.Applications.PrinterUpgradeWizard.DriverType.x86))
					Drive(() => taken = (bool)dlg.GetType().GetMethod("IsCorrectDriverType", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(dlg, new object[] { Path.Combine(HostsData, "jkx86.inf") }), null);
			} finally {
				TranslatedBitness.On = false;
			}

			Assert.Empty(messages);
			Assert.True(taken);
		}

		/// <summary>One queue name on both hosts, the second host's driver not supported (no model data file): the additional-driver wizard refuses it, though the queue's node is already in its tree.</summary>
		[Fact]
		public void AdditionalDriverWizardRefusesAnUnsupportedDriverUnderAQueueNameAlreadyShown()
		{
			File.WriteAllText(fixture.Hosts, File.ReadAllText(fixture.Hosts)
				.Replace("<printer name=\"Office\"", "<printer name=\"Shared\" driver=\"Jalrovik FS-4020DN KX\" port=\"LPT1:\" /><printer name=\"Office\"")
				.Replace("<printer name=\"Lab\"", "<driver name=\"Jalrovik Classic\" env=\"Windows NT x86\" version=\"1.0.0.0\" manufacturer=\"Jalrovik\" dataFile=\"JKCL.DLL\" /><printer name=\"Shared\" driver=\"Jalrovik Classic\" port=\"LPT1:\" /><printer name=\"Lab\""));
			TestProgram.Poll(manager.DomainLogin, 40, "127.0.0.2", "127.0.0.3");
			WaitFor(() => manager.GetQueueViewData().Rows.Count == 6);
			Pump(2000);  // the hosts' refresh the polling started ends
			Select("HostInfo_MV_Queues", () => manager.GetSelectedQueues().Count, "Shared,PRINTSRV1", "Shared,PRINTSRV2");

			giveUp = true;
			Drive(Registered("/Fenvevo/QueueInfoList/ContextMenu", "InstallAddlDriver"), null);

			Assert.Equal(new[] { "Upgrading this printer driver is not supported." }, messages);
		}
	}
}
