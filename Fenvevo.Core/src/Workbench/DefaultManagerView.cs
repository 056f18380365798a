using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using ICSharpCode.Core;

namespace Fenvevo.Core.Workbench
{
	/// <summary>
	/// Base of the parts' manager views. ViewId, ViewName, ViewType and Data come from the view's
	/// codon at /Fenvevo/Workbench/ManagerViews; the rest is the part's to override.
	/// </summary>
	public abstract class DefaultManagerView : IManagerView
	{
		public string ViewId { get; set; }
		public string ViewName { get; set; }
		public int ViewType { get; set; }
		public string Data { get; set; }
		public TreeNode TreeNodeData { get; set; }

		public virtual Control ContentView { get; set; }

		public virtual List<string> SelectedItemIds {
			get { return new List<string>(); }
		}

		public virtual int SelectedItemCount {
			get { return 0; }
		}

		public virtual string SearchCriteria {
			get { return string.Empty; }
		}

		public virtual string DisplayItemsCriteria {
			get { return string.Empty; }
		}

		public virtual string DisplaySearchCriteria {
			get { return string.Empty; }
		}

		public virtual string QuickSearchCriteria {
			get { return string.Empty; }
		}

		public virtual string QuickSearchText {
			get { return string.Empty; }
		}

		public virtual int DisplayItemTotalCount {
			get { return 0; }
		}

		public virtual Image ManualViewImage {
			get { return null; }
		}

		public virtual Image DynamicViewImage {
			get { return null; }
		}

		public virtual Image DefaultViewImage {
			get { return null; }
		}

		public virtual void Select(Properties quickViewProperties)
		{
		}

		public virtual Properties AddQuickView(int nQVType)
		{
			Properties properties = new Properties();
			properties["Type"] = nQVType.ToString();
			return properties;
		}

		public virtual bool DeleteQuickView(Properties quickViewProperties)
		{
			return true;
		}

		public virtual Properties UpdateQuickView(int nQVType)
		{
			return AddQuickView(nQVType);
		}

		public virtual void AddItemsToQV(QuickView qv)
		{
		}

		/// <summary>Items dragged from this view may be dropped on quick views of the same view.</summary>
		public virtual bool SupportDrop(string targetViewId)
		{
			return ViewId == targetViewId;
		}

		public virtual void Search(string sSearchCriteria)
		{
		}

		public virtual void UpdateToolbar()
		{
		}

		public virtual void SelectAll()
		{
		}

		public virtual void Cut()
		{
		}

		public virtual void Copy()
		{
		}

		public virtual void Paste()
		{
		}

		public virtual bool EnablePaste {
			get { return false; }
		}

		public virtual void FocusQuickSearch()
		{
		}

		public virtual bool IsRefreshEnabled {
			get { return false; }
		}

		public virtual bool IsRefreshAllEnabled {
			get { return false; }
		}

		public virtual bool IsRemoveFromViewEnabled {
			get { return false; }
		}

		public virtual void RefreshCommand()
		{
		}

		public virtual void RefreshAllCommand()
		{
		}

		public virtual void RemoveFromViewCommand()
		{
		}
	}
}
