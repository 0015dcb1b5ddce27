/*
 * Declares the dispatch-only source interface through which the server calls its connected sinks:
 * one method per event, eleven in all, with ints and BSTR strings as arguments. _IMTDEvents_Event
 * offers the same set as .NET events.
 */
namespace MTD_CORELib {
    using System.Runtime.InteropServices;
    
    
    /// <summary>
    /// The server's event (source) interface. The Guid is the interface id that
    /// _IMTDEvents_EventProvider.Init asks the container for.
    /// </summary>
    [ComImport()]
    [Guid("76AE5B06-8509-4B6A-BAF0-58DFDA183D44")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [TypeLibType(TypeLibTypeFlags.FDispatchable)]
    public interface _IMTDEvents {
        
        /// <summary>
        /// Calls on a dispatch interface arrive through IDispatch::Invoke by these DispIds, so each
        /// number must match what the server sends; method names and order do not count.
        /// </summary>
        [DispId(1)]
        void OnStartJob();
        
        [DispId(2)]
        void OnError([In()] int a, [In(), MarshalAs(UnmanagedType.BStr)] string b);
        
        [DispId(3)]
        void OnPageRendered([In()] int a);
        
        [DispId(4)]
        void OnAllPagesRendered();
        
        [DispId(5)]
        void OnProgress([In(), MarshalAs(UnmanagedType.BStr)] string a, [In()] int b);
        
        [DispId(6)]
        void OnUnload();
        
        [DispId(7)]
        void OnRewindJob();
        
        [DispId(8)]
        void OnCancelJob();
        
        [DispId(9)]
        void OnSetDocName([In(), MarshalAs(UnmanagedType.BStr)] string a);
        
        [DispId(10)]
        void OnChangePrinter([In(), MarshalAs(UnmanagedType.BStr)] string a);
        
        [DispId(11)]
        void OnPageSaving([In()] int a);
    }
}
