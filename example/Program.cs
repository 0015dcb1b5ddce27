namespace MTD_CORELib.Example {
    using System;
    using MTD_CORELib.Stubs;
    
    
    /// <summary>
    /// Runs a print job on the stand-in server with each argument as a page, and prints the
    /// events that reach the handlers and the pages as the server returns them.
    /// </summary>
    public static class Program {
        
        public static void Main(string[] args) {
            Job(args);
            // Mono prints an assertion at exit for COM wrappers that are still alive then;
            // collecting them first avoids it.
            GC.Collect();
            GC.WaitForPendingFinalizers();
        }
        
        private static void Job(string[] args) {
            MTDServer server = new MTDServer();
            IMTD mtd = ((IMTD)(ComRuntime.Wrap(server)));
            _IMTDEvents_Event events = ComRuntime.Events(server);
            events.OnStartJob += () => Console.WriteLine("OnStartJob");
            events.OnSetDocName += name => Console.WriteLine("OnSetDocName " + name);
            events.OnPageRendered += page => Console.WriteLine("OnPageRendered " + page);
            events.OnAllPagesRendered += () => Console.WriteLine("OnAllPagesRendered");
            _IMTDEvents_OnPageSavingEventHandler saving = page => Console.WriteLine("OnPageSaving " + page);
            events.OnPageSaving += saving;
            events.OnCancelJob += () => Console.WriteLine("OnCancelJob");
            events.OnUnload += () => Console.WriteLine("OnUnload");
            server.Fire(sink => {
                sink.OnStartJob();
                sink.OnSetDocName("example");
            });
            for (int page = 1; page <= args.Length; page++) {
                mtd.UpdatePage(page, args[page - 1]);
                server.Fire(sink => sink.OnPageRendered(page));
            }
            server.Fire(sink => sink.OnAllPagesRendered());
            for (int page = 1; page <= args.Length; page++) {
                Console.WriteLine("Page " + page + ": " + mtd.GetPage(page));
            }
            mtd.SaveAllPages();
            events.OnPageSaving -= saving;
            // The handler was added once, so this second remove finds nothing and does nothing.
            events.OnPageSaving -= saving;
            mtd.SavePage(1);
            mtd.CancelJob();
            mtd.Stop();
            ((IDisposable)(events)).Dispose();
        }
    }
}
