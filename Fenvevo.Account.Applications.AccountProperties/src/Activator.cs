/*
 * Sets up the account-properties plug-in: Initialize registers its string resources and subscribes
 * a GUI handler to the notification-link-click event, while Start and Stop do nothing and Owner is
 * only stored.
 */
using ICSharpCode.Core;
using Fenvevo.Core.Extension;
using Fenvevo.Core.Services.Messaging;
using System.Collections.Generic;

namespace Fenvevo.Account.Applications.AccountProperties
{
    class Activator : IActivator
    {
        /// <summary>
        /// Key that Initialize registers with the event manager; events published under this exact
        /// string reach the handler.
        /// </summary>
        public const string EVENT_TYPE_NOTIF_LINK_CLICK = "EVENT_ACCOUNTING_NOTIF_LINK_CLICK";
        private object owner;
        #region IActivator Members

        public object Owner
        {
            get
            {
                return this.owner;
            }
            set
            {
                this.owner = value;
            }
        }

        public void Initialize(Dictionary<string, string[]> args)
        {
            // Resources are registered before the handler is subscribed.
            ResourceService.RegisterNeutralStrings(new System.Resources.ResourceManager(typeof(Resources.StringResource)));

            // Subscription happens here rather than in Start.
            EventManagerFactory.GetEventManager().
                AddHandler(EVENT_TYPE_NOTIF_LINK_CLICK, Gui.AccountProperties.HandleClickedDeviceAccountProperties);
        }

        public void Start(Dictionary<string, string[]> args)
        {
        }

        public void Stop(Dictionary<string, string[]> args)
        {
        }

        public event System.EventHandler OwnerChanged;

        #endregion
    }
}
