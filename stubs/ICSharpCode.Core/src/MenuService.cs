// Stand-in for ICSharpCode.Core (not served by NuGet): menus and toolbars built from the add-in
// tree (item attributes at the top of AddInTree.cs). Each item keeps its codon, caller and
// command in its Tag; UpdateStatus evaluates the codon's conditions and shows the result.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Reflection;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace ICSharpCode.Core
{
	public static class MenuService
	{
		/// <summary>A context menu of the items at the path (empty when no add-in fills it), updated each time it opens.</summary>
		public static ContextMenuStrip CreateContextMenu(object owner, string path)
		{
			ContextMenuStrip menu = new ContextMenuStrip();
			menu.Items.AddRange(CreateMenuItems(owner, path));
			menu.Opening += delegate { UpdateStatus(menu.Items); };
			return menu;
		}

		/// <summary>The menu items at the path, their conditions evaluated once.</summary>
		public static ToolStripItem[] CreateMenuItems(object owner, string path)
		{
			return CodonItems.Create(owner, AddInTree.GetTreeNode(path, false), false);
		}

		/// <summary>Evaluates the conditions of the items built here (and of their sub-items) again.</summary>
		public static void UpdateStatus(ToolStripItemCollection items)
		{
			foreach (ToolStripItem item in items)
				CodonItems.Update(item);
		}
	}

	public static class ToolbarService
	{
		public static ToolStripItem[] CreateToolStripItems(object owner, AddInTreeNode treeNode)
		{
			return CodonItems.Create(owner, treeNode, true);
		}

		public static void UpdateToolbar(ToolStrip toolStrip)
		{
			MenuService.UpdateStatus(toolStrip.Items);
		}
	}

	public static class StringParser
	{
		static readonly Regex resourcePattern = new Regex(@"\$\{res:([^}]+)\}");

		/// <summary>Replaces each "${res:key}" with the resource string; an unknown key stays as the key.</summary>
		public static string Parse(string text)
		{
			return resourcePattern.Replace(text, delegate(Match m) {
				try {
					return ResourceService.GetString(m.Groups[1].Value);
				} catch (ResourceNotFoundException) {
					return m.Groups[1].Value;
				}
			});
		}
	}

	/// <summary>What a menu or toolbar item built from a codon keeps in its Tag.</summary>
	sealed class CodonItem
	{
		public Codon Codon;
		public object Caller;
		public ICommand Command;
		public string Label;
		public bool IsMenu;
	}

	static class CodonItems
	{
		public static ToolStripItem[] Create(object caller, AddInTreeNode node, bool toolbar)
		{
			List<ToolStripItem> items = new List<ToolStripItem>();
			if (node != null) {
				foreach (Codon codon in node.Codons) {
					ToolStripItem item = Create(caller, codon, node, toolbar);
					Update(item);
					items.Add(item);
				}
			}
			return items.ToArray();
		}

		static ToolStripItem Create(object caller, Codon codon, AddInTreeNode node, bool toolbar)
		{
			CodonItem state = new CodonItem { Codon = codon, Caller = caller };
			string type = codon["type"];
			if (string.Equals(type, "Separator", StringComparison.OrdinalIgnoreCase))
				return new ToolStripSeparator { Tag = state };

			state.Label = StringParser.Parse(codon["label"]);
			AddInTreeNode subNode = AddInTree.GetTreeNode(node.Path + "/" + codon.Id, false);
			state.IsMenu = string.Equals(type, "Menu", StringComparison.OrdinalIgnoreCase);
			ToolStripItem item;
			if (state.IsMenu || subNode != null) {
				ToolStripDropDownItem dropDown = toolbar ? (ToolStripDropDownItem)new ToolStripDropDownButton() : new ToolStripMenuItem();
				dropDown.DropDownItems.AddRange(Create(caller, subNode, false));
				dropDown.DropDownOpening += delegate { MenuService.UpdateStatus(dropDown.DropDownItems); };
				item = dropDown;
			} else {
				item = toolbar ? (ToolStripItem)new ToolStripButton() : new ToolStripMenuItem();
				item.Click += delegate {
					if (state.Command != null)
						state.Command.Run();
				};
			}
			item.Name = codon.Id;
			item.Text = state.Label;
			item.Tag = state;
			string tooltip = StringParser.Parse(codon["tooltip"]);
			item.ToolTipText = tooltip.Length > 0 ? tooltip : state.Label;
			if (codon["icon"].Length > 0) {
				try {
					item.Image = ResourceService.GetBitmap(codon["icon"]);
				} catch (ResourceNotFoundException) {
				}
			}
			if (codon["class"].Length > 0) {
				state.Command = codon.BuildItem(caller) as ICommand;
				PropertyInfo toolbarItem = state.Command == null ? null : state.Command.GetType().GetProperty("ToolbarItem");
				if (toolbarItem != null && toolbarItem.CanWrite && toolbarItem.PropertyType.IsInstanceOfType(item))
					toolbarItem.SetValue(state.Command, item, null);
			}
			return item;
		}

		public static void Update(ToolStripItem item)
		{
			CodonItem state = item.Tag as CodonItem;
			if (state == null)
				return;
			ConditionFailedAction action = state.Codon.GetFailedAction(state.Caller);
			bool available = action != ConditionFailedAction.Exclude;
			ToolStripDropDownItem dropDown = item as ToolStripDropDownItem;
			if (dropDown != null && dropDown.HasDropDownItems) {
				MenuService.UpdateStatus(dropDown.DropDownItems);
			}
			if (state.IsMenu && available) {
				available = false;
				if (dropDown != null)
					foreach (ToolStripItem child in dropDown.DropDownItems)
						available |= child.Available && !(child is ToolStripSeparator);
			}
			item.Available = available;
			if (item is ToolStripSeparator)
				return;
			item.Enabled = action != ConditionFailedAction.Disable;

			string caption = null;
			bool isChecked = false;
			foreach (Condition condition in state.Codon.Conditions) {
				if (condition.Properties.Contains("new_control_caption"))
					caption = condition.Properties["new_control_caption"];
				if (condition.Properties["checked"] == "true")
					isChecked = true;
			}
			item.Text = caption ?? state.Label;
			if (item is ToolStripButton)
				((ToolStripButton)item).Checked = isChecked;
			else if (item is ToolStripMenuItem)
				((ToolStripMenuItem)item).Checked = isChecked;
		}
	}
}
