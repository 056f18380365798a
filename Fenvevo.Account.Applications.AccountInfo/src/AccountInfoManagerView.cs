/*
 * Adapts the accounting feature to the workbench's manager-view contract. Nearly every member
 * forwards to the shared AccountInfo.Instance, so this class keeps no state of its own and every
 * accounting view works on the same data source. Select records this view as the instance's active
 * manager view before showing the quick view, and SupportDrop later compares against that recorded
 * view. The clipboard members return early until AccountInfo.Inited is set, while the other
 * members call the instance directly. Adding, updating and deleting quick views either returns
 * property sets to the workbench or announces the deletion as an event.
 */
using System.Drawing;

using ICSharpCode.Core ;

using Fenvevo.Core.Workbench;
using Fenvevo.Core.Workspace.ExtensionPoints;
using Fenvevo.Core.Services.Messaging;

using Fenvevo.Device.Controllers.DeviceController;
using Fenvevo.Device.Applications.AddDeviceWizard.Gui;
using Fenvevo.Device.Services.DeviceConnection ;
using Fenvevo.Device.Applications.CommunicationSettings;
using Fenvevo.Device.Applications.CommonMultiSet;

using Fenvevo.Account.Services.AccountInfoPolling ;


namespace Fenvevo.Account.Applications.AccountInfo
{
	/// <summary>
	/// Manager view of the accounting feature.
	/// </summary>
	public class AccountInfoManagerView : DefaultManagerView
	{
		public override System.Windows.Forms.Control ContentView
		{
			get { return AccountInfo.Instance.CurContentView; }
			// Assignments are ignored; the content control is always whatever the shared instance
			// currently shows.
			set { /* read only */  }
		}

		public override int SelectedItemCount
		{
			get { return AccountInfo.Instance.SelectedIDCount; }
		}

		public override System.Collections.Generic.List<string> SelectedItemIds
		{
			get
			{
                return AccountInfo.Instance.SelectedIds;
			}
		}
        public override string DisplaySearchCriteria
        {
            get
            {
                return AccountInfo.Instance.DisplaySearchCriteria;
            }
        }
        public override string SearchCriteria
        {
            get { return AccountInfo.Instance.SearchCriteria; }
        }

        public override string DisplayItemsCriteria
        {
            get { return AccountInfo.Instance.DisplayAccountingCriteria; }
        }
        public override string QuickSearchCriteria
        {
            get { return AccountInfo.Instance.QuickSearchCriteria; }
        }

        public override string QuickSearchText
        {
            get { return AccountInfo.Instance.QuickSearchText; }
        }

	    public override int DisplayItemTotalCount
		{
			get { return AccountInfo.Instance.DisplayAccountTotalCount; }
		}

		public override void SelectAll()
		{
			AccountInfo.Instance.SelectAll();
		}

        public override void Cut()
        {
            // Cut, Paste, Copy and EnablePaste do nothing, or report false, until the accounting
            // feature has been initialised; the other members call the instance without this
            // guard.
            if (!AccountInfo.Inited)
                return;
            AccountInfo.Instance.Cut();   
		}

        public override void Paste()
        {
            if (!AccountInfo.Inited)
                return;
            AccountInfo.Instance.Paste();
		}

        public override void Copy()
        {
            if (!AccountInfo.Inited)
                return;
            AccountInfo.Instance.Copy();
        }

        public override bool EnablePaste
        {
            get
            {
                if (!AccountInfo.Inited)
                    return false;
                return AccountInfo.Instance.EnablePaste;
            }
        }


		public override void FocusQuickSearch()
		{
			AccountInfo.Instance.FocusQuickSearch();
		}
		
		public override void Select(ICSharpCode.Core.Properties quickViewProperties)
		{			
			// The active view must be set before showing, because the one shared instance serves
			// every accounting view and SupportDrop reads ActiveManagerView to decide whether a
			// drop is accepted.
			AccountInfo.Instance.ActiveManagerView = this;
			AccountInfo.Instance._Show(quickViewProperties);
		}

		public override ICSharpCode.Core.Properties AddQuickView(int nQVType)
		{
            // This is the same call as in UpdateQuickView but with the flag set to true, and no
            // Type default is added afterwards.
            return AccountInfo.Instance.GetViewProperties(nQVType, true);
		}

		public override bool DeleteQuickView(ICSharpCode.Core.Properties quickViewProperties)
		{
			// A view without an Id raises no event. With an Id, a DELETED_MY_VIEW event carrying
			// that Id is fired through the asynchronous path with no sender. Either way true is
			// returned, so deletion is never refused here.
			if(!string.IsNullOrEmpty(quickViewProperties["Id"]))
			{
				GlobalEventArgs e = new GlobalEventArgs("DELETED_MY_VIEW");
				e["Id"] = quickViewProperties["Id"];
				EventManagerFactory.GetEventManager().FireAsynchronizedEvent(e.EventType, null, e);
			}

			return true;
		}

		public override ICSharpCode.Core.Properties UpdateQuickView(int nQVType)
		{
            ICSharpCode.Core.Properties properties = AccountInfo.Instance.GetViewProperties(nQVType, false);

			// Type is filled in only when it is missing, as the text of nQVType: for example 3
			// becomes "3". An existing Type is kept.
			if(!properties.Contains("Type"))
			{
				properties["Type"] = "" + nQVType;
			}
			return properties;
		}

		public override void Search(string sSearchCriteria)
		{
			AccountInfo.Instance.Search(sSearchCriteria);
		}

		public override void UpdateToolbar()
		{
			AccountInfo.Instance.UpdateToolbar();
		}

		public override void AddItemsToQV(QuickView qv)
		{
			AccountInfo.Instance.AddItemToQV(qv);
		}

		public override bool SupportDrop(string targetViewId)
		{
			// Drops are accepted only onto the view that the shared instance currently treats as
			// active, matched case-insensitively under the current culture, so "Accounts" matches
			// "ACCOUNTS".
			return AccountInfo.Instance.ActiveManagerView.ViewId.Equals(targetViewId, System.StringComparison.CurrentCultureIgnoreCase);
		}

		/// <summary>
		/// Manual and default views use the same account image; dynamic views have their own image.
		/// </summary>
		public override System.Drawing.Image ManualViewImage
		{
			get { return Account.Applications.AccountInfo.Resources.ImageResource.account;}
		}

		public override System.Drawing.Image DynamicViewImage
		{
			get { return Account.Applications.AccountInfo.Resources.ImageResource.dynamic_account; }
		}

		public override System.Drawing.Image DefaultViewImage
		{
			get { return Account.Applications.AccountInfo.Resources.ImageResource.account; }
		}

        #region Manage device implementation
        public bool IsAnySelectedDeviceManaged
        {
            get
            {
                // Returns true as soon as one selected id has MANAGE equal to "1". An empty
                // selection, no match, or any exception from the lookups all give false.
                try
                {
                    System.Collections.Generic.List<string> selectedIds = AccountInfo.Instance.SelectedIds;
                    foreach (string sId in selectedIds)
                    {
                        if (AccountInfo.Instance.GetPropertyById(sId, "MANAGE") == "1")
                        {
                            return true;
                        }
                    }
                }
                catch { }
                return false;
            }
        }

        public override bool IsRefreshEnabled
        {
            get
            {
                return AccountInfo.Instance.IsRefreshEnabled;
            }
        }

        /// <summary>
        /// Refresh, refresh-all and remove-from-view, both their enabled state and their commands,
        /// are delegated unchanged to the shared instance.
        /// </summary>
        public override void RefreshCommand()
        {
            AccountInfo.Instance.RefreshCommand();
        }
        
        public override bool IsRefreshAllEnabled
        {
            get
            {               
                return AccountInfo.Instance.IsRefreshAllEnabled;
            }
        }

        public override void RefreshAllCommand()
        {
            AccountInfo.Instance.RefreshAllCommand();
        }

        public override bool IsRemoveFromViewEnabled
        {
            get
            {
                return AccountInfo.Instance.IsRemoveFromViewEnabled;
            }
        }

        public override void RemoveFromViewCommand()
        {
            AccountInfo.Instance.RemoveFromViewCommand();
        }
        #endregion Manage implementation
	}
}
