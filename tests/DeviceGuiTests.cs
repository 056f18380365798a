using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Fenvevo.Core.Services.Messaging;
using Fenvevo.Device.Applications.CommonDeviceProperties;
using Fenvevo.Device.Applications.CommonMultiSet.Copiers;
using Fenvevo.Device.Services.DeviceSettings;
using ICSharpCode.Core;
using Xunit;

namespace Fenvevo.Tests
{
	public class DeviceGuiTests
	{
		/// <summary>Runs the action on the UI thread after the delay, from inside a modal loop.</summary>
		static void After(int milliseconds, Action action)
		{
			System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer();
			timer.Interval = milliseconds;
			timer.Tick += delegate { timer.Stop(); timer.Dispose(); action(); };
			timer.Start();
		}

		static void WaitFor(Func<bool> condition)
		{
			DateTime end = DateTime.Now.AddSeconds(10);
			while (!condition() && DateTime.Now < end)
			{
				Application.DoEvents();
				Thread.Sleep(20);
			}
			Assert.True(condition());
		}

		static IEnumerable<Control> All(Control parent)
		{
			foreach (Control child in parent.Controls)
			{
				yield return child;
				foreach (Control inner in All(child))
					yield return inner;
			}
		}

		[Fact]
		public void LoadingWindowRunsRoutineWithProgressDetailsAndCancel()
		{
			LoadingWindow window = new LoadingWindow();
			object cancelSender = null;
			GlobalEventHandler listener = (s, e) => cancelSender = s;
			EventManagerFactory.GetEventManager().AddHandler("LOADING_WINDOW_CANCELED", listener);
			ManualResetEvent rowsSent = new ManualResetEvent(false);
			try
			{
				window.SetColumns(new string[] { "Device", "Operation" });
				window.SetProgressMaximum(10);
				window.IsCloseOnCancel(false);
				window.IsWaitAfterCancel(true);
				window.AddParameter("dev-1");
				window.ProcessParamsDelegate = delegate(IProgressSender sender, object[] prms)
				{
					sender.SetHeaderText("Working on " + prms[0]);
					sender.SendProgress(2);
					sender.IncrementProgress();
					sender.SendMessage(new string[] { (string)prms[0], "Read" }, ProgressSenderIconList.DoneIcon);
					sender.SendMessage(new string[] { (string)prms[0], "Write" }, ProgressSenderIconList.ErrorIcon);
					sender.OpenDetails();
					rowsSent.Set();
					for (int i = 0; i < 500 && !sender.IsCanceled; i++)
						Thread.Sleep(20);
					sender.IncrementProgress(5);
					sender.Result = sender.IsCanceled ? "canceled" : "timeout";
					sender.CloseProgress();
				};
				Button cancel = window.Controls.OfType<Button>().First(b => b.Text == "Cancel");
				After(100, delegate
				{
					WaitFor(() => rowsSent.WaitOne(0));
					cancel.PerformClick();
				});
				window.ShowDialog();

				Assert.Equal("canceled", window.Result);
				Assert.True(window.IsCanceled);
				Assert.Same(window, cancelSender);
				ProgressBar bar = window.Controls.OfType<ProgressBar>().Single();
				Assert.Equal(3, bar.Value);
				DataGridView grid = window.Controls.OfType<DataGridView>().Single();
				Assert.Equal(new[] { "", "Device", "Operation" }, grid.Columns.Cast<DataGridViewColumn>().Select(c => c.HeaderText));
				Assert.Equal(2, grid.Rows.Count);
				Assert.Equal("Write", grid.Rows[1].Cells[2].Value);
				Assert.Same(ProgressSenderIcons.Get(ProgressSenderIconList.Fail), grid.Rows[1].Cells[0].Value);
			}
			finally
			{
				EventManagerFactory.GetEventManager().RemoveHandler("LOADING_WINDOW_CANCELED", listener);
				window.Dispose();
			}
		}

		class OneStringResources : System.Resources.ResourceManager
		{
			public override string GetString(string name)
			{
				return name == "devgui_test_media" ? "Plain paper" : null;
			}
		}

		[Fact]
		public void LocalizeManagerLooksUpRegisteredStringsAndGivesUnknownKeysBack()
		{
			ResourceService.RegisterNeutralStrings(new OneStringResources());
			Assert.Equal("Plain paper", LocalizeManager.GetLocalized("devgui_test_media"));
			Assert.Equal("devgui_no_such_key", LocalizeManager.Instance.getLocalized("devgui_no_such_key"));
			IList<LocalizedString> list = LocalizeManager.Instance.getLocalizedObjectsList(new List<string> { "devgui_test_media", "CUSTOM1" });
			Assert.Equal(new[] { "Plain paper", "CUSTOM1" }, list.Select(l => l.Localized));
			Assert.Equal("devgui_test_media", list[0].Original);
		}

		[Fact]
		public void CloseOnCancelClosesAtOnceWhileTheRoutineGoesOn()
		{
			ManualResetEvent started = new ManualResetEvent(false);
			ManualResetEvent routineEnded = new ManualResetEvent(false);
			Exception late = null;
			LoadingWindow window = new LoadingWindow();
			window.IsCloseOnCancel(true);
			// A thread of the caller's, as the copiers hand over, gets the window in a Hashtable.
			window.ProcessTread = new Thread(delegate(object data)
			{
				IProgressSender sender = (IProgressSender)((System.Collections.Hashtable)data)["progress-sender"];
				started.Set();
				while (!sender.IsCanceled)
					Thread.Sleep(20);
				Thread.Sleep(200);
				try
				{
					sender.SetHeaderText("too late");
					sender.SendMessage("too late", ProgressSenderIconList.Warning);
					sender.ThreadFinished();
				}
				catch (Exception ex)
				{
					late = ex;
				}
				routineEnded.Set();
			});
			After(100, delegate
			{
				WaitFor(() => started.WaitOne(0));
				window.Controls.OfType<Button>().First(b => b.Text == "Cancel").PerformClick();
			});
			window.ShowDialog();

			Assert.True(window.IsCanceled);
			Assert.True(routineEnded.WaitOne(5000));
			Assert.Null(late);
			window.Dispose();
		}

		[Fact]
		public void ValueCheckerRejectsEmptyFieldAndAlarmsOnFirstBadBox()
		{
			using (Form form = new Form())
			{
				form.Text = "New account";
				TextBox name = new TextBox();
				TextBox subName = new TextBox();
				form.Controls.Add(name);
				form.Controls.Add(subName);
				EmptyStringEditBoxChecker checker = new EmptyStringEditBoxChecker();
				checker.RegisterTextBox(name);
				checker.RegisterTextBox(subName);
				name.Text = "Sales";
				subName.Text = "   ";
				form.Show();

				Assert.False(checker.CheckValue(""));
				Assert.False(checker.CheckValue("  "));
				Assert.True(checker.CheckValue("Sales"));
				Assert.Equal(LocalizeManager.GetLocalized("StringCannotBeEmpty"), checker.ValueDescription);

				string alarmCaption = null;
				After(200, delegate
				{
					Form alarm = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f != form);
					alarmCaption = alarm == null ? null : alarm.Text;
					if (alarm != null)
						alarm.Close();
				});
				Assert.False(checker.CheckAllAndAlarm(false));
				Assert.Equal("New account", alarmCaption);
				Assert.Same(subName, form.ActiveControl);
			}
		}

		[Fact]
		public void CharSetCheckerTakesBackRefusedTyping()
		{
			TextBox accountId = new TextBox();
			TextBoxValueCharSetChecker checker = new TextBoxValueCharSetChecker("A2");
			checker.RegisterTextBox(accountId);
			accountId.Text = "12";
			accountId.Text = "12a";
			Assert.Equal("12", accountId.Text);
			Assert.False(new TextBoxValueCharSetChecker(CharSets.CharPatterns.ANSI_ASCII).CheckValue("Caf\u00e9"));
			Assert.True(new TextBoxValueCharSetChecker(CharSets.CharPatterns.ANSI_ASCII_KANJI).CheckValue("Ab\u6f22\u5b57"));
		}

		#region Sections

		const string SectionsPath = "/Fenvevo/Tests/Sections";

		static DeviceGuiTests()
		{
			AddInTree.Load("tests.addin",
				"<AddIn name='Tests'><Path name='" + SectionsPath + "'>" +
				"<Class id='Name' class='Fenvevo.Tests.TestNameSection'/>" +
				"<Class id='Limit' class='Fenvevo.Tests.TestLimitSection'/>" +
				"</Path></AddIn>");
		}

		[Fact]
		public void SectionsDialogShowsSectionsAndSavesChangedProperty()
		{
			TestPropertyController controller = new TestPropertyController();
			controller.Source[TestNameSection.NAME] = "Sales";
			controller.Source[TestNameSection.CODE] = "0042";
			controller.Source[TestLimitSection.MODE] = 1;
			controller.Source[TestLimitSection.PAGES] = 500;
			using (SectionsDialog dialog = new SectionsDialog(SectionsPath, new string[] { "dev-7" }, controller, false))
			{
				dialog.Show();
				PropSectionControl[] sections = All(dialog).OfType<PropSectionControl>().ToArray();
				Assert.Equal(new[] { "Name", "Limit" }, sections.Select(s => s.SectionId));
				Assert.Equal("dev-7", sections[0].DeviceId);
				TestNameSection nameSection = (TestNameSection)sections[0];
				TestLimitSection limitSection = (TestLimitSection)sections[1];
				WaitFor(() => nameSection.NameBox.Text == "Sales" && limitSection.Counter.Checked);
				Assert.Equal(500m, limitSection.Pages.Value);
				Button apply = All(dialog).OfType<Button>().First(b => b.Name == "btnApply");
				Assert.False(apply.Enabled);

				nameSection.NameBox.Text = "Sales EU";
				limitSection.Reject.Checked = true;
				Assert.True(apply.Enabled);
				All(dialog).OfType<Button>().First(b => b.Name == "btnOK").PerformClick();

				Assert.Equal(DialogResult.OK, dialog.DialogResult);
				Assert.Equal(new[] { TestNameSection.NAME, TestLimitSection.MODE }, controller.Saved.Keys.OrderBy(k => k));
				Assert.Equal("Sales EU", controller.Saved[TestNameSection.NAME]);
				// A radio button's Tag is the value it stands for.
				Assert.Equal("2", controller.Saved[TestLimitSection.MODE]);
				Assert.True(controller.isDataChanged);
			}
		}

		[Fact]
		public void ReadOnlyPropertyIsShownDisabledAndUnavailableOneHidden()
		{
			TestPropertyController controller = new TestPropertyController();
			controller.Source[TestNameSection.NAME] = "Sales";
			controller.Source[TestNameSection.CODE] = "0042";
			controller.Access[TestNameSection.CODE] = PropertyEntity.PropertyAccess.ReadOnly;
			controller.Source[TestLimitSection.MODE] = 0;
			controller.Access[TestLimitSection.PAGES] = PropertyEntity.PropertyAccess.Unavailable;
			using (SectionsDialog dialog = new SectionsDialog(SectionsPath, null, controller, true))
			{
				dialog.Show();
				TestNameSection nameSection = All(dialog).OfType<TestNameSection>().Single();
				TestLimitSection limitSection = All(dialog).OfType<TestLimitSection>().Single();
				WaitFor(() => nameSection.CodeBox.Text == "0042" && limitSection.Off.Checked);
				Assert.Null(nameSection.DeviceId);
				Assert.False(nameSection.CodeBox.Enabled);
				Assert.True(nameSection.NameBox.Enabled);
				Assert.False(limitSection.Pages.Parent.Visible);
				Assert.DoesNotContain(TestLimitSection.PAGES, controller.Loaded);
			}
		}

		#endregion

		[Fact]
		public void ChecksumFindsAnEditedFile()
		{
			string file = Path.Combine(Path.GetTempPath(), "devgui-checksum-" + Guid.NewGuid() + ".xml");
			try
			{
				File.WriteAllText(file, "<?xml version=\"1.0\"?>\n<Accounts><Account id=\"1\"/></Accounts>\n");
				CoperUtilites.AddChecksum(file);
				RecordingSender sender = new RecordingSender();
				Assert.True(CoperUtilites.CheckChecksum(file, sender));
				Assert.Empty(sender.Rows);

				File.WriteAllText(file, File.ReadAllText(file).Replace("id=\"1\"", "id=\"2\""));
				Assert.False(CoperUtilites.CheckChecksum(file, sender));
				Assert.Equal(ProgressSenderIconList.Warning, sender.Rows.Single().Value);
			}
			finally
			{
				File.Delete(file);
			}
		}
	}

	/// <summary>Keeps the rows a routine sends.</summary>
	class RecordingSender : IProgressSender
	{
		public readonly List<KeyValuePair<string[], ProgressSenderIconList>> Rows = new List<KeyValuePair<string[], ProgressSenderIconList>>();
		public bool Canceled;
		public bool IsCanceled { get { return Canceled; } }
		public object Result { get; set; }
		public void CloseProgress() { }
		public void ThreadFinished() { }
		public void ThreadFinished(bool completed) { }
		public void IncrementProgress() { }
		public void IncrementProgress(int step) { }
		public void SendProgress(int position) { }
		public void SetProgressMaximum(int maximum) { }
		public void SetProgressType(ProgressBarStyle style) { }
		public void SetHeaderText(string text) { }
		public void SetWindowCaption(string caption) { }
		public void SendMessage(string message, ProgressSenderIconList icon) { SendMessage(new[] { message }, icon); }
		public void SendMessage(string[] cells, ProgressSenderIconList icon) { Rows.Add(new KeyValuePair<string[], ProgressSenderIconList>(cells, icon)); }
		public void OpenDetails() { }
		public object InvokeMethod(Delegate method, params object[] args) { return method.DynamicInvoke(args); }
	}

	/// <summary>A controller over a dictionary, standing in for the parts' controllers (002, 026).</summary>
	public class TestPropertyController : PropertyControllerBase
	{
		public readonly Dictionary<int, object> Source = new Dictionary<int, object>();
		public readonly Dictionary<int, PropertyEntity.PropertyAccess> Access = new Dictionary<int, PropertyEntity.PropertyAccess>();
		public readonly Dictionary<int, object> Saved = new Dictionary<int, object>();
		public readonly List<int> Loaded = new List<int>();

		PropertyEntity.PropertyAccess AccessOf(int id)
		{
			PropertyEntity.PropertyAccess access;
			return Access.TryGetValue(id, out access) ? access : PropertyEntity.PropertyAccess.ReadWrite;
		}

		public override SectionEntity CheckSection(SectionEntity section)
		{
			foreach (PropertyEntity p in section.Properties)
				p.Available = AccessOf(p.PropertyID) != PropertyEntity.PropertyAccess.Unavailable;
			return section;
		}

		public override DeviceGeneration GetDeviceGeneration()
		{
			return DeviceGeneration.Undefinded;
		}

		public override void ClearCache()
		{
		}

		public override void LoadSingleProperty(PropertyEntity property)
		{
			LoadSinglePropertyBaseOnly(property);
			TrackBarPropertyEntity range = property as TrackBarPropertyEntity;
			if (range != null)
			{
				range.MinValue = 1;
				range.MaxValue = 9999;
			}
		}

		public override void LoadSinglePropertyBaseOnly(PropertyEntity property)
		{
			Loaded.Add(property.PropertyID);
			object value;
			Source.TryGetValue(property.PropertyID, out value);
			property.Value = value;
			property.Access = AccessOf(property.PropertyID);
		}

		public override object SaveSingleProperty(PropertyEntity property)
		{
			Saved[property.PropertyID] = property.Value;
			return null;
		}

		public override bool isDataChanged { get; set; }
	}

	/// <summary>A section built as the parts' designers build theirs.</summary>
	public abstract class TestSection : PropSectionControl
	{
		protected readonly AutoSizeCollapsible cpnlSection = new AutoSizeCollapsible(null);
		protected readonly FlowLayoutPanel flowPanel = new FlowLayoutPanel();

		protected TestSection(string title)
		{
			flowPanel.Dock = DockStyle.Top;
			flowPanel.AutoSize = true;
			flowPanel.FlowDirection = FlowDirection.TopDown;
			cpnlSection.Text = title;
			cpnlSection.Dock = DockStyle.Top;
			cpnlSection.Controls.Add(flowPanel);
			Controls.Add(cpnlSection);
			cpnlSection.PanelExpanding += cpnlSection_OnPanelExpanding;
		}

		protected Panel Row(params Control[] controls)
		{
			Panel panel = new Panel();
			panel.Size = new System.Drawing.Size(380, 28);
			int x = 0;
			foreach (Control c in controls)
			{
				c.Location = new System.Drawing.Point(x, 2);
				x += c.Width + 4;
				panel.Controls.Add(c);
			}
			flowPanel.Controls.Add(panel);
			return panel;
		}

		public override Panel SectionPanel { get { return cpnlSection; } }

		protected override Panel FlowPanel { get { return flowPanel; } }
	}

	public class TestNameSection : TestSection
	{
		public const int NAME = 0x0102;
		public const int CODE = 0x0101;
		public readonly TextBox NameBox = new TextBox();
		public readonly TextBox CodeBox = new TextBox();
		readonly Panel pnlName;
		readonly Panel pnlCode;

		public TestNameSection() : base("Account")
		{
			pnlCode = Row(new Label { Text = "Code" }, CodeBox);
			pnlName = Row(new Label { Text = "Name" }, NameBox);
		}

		public override string SectionId { get { return "Name"; } set { } }

		protected override SectionEntity InitSectionEntity()
		{
			SectionEntity section = new SectionEntity();
			pnlCode.Tag = CODE;
			pnlName.Tag = NAME;
			section.AddProperties(new PropertyEntity(CODE), new PropertyEntity(NAME));
			return section;
		}
	}

	public class TestLimitSection : TestSection
	{
		public const int MODE = 0x0514;
		public const int PAGES = 0x0513;
		public readonly RadioButton Off = new RadioButton { Text = "Off", Tag = "0", Width = 60 };
		public readonly RadioButton Counter = new RadioButton { Text = "Limit", Tag = "1", Width = 60 };
		public readonly RadioButton Reject = new RadioButton { Text = "Reject", Tag = "2", Width = 70 };
		public readonly NumericUpDownExt Pages = new NumericUpDownExt { Width = 90 };
		readonly Panel pnlMode;
		readonly Panel pnlPages;

		public TestLimitSection() : base("Scan restriction")
		{
			pnlMode = Row(Off, Counter, Reject);
			pnlPages = Row(new Label { Text = "Pages" }, Pages);
		}

		public override string SectionId { get { return "Limit"; } set { } }

		protected override SectionEntity InitSectionEntity()
		{
			SectionEntity section = new SectionEntity();
			pnlMode.Tag = MODE;
			pnlPages.Tag = PAGES;
			section.AddProperties(new ListPropertyEntity(MODE), new TrackBarPropertyEntity(PAGES));
			return section;
		}
	}
}
