using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using ICSharpCode.Core;
using Fenvevo.Core.Workspace;

namespace Fenvevo.Core.Workbench
{
	/// <summary>
	/// The quick views: nodes under their manager view's node, kept in the open workspace's
	/// properties (workspace.xml) as QV0, QV1, ... each with the quick view's keys.
	/// </summary>
	public partial class WorkbenchForm
	{
		/// <summary>Quick views of manager views that are not installed: kept so saving does not drop them.</summary>
		readonly List<Properties> unplacedQuickViews = new List<Properties>();
		Font changedFont;

		public QuickView SelectedQuickView {
			get {
				TreeNode node = navigationTree.SelectedNode;
				return node == null ? null : node.Tag as QuickView;
			}
		}

		/// <summary>The selected navigation node: a quick view, a manager view or a module node.</summary>
		public TreeNode SelectedQVNode {
			get { return navigationTree.SelectedNode; }
		}

		public QuickView FindQvById(string id)
		{
			foreach (QuickView qv in QuickViews())
				if (qv.ViewID == id)
					return qv;
			return null;
		}

		IEnumerable<QuickView> QuickViews()
		{
			foreach (IManagerView view in managerViews)
				foreach (TreeNode node in view.TreeNodeData.Nodes)
					if (node.Tag is QuickView)
						yield return (QuickView)node.Tag;
		}

		/// <summary>Saves what the active manager view shows as a new quick view (1 dynamic, 2 manual) and lets the user name it.</summary>
		public void AddQuickView(int type)
		{
			IManagerView view = ActiveManagerView;
			if (view == null || view.TreeNodeData == null)
				return;
			Properties properties = view.AddQuickView(type);
			if (properties == null)
				return;
			if (!properties.Contains("Type"))
				properties["Type"] = type.ToString();
			properties["Id"] = Guid.NewGuid().ToString();
			properties["Name"] = NewQuickViewName(view);
			properties["ManagerView"] = view.ViewId;
			TreeNode node = AddQuickViewNode(new QuickView(properties, view));
			navigationTree.SelectedNode = node;
			SaveQuickViews();
			node.BeginEdit();
		}

		string NewQuickViewName(IManagerView view)
		{
			string name = StringParser.Parse("${res:core_new_quick_view}");
			List<string> names = new List<string>();
			foreach (QuickView qv in QuickViews())
				if (qv.ManagerView == view)
					names.Add(qv.ViewName);
			string candidate = name;
			for (int i = 2; names.Contains(candidate); i++)
				candidate = name + " (" + i + ")";
			return candidate;
		}

		TreeNode AddQuickViewNode(QuickView qv)
		{
			TreeNode node = qv.ManagerView.TreeNodeData.Nodes.Add(qv.ViewName);
			node.Tag = qv;
			node.ImageKey = node.SelectedImageKey = ImageKey(qv.ViewType == ViewType.Manual ? qv.ManagerView.ManualViewImage : qv.ManagerView.DynamicViewImage);
			return node;
		}

		/// <summary>Stores what the selected quick view's manager view now shows into the quick view.</summary>
		public void UpdateQuickView()
		{
			QuickView qv = SelectedQuickView;
			if (qv == null)
				return;
			Properties properties = qv.ManagerView.UpdateQuickView(qv.ViewType);
			if (properties == null)
				return;
			foreach (string key in properties.Keys)
				if (key != "Id" && key != "Name" && key != "ManagerView")
					qv.Properties.Set(key, properties.Get(key));
			SetQuickViewChanged(false);
			SaveQuickViews();
		}

		/// <summary>Marks the selected quick view as shown differently from how it was saved (its node in italics).</summary>
		public void SetQuickViewChanged(bool changed)
		{
			TreeNode node = navigationTree.SelectedNode;
			if (node == null || !(node.Tag is QuickView))
				return;
			if (changedFont == null)
				changedFont = new Font(navigationTree.Font, FontStyle.Italic);
			node.NodeFont = changed ? changedFont : null;
		}

		/// <summary>Deletes the selected quick view once the user and its manager view agree.</summary>
		internal void DeleteSelectedQuickView()
		{
			TreeNode node = navigationTree.SelectedNode;
			QuickView qv = node == null ? null : node.Tag as QuickView;
			if (qv == null)
				return;
			string question = string.Format(StringParser.Parse("${res:core_delete_quick_view_question}"), qv.ViewName);
			if (MessageBox.Show(this, question, ApplicationName, MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
				return;
			if (!qv.ManagerView.DeleteQuickView(qv.Properties))
				return;
			TreeNode parent = node.Parent;
			node.Remove();
			navigationTree.SelectedNode = parent;
			SaveQuickViews();
		}

		void NavigationTreeAfterLabelEdit(object sender, NodeLabelEditEventArgs e)
		{
			if (e.Label == null)
				return;
			if (e.Label.Trim().Length == 0) {
				e.CancelEdit = true;
				return;
			}
			((QuickView)e.Node.Tag).Properties["Name"] = e.Label;
			SaveQuickViews();
		}

		/// <summary>The manual quick view under the drag position that the active view's items may be added to.</summary>
		QuickView DropTarget(DragEventArgs e)
		{
			TreeNode node = navigationTree.GetNodeAt(navigationTree.PointToClient(new Point(e.X, e.Y)));
			QuickView qv = node == null ? null : node.Tag as QuickView;
			IManagerView view = ActiveManagerView;
			if (qv == null || qv.ViewType != ViewType.Manual || view == null || !view.SupportDrop(qv.ManagerView.ViewId))
				return null;
			return qv;
		}

		void NavigationTreeDragDrop(object sender, DragEventArgs e)
		{
			QuickView qv = DropTarget(e);
			if (qv == null)
				return;
			ActiveManagerView.AddItemsToQV(qv);
			SaveQuickViews();
		}

		internal void LoadQuickViews()
		{
			unplacedQuickViews.Clear();
			if (!WorkspaceManager.Instance.IsOpen)
				return;
			Properties all = Services.Configuration.Configuration.WorkspaceProperty.Properties;
			for (int i = 0; all.Contains("QV" + i); i++) {
				Properties properties = all.Get("QV" + i) as Properties;
				if (properties == null)
					continue;
				IManagerView view = managerViews.Find(v => v.ViewId == properties["ManagerView"]);
				if (view == null)
					unplacedQuickViews.Add(properties);
				else
					AddQuickViewNode(new QuickView(properties, view));
			}
		}

		internal void SaveQuickViews()
		{
			if (!WorkspaceManager.Instance.IsOpen)
				return;
			Properties all = Services.Configuration.Configuration.WorkspaceProperty.Properties;
			for (int j = 0; all.Contains("QV" + j); j++)
				all.Remove("QV" + j);
			int i = 0;
			foreach (QuickView qv in QuickViews())
				all.Set("QV" + i++, qv.Properties);
			foreach (Properties properties in unplacedQuickViews)
				all.Set("QV" + i++, properties);
			Services.Configuration.Configuration.WorkspaceProperty.Save();
		}
	}
}
