/*
 * Provides the driver list view of the host info application. On construction it registers itself
 * with the shared HostInfoManager as the driver view and builds a DriverViewControl as its
 * content. On selection it passes the quick-view properties to that control and then fires an
 * asynchronous HOST_UPDATE_DRIVER event.
 */
using System;
using System.Drawing;
using ICSharpCode.Core;
using log4net;
using Fenvevo.Host.Applications.HostInfo.Gui;
using Fenvevo.Core.Services.Messaging;

namespace Fenvevo.Host.Applications.HostInfo
{
	
	public class DriverManagerView:DefaultHostManagerView
	{
        internal static readonly ILog logger = log4net.LogManager.GetLogger("fenvevo.log");
		public DriverManagerView ()
		{
			HostInfoManager.Instance.DriverView = this;
		}
		
	
		protected override void CreateContentView(){
			control=new DriverViewControl();
		}
		
		public override Image ManualViewImage {
			get { return Resources.ImageResource.Host;}
		}
		
		public override Image DynamicViewImage {
			get { return Resources.ImageResource.Dynamic_Host;}
		}
		
		public override Image DefaultViewImage {
			get { return Resources.ImageResource.Host;}
		}

        public override void Select(Properties quickViewProperties)
        {
            base.Select(quickViewProperties);
            // The control is shown with the new properties before the update event goes out, so
            // listeners react to an already refreshed view.
            this.control.ShowView(quickViewProperties);
            
            EventManagerFactory.GetEventManager().FireAsynchronizedEvent("HOST_UPDATE_DRIVER", this, new GlobalEventArgs("HOST_UPDATE_DRIVER"));
        }
        
        public override bool IsRemoveFromViewEnabled
		{
			get {
			    try 
			    {
			        DriverRemoveFromViewConditionEvaluator evaluator = new DriverRemoveFromViewConditionEvaluator();
			        // A null caller and an empty property set are passed; any exception is logged
			        // at debug level and the command is reported as disabled.
			        return evaluator.IsValid(null, new Condition("Host_RemoveFromView", new Properties()));
			    }
			    catch(Exception ex)
			    {
			        logger.Debug("DriverManagerView.IsRemoveFromViewEnabled",ex);
			    }
		        return false;
			}
		}
	}
}
