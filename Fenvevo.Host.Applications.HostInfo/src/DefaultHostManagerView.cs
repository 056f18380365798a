using System;
using System.Resources;
using System.Drawing.Imaging;
using System.Collections.Generic;
using System.Windows.Forms;
using ICSharpCode.Core;
using log4net;
using Fenvevo.Core.Util;
using Fenvevo.Core.Help;
using Fenvevo.Core.Workbench;
using Fenvevo.Core.InterCom;
using Fenvevo.Host.Data.HostInfoData;
using Fenvevo.Host.Applications.HostInfo.Gui;


namespace Fenvevo.Host.Applications.HostInfo
{
    /// <summary>
    /// Default Host Manager
    /// </summary>
    public class DefaultHostManagerView : DefaultManagerView
    {

        /// <summary>
        /// logger
        /// </summary>
        internal static ILog logger = LogManager.GetLogger("fenvevo.log");

        /// <summary>
        /// the host control that renders the host and driver info 
        /// </summary>
        protected BaseViewControl control;

        /// <summary>
        /// the host control that renders the host and driver info 
        /// </summary>
        public override Control ContentView
        {
            // Lazily builds the view. The base CreateContentView does nothing, so this returns
            // null unless a subclass assigns control.
            get
            {
                if (control == null)
                {
                    CreateContentView();
                }
                return control;
            }
            // Assigned values are ignored; only CreateContentView sets control.
            set
            {
                // nothing yet
            }
        }

        /// <summary>
        /// Creates a new host manager content view
        /// </summary>
        protected virtual void CreateContentView()
        {
        }

        /// <summary>
        /// Returns the currently selected IDs in the view
        /// </summary>
        public override List<string> SelectedItemIds
        {
            get
            {
                // Empty list, not null, when no control exists, so callers can enumerate the
                // result directly.
                if (control == null)
                {
                    return new List<string>();
                }

                return control.GetSelectedItemIds();
            }
        }

        /// <summary>
        /// returns the number of seleced items
        /// </summary>
        public override int SelectedItemCount
        {
            get
            {
                // Unlike SelectedItemIds, this member and the ones below that call control
                // directly require ContentView to have created the control first.
                return control.GetSelectedItemCount();
            }
        }

        /// <summary>
        /// Returns the keywordFilter used in current view
        /// </summary>
        public override string DisplaySearchCriteria
        {
            get
            {
                // This view has no keyword, item or quick-search criteria, so all four return
                // empty strings.
                return string.Empty;
            }
        }

        /// <summary>
        /// Returns the item type and search criteria of the current view
        /// </summary>
        public override string DisplayItemsCriteria
        {
            get
            {
                return string.Empty;
            }
        }

        /// <summary>
        /// Returns the quick search criteria of the current view
        /// </summary>
        public override string QuickSearchCriteria
        {
            get
            {
                return string.Empty;
            }
        }

        /// <summary>
        /// Returns the quick search text 
        /// </summary>
        public override string QuickSearchText
        {
            get
            {
                return string.Empty;
            }
        }

        /// <summary>
        /// Returns the total number related to a view
        /// </summary>
        public override int DisplayItemTotalCount
        {
            get
            {
                return control.GetDisplayItemTotalCount();
            }
        }


        /// <summary>
        /// select all
        /// </summary>
        public override void SelectAll()
        {
            control.SelectAll();
        }

        /// <summary>
        /// Focus the cursor on Quick Search Text
        /// </summary>
        public override void FocusQuickSearch()
        {
            control.FocusQuickSearch();
        }

        /// <summary>
        /// Selects an existing quick view
        /// </summary>
        public override void Select(Properties quickViewProperties)
        {
            // quickViewProperties is ignored; selecting only makes sure the content view exists.
            if (control == null)
            {
                CreateContentView();
            }
        }

        /// <summary>
        /// Adds a new quick view
        /// </summary>
        public override Properties AddQuickView(int nQVType)
        {
            return control.AddQV(nQVType);
        }

        /// <summary>
        /// Deletes an existing quick view
        /// </summary>
        public override bool DeleteQuickView(Properties quickViewProperties)
        {
            return control.DeleteQV(quickViewProperties);
        }

        /// <summary>
        /// Updates a new quick view
        /// </summary>
        public override Properties UpdateQuickView(int nQVType)
        {
            return control.UpdateQV(nQVType);
        }

        /// <summary>
        /// Updates the workspace toolbar based on the current item selection
        /// </summary>
        public override void UpdateToolbar()
        {
            control.UpdateToolbar();
        }

        /// <summary>
        /// Adds a list of items to the current quick view
        /// </summary>
        public override void AddItemsToQV(QuickView qv)
        {
            control.AddItemsToQV(qv);
        }

        /// <summary>
        /// Overrides method DefaultView::SupportDrop
        /// </summary>
        public override bool SupportDrop(string targetViewId)
        {
            // A drop is accepted only when the target is this same view.
            return ViewId.Equals(targetViewId);
        }

        /// <summary>
        /// sets the select host
        /// </summary>
        public void SetSelectedItems(List<string> ids)
        {
            if (control != null)
            {
                control.SetSelectedItems(ids);
            }
        }

        /// <summary>
        /// Show the selection string
        /// </summary>
        public void ShowSelectionString()
        {
            if (control != null)
            {
                control.ShowSelectionString();
            }
        }

        /// <summary>
        /// Gets the XML string representing the current view
        /// </summary>
        /// <returns></returns>
        public string ExportViewXml()
        {
            if (control != null)
            {
                return control.ExportToXml();
            }

            // Empty string, not null, when no control exists, and the same for the CSV export
            // below.
            return "";
        }

        /// <summary>
        /// Gets the CSV string representing the current view
        /// </summary>
        /// <returns></returns>
        public string ExportViewCsv(string delimeter)
        {
            if (control != null)
            {
                return control.ExportToCsv(delimeter);
            }

            return "";
        }

        /// <summary>
        /// remove items from the current view
        /// </summary>
        public void RemoveFromView()
        {
            if (control != null)
            {
                control.RemoveFromView();
            }
        }

        public override bool IsRefreshAllEnabled
        {
            get
            {
                // The evaluator judges this view; the condition has an empty name and empty
                // properties. A new evaluator and condition are built on every read.
                HostInfoConditionEvaluator eval = new HostInfoConditionEvaluator();
                return eval.IsValid(this, new Condition("", new Properties()));
            }
        }

        public override void RefreshAllCommand()
        {
            // A new command instance is created and run on each call.
            AbstractCommand com = new RefreshHdqAllCommand();
            com.Run();
        }

        public override bool IsRefreshEnabled
        {
            get
            {
                HdqSelectedExcludeConditionEvaluator eval = new HdqSelectedExcludeConditionEvaluator();
                return eval.IsValid(this, new Condition("", new Properties()));
            }
        }

        public override void RefreshCommand()
        {
            AbstractCommand com = new RefreshHdqCommand();
            com.Run();
        }

        /// <summary>
        /// Does nothing when no control exists.
        /// </summary>
        public override void RemoveFromViewCommand()
        {
            RemoveFromView();
        }
    }
}
