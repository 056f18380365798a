using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Windows.Forms;
using ICSharpCode.Core;
using log4net;
using Fenvevo.Core.Workspace;
using Fenvevo.Versioning;

namespace Fenvevo.Core.Workbench
{
	/// <summary>
	/// The main window: menu bar and toolbar from the add-in tree, the navigation tree of the
	/// manager views (under their module nodes) and their quick views, the content area showing
	/// the active view's ContentView, and a status bar.
	/// </summary>
	public partial class WorkbenchForm : Form
	{
		public const string MainMenuPath = "/Fenvevo/Workbench/MainMenu";
		public const string ToolbarPath = "/Fenvevo/Workbench/Toolbar";
		public const string ManagerViewsPath = "/Fenvevo/Workbench/ManagerViews";

		static readonly ILog logger = LogManager.GetLogger("fenvevo.log");
		static WorkbenchForm instance;

		readonly MenuStrip mainMenu = new MenuStrip();
		readonly ToolStrip mainToolbar = new ToolStrip();
		readonly SplitContainer split = new SplitContainer();
		readonly TreeView navigationTree = new TreeView();
		readonly StatusStrip statusBar = new StatusStrip();
		readonly ToolStripStatusLabel statusLabel = new ToolStripStatusLabel();
		readonly ImageList treeImages = new ImageList();
		readonly Timer toolbarTimer = new Timer();
		readonly List<IManagerView> managerViews = new List<IManagerView>();
		IManagerView activeManagerView;

		/// <summary>Raised when F1 is pressed in the window; the sender is the active manager view.</summary>
		public event EventHandler F1Pressed;

		public WorkbenchForm()
		{
			instance = this;
			Text = ApplicationName + " - " + VersionProvider.AssemblyInformationalVersion;
			Size = new Size(1024, 720);
			StartPosition = FormStartPosition.CenterScreen;
			KeyPreview = true;
			// Mono leaves the window disabled when a modal dialog disposes itself instead of closing
			// (016's dialogs do so): it is enabled again once no modal dialog is open.
			Application.Idle += ReEnableAfterModalDialog;
			FormClosed += delegate { Application.Idle -= ReEnableAfterModalDialog; };

			treeImages.ColorDepth = ColorDepth.Depth32Bit;
			treeImages.Images.Add(new Bitmap(16, 16));
			navigationTree.Dock = DockStyle.Fill;
			navigationTree.HideSelection = false;
			navigationTree.LabelEdit = true;
			navigationTree.AllowDrop = true;
			navigationTree.ImageList = treeImages;
			navigationTree.AfterSelect += delegate { ShowSelectedNode(); };
			navigationTree.BeforeLabelEdit += delegate(object sender, NodeLabelEditEventArgs e) { e.CancelEdit = !(e.Node.Tag is QuickView); };
			navigationTree.AfterLabelEdit += NavigationTreeAfterLabelEdit;
			navigationTree.DragOver += delegate(object sender, DragEventArgs e) { e.Effect = DropTarget(e) != null ? DragDropEffects.Copy : DragDropEffects.None; };
			navigationTree.DragDrop += NavigationTreeDragDrop;

			split.Dock = DockStyle.Fill;
			split.FixedPanel = FixedPanel.Panel1;
			split.Panel1.Controls.Add(navigationTree);
			statusLabel.Spring = true;
			statusLabel.TextAlign = ContentAlignment.MiddleLeft;
			statusBar.Items.Add(statusLabel);
			Controls.Add(split);
			Controls.Add(statusBar);
			Controls.Add(mainToolbar);
			Controls.Add(mainMenu);
			MainMenuStrip = mainMenu;
			mainMenu.MenuActivate += delegate { MenuService.UpdateStatus(mainMenu.Items); };
			toolbarTimer.Interval = 500;
			toolbarTimer.Tick += delegate { ToolbarService.UpdateToolbar(mainToolbar); };
			WriteStatusMessage(StringParser.Parse("${res:core_status_ready}"));
		}

		public static WorkbenchForm Instance {
			get { return instance; }
		}

		public string ApplicationName {
			get { return WorkspaceManager.Instance.ApplicationName; }
		}

		/// <summary>Help/&lt;product&gt;_&lt;language&gt;.chm beside the program: the UI language's when installed, else English.</summary>
		public string HelpFilePath {
			get { return HelpFile(HelpLanguage); }
		}

		/// <summary>True when the installed help is the English or Japanese edition.</summary>
		public bool IsHelpFileENorJA {
			get { return HelpLanguage == "en" || HelpLanguage == "ja"; }
		}

		static string HelpFile(string language)
		{
			return Path.Combine(Path.GetDirectoryName(typeof(WorkbenchForm).Assembly.Location), "Help", WorkspaceManager.Instance.ApplicationName + "_" + language + ".chm");
		}

		static string HelpLanguage {
			get {
				string language = CultureInfo.CurrentUICulture.TwoLetterISOLanguageName;
				return File.Exists(HelpFile(language)) ? language : "en";
			}
		}

		/// <summary>The view whose content is shown; setting it shows that view's ContentView.</summary>
		public IManagerView ActiveManagerView {
			get { return activeManagerView; }
			set {
				activeManagerView = value;
				ShowContent(value == null ? null : value.ContentView);
			}
		}

		/// <summary>The manager view of the selected navigation node (the view itself or one of its quick views).</summary>
		public IManagerView SelectedManagerView {
			get {
				TreeNode node = navigationTree.SelectedNode;
				if (node == null)
					return null;
				QuickView qv = node.Tag as QuickView;
				return qv != null ? qv.ManagerView : node.Tag as IManagerView;
			}
		}

		/// <summary>When set, the next selection of a manager view only highlights its node and leaves the content alone.</summary>
		public bool HighlightManagerViewOnly { get; set; }

		/// <summary>The view with this id, given in full ("Account|AccountInfo_MV_Accounts") or without its module.</summary>
		public IManagerView GetManagerView(string id)
		{
			return managerViews.Find(v => v.ViewId == id || v.ViewId.EndsWith("|" + id));
		}

		public void SelectManagerView(string id)
		{
			IManagerView view = GetManagerView(id);
			if (view == null)
				return;
			if (navigationTree.SelectedNode == view.TreeNodeData)
				ShowSelectedNode();
			else
				navigationTree.SelectedNode = view.TreeNodeData;
		}

		void ReEnableAfterModalDialog(object sender, EventArgs e)
		{
			if (Enabled || IsDisposed)
				return;
			foreach (Form form in Application.OpenForms)
				if (form.Modal)
					return;
			Enabled = true;
		}

		/// <summary>The control that has the focus, inside the window's nested containers.</summary>
		public Control FocusControl {
			get {
				Control control = ActiveControl;
				while (control is ContainerControl && ((ContainerControl)control).ActiveControl != null)
					control = ((ContainerControl)control).ActiveControl;
				return control;
			}
		}

		public void WriteStatusMessage(string message)
		{
			statusLabel.Text = message;
		}

		/// <summary>Builds the main menu, the toolbar and the manager views from the add-in tree, and the workspace's quick views.</summary>
		internal void BuildFromAddInTree()
		{
			mainMenu.Items.AddRange(MenuService.CreateMenuItems(this, MainMenuPath));
			mainToolbar.Items.AddRange(ToolbarService.CreateToolStripItems(this, AddInTree.GetTreeNode(ToolbarPath, false)));
			AddInTreeNode views = AddInTree.GetTreeNode(ManagerViewsPath, false);
			if (views != null) {
				foreach (Codon codon in views.Codons)
					AddManagerView(codon);
			}
			LoadQuickViews();
			navigationTree.ExpandAll();
			toolbarTimer.Start();
		}

		void AddManagerView(Codon codon)
		{
			if (codon.GetFailedAction(this) == ConditionFailedAction.Exclude)
				return;
			IManagerView view;
			try {
				view = (IManagerView)codon.BuildItem(this);
			} catch (Exception ex) {
				logger.Error("WorkbenchForm: manager view " + codon.Id + " not created", ex);
				return;
			}
			DefaultManagerView defaultView = view as DefaultManagerView;
			if (defaultView != null) {
				defaultView.ViewId = codon.Id;
				defaultView.ViewName = StringParser.Parse(codon["label"]);
				defaultView.ViewType = codon.Properties.Get("type", 0);
				defaultView.Data = codon["data"];
			}
			string module = codon["module"].Length > 0 ? codon["module"] : codon.Id.Split('|')[0];
			TreeNode moduleNode = null;
			foreach (TreeNode node in navigationTree.Nodes)
				if (module.Equals(node.Tag))
					moduleNode = node;
			if (moduleNode == null) {
				string label = StringParser.Parse(codon["modulelabel"]);
				moduleNode = navigationTree.Nodes.Add(label.Length > 0 ? label : module);
				moduleNode.Tag = module;
			}
			TreeNode viewNode = moduleNode.Nodes.Add(view.ViewName);
			viewNode.Tag = view;
			viewNode.ImageKey = viewNode.SelectedImageKey = ImageKey(view.DefaultViewImage);
			view.TreeNodeData = viewNode;
			managerViews.Add(view);
		}

		string ImageKey(Image image)
		{
			if (image == null)
				return null;
			string key = "image" + image.GetHashCode();
			if (!treeImages.Images.ContainsKey(key))
				treeImages.Images.Add(key, image);
			return key;
		}

		/// <summary>A manager view node or quick view node was selected: that view becomes active and shows all its items or the quick view.</summary>
		void ShowSelectedNode()
		{
			bool highlightOnly = HighlightManagerViewOnly;
			HighlightManagerViewOnly = false;
			IManagerView view = SelectedManagerView;
			if (view != null && !highlightOnly) {
				ActiveManagerView = view;
				QuickView qv = SelectedQuickView;
				view.Select(qv == null ? null : qv.Properties);
				ShowContent(view.ContentView);
				view.UpdateToolbar();
			}
			ToolbarService.UpdateToolbar(mainToolbar);
		}

		void ShowContent(Control content)
		{
			Control current = split.Panel2.Controls.Count > 0 ? split.Panel2.Controls[0] : null;
			if (current == content)
				return;
			split.Panel2.Controls.Clear();
			if (content != null) {
				content.Dock = DockStyle.Fill;
				split.Panel2.Controls.Add(content);
			}
		}

		protected override void OnLoad(EventArgs e)
		{
			base.OnLoad(e);
			split.SplitterDistance = 240;
		}

		protected override void OnKeyDown(KeyEventArgs e)
		{
			if (e.KeyCode == Keys.F1 && F1Pressed != null) {
				F1Pressed(activeManagerView, EventArgs.Empty);
				e.Handled = true;
			}
			base.OnKeyDown(e);
		}

		protected override void OnFormClosing(FormClosingEventArgs e)
		{
			base.OnFormClosing(e);
			if (e.Cancel)
				return;
			toolbarTimer.Stop();
			SaveQuickViews();
		}
	}
}
