/*
 * Provides the queue list view: the constructor registers the instance as
 * HostInfoManager.Instance.QueueView, CreateContentView supplies a QueueViewControl, and selecting
 * a quick view shows it and fires an asynchronous HOST_UPDATE_QUEUE event. Its images are the same
 * ones the host view uses.
 */
using System;
using System.Drawing;
using ICSharpCode.Core;
using log4net;
using Fenvevo.Core.Services.Messaging;
using Fenvevo.Host.Applications.HostInfo.Resources;
using Fenvevo.Host.Applications.HostInfo.Gui;

namespace Fenvevo.Host.Applications.HostInfo {
    public class QueueManagerView : DefaultHostManagerView {

        internal static ILog logger = LogManager.GetLogger("fenvevo.log");

        public QueueManagerView() {
            HostInfoManager.Instance.QueueView = this;
        }

        protected override void CreateContentView() {
            this.control = new QueueViewControl();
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

        public override void Select(Properties quickViewProperties) {
            // Unlike the host view, selection leaves AdvancedSearchCriteria untouched; base.Select
            // runs before the control shows the view.
            base.Select(quickViewProperties);
            this.control.ShowView(quickViewProperties);
            EventManagerFactory.GetEventManager().FireAsynchronizedEvent("HOST_UPDATE_QUEUE", this, new GlobalEventArgs("HOST_UPDATE_QUEUE"));
        }

        public override bool IsRemoveFromViewEnabled {
            get {
                bool isEnabled = false;
                try {
                    QueueRemoveFromViewConditionEvaluator evaluator = new QueueRemoveFromViewConditionEvaluator();
                    // The check uses the same Host_RemoveFromView condition name as the host view
                    // but the queue evaluator; a thrown exception is logged and the result stays
                    // false.
                    isEnabled = evaluator.IsValid(null, new Condition("Host_RemoveFromView", new Properties()));
                }
                catch (Exception ex) {
                    QueueManagerView.logger.Debug("QueueManagerView.IsRemoveFromViewEnabled", ex);
                }
                return isEnabled;
            }
        }
    }
}
