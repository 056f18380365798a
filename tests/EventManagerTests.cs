using Fenvevo.Core.Services.Messaging;
using System.Threading;
using Xunit;

namespace Fenvevo.Tests
{
	public class EventManagerTests
	{
		[Fact]
		public void FiredEventReachesHandlerWithItsValues()
		{
			EventManager manager = EventManagerFactory.GetEventManager();
			object seen = null;
			GlobalEventHandler handler = (s, e) => seen = e["DeviceInfoDataNewValue"];
			manager.AddHandler("TEST_EVENT", handler);
			GlobalEventArgs args = new GlobalEventArgs("TEST_EVENT");
			args["DeviceInfoDataNewValue"] = "dev-1";
			manager.FireEvent("TEST_EVENT", this, args);
			manager.RemoveHandler("TEST_EVENT", handler);
			manager.FireEvent("TEST_EVENT", this, new GlobalEventArgs("TEST_EVENT"));
			Assert.Equal("dev-1", seen);
		}

		[Fact]
		public void AsynchronousEventRunsOnAnotherThread()
		{
			EventManager manager = EventManagerFactory.GetEventManager();
			int caller = Thread.CurrentThread.ManagedThreadId, handlerThread = caller;
			ManualResetEvent done = new ManualResetEvent(false);
			manager.AddHandler("TEST_ASYNC", (s, e) => { handlerThread = Thread.CurrentThread.ManagedThreadId; done.Set(); });
			manager.FireAsynchronizedEvent("TEST_ASYNC", this, new GlobalEventArgs("TEST_ASYNC"));
			Assert.True(done.WaitOne(5000));
			Assert.NotEqual(caller, handlerThread);
		}
	}
}
