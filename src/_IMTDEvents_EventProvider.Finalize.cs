/*
 * Connects the .NET events of _IMTDEvents_Event to the provider's add_ and remove_ methods, and
 * tears down the server connection. A handler added through the interface goes to the matching
 * add_ method. Finalize later walks m_aEventSinkHelpers, unadvising each helper's cookie on
 * m_ConnectionPoint, and then releases that point. The stub server shows the effect: after Dispose
 * its SinkCount is zero and no handler hears an event.
 */
namespace MTD_CORELib {
    using System;
    using System.Runtime.InteropServices;
    using System.Threading;
    
    
    /// <summary>
    /// The events of _IMTDEvents_Event, each handed on to its add_ and remove_ method, and the
    /// release of every connection that Dispose asks for.
    /// </summary>
    internal sealed partial class _IMTDEvents_EventProvider {
        
        /// <summary>
        /// Each of the eleven events is implemented explicitly, so it can be reached only through
        /// an _IMTDEvents_Event reference such as the one ComRuntime.Events returns; add and remove
        /// hand the delegate on unchanged.
        /// </summary>
        event _IMTDEvents_OnStartJobEventHandler _IMTDEvents_Event.OnStartJob {
            add {
                this.add_OnStartJob(value);
            }
            remove {
                this.remove_OnStartJob(value);
            }
        }
        
        event _IMTDEvents_OnErrorEventHandler _IMTDEvents_Event.OnError {
            add {
                this.add_OnError(value);
            }
            remove {
                this.remove_OnError(value);
            }
        }
        
        event _IMTDEvents_OnPageRenderedEventHandler _IMTDEvents_Event.OnPageRendered {
            add {
                this.add_OnPageRendered(value);
            }
            remove {
                this.remove_OnPageRendered(value);
            }
        }
        
        event _IMTDEvents_OnAllPagesRenderedEventHandler _IMTDEvents_Event.OnAllPagesRendered {
            add {
                this.add_OnAllPagesRendered(value);
            }
            remove {
                this.remove_OnAllPagesRendered(value);
            }
        }
        
        event _IMTDEvents_OnProgressEventHandler _IMTDEvents_Event.OnProgress {
            add {
                this.add_OnProgress(value);
            }
            remove {
                this.remove_OnProgress(value);
            }
        }
        
        event _IMTDEvents_OnUnloadEventHandler _IMTDEvents_Event.OnUnload {
            add {
                this.add_OnUnload(value);
            }
            remove {
                this.remove_OnUnload(value);
            }
        }
        
        event _IMTDEvents_OnRewindJobEventHandler _IMTDEvents_Event.OnRewindJob {
            add {
                this.add_OnRewindJob(value);
            }
            remove {
                this.remove_OnRewindJob(value);
            }
        }
        
        event _IMTDEvents_OnCancelJobEventHandler _IMTDEvents_Event.OnCancelJob {
            add {
                this.add_OnCancelJob(value);
            }
            remove {
                this.remove_OnCancelJob(value);
            }
        }
        
        event _IMTDEvents_OnSetDocNameEventHandler _IMTDEvents_Event.OnSetDocName {
            add {
                this.add_OnSetDocName(value);
            }
            remove {
                this.remove_OnSetDocName(value);
            }
        }
        
        event _IMTDEvents_OnChangePrinterEventHandler _IMTDEvents_Event.OnChangePrinter {
            add {
                this.add_OnChangePrinter(value);
            }
            remove {
                this.remove_OnChangePrinter(value);
            }
        }
        
        event _IMTDEvents_OnPageSavingEventHandler _IMTDEvents_Event.OnPageSaving {
            add {
                this.add_OnPageSaving(value);
            }
            remove {
                this.remove_OnPageSaving(value);
            }
        }
        
        /// <summary>
        /// Unadvises every listed helper and releases the connection point. Dispose calls this
        /// while the COM object is being released, so an exception from the server is swallowed.
        /// </summary>
        public void Finalize() {
            // The lock on this object is held for the whole teardown, so the helper list and the
            // connection point are read under one lock.
            Monitor.Enter(this);
            try {
                // With no connection point there is nothing to unadvise or release, and the method
                // does nothing beyond taking the lock.
                if ((m_ConnectionPoint != null)) {
                    // Count is read once before the walk; with zero helpers the loop is skipped,
                    // but the connection point is still released.
                    int count = m_aEventSinkHelpers.Count;
                    int index = 0;
                    if ((0 < count)) {
                        while (true) {
                            _IMTDEvents_SinkHelper anEventSinkHelper = ((_IMTDEvents_SinkHelper)(m_aEventSinkHelpers[index]));
                            // Each cookie is the one the server returned from Advise. The stub
                            // server removes that sink, and throws COMException for a cookie it
                            // does not know.
                            m_ConnectionPoint.Unadvise(anEventSinkHelper.m_dwCookie);
                            index = (index + 1);
                            if ((index < count)) {
                                continue;
                            }
                            break;
                        }
                    }
                    // Releases the runtime wrapper for the connection point once the walk over the
                    // helpers is done.
                    Marshal.ReleaseComObject(m_ConnectionPoint);
                }
            }
            catch (Exception) {
            }
            finally {
                // Released in finally, so the lock is freed even when Unadvise or ReleaseComObject
                // throws and the catch swallows the exception.
                Monitor.Exit(this);
            }
        }
    }
}
