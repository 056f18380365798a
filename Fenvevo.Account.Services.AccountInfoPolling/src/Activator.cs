using System;
using System.Collections.Generic;

using Fenvevo.Core.Extension;
using Fenvevo.Account.Services.AccountInfoPolling;
using Fenvevo.Core.Services.Config;
using Fenvevo.Core.Services.Scheduler;
using Fenvevo.Core.Services.Messaging;

namespace Fenvevo.Account.Services.AccountInfoPolling
{
	/// <summary>
	/// The account polling extension activator implementation.
	/// </summary>
    internal sealed class Activator : IActivator
	{
        /// <summary>
        /// Event type the delete handler is registered under; the handler reads the device IDs from
        /// the "delete_devices_ids" property as a List&lt;string&gt;.
        /// </summary>
        private const string EVENT_DELETE_DEVICE = "delete_devices_event";

        /// <summary>
        /// An owner is any context interface or object.
        /// </summary>
		private object pOwner;

		/// <summary>
		/// The owner changed event implementation from the <see cref="IActivator"/> interface.
		/// </summary>
		public event EventHandler OwnerChanged;

		/// <summary>
		/// Initializes a new instance of the <see cref="Activator"/> class.
		/// </summary>
		public Activator() {
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="Activator"/> class
		/// with an <paramref name="pOwner"/>.
		/// </summary>
		/// <param name="pOwner">The owner context interface or object.</param>
		public Activator(object pOwner) {
			this.pOwner = pOwner;
		}

		/// <summary>
		/// Gets or sets the owner context interface or object.
		/// </summary>
		/// <value>The owner context interface or object.</value>
		public object Owner {
			get {
				return pOwner;
			}
			set {
				pOwner = value;
			}
		}

        /// <summary>
        /// Initializes the service extension.
        /// </summary>
        /// <param name="args">The list of extension arguments.</param>
        public void Initialize(Dictionary<string, string[]> args)
        {
            // A second start in the same process (as the tests do) keeps one handler of each kind.
            IEventManager eventManager = EventManagerFactory.GetEventManager();
            eventManager.RemoveHandler("EVENT_DEVICE_MANAGE", new GlobalEventHandler(AccountPolling.HandleManagedChangedEvent));
            eventManager.RemoveHandler("EVENT_TYPE_ADD_EXISTING_DEVICE", new GlobalEventHandler(AccountPolling.DiscoveryNewDeviceEvent));
            eventManager.RemoveHandler("EVENT_DEVICE_INFO_DATA_NEW_DEVICE", new GlobalEventHandler(AccountPolling.DiscoveryNewDeviceEvent));
            eventManager.RemoveHandler(EVENT_DELETE_DEVICE, new GlobalEventHandler(AccountPolling.HandleDeleteDevicesEvent));
            // Turning management on or off for a device starts or stops only that device's polling
            // job.
            EventManagerFactory.GetEventManager().AddHandler("EVENT_DEVICE_MANAGE",
                new GlobalEventHandler(AccountPolling.HandleManagedChangedEvent));
            // Both discovery events share one handler, which skips devices that already have a
            // polling record or accounting entry, so a device raised by both events is registered
            // once.
            EventManagerFactory.GetEventManager().AddHandler(
                "EVENT_TYPE_ADD_EXISTING_DEVICE",
                new GlobalEventHandler(AccountPolling.DiscoveryNewDeviceEvent)
            );
            EventManagerFactory.GetEventManager().AddHandler(
                "EVENT_DEVICE_INFO_DATA_NEW_DEVICE",
                new GlobalEventHandler(AccountPolling.DiscoveryNewDeviceEvent)
            );
            EventManagerFactory.GetEventManager().AddHandler(
                EVENT_DELETE_DEVICE,
                new GlobalEventHandler(AccountPolling.HandleDeleteDevicesEvent)
            );
        }
        /// <summary>
        /// Starts the service extension.
        /// </summary>
        /// <param name="args">The list of extension arguments.</param>
        public void Start(Dictionary<string, string[]> args)
        {

        }

        /// <summary>
        /// Stops the service extension.
        /// </summary>
        /// <param name="args">The list of extension arguments.</param>
        public void Stop(Dictionary<string, string[]> args)
        {
            // Deletes every job whose name contains "AccountPollingSchedule", including immediate
            // refresh jobs that are still pending.
            AccountPolling.Stop();
        }
    }
}
