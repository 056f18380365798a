using System;
using System.Collections.Generic;
using System.Resources;

using Fenvevo.Core.Services.Messaging;
using Fenvevo.Core.Extension;
using ICSharpCode.Core;

namespace Fenvevo.Account.Applications.Notification
{
    class Activator : IActivator
    {
        #region Member Variables
        // Data variables
        private Object owner;

        #endregion

        #region IActivator
        public Object Owner
        {
            get { return owner; }
            set { owner = value; }
        }

        public event EventHandler OwnerChanged;

        public void Initialize(Dictionary<string, String[]> args)
        {
            // The neutral strings must be registered before any handler runs, since notices read
            // their subject, message and status text through ResourceService.
            ResourceService.RegisterNeutralStrings(new ResourceManager(typeof(Resources.StringResource)));

            // Both handlers are bound to the single shared controller, so the settings they read
            // and delete are the same data the dialog and workspace import use.
            // A second start in the same process (as the tests do) keeps one handler of each kind.
            EventManagerFactory.GetEventManager().RemoveHandler("EVENT_ACCOUNTING_SETTINGS_DATA_UPDATE_ACCOUNT_NOTIFICATION", new GlobalEventHandler(NotifController.Instance().HandleAccountUpdated));
            EventManagerFactory.GetEventManager().RemoveHandler("delete_devices_event", new GlobalEventHandler(NotifController.Instance().HandleDeviceDeleted));
            EventManagerFactory.GetEventManager().AddHandler("EVENT_ACCOUNTING_SETTINGS_DATA_UPDATE_ACCOUNT_NOTIFICATION", new GlobalEventHandler(NotifController.Instance().HandleAccountUpdated));
            EventManagerFactory.GetEventManager().AddHandler("delete_devices_event", new GlobalEventHandler(NotifController.Instance().HandleDeviceDeleted));
        }

        public void Start(Dictionary<string, String[]> args)
        {
        }

        public void Stop(Dictionary<string, String[]> args)
        {
        }
        #endregion
    }
}
