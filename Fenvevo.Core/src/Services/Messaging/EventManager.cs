using System;
using System.Collections;
using System.Collections.Generic;
using System.Threading;
using log4net;

namespace Fenvevo.Core.Services.Messaging
{
	public delegate void GlobalEventHandler(object sender, GlobalEventArgs e);

	/// <summary>Arguments of a program-wide event: its type and named values.</summary>
	public class GlobalEventArgs : EventArgs
	{
		readonly Hashtable properties = new Hashtable();

		public GlobalEventArgs(string eventType)
		{
			EventType = eventType;
		}

		public string EventType { get; private set; }

		public object this[string key] {
			get { return properties[key]; }
			set { properties[key] = value; }
		}

		public Hashtable GetProperties()
		{
			return properties;
		}
	}

	public interface IEventManager
	{
		void AddHandler(string eventType, GlobalEventHandler handler);
		void RemoveHandler(string eventType, GlobalEventHandler handler);
		void FireEvent(string eventType, object sender, GlobalEventArgs e);
		void FireAsynchronizedEvent(string eventType, object sender, GlobalEventArgs e);
		void FireNotification(NotificationDetail detail);
	}

	/// <summary>The program's event bus: handlers registered by event name.</summary>
	public class EventManager : IEventManager
	{
		static readonly ILog log = LogManager.GetLogger("fenvevo.log");
		readonly Dictionary<string, List<GlobalEventHandler>> handlers = new Dictionary<string, List<GlobalEventHandler>>();

		public void AddHandler(string eventType, GlobalEventHandler handler)
		{
			lock (handlers) {
				List<GlobalEventHandler> list;
				if (!handlers.TryGetValue(eventType, out list))
					handlers[eventType] = list = new List<GlobalEventHandler>();
				list.Add(handler);
			}
		}

		public void RemoveHandler(string eventType, GlobalEventHandler handler)
		{
			lock (handlers) {
				List<GlobalEventHandler> list;
				if (handlers.TryGetValue(eventType, out list))
					list.Remove(handler);
			}
		}

		/// <summary>Calls every handler of the event on the caller's thread, in the order they were added.</summary>
		public void FireEvent(string eventType, object sender, GlobalEventArgs e)
		{
			GlobalEventHandler[] list;
			lock (handlers) {
				List<GlobalEventHandler> registered;
				if (!handlers.TryGetValue(eventType, out registered))
					return;
				list = registered.ToArray();
			}
			foreach (GlobalEventHandler handler in list) {
				try {
					handler(sender, e);
				} catch (Exception ex) {
					log.Error("Event handler of " + eventType + " failed", ex);
				}
			}
		}

		/// <summary>Calls the handlers on a pool thread and returns at once.</summary>
		public void FireAsynchronizedEvent(string eventType, object sender, GlobalEventArgs e)
		{
			ThreadPool.QueueUserWorkItem(delegate { FireEvent(eventType, sender, e); });
		}

		/// <summary>
		/// Delivers the notice by every method whose bit is set in its Method: a popup window, an
		/// e-mail to its targets (sent on a pool thread) and an event log entry.
		/// </summary>
		public void FireNotification(NotificationDetail detail)
		{
			if ((detail.Method & NotificationMethod.POPUP) != 0)
				new PopupNotificationHandler().Handle(detail);
			if ((detail.Method & NotificationMethod.EMAIL) != 0)
				ThreadPool.QueueUserWorkItem(delegate { new EmailNotificationHandler().Handle(detail); });
			if ((detail.Method & NotificationMethod.EVENT_LOG) != 0)
				new EventLogNotificationHandler().Handle(detail);
		}
	}

	public static class EventManagerFactory
	{
		static readonly EventManager instance = new EventManager();

		public static EventManager GetEventManager()
		{
			return instance;
		}
	}
}
