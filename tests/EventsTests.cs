/*
 * Tests how handlers added through the event provider receive the stub server's events. xUnit
 * builds a new instance for each test, so each test gets a fresh server and call log. FireAll
 * raises all eleven events once on every connected sink in a fixed order. The handlers append one
 * line per call, so the tests can compare order and arguments, and they also check the server's
 * sink count after removal or Dispose.
 */
namespace MTD_CORELib.Tests {
    using System;
    using System.Collections.Generic;
    using MTD_CORELib.Stubs;
    using Xunit;
    
    
    public class EventsTests {
        
        private readonly MTDServer server = new MTDServer();
        
        private readonly List<string> calls = new List<string>();
        
        private void FireAll() {
            server.Fire(sink => {
                sink.OnStartJob();
                sink.OnError(5, "jam");
                sink.OnPageRendered(2);
                sink.OnAllPagesRendered();
                sink.OnProgress("half", 50);
                sink.OnUnload();
                sink.OnRewindJob();
                sink.OnCancelJob();
                sink.OnSetDocName("doc");
                sink.OnChangePrinter("pr");
                sink.OnPageSaving(3);
            });
        }
        
        /// <summary>
        /// A named method, so delegates made from it compare equal and can be removed.
        /// </summary>
        private void Started() {
            calls.Add("OnStartJob");
        }
        
        [Fact]
        public void EachHandlerGetsItsOwnEventWithItsArguments() {
            _IMTDEvents_Event events = ComRuntime.Events(server);
            events.OnStartJob += () => calls.Add("OnStartJob");
            events.OnError += (a, b) => calls.Add("OnError " + a + " " + b);
            events.OnPageRendered += a => calls.Add("OnPageRendered " + a);
            events.OnAllPagesRendered += () => calls.Add("OnAllPagesRendered");
            events.OnProgress += (a, b) => calls.Add("OnProgress " + a + " " + b);
            events.OnUnload += () => calls.Add("OnUnload");
            events.OnRewindJob += () => calls.Add("OnRewindJob");
            events.OnCancelJob += () => calls.Add("OnCancelJob");
            events.OnSetDocName += a => calls.Add("OnSetDocName " + a);
            events.OnChangePrinter += a => calls.Add("OnChangePrinter " + a);
            events.OnPageSaving += a => calls.Add("OnPageSaving " + a);
            FireAll();
            // The log follows FireAll's order, so each handler ran once, for its own event, with
            // the arguments it was raised with.
            Assert.Equal(new[] {"OnStartJob", "OnError 5 jam", "OnPageRendered 2", "OnAllPagesRendered", "OnProgress half 50", "OnUnload", "OnRewindJob", "OnCancelJob", "OnSetDocName doc", "OnChangePrinter pr", "OnPageSaving 3"}, calls);
        }
        
        [Fact]
        public void RemovedHandlersStopAndTheLastRemoveDisconnects() {
            _IMTDEvents_Event events = ComRuntime.Events(server);
            _IMTDEvents_OnStartJobEventHandler started = Started;
            _IMTDEvents_OnCancelJobEventHandler cancelled = () => calls.Add("OnCancelJob");
            // Removing a handler that was never added changes nothing and does not throw.
            events.OnStartJob -= started;
            events.OnStartJob += started;
            // The same delegate added twice is called twice, as the first assertion shows.
            events.OnStartJob += started;
            events.OnCancelJob += cancelled;
            // A new lambda is a different delegate from any added one, so this remove finds
            // nothing.
            events.OnStartJob -= () => calls.Add("never added");
            FireAll();
            Assert.Equal(new[] {"OnStartJob", "OnStartJob", "OnCancelJob"}, calls);
            // Removes one of the two copies of started; the other still fires.
            events.OnStartJob -= started;
            calls.Clear();
            FireAll();
            Assert.Equal(new[] {"OnStartJob", "OnCancelJob"}, calls);
            events.OnStartJob -= started;
            events.OnCancelJob -= cancelled;
            // With the last handler of every event gone, the provider has unadvised its sink and
            // the server holds none.
            Assert.Equal(0, server.SinkCount);
            // Adding a handler after that full removal connects again, so the server's events
            // reach it.
            events.OnCancelJob += cancelled;
            calls.Clear();
            FireAll();
            Assert.Equal(new[] {"OnCancelJob"}, calls);
        }
        
        [Fact]
        public void DisposeDisconnectsEveryHandler() {
            _IMTDEvents_Event events = ComRuntime.Events(server);
            events.OnStartJob += Started;
            events.OnPageSaving += a => calls.Add("OnPageSaving");
            ((IDisposable)(events)).Dispose();
            // Fired after Dispose: with the sinks unadvised, no handler is called and the server
            // holds no sinks.
            FireAll();
            Assert.Empty(calls);
            Assert.Equal(0, server.SinkCount);
        }
    }
}
