/*
 * Handler type for OnUnload, hidden from COM; takes no arguments.
 */
namespace MTD_CORELib {
    using System.Runtime.InteropServices;
    
    
    [ComVisible(false)]
    public delegate void _IMTDEvents_OnUnloadEventHandler();
}
