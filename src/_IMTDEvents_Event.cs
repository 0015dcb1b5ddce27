namespace MTD_CORELib {
    using System.Runtime.InteropServices;
    
    
    /// <summary>
    /// The .NET events of the server. On Windows the runtime creates the provider that
    /// ComEventInterface names when a caller casts the server to this interface.
    /// </summary>
    [ComEventInterface(typeof(_IMTDEvents), typeof(_IMTDEvents_EventProvider))]
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    [ComVisible(false)]
    public interface _IMTDEvents_Event {
        
        event _IMTDEvents_OnStartJobEventHandler OnStartJob;
        
        event _IMTDEvents_OnErrorEventHandler OnError;
        
        event _IMTDEvents_OnPageRenderedEventHandler OnPageRendered;
        
        event _IMTDEvents_OnAllPagesRenderedEventHandler OnAllPagesRendered;
        
        event _IMTDEvents_OnProgressEventHandler OnProgress;
        
        event _IMTDEvents_OnUnloadEventHandler OnUnload;
        
        event _IMTDEvents_OnRewindJobEventHandler OnRewindJob;
        
        event _IMTDEvents_OnCancelJobEventHandler OnCancelJob;
        
        event _IMTDEvents_OnSetDocNameEventHandler OnSetDocName;
        
        event _IMTDEvents_OnChangePrinterEventHandler OnChangePrinter;
        
        event _IMTDEvents_OnPageSavingEventHandler OnPageSaving;
    }
}
