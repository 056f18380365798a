using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using ICSharpCode.Core;

namespace Fenvevo.Core.Workbench
{
	/// <summary>
	/// A view of the workbench (Hosts, Drivers, Queues, Accounts, ...): a node of the navigation
	/// tree whose ContentView fills the content area, with its quick views below it.
	/// </summary>
	public interface IManagerView
	{
		/// <summary>"Module|Id", e.g. "Account|AccountInfo_MV_Accounts".</summary>
		string ViewId { get; }
		string ViewName { get; }
		int ViewType { get; }
		/// <summary>The view's default columns, joined by ';'.</summary>
		string Data { get; }
		/// <summary>The view's node in the navigation tree.</summary>
		TreeNode TreeNodeData { get; set; }
		Control ContentView { get; set; }

		List<string> SelectedItemIds { get; }
		int SelectedItemCount { get; }
		string SearchCriteria { get; }
		string DisplayItemsCriteria { get; }
		string DisplaySearchCriteria { get; }
		string QuickSearchCriteria { get; }
		string QuickSearchText { get; }
		int DisplayItemTotalCount { get; }

		Image ManualViewImage { get; }
		Image DynamicViewImage { get; }
		Image DefaultViewImage { get; }

		/// <summary>Shows the view: all items (null) or the quick view with these properties.</summary>
		void Select(Properties quickViewProperties);
		Properties AddQuickView(int nQVType);
		bool DeleteQuickView(Properties quickViewProperties);
		Properties UpdateQuickView(int nQVType);
		void AddItemsToQV(QuickView qv);
		bool SupportDrop(string targetViewId);
		void Search(string sSearchCriteria);
		void UpdateToolbar();

		void SelectAll();
		void Cut();
		void Copy();
		void Paste();
		bool EnablePaste { get; }
		void FocusQuickSearch();

		bool IsRefreshEnabled { get; }
		bool IsRefreshAllEnabled { get; }
		bool IsRemoveFromViewEnabled { get; }
		void RefreshCommand();
		void RefreshAllCommand();
		void RemoveFromViewCommand();
	}
}
