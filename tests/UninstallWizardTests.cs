using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using System.Xml.Linq;
using FirebirdSql.Data.FirebirdClient;
using Fenvevo.Account.Applications.AccountInfo;
using DeviceStandIn;
using Fenvevo.Core;
using Fenvevo.Core.Workbench;
using Fenvevo.Device.Applications.AddDeviceWizard;
using Fenvevo.Device.Data.DeviceInfoData;
using Fenvevo.Device.Services.DeviceConnection.ValueObjects;
using Fenvevo.Host.Applications.HostInfo;
using Fenvevo.Host.Data.HostInfoData;
using Fenvevo.Host.HostController;
using Fenvevo.Host.Services.HostPolling;
using ICSharpCode.Core;
using Xunit;

namespace Fenvevo.Tests
{
	/// <summary>
	/// The program started on a new workspace with the stand-in hosts of tests/data/hosts/uninstall.xml:
	/// UNSRV1 (x64) and UNSRV2 (x86) take the domain login LAB\admin, UNSRV3 only its own root login.
	/// Their names go into /etc/hosts when they do not resolve (the controller reads system
	/// information by name).
	/// </summary>
	public class UninstallWizardFixture : IDisposable
	{
		public readonly string Data = Path.Combine(Path.GetTempPath(), "uninstall-" + Guid.NewGuid().ToString("N"));
		public readonly string Hosts;
		public readonly WorkbenchForm Workbench;

		public UninstallWizardFixture()
		{
			Workbench = TestProgram.StartOnHosts(Data, "uninstall.xml", "127.0.0.4 UNSRV1", "127.0.0.5 UNSRV2", "127.0.0.6 UNSRV3");
			Hosts = Path.Combine(Data, "hosts.xml");
		}

		/// <summary>Waits for the refreshes the wizards start when they end (the controller is not to be shut down under them).</summary>
		public static void WaitForPollings()
		{
			System.Collections.Hashtable tasks = (System.Collections.Hashtable)typeof(PollingManager).GetField("ongoingTasks", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(PollingManager.Instance);
			DateTime end = DateTime.Now.AddSeconds(20);
			while (DateTime.Now < end) {
				lock (tasks) {
					if (tasks.Values.Cast<int>().All(n => n < 1))
						return;
				}
				Application.DoEvents();
				Thread.Sleep(50);
			}
		}

		public void Dispose()
		{
			WaitForPollings();
			// The host, driver and queue lists shown here are disposed while the program runs (left
			// to the finalizer, their tool strips fail when the test domain unloads).
			HostInfoManager manager = HostInfoManager.Instance;
			foreach (DefaultHostManagerView view in new DefaultHostManagerView[] { manager.HostView, manager.DriverView, manager.QueueView })
				view.ContentView.Dispose();
			TestProgram.Stop();
			FbConnection.ClearAllPools();
			Directory.Delete(Data, true);
		}
	}

	public class UninstallWizardTests : IClassFixture<UninstallWizardFixture>
	{
		static readonly HostLoginInfo Lab = new HostLoginInfo { UserName = "admin", Password = "Secret", Domain = "LAB" };
		static readonly HostLoginInfo Root = new HostLoginInfo { UserName = "root", Password = "Other", Domain = "" };
		readonly UninstallWizardFixture fixture;
		readonly HostInfoManager manager = HostInfoManager.Instance;
		readonly List<string> messages = new List<string>();

		/// <summary>Each test starts from the data file's hosts, polled into the views, with the logins above.</summary>
		public UninstallWizardTests(UninstallWizardFixture fixture)
		{
			this.fixture = fixture;
			UninstallWizardFixture.WaitForPollings();
			File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "hostsdata", "uninstall.xml"), fixture.Hosts, true);
			manager.DomainLogin = Lab;
			manager.SetHostLogin("UNSRV3", Root);
			TestProgram.Poll(Lab, 30, "UNSRV1", "UNSRV2");
			TestProgram.Poll(Root, 30, "UNSRV3");
			WaitFor(() => manager.GetQueueViewData().Rows.Count == 6);
			Pump(500);
		}

		static void WaitFor(Func<bool> condition)
		{
			TestProgram.WaitFor(condition, 30);
		}

		/// <summary>Handles the window messages for a while (the views reload on the pollings' events).</summary>
		static void Pump(int ms)
		{
			DateTime end = DateTime.Now.AddMilliseconds(ms);
			while (DateTime.Now < end) {
				Application.DoEvents();
				Thread.Sleep(20);
			}
		}

		/// <summary>
		/// Runs the command the add-in tree holds at the path under that id while the step runs
		/// against the windows it opens, at each timer tick, until the command returns. Message
		/// boxes are answered with their first button (Yes/OK) and their text kept in messages.
		/// Windows still open after 30 s are closed and the test fails.
		/// </summary>
		void Run(string path, string id, Func<Form, bool> step)
		{
			Codon codon = AddInTree.GetTreeNode(path).Codons.First(c => c.Id == id);
			AbstractCommand command = (AbstractCommand)codon.AddIn.CreateObject(codon["class"]);
			Drive(command.Run, step);
		}

		void Drive(Action action, Func<Form, bool> step)
		{
			bool timedOut = false;
			DateTime end = DateTime.Now.AddSeconds(30);
			System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 100 };
			HashSet<Form> shown = new HashSet<Form>();
			timer.Tick += delegate {
				foreach (Form form in Application.OpenForms.Cast<Form>().ToList()) {
					if (!(form is WorkbenchForm))
						shown.Add(form);
					if (DateTime.Now > end) {
						timedOut = true;
						// A window that refuses to close (a progress window whose routine still runs) is disposed.
						if (!(form is WorkbenchForm) && DateTime.Now > end.AddSeconds(2))
							form.Dispose();
						else if (!(form is WorkbenchForm))
							form.Close();
					} else if (form.GetType().Name == "MessageBoxForm" && form.Visible) {
						messages.Add((string)form.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form));
						Button first = form.Controls.OfType<Button>().OrderBy(b => b.Left).First();
						Click(first);
					} else if (form.Visible && form.Enabled && !(form is WorkbenchForm) && step(form)) {
						return;
					}
				}
			};
			// The wizards' own failures are kept (not the lists' repaints while a view reloads).
			ThreadExceptionEventHandler failed = (sender, e) => {
				if (e.Exception.StackTrace != null && e.Exception.StackTrace.Contains("PrinterUnInstallationWizard"))
					messages.Add("exception: " + e.Exception);
			};
			Application.ThreadException += failed;
			timer.Start();
			try {
				action();
			} finally {
				Application.ThreadException -= failed;
				timer.Dispose();
				// Closed modal windows are only hidden: disposed here, so none is left to the finalizer.
				foreach (Form form in shown)
					form.Dispose();
			}
			Assert.False(timedOut, "a window stayed open: " + string.Join(" | ", messages));
		}

		/// <summary>Selects the rows in the view, again until the selection stays (the view reloads on the pollings' events).</summary>
		static void Select(DefaultHostManagerView view, Func<int> selected, params string[] ids)
		{
			WaitFor(() => {
				view.SetSelectedItems(ids.ToList());
				Pump(400);
				return selected() == ids.Length;
			});
		}

		/// <summary>Clicks the button once the timer's tick has returned (Mono does not tick a timer again inside its own tick, e.g. under a window the click opens).</summary>
		static void Click(Button button)
		{
			button.BeginInvoke((MethodInvoker)button.PerformClick);
		}

		static T Find<T>(Form form, string name) where T : Control
		{
			Control[] found = form.Controls.Find(name, true);
			return found.Length == 0 ? null : (T)found[0];
		}

		/// <summary>The wizard's Next/Finish, clicked once it is enabled.</summary>
		static bool Next(Form dialog)
		{
			Button next = Find<Button>(dialog, "buttonNext");
			if (next == null || !next.Enabled)
				return false;
			Click(next);
			return true;
		}

		/// <summary>A result window done (its OK shown): its tree as lines "parent/child", then closed.</summary>
		static bool Results(Form form, string tree, List<string> lines)
		{
			Button ok = Find<Button>(form, "button2");
			if (ok == null || !ok.Enabled || lines.Count > 0)
				return false;
			Thread.Sleep(200);
			Application.DoEvents();
			foreach (TreeNode node in All(Find<TreeView>(form, tree).Nodes))
				lines.Add(node.Parent == null ? node.Text : node.Parent.Text + "/" + node.Text);
			Click(ok);
			return true;
		}

		static void Check(TreeNode node)
		{
			node.Checked = true;
			foreach (TreeNode child in node.Nodes)
				child.Checked = true;
		}

		static IEnumerable<TreeNode> All(TreeNodeCollection nodes)
		{
			foreach (TreeNode node in nodes) {
				yield return node;
				foreach (TreeNode child in All(node.Nodes))
					yield return child;
			}
		}

		/// <summary>The Delete key in the view's list, as 013's list handles it.</summary>
		static void PressDelete(DefaultHostManagerView view)
		{
			for (Type t = view.ContentView.GetType(); t != null; t = t.BaseType) {
				MethodInfo handler = t.GetMethod("dgvListView_KeyDown", BindingFlags.NonPublic | BindingFlags.Instance);
				if (handler != null) {
					handler.Invoke(view.ContentView, new object[] { null, new KeyEventArgs(Keys.Delete) });
					return;
				}
			}
		}

		/// <summary>A progress window whose routine has ended: its rows kept in lines, then closed.</summary>
		static bool Finished(Form form, List<string> lines)
		{
			Button close = form.GetType().Name == "LoadingWindow" ? form.Controls.OfType<Button>().FirstOrDefault(b => b.Visible && b.Enabled && b.Text == "Close") : null;
			if (close == null)
				return false;
			foreach (DataGridViewRow row in form.Controls.OfType<DataGridView>().First().Rows)
				lines.Add(string.Join("|", row.Cells.Cast<DataGridViewCell>().Skip(1).Select(c => c.Value as string).Where(v => !string.IsNullOrEmpty(v))));
			Click(close);
			return true;
		}

		XElement Host(string name)
		{
			return XDocument.Load(fixture.Hosts).Root.Elements("host").First(h => (string)h.Attribute("name") == name);
		}

		string[] Printers(string host)
		{
			return Host(host).Elements("printer").Select(p => (string)p.Attribute("name")).ToArray();
		}

		string[] Drivers(string host)
		{
			return Host(host).Elements("driver").Select(d => (string)d.Attribute("name") + " " + (string)d.Attribute("env")).ToArray();
		}

		bool QueueShown(string queue, string host)
		{
			return manager.GetQueueViewData().Select("QUEUE_NAME = '" + queue + "' AND HOST_NAME = '" + host + "'").Length > 0;
		}

		[Fact]
		public void HostViewUninstallsCheckedPrintersThenTheDriverAndItsOtherArchitecture()
		{
			fixture.Workbench.SelectManagerView("HostInfo_MV_Hosts");
			Select(manager.HostView, () => manager.GetSelectedHosts().Count, "UNSRV1");
			List<string> results = new List<string>();

			Run("/Fenvevo/HostInfoList/ContextMenu", "HostUnInstallPrinter", form => {
				TreeView tree = Find<TreeView>(form, "treeViewPrinterDriver");
				if (tree != null && tree.Nodes.Count == 1 && Find<Button>(form, "buttonNext").Enabled) {
					foreach (TreeNode node in tree.Nodes[0].Nodes)
						if (node.Text == "Jalrovik FS-2000D KX" || node.Text == "Additional Drivers")
							Check(node);
					return Next(form);
				}
				if (Find<TreeView>(form, "treeViewPD") != null)
					return Next(form);
				return Results(form, "treeViewProcess", results);
			});

			Assert.Empty(messages);
			Assert.Equal(new[] { "Front" }, Printers("UNSRV1"));
			Assert.Equal(new[] { "Jalrovik FS-4020DN KX Windows x64" }, Drivers("UNSRV1"));
			Assert.Contains("Jalrovik FS-2000D KX/Driver uninstalled", results);
			Assert.Contains("Jalrovik FS-2000D KX/Additional driver uninstalled", results);
			Assert.DoesNotContain(results, line => line.Contains("Failed"));
			WaitFor(() => !QueueShown("Office", "UNSRV1") && !QueueShown("Reception", "UNSRV1"));
		}

		[Fact]
		public void DeleteKeyInTheQueueViewDeletesTheQueuesEachWithItsHostsLogin()
		{
			fixture.Workbench.SelectManagerView("HostInfo_MV_Queues");
			Select(manager.QueueView, () => manager.GetSelectedQueues().Count, "Front,UNSRV1", "Desk,UNSRV3");
			List<string> failed = new List<string>();

			Drive(() => PressDelete(manager.QueueView), form => Finished(form, failed));

			Assert.Equal(new[] { "The selected print queues will be deleted. Do you want to continue?" }, messages);
			Assert.Empty(failed);
			Assert.Equal(new[] { "Office", "Reception" }, Printers("UNSRV1"));
			Assert.Empty(Printers("UNSRV3"));
			WaitFor(() => !QueueShown("Front", "UNSRV1") && !QueueShown("Desk", "UNSRV3"));
		}

		/// <summary>The driver wizard run on the selected drivers: Finish once the tree shows them.</summary>
		List<string> UninstallDrivers(params string[] ids)
		{
			fixture.Workbench.SelectManagerView("HostInfo_MV_Drivers");
			Select(manager.DriverView, () => manager.GetSelectedDrivers().Count, ids);
			List<string> results = new List<string>();
			Run("/Fenvevo/DriverInfoList/ContextMenu", "DriverUnInstallPrinter", form => {
				TreeView tree = Find<TreeView>(form, "treeViewUnInstall");
				if (tree != null && tree.Nodes.Count > 0)
					return Next(form);
				return Results(form, "treeViewUnInstallProcess", results);
			});
			return results;
		}

		[Fact]
		public void DriverViewUninstallsTheDriverWithThePrintersUsingIt()
		{
			List<string> results = UninstallDrivers("Jalrovik FS-1020D KX,UNSRV2");

			Assert.Empty(messages);
			Assert.Equal(new[] { "Hall" }, Printers("UNSRV2"));
			Assert.Equal(new[] { "Jalrovik FS-4020DN KX Windows NT x86" }, Drivers("UNSRV2"));
			Assert.Contains("UNSRV2/Driver uninstalled", results);
			WaitFor(() => !QueueShown("Lab", "UNSRV2") && manager.GetDriverViewData().Select("DRIVER_NAME = 'Jalrovik FS-1020D KX' AND HOST_NAME = 'UNSRV2'").Length == 0);
		}

		[Fact]
		public void DeniedHostIsReportedAsDeniedToSomeHostsOnlyWhenAnotherHostAccepts()
		{
			manager.RemoveHostLogin("UNSRV3");

			UninstallDrivers("Jalrovik FS-1020D KX,UNSRV3", "Jalrovik FS-1020D KX,UNSRV2");
			Assert.Equal(new[] { "Access is denied to some of the selected hosts." }, messages);
			messages.Clear();
			UninstallDrivers("Jalrovik FS-1020D KX,UNSRV3");
			Assert.Equal(new[] { "Access is denied to all of the selected hosts." }, messages);
			Assert.Equal(new[] { "Lab", "Hall" }, Printers("UNSRV2"));
			Assert.Equal(new[] { "Desk" }, Printers("UNSRV3"));
		}

		[Fact]
		public void DriverStillUsedByAnUncheckedPrinterIsReportedInUse()
		{
			fixture.Workbench.SelectManagerView("HostInfo_MV_Hosts");
			Select(manager.HostView, () => manager.GetSelectedHosts().Count, "UNSRV1");
			List<string> results = new List<string>();

			Run("/Fenvevo/HostInfoList/Toolbar", "HostUnInstallPrinter", form => {
				TreeView tree = Find<TreeView>(form, "treeViewPrinterDriver");
				if (tree != null && tree.Nodes.Count == 1 && Find<Button>(form, "buttonNext").Enabled) {
					TreeNode driver = tree.Nodes[0].Nodes.Cast<TreeNode>().First(n => n.Text == "Jalrovik FS-2000D KX");
					driver.Checked = true;
					driver.Nodes[0].Checked = true;
					return Next(form);
				}
				if (Find<TreeView>(form, "treeViewPD") != null)
					return Next(form);
				return Results(form, "treeViewProcess", results);
			});

			Assert.Contains("Jalrovik FS-2000D KX/The driver is in use", results);
			Assert.Equal(new[] { "Reception", "Front" }, Printers("UNSRV1"));
			Assert.Contains("Jalrovik FS-2000D KX Windows x64", Drivers("UNSRV1"));
		}

		[Fact]
		public void DeviceViewUninstallsTheDriversOfTheSelectedDevicesModelFromTheCheckedHosts()
		{
			// A stand-in device (model TestMFP-45) added as the add device wizard does; its model's driver on both hosts.
			string data = Path.Combine(fixture.Data, "soap-device.xml");
			File.WriteAllText(data, File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "devicedata", "soap-device.xml")).Replace("serial=\"STI", "serial=\"UWT"));
			StandInDevice device = null;
			try {
				string id = TestProgram.AddDevice(data, out device);
				XDocument hosts = XDocument.Load(fixture.Hosts);
				foreach (XElement host in hosts.Root.Elements("host").Take(2)) {
					string env = (string)host.Attribute("name") == "UNSRV1" ? "Windows x64" : "Windows NT x86";
					host.Element("driver").AddBeforeSelf(new XElement("driver", new XAttribute("name", "Jalrovik TestMFP-45 KX"), new XAttribute("env", env), new XAttribute("version", "6.0.1.0"), new XAttribute("displayVersion", "6.0.1"), new XAttribute("manufacturer", "Jalrovik"), new XAttribute("hardwareId", "JALROVIKTESTMFP-45"), new XAttribute("inf", "oem20.inf"), new XAttribute("dataFile", "JKT45.mdx")));
					host.Element("printer").AddBeforeSelf(new XElement("printer", new XAttribute("name", "Copier"), new XAttribute("driver", "Jalrovik TestMFP-45 KX"), new XAttribute("port", "LPT1:"), new XAttribute("share", ""), new XAttribute("default", "0"), new XAttribute("comment", ""), new XAttribute("plugins", "")));
				}
				hosts.Save(fixture.Hosts);
				TestProgram.Poll(Lab, 30, "UNSRV1", "UNSRV2");
				WaitFor(() => manager.GetAllDrivers().Count(d => d.DriverName == "Jalrovik TestMFP-45 KX") == 2);
				fixture.Workbench.SelectManagerView(AccountInfo.MGN_VIEW_ID_ACCOUNTING_DEVICES);
				WaitFor(() => {
					fixture.Workbench.ActiveManagerView.SelectAll();
					Pump(200);
					return fixture.Workbench.ActiveManagerView.SelectedItemIds.Contains(id);
				});
				List<string> results = new List<string>();

				Run("/Fenvevo/AccountingDevicesList/ContextMenu", "UnInstallPrinterFromDeviceView", form => {
					ListView list = Find<ListView>(form, "getList");
					if (list != null && list.Items.Count == 2 && !Find<Label>(form, "lbMsg").Visible) {
						foreach (ListViewItem item in list.Items)
							item.Checked = true;
						return Next(form);
					}
					TreeView tree = Find<TreeView>(form, "treeViewPrinterDriver");
					if (tree != null && tree.Nodes.Count == 2 && Find<Button>(form, "buttonNext").Enabled && !Find<Label>(form, "lbMsg").Visible)
						return Next(form);
					if (Find<TreeView>(form, "treeViewPD") != null)
						return Next(form);
					return Results(form, "treeViewProcess", results);
				});

				Assert.Empty(messages);
				Assert.Equal(new[] { "Office", "Reception", "Front" }, Printers("UNSRV1"));
				Assert.Equal(new[] { "Lab", "Hall" }, Printers("UNSRV2"));
				Assert.DoesNotContain(Drivers("UNSRV1").Concat(Drivers("UNSRV2")), d => d.Contains("TestMFP-45"));
				Assert.Equal(2, results.Count(line => line == "Jalrovik TestMFP-45 KX/Driver uninstalled"));
			} finally {
				device.Stop();
			}
		}
	}
}
