/*
 * Receives event calls from the native server through a connection point and passes each one to
 * its matching delegate field when that field is set. The event provider creates one helper per
 * subscribed handler, sets one delegate field and the cookie, and later finds the helper again by
 * comparing that field with the handler being removed.
 */
namespace MTD_CORELib {
    using System.Runtime.InteropServices;
    
    
    /// <summary>
    ///_IMTDEvents_SinkHelper がクライアントにイベントを通知するために使用するコード
    /// </summary>
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    [ClassInterface(ClassInterfaceType.None)]
    public sealed class _IMTDEvents_SinkHelper : _IMTDEvents {
        
        /// <summary>
        /// Each delegate field stays null unless the provider's matching add method sets it, and a
        /// null field makes that event a no-op on this helper.
        /// </summary>
        public _IMTDEvents_OnStartJobEventHandler m_OnStartJobDelegate = null;
        
        public _IMTDEvents_OnErrorEventHandler m_OnErrorDelegate = null;
        
        public _IMTDEvents_OnPageRenderedEventHandler m_OnPageRenderedDelegate = null;
        
        public _IMTDEvents_OnAllPagesRenderedEventHandler m_OnAllPagesRenderedDelegate = null;
        
        public _IMTDEvents_OnProgressEventHandler m_OnProgressDelegate = null;
        
        public _IMTDEvents_OnUnloadEventHandler m_OnUnloadDelegate = null;

        public _IMTDEvents_OnRewindJobEventHandler m_OnRewindJobDelegate = null;
        
        public _IMTDEvents_OnCancelJobEventHandler m_OnCancelJobDelegate = null;
        
        public _IMTDEvents_OnSetDocNameEventHandler m_OnSetDocNameDelegate = null;
        
        public _IMTDEvents_OnChangePrinterEventHandler m_OnChangePrinterDelegate = null;
        
        public _IMTDEvents_OnPageSavingEventHandler m_OnPageSavingDelegate = null;
        
        /// <summary>
        /// Cookie つまり接続を区別するために使用するカウンタ
        /// </summary>
        public int m_dwCookie = 0;


        /// <summary>
        /// The server calls this on every advised helper, but only a helper whose OnStartJob field
        /// is set passes the call on.
        /// </summary>
        public void OnStartJob() {
            if ((m_OnStartJobDelegate != null)) {
                m_OnStartJobDelegate();
            }
        }

        /// <summary>
        /// Passes the int and the string unchanged to the handler, in the same order.
        /// </summary>
        public void OnError(int a, string b) {
            if ((m_OnErrorDelegate != null)) {
                m_OnErrorDelegate(a, b);
            }
        }

        public void OnPageRendered(int a) {
            if ((m_OnPageRenderedDelegate != null)) {
                m_OnPageRenderedDelegate(a);
            }
        }

        public void OnAllPagesRendered() {
            if ((m_OnAllPagesRenderedDelegate != null)) {
                m_OnAllPagesRenderedDelegate();
            }
        }

        /// <summary>
        /// Here the string comes first and the int second, which matches the OnProgress delegate's
        /// parameters.
        /// </summary>
        public void OnProgress(string a, int b) {
            if ((m_OnProgressDelegate != null)) {
                m_OnProgressDelegate(a, b);
            }
        }

        public void OnUnload() {
            if ((m_OnUnloadDelegate != null)) {
                m_OnUnloadDelegate();
            }
        }

        public void OnRewindJob() {
            if ((m_OnRewindJobDelegate != null)) {
                m_OnRewindJobDelegate();
            }
        }

        public void OnCancelJob() {
            if ((m_OnCancelJobDelegate != null)) {
                m_OnCancelJobDelegate();
            }
        }

        public void OnSetDocName(string a) {
            if ((m_OnSetDocNameDelegate != null)) {
                m_OnSetDocNameDelegate(a);
            }
        }

        public void OnChangePrinter(string a) {
            if ((m_OnChangePrinterDelegate != null)) {
                m_OnChangePrinterDelegate(a);
            }
        }

        public void OnPageSaving(int a) {
            if ((m_OnPageSavingDelegate != null)) {
                m_OnPageSavingDelegate(a);
            }
        }

        /// <summary>
        /// The constructor is internal, so only code in this assembly, such as the event provider,
        /// can create helpers.
        /// </summary>
        internal _IMTDEvents_SinkHelper() {
        }
    }
}
