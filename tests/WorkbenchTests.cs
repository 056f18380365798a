using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using Fenvevo.Core;
using Fenvevo.Core.Extension;
using Fenvevo.Core.Workbench;
using ICSharpCode.Core;
using Xunit;

namespace Fenvevo.Tests
{
	public class WorkbenchTests
	{
		public class RecordingActivator : IActivator
		{
			public static string Calls = "";
			public object Owner { get; set; }
			public event EventHandler OwnerChanged;
			public void Initialize(Dictionary<string, string[]> args) { Calls += "Initialize,"; }
			public void Start(Dictionary<string, string[]> args) { Calls += "Start,"; }
			public void Stop(Dictionary<string, string[]> args) { Calls += "Stop"; }
		}

		public class TestManagerView : DefaultManagerView
		{
			public TestManagerView() { ContentView = new Label(); }
		}

		/// <summary>Holds when the condition's "holds" attribute is "true"; writes "checked" and "new_control_caption" when asked to.</summary>
		public class AttributeEvaluator : IConditionEvaluator
		{
			public bool IsValid(object caller, Condition condition)
			{
				if (condition.Properties.Contains("caption")) {
					condition.Properties["checked"] = "true";
					condition.Properties["new_control_caption"] = condition["caption"];
				}
				return condition["holds"] == "true";
			}
		}

		public class RecordingToolCommand : AbstractKMToolCommand
		{
			public static RecordingToolCommand LastRun;
			public override void Run() { LastRun = this; }
		}

		static void LoadAddIn(string name, string paths)
		{
			AddInTree.ConditionEvaluators["WorkbenchTests"] = new AttributeEvaluator();
			AddInTree.Load(name + ".addin", "<AddIn name=\"" + name + "\">" + paths + "</AddIn>");
		}

		[Fact]
		public void StartLikeMainStartsTheActivatorsShowsTheViewsAndKeepsQuickViews()
		{
			LoadAddIn("WorkbenchStart", "<Path name=\"/Fenvevo/Activators\"><Class id=\"Recording\" class=\"Fenvevo.Tests.WorkbenchTests+RecordingActivator\"/></Path>"
				+ "<Path name=\"/Fenvevo/Workbench/ManagerViews\"><Class id=\"Test|TestView\" label=\"Tests\" class=\"Fenvevo.Tests.WorkbenchTests+TestManagerView\"/></Path>");
			string data = Path.Combine(Path.GetTempPath(), "workbench-test-" + Guid.NewGuid().ToString("N"));
			WorkbenchForm workbench = TestProgram.Start(data);
			try {
				Assert.Same(workbench, WorkbenchForm.Instance);
				Assert.Equal("Initialize,Start,", RecordingActivator.Calls);
				Assert.Contains(Program.Activators, a => a.GetType().FullName == "Fenvevo.Host.Applications.Commonctrl.Activator");
				Assert.Contains("Version ", workbench.Text);

				workbench.SelectManagerView("TestView");
				IManagerView view = workbench.ActiveManagerView;
				Assert.Equal("Test|TestView", view.ViewId);
				Assert.Equal("Test", view.TreeNodeData.Parent.Tag);
				Assert.Same(workbench, view.ContentView.FindForm());
				workbench.AddQuickView(ViewType.Manual);
				QuickView qv = workbench.SelectedQuickView;
				Assert.Same(qv, workbench.FindQvById(qv.ViewID));
				Properties saved = Properties.Load(Path.Combine(data, "Workspace", "workspace.xml")).Get("QV0") as Properties;
				Assert.Equal(new[] { "2", "Test|TestView", qv.ViewName }, new[] { saved["Type"], saved["ManagerView"], saved["Name"] });
			} finally {
				TestProgram.Stop();
				Directory.Delete(data, true);
			}
			Assert.Equal("Initialize,Start,Stop", RecordingActivator.Calls);
		}

		[Fact]
		public void FailingConditionsDisableOrLeaveOutTheirItemsAndEvaluatorsSetCaptionAndCheck()
		{
			LoadAddIn("WorkbenchMenu", "<Path name=\"/WorkbenchTests/ContextMenu\">"
				+ "<Condition name=\"WorkbenchTests\" action=\"Disable\"><MenuItem id=\"Disabled\" label=\"d\"/></Condition>"
				+ "<Condition name=\"WorkbenchTests\" action=\"Exclude\"><MenuItem id=\"Excluded\" label=\"e\"/></Condition>"
				+ "<Condition name=\"WorkbenchTests\" holds=\"true\" caption=\"Hide\"><MenuItem id=\"Shown\" label=\"${res:version}\"/></Condition>"
				+ "</Path>");
			ContextMenuStrip menu = MenuService.CreateContextMenu(this, "/WorkbenchTests/ContextMenu");
			Assert.False(menu.Items["Disabled"].Enabled);
			Assert.True(menu.Items["Disabled"].Available);
			Assert.False(menu.Items["Excluded"].Available);
			ToolStripMenuItem shown = (ToolStripMenuItem)menu.Items["Shown"];
			Assert.True(shown.Enabled && shown.Available && shown.Checked);
			Assert.Equal("Hide", shown.Text);
		}

		[Fact]
		public void ClickingAToolbarItemRunsItsCommand()
		{
			LoadAddIn("WorkbenchToolbar", "<Path name=\"/WorkbenchTests/Toolbar\"><ToolbarItem id=\"Run\" label=\"r\" icon=\"missing\" class=\"Fenvevo.Tests.WorkbenchTests+RecordingToolCommand\"/></Path>");
			ToolStripItem item = ToolbarService.CreateToolStripItems(this, AddInTree.GetTreeNode("/WorkbenchTests/Toolbar"))[0];
			item.PerformClick();
			Assert.NotNull(RecordingToolCommand.LastRun);
			Assert.Same(item, RecordingToolCommand.LastRun.ToolbarItem);
			Assert.Same(this, RecordingToolCommand.LastRun.Owner);
		}
	}
}
