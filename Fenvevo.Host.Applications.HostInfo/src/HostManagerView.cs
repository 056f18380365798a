/*
 * Provides the host list view in the workbench: the constructor registers the instance as
 * HostInfoManager.Instance.HostView, CreateContentView supplies a HostViewControl as the inherited
 * control, and both Search and Select store the current criteria in
 * HostInfoManager.AdvancedSearchCriteria before firing an asynchronous HOST_UPDATE_HOST event.
 * SearchCriteria reads that same shared value back.
 */
using System;
using System.Drawing;
using ICSharpCode.Core;
using log4net;
using Fenvevo.Core.Services.Messaging;
using Fenvevo.Core.Workbench;
using Fenvevo.Host.Applications.HostInfo.Gui;
using Fenvevo.Host.Applications.HostInfo.Resources;

namespace Fenvevo.Host.Applications.HostInfo {
    public class HostManagerView : DefaultHostManagerView {
        
        internal static ILog logger = LogManager.GetLogger("fenvevo.log");

        public HostManagerView() {
            HostInfoManager.Instance.HostView = this;
        }

        protected override void CreateContentView() {
            this.control = new HostViewControl();
        }

        public override Image ManualViewImage {
            get {
                return ImageResource.Host;
            }
        }

        public override Image DynamicViewImage {
            get {
                return ImageResource.Dynamic_Host;
            }
        }

        public override Image DefaultViewImage {
            get {
                return ImageResource.Host;
            }
        }

        public override void Search(string sSearchCriteria) {
            HostInfoManager.Instance.AdvancedSearchCriteria = sSearchCriteria;
            // Marks the workbench's quick view as changed, and the update event fires only after
            // the criteria is stored, so handlers reading AdvancedSearchCriteria see the new
            // value.
            WorkbenchForm.Instance.SetQuickViewChanged(true);
            EventManagerFactory.GetEventManager().FireAsynchronizedEvent("HOST_UPDATE_HOST", this, new GlobalEventArgs("HOST_UPDATE_HOST"));
        }

        public override string SearchCriteria {
            get {
                return HostInfoManager.Instance.AdvancedSearchCriteria;
            }
        }

        public override void Select(Properties quickViewProperties) {
            base.Select(quickViewProperties);
            // A null selection clears the criteria to an empty string rather than keeping the
            // previous search; otherwise the 'Criteria' entry of the quick view properties is
            // used.
            if (quickViewProperties == null) {
                HostInfoManager.Instance.AdvancedSearchCriteria = string.Empty;
            }
            else {
                HostInfoManager.Instance.AdvancedSearchCriteria = quickViewProperties["Criteria"];
            }
            this.control.ShowView(quickViewProperties);
            EventManagerFactory.GetEventManager().FireAsynchronizedEvent("HOST_UPDATE_HOST", this, new GlobalEventArgs("HOST_UPDATE_HOST"));
        }

        public override bool IsRemoveFromViewEnabled {
            get {
                bool isEnabled = false;
                try {
                    HostRemoveFromViewConditionEvaluator evaluator = new HostRemoveFromViewConditionEvaluator();
                    // A fresh evaluator is checked against a Host_RemoveFromView condition with no
                    // caller and empty properties; any exception is logged at debug level and
                    // leaves the result false.
                    isEnabled = evaluator.IsValid(null, new Condition("Host_RemoveFromView", new Properties()));
                }
                catch (Exception ex) {
                    HostManagerView.logger.Debug("HostManagerView.IsRemoveFromViewEnabled", ex);
                }
                return isEnabled;
            }
        }

    }
}
