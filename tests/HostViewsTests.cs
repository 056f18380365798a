using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using FirebirdSql.Data.FirebirdClient;
using Fenvevo.Core;
using Fenvevo.Core.Services.DbController;
using Fenvevo.Core.Workbench;
using Fenvevo.Core.Workspace;
using Fenvevo.Host.Applications.HostInfo;
using Fenvevo.Host.Applications.HostInfo.Gui;
using Fenvevo.Host.Data.HostInfoData;
using Fenvevo.Host.HostController;
using Fenvevo.Host.Services.HostPolling;
using Xunit;

namespace Fenvevo.Tests
{
	/// <summary>
	/// The program started on a new workspace, with the stand-in hosts of tests/data/hosts/hostviews.xml
	/// (PRINTSRV1 at 127.0.0.2, PRINTSRV2 at 127.0.0.3, both taking LAB\admin). The controller reads a
	/// host's system information by its name through DNS, so the test setup puts the two names in
	/// /etc/hosts when they do not resolve.
	/// </summary>
	public class HostViewsFixture : IDisposable
	{
		public readonly string Data = Path.Combine(Path.GetTempPath(), "hostviews-" + Guid.NewGuid().ToString("N"));
		public readonly WorkbenchForm Workbench;

		public HostViewsFixture()
		{
			Workbench = TestProgram.StartOnHosts(Data, "hostviews.xml", "127.0.0.2 PRINTSRV1", "127.0.0.3 PRINTSRV2");
		}

		public void Dispose()
		{
			TestProgram.Stop();
			FbConnection.ClearAllPools();
			Directory.Delete(Data, true);
		}
	}

	public class HostViewsTests : IClassFixture<HostViewsFixture>
	{
		static readonly string[] Ips = { "127.0.0.2", "127.0.0.3" };
		readonly HostViewsFixture fixture;
		readonly HostInfoManager manager = HostInfoManager.Instance;

		/// <summary>Both hosts known as 016's discovery without a login leaves them: disconnected, no drivers or queues.</summary>
		public HostViewsTests(HostViewsFixture fixture)
		{
			this.fixture = fixture;
			manager.DomainLogin = null;
			manager.RemoveHostLogin("PRINTSRV1");
			manager.RemoveHostLogin("PRINTSRV2");
			fixture.Workbench.SelectManagerView("HostInfo_MV_Hosts");
			TestProgram.Poll(new HostLoginInfo(), 40, Ips);
			WaitFor(() => Status("PRINTSRV1") == "Disconnected" && Status("PRINTSRV2") == "Disconnected" && HostDataManager.Instance.GetAllDrivers().Count == 0);
		}

		static void WaitFor(Func<bool> condition)
		{
			TestProgram.WaitFor(condition, 40);
		}

		static Button Button(Control parent, string text)
		{
			foreach (Control c in parent.Controls)
				if (c is Button && c.Text.Replace("&", "") == text)
					return (Button)c;
			return null;
		}

		static void Fill(Form dialog, string user, string password, string domain)
		{
			dialog.Controls.Find("txbUserName", true)[0].Text = user;
			dialog.Controls.Find("txbPassword", true)[0].Text = password;
			dialog.Controls.Find("txbDomain", true)[0].Text = domain;
			((Button)dialog.Controls.Find("btnOK", true)[0]).PerformClick();
		}

		/// <summary>Waits for a refresh to end: the condition holds and its progress dialog has closed.</summary>
		static void WaitForRefresh(Func<bool> condition)
		{
			WaitFor(() => {
				foreach (Form form in Application.OpenForms)
					if (form is RefreshProgressDialog)
						return false;
				return condition();
			});
		}

		static DataRow Row(DataTable table, string filter)
		{
			DataRow[] rows = table.Select(filter);
			return rows.Length == 1 ? rows[0] : null;
		}

		string Status(string host)
		{
			DataRow row = Row(manager.GetHostViewData(), "HOST_NAME = '" + host + "'");
			return row == null ? null : row["STATUS"].ToString();
		}

		void LoginAndRefresh()
		{
			manager.DomainLogin = new HostLoginInfo { UserName = "admin", Password = "Secret", Domain = "LAB" };
			new RefreshHdqAllCommand().Run();
			WaitForRefresh(() => manager.GetQueueViewData().Rows.Count == 3);
		}

		static DataTable Query(string sql)
		{
			DataTable table = new DataTable();
			using (DbConnection connection = DbControllerFactory.GetDbController().CreateConnection()) {
				DbDataAdapter adapter = DbControllerFactory.GetDbController().CreateDataApdaper();
				adapter.SelectCommand = connection.CreateCommand();
				adapter.SelectCommand.CommandText = sql;
				adapter.Fill(table);
			}
			return table;
		}

		[Fact]
		public void DomainLoginAndRefreshFillTheHostDriverAndQueueViews()
		{
			TestProgram.WhenShown(f => f is DomainAdminLoginDialog, dialog => Fill(dialog, "admin", "Secret", "LAB"));
			new DomainAdminCommand().Run();
			Assert.Equal("LAB", manager.DomainLogin.Domain);

			new RefreshHdqAllCommand().Run();
			WaitForRefresh(() => manager.GetQueueViewData().Rows.Count == 3 && Status("PRINTSRV2") == "Connected");

			DataRow srv1 = Row(manager.GetHostViewData(), "HOST_NAME = 'PRINTSRV1'");
			Assert.Equal(new object[] { "127.0.0.2", "64", "00-15-5D-0A-00-01", 8192 }, new[] { srv1["IP_ADDRESS"], srv1["BIT_TYPE"], srv1["MAC_ADDRESS"], srv1["MEMORY"] });
			Assert.Equal("Microsoft Windows Server 2008 R2 Standard Service Pack 1", srv1["OS_INFO"]);
			Assert.Equal("32", Row(manager.GetHostViewData(), "HOST_NAME = 'PRINTSRV2'")["BIT_TYPE"]);
			DataTable drivers = manager.GetDriverViewData();
			Assert.Equal(3, drivers.Rows.Count);
			Assert.Equal("5.2.1106", Row(drivers, "HOST_NAME = 'PRINTSRV1' AND DRIVER_NAME = 'Jalrovik FS-4020DN KX'")["DRIVER_VERSION"]);
			Assert.Equal("32", Row(drivers, "DRIVER_NAME = 'Jalrovik FS-1020D KX'")["BIT_TYPE"]);
			Assert.NotNull(Row(manager.GetQueueViewData(), "QUEUE_NAME = 'Reception' AND HOST_NAME = 'PRINTSRV1' AND OS_INFO LIKE '*2008*'"));
			Assert.Equal(QueueValue.PLUGIN_OUTPUT_PDF, HostDataManager.Instance.GetQueueById("Office", "PRINTSRV1").Plugin);
			Assert.Equal(QueueValue.PLUGIN_ALL, HostDataManager.Instance.GetQueueById("Lab", "PRINTSRV2").Plugin);
			Assert.Equal(3, Query("select * from HOST_QUEUE_INFO").Rows.Count);
			Assert.Equal(2, fixture.Workbench.ActiveManagerView.DisplayItemTotalCount);
		}

		[Fact]
		public void WrongHostPasswordIsRefusedAndLeavesTheHostWithoutData()
		{
			LoginAndRefresh();
			manager.HostView.SetSelectedItems(new List<string> { "PRINTSRV2" });
			TestProgram.WhenShown(f => f is HostAdminLoginDialog, dialog => Fill(dialog, "admin", "secret", ""));
			new HostLoginCommand().Run();

			WaitForRefresh(() => Status("PRINTSRV2") == "Disconnected");
			Assert.Empty(HostDataManager.Instance.GetDriversByHost("PRINTSRV2"));
			Assert.Empty(HostDataManager.Instance.GetQueuesByHost("PRINTSRV2"));
			Assert.Equal("Connected", Status("PRINTSRV1"));
			Assert.False(new ConnectedHostSelectedConditionEvaluator().IsValid(null, new ICSharpCode.Core.Condition("", new ICSharpCode.Core.Properties())));
		}

		[Fact]
		public void DeletedHostIsExcludedFromPollingUntilRestored()
		{
			LoginAndRefresh();
			manager.HostView.SetSelectedItems(new List<string> { "PRINTSRV1" });
			TestProgram.WhenShown(f => f.GetType().Name == "MessageBoxForm", box => Button(box, "Yes").PerformClick());
			new DeleteHostCommand().Run();

			WaitFor(() => Status("PRINTSRV1") == null && manager.GetQueueViewData().Rows.Count == 1);
			Assert.Equal(0, Query("select * from HOST_DRIVER_INFO where HOST_NAME = 'PRINTSRV1'").Rows.Count);
			Assert.Equal(1, manager.GetExcludedHostViewData().Count);
			TestProgram.Poll(manager.DomainLogin, 40, "127.0.0.2");
			Assert.Null(Status("PRINTSRV1"));

			using (ExcludedHostsDialog dialog = new ExcludedHostsDialog()) {
				dialog.Show();
				DataGridView list = (DataGridView)dialog.Controls.Find("dgvHosts", true)[0];
				Assert.Equal("PRINTSRV1", list.Rows[0].Cells["HOST_NAME"].Value);
				list.Rows[0].Selected = true;
				((Button)dialog.Controls.Find("btnRestore", true)[0]).PerformClick();
				Assert.Equal(0, list.Rows.Count);
			}
			Assert.Equal(0, Query("select * from HOST_EXCLUDED_HOST").Rows.Count);
			TestProgram.Poll(manager.DomainLogin, 40, "127.0.0.2");
			WaitFor(() => Status("PRINTSRV1") == "Connected" && manager.GetQueueViewData().Rows.Count == 3);
		}

		[Fact]
		public void ExportWritesTheHostsAsCsv()
		{
			LoginAndRefresh();
			string file = Path.Combine(fixture.Data, "hosts.csv");

			manager.ExportHost.StartExportHostsCsv(file);

			string[] lines = File.ReadAllLines(file);
			Assert.Equal("Status,Host Name,IP Address,OS,Bit Type,MAC Address,Memory (MB)", lines[0]);
			Assert.Contains("Connected,PRINTSRV1,127.0.0.2,Microsoft Windows Server 2008 R2 Standard Service Pack 1,64,00-15-5D-0A-00-01,8192", lines);
			Assert.Contains("Connected,PRINTSRV2,127.0.0.3,\"Microsoft(R) Windows(R) Server 2003, Standard Edition Service Pack 2\",32,00-15-5D-0A-00-02,2048", lines);
			Assert.Equal(3, lines.Length);

			manager.ExportHost.ExportViewCsv(file);
			Assert.Contains(File.ReadAllLines(file), l => l.Contains("PRINTSRV1,") && l.Contains("Connected,"));
		}

		[Fact]
		public void AdvancedSearchCriteriaSelectTheirHosts()
		{
			LoginAndRefresh();

			TestProgram.AdvancedSearch("DRIVER_NAME LIKE '*4020*'");
			WaitFor(() => manager.GetHostViewData().Rows.Count == 1);
			Assert.NotNull(Row(manager.GetHostViewData(), "HOST_NAME = 'PRINTSRV1'"));
			fixture.Workbench.AddQuickView(ViewType.Dynamic);
			TreeNode saved = fixture.Workbench.SelectedQVNode;

			TestProgram.AdvancedSearch("BIT_TYPE='32'(|OR|)QUEUE_NAME='office'(|OR|)");
			WaitFor(() => manager.GetHostViewData().Rows.Count == 2);
			// A mistyped expression leaves the hosts shown.
			TestProgram.AdvancedSearch("HOST_NAME LIKE 'SRV");
			for (DateTime end = DateTime.Now.AddSeconds(3); DateTime.Now < end; Thread.Sleep(50)) {
				Application.DoEvents();
				Assert.Equal(2, manager.GetHostViewData().Rows.Count);
			}

			TestProgram.AdvancedSearch("BIT_TYPE='32'(|AND|)QUEUE_NAME='office'(|AND|)");
			WaitFor(() => manager.GetHostViewData().Rows.Count == 0);
			TestProgram.AdvancedSearch("");
			WaitFor(() => manager.GetHostViewData().Rows.Count == 2);

			fixture.Workbench.SelectManagerView("HostInfo_MV_Hosts");
			saved.TreeView.SelectedNode = saved;
			WaitFor(() => manager.GetHostViewData().Rows.Count == 1);
		}

		[Fact]
		public void AdvancedSearchOnADriverOrQueueColumnTakesSpacesAroundTheOperator()
		{
			LoginAndRefresh();

			TestProgram.AdvancedSearch("DRIVER_NAME = 'Jalrovik FS-1020D KX'");
			WaitFor(() => manager.GetHostViewData().Rows.Count == 1);
			Assert.NotNull(Row(manager.GetHostViewData(), "HOST_NAME = 'PRINTSRV2'"));
			TestProgram.AdvancedSearch("");
			WaitFor(() => manager.GetHostViewData().Rows.Count == 2);
		}

		[Fact]
		public void WorkspaceExportThenImportRestoresTheHostInfo()
		{
			LoginAndRefresh();
			string export = Path.Combine(fixture.Data, "export");

			WorkspaceManager.Instance.Export(export);
			Assert.True(File.Exists(Path.Combine(export, "host-info.xml")));
			WorkspaceManager.Instance.Import(export);
			Assert.Equal(2, Query("select * from HOST_HOST_INFO").Rows.Count);
			Assert.Equal(3, HostDataManager.Instance.GetAllQueues().Count);
			WorkspaceManager.Instance.ClearOut();
			Assert.Equal(0, Query("select * from HOST_HOST_INFO").Rows.Count + Query("select * from HOST_QUEUE_INFO").Rows.Count);
			WaitFor(() => manager.GetHostViewData().Rows.Count + manager.GetDriverViewData().Rows.Count + manager.GetQueueViewData().Rows.Count == 0);
			WorkspaceManager.Instance.Import(export);

			Assert.Equal(2, Query("select * from HOST_HOST_INFO").Rows.Count);
			Assert.Equal(3, Query("select * from HOST_DRIVER_INFO").Rows.Count);
			Assert.Equal("PRINTSRV2", Query("select HOST_NAME from HOST_QUEUE_INFO where QUEUE_NAME = 'Lab'").Rows[0][0]);
			Assert.Equal(3, HostDataManager.Instance.GetAllQueues().Count);
			WaitFor(() => manager.GetHostViewData().Rows.Count == 2 && manager.GetQueueViewData().Rows.Count == 3);
		}
	}
}
