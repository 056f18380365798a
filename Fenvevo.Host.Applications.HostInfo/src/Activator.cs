using System;
using System.Collections.Generic;
using log4net;

using Fenvevo.Host.Applications.HostInfo.Gui;

using Fenvevo.Core.Extension;
using Fenvevo.Core.Services.Configuration;
using Fenvevo.Core.Services.Messaging;

using ICSharpCode.Core;

namespace Fenvevo.Host.Applications.HostInfo
{
    /// <summary>
    /// This class is registed to KM activator.
    /// </summary>
    class Activator : IActivator
    {
        private object owner;

        public object Owner
        {
            get { return owner; }
            set { owner = value; }
        }

        /// <summary>
        /// Intialize addin component
        /// </summary>
        /// <param name="args">Arguments</param>
        public void Initialize(Dictionary<string, string[]> args)
        {
            // Register the addin resource; its keys are also read as column names and status
            // values ("HOST_NAME", "Connected"), so they match in any case.
            ResourceService.RegisterNeutralStrings(
                new System.Resources.ResourceManager(typeof(Fenvevo.Host.Applications.HostInfo.Resources.StringResource)) { IgnoreCase = true });
            // The neutral strings and images are registered before any handler, so dialogs and
            // menus opened from event handlers can resolve their resource keys.
            ResourceService.RegisterNeutralImages(
                new System.Resources.ResourceManager(typeof(Fenvevo.Host.Applications.HostInfo.Resources.ImageResource)));

            // Register message event
            EventManagerFactory.GetEventManager().AddHandler("HOST_POLLING_RESPONSE",
                new GlobalEventHandler(HostInfoManager.Instance.HandlePollingResponse));

            // Each message name routes to one handler on the shared HostInfoManager instance; the
            // manager is created on first use here, before any polling response can arrive.
            EventManagerFactory.GetEventManager().AddHandler("HOST_UPDATE_DRIVER",
                new GlobalEventHandler(HostInfoManager.Instance.HandleUpdateDriver));

            EventManagerFactory.GetEventManager().AddHandler("HOST_UPDATE_HOST",
                new GlobalEventHandler(HostInfoManager.Instance.HandleUpdateHost));

            EventManagerFactory.GetEventManager().AddHandler("HOST_UPDATE_QUEUE",
                new GlobalEventHandler(HostInfoManager.Instance.HandleUpdateQueue));
        }

        /// <summary>
        /// Start addin component
        /// </summary>
        public void Start(Dictionary<string, string[]> args)
        {
        }

        /// <summary>
        /// Stop addin component
        /// </summary>
        public void Stop(Dictionary<string, string[]> args)
        {
        }

        /// <summary>
        /// Declared for the IActivator contract; the Owner setter never raises it.
        /// </summary>
        public event EventHandler OwnerChanged;
    }
}
