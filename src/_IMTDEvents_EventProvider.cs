/*
 * Turns COM connection-point events raised by a native object into calls on .NET delegates. The
 * first add_ call runs Init, which finds the event connection point in the container given to the
 * constructor. Each add_ call then creates one _IMTDEvents_SinkHelper that holds only that
 * handler, advises it to the connection point, and keeps it with its cookie in a list. Each
 * remove_ call unadvises the first helper whose delegate for that event equals the handler. When
 * that helper was the last one, it also releases the connection point and drops the list, so the
 * next add starts over through Init. Every add and remove locks on the provider instance, which
 * guards the shared list and connection point.
 */
namespace MTD_CORELib {
    using System;
    using System.Collections;
    using System.Runtime.InteropServices;
    using System.Runtime.InteropServices.ComTypes;
    using System.Threading;
    
    
    /// <summary>
    /// _IMTDEvents_EventProvider はイベントを実装する際に使用されるクラスです。
    /// </summary>
    internal sealed partial class _IMTDEvents_EventProvider : _IMTDEvents_Event, IDisposable {
        
        /// <summary>
        /// IConnectionPointContainer はバウンドイベントをサポートするのに、この
        /// このオブジェクトのイベントを使用して、定義された、また処理するタイプ
        /// </summary>
        private IConnectionPointContainer m_ConnectionPointContainer;
        
        /// <summary>
        /// ArrayList は、クライアントに接続するために使用される _IMTDEvents_SinkHelper へ
        /// の _IMTDEvents_EventProvider を保持します。
        /// </summary>
        private ArrayList m_aEventSinkHelpers;
        
        /// <summary>
        /// ポイントオブジェクトにおける IConnectionPoint はクライアントにイベントを
        /// 通知する場合に使用される
        /// </summary>
        private IConnectionPoint m_ConnectionPoint;
        
        /// <summary>
        /// _IMTDEvents_EventProvider を初期化し、
        /// IConnectionPointContainer へのポインタを取得 / キャッシュし、
        /// ArrayList を作成し, IConnectionPoint をキャッシュします。
        /// </summary>
        private void Init() {
            IConnectionPoint aCP = null;
            // FindConnectionPoint looks up the connection point whose interface ID is given by
            // these 16 bytes; the Guid goes by ref because the COM signature takes a reference.
            Guid aGUID = new Guid(new byte[] {6, 91, 174, 118, 9, 133, 106, 75, 186, 240, 88, 223, 218, 24, 61, 68});
            // If the container has no connection point for that ID, the interop call throws,
            // m_ConnectionPoint stays null, and the exception leaves the calling add_ method after
            // its finally has released the lock.
            m_ConnectionPointContainer.FindConnectionPoint(ref aGUID, out aCP);
            m_ConnectionPoint = aCP;
            // Init only runs while m_ConnectionPoint is null, which happens at first use and after
            // the last helper was removed, when the list was also set to null, so a new empty list
            // is right in both cases.
            m_aEventSinkHelpers = new ArrayList();
        }
        
        /// <summary>
        /// 接続 (IMTDEvents.OnStartJob) - _IMTDEvents_SinkHelper として拡張する
        /// _IMTDEvents リストに handler が拡張通知イベントのハンドラ
        /// です。
        /// </summary>
        public void add_OnStartJob(_IMTDEvents_OnStartJobEventHandler handler) {
            // Locking on this serializes every add and remove on this provider, so the lazy Init,
            // the Advise and the list update form one step as other threads see it.
            Monitor.Enter(this);
            try {
                // m_ConnectionPoint is null before the first subscription and again after the last
                // unsubscription released it; in both cases Init finds it again and creates a new
                // list.
                if ((m_ConnectionPoint == null)) {
                    this.Init();
                }
                // Each handler gets its own sink helper and its own connection, so subscribing the
                // same delegate twice yields two helpers and two cookies, and the server calls
                // both.
                _IMTDEvents_SinkHelper anEventSinkHelper = new _IMTDEvents_SinkHelper();
                int aCookie = 0;
                // Advise registers the helper as a sink for the whole event interface, and the
                // cookie it returns is the key Unadvise needs later; if Advise throws, the helper
                // is never added to the list.
                m_ConnectionPoint.Advise(anEventSinkHelper, out aCookie);
                // The cookie is stored on the helper because the remove methods find helpers by
                // delegate and then need the cookie to unadvise them.
                anEventSinkHelper.m_dwCookie = aCookie;
                // Only this one delegate field is set, so when the server raises any other event
                // on this helper, that event's null check turns the call into a no-op.
                anEventSinkHelper.m_OnStartJobDelegate = handler;
                m_aEventSinkHelpers.Add(anEventSinkHelper);
            }
            finally {
                Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// 接続解除 (IMTDEvents.OnStartJob) - _IMTDEvents_SinkHelper から削除するかもしれない
        /// _IMTDEvents リストに handler がハンドラの数を減少するか, イベント設定通知
        /// </summary>
        public void remove_OnStartJob(_IMTDEvents_OnStartJobEventHandler handler) {
            // Removing takes the same lock as adding, so a remove cannot interleave with an add
            // that is part way through Init or Advise.
            Monitor.Enter(this);
            try {
                // The list is null before any add and after the last helper was removed; in that
                // state removing does nothing.
                if ((m_aEventSinkHelpers != null)) {
                    // count is read once before the loop; after RemoveAt it still holds the old
                    // size, and the count > 1 test below depends on that.
                    int count = m_aEventSinkHelpers.Count;
                    int index = 0;
                    if ((0 < count)) {
                        // The loop walks every helper, including those added for other events;
                        // their OnStartJob field is null, so they are skipped.
                        while (true) {
                            _IMTDEvents_SinkHelper anEventSinkHelper = ((_IMTDEvents_SinkHelper)(m_aEventSinkHelpers[index]));
                            // Delegate Equals matches by target and method, so a new delegate
                            // built from the same method and object also matches. Only the first
                            // match is removed, so a handler added twice needs two removes.
                            if (((anEventSinkHelper.m_OnStartJobDelegate != null) 
                                        && (anEventSinkHelper.m_OnStartJobDelegate.Equals(handler)))) {
                                m_aEventSinkHelpers.RemoveAt(index);
                                // Unadvise uses the cookie saved at add time, after which the
                                // server stops calling this helper.
                                m_ConnectionPoint.Unadvise(anEventSinkHelper.m_dwCookie);
                                // Example: with helpers A, B and C and the handler in B, count is
                                // 3. Index 0 fails and index 1 matches, so B is removed and
                                // unadvised, and 3 > 1 ends the loop with A and C still connected.
                                if ((count > 1)) {
                                    break;
                                }
                                // count was 1, so the list is now empty: the connection point is
                                // released, both fields are nulled, and the next add_ call runs
                                // Init again.
                                Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                                break;
                            }
                            // No match at this index, so move on; the loop ends once index reaches
                            // the count read at the start, so a handler that was never added
                            // changes nothing.
                            index = (index + 1);
                            if ((index < count)) {
                                continue;
                            }
                            break;
                        }
                    }
                }
            }
            finally {
                Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// 接続 (IMTDEvents.OnError) -
        /// _IMTDEvents_SinkHelper として拡張する _IMTDEvents リストに handler が拡張通知イベント
        /// ハンドラです。
        /// </summary>
        public void add_OnError(_IMTDEvents_OnErrorEventHandler handler) {
            // The lock covers the whole subscription, so two threads adding at once cannot both
            // see a null connection point and both run Init.
            Monitor.Enter(this);
            try {
                if ((m_ConnectionPoint == null)) {
                    this.Init();
                }
                _IMTDEvents_SinkHelper anEventSinkHelper = new _IMTDEvents_SinkHelper();
                int aCookie = 0;
                // Once advised, the native server calls this helper's methods for every event on
                // the interface; the returned cookie identifies this one connection.
                m_ConnectionPoint.Advise(anEventSinkHelper, out aCookie);
                anEventSinkHelper.m_dwCookie = aCookie;
                // The OnError delegate receives the int and the string that the server passes with
                // the event.
                anEventSinkHelper.m_OnErrorDelegate = handler;
                m_aEventSinkHelpers.Add(anEventSinkHelper);
            }
            finally {
                Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// 接続解除 (IMTDEvents.OnError) - _IMTDEvents_SinkHelper から削除するかもしれない
        /// _IMTDEvents リストに handler がハンドラの数を減少するか, イベント設定通知
        /// </summary>
        public void remove_OnError(_IMTDEvents_OnErrorEventHandler handler) {
            Monitor.Enter(this);
            try {
                // Nothing happens when no helper list exists, whichever event the handler belongs
                // to.
                if ((m_aEventSinkHelpers != null)) {
                    int count = m_aEventSinkHelpers.Count;
                    int index = 0;
                    if ((0 < count)) {
                        while (true) {
                            _IMTDEvents_SinkHelper anEventSinkHelper = ((_IMTDEvents_SinkHelper)(m_aEventSinkHelpers[index]));
                            // A helper is matched only through its OnError field; helpers created
                            // for other events hold null here.
                            if (((anEventSinkHelper.m_OnErrorDelegate != null) 
                                        && (anEventSinkHelper.m_OnErrorDelegate.Equals(handler)))) {
                                m_aEventSinkHelpers.RemoveAt(index);
                                m_ConnectionPoint.Unadvise(anEventSinkHelper.m_dwCookie);
                                // With two helpers, count is 2 when this one matches, so only this
                                // connection ends and the other helper keeps the connection point
                                // open.
                                if ((count > 1)) {
                                    break;
                                }
                                Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                                break;
                            }
                            index = (index + 1);
                            if ((index < count)) {
                                continue;
                            }
                            break;
                        }
                    }
                }
            }
            finally {
                Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// 接続 (IMTDEvents.OnPageRendered) -
        /// _IMTDEvents_SinkHelper として拡張する _IMTDEvents リストに handler が拡張通知イベント
        /// ハンドラです。
        /// </summary>
        public void add_OnPageRendered(_IMTDEvents_OnPageRenderedEventHandler handler) {
            Monitor.Enter(this);
            try {
                // All events share one connection point and one list, so Init runs here only when
                // no handler of any event is attached.
                if ((m_ConnectionPoint == null)) {
                    this.Init();
                }
                _IMTDEvents_SinkHelper anEventSinkHelper = new _IMTDEvents_SinkHelper();
                int aCookie = 0;
                m_ConnectionPoint.Advise(anEventSinkHelper, out aCookie);
                anEventSinkHelper.m_dwCookie = aCookie;
                // The int that the server sends with the event reaches this delegate unchanged
                // through the helper.
                anEventSinkHelper.m_OnPageRenderedDelegate = handler;
                m_aEventSinkHelpers.Add(anEventSinkHelper);
            }
            finally {
                Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// 接続解除(IMTDEvents.OnPageRendered) -
        /// _IMTDEvents_SinkHelper から削除するかもしれない _IMTDEvents リストに handler
        /// がハンドラの数を減少するか, イベント設定通知
        /// </summary>
        public void remove_OnPageRendered(_IMTDEvents_OnPageRenderedEventHandler handler) {
            Monitor.Enter(this);
            try {
                if ((m_aEventSinkHelpers != null)) {
                    int count = m_aEventSinkHelpers.Count;
                    int index = 0;
                    if ((0 < count)) {
                        while (true) {
                            _IMTDEvents_SinkHelper anEventSinkHelper = ((_IMTDEvents_SinkHelper)(m_aEventSinkHelpers[index]));
                            // Helpers whose OnPageRendered field is null, meaning those made for
                            // other events, are passed over.
                            if (((anEventSinkHelper.m_OnPageRenderedDelegate != null) 
                                        && (anEventSinkHelper.m_OnPageRenderedDelegate.Equals(handler)))) {
                                m_aEventSinkHelpers.RemoveAt(index);
                                m_ConnectionPoint.Unadvise(anEventSinkHelper.m_dwCookie);
                                if ((count > 1)) {
                                    break;
                                }
                                // ReleaseComObject drops the runtime wrapper's reference to the
                                // connection point; it runs only after the last Unadvise, when no
                                // helper needs that reference any more.
                                Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                                break;
                            }
                            index = (index + 1);
                            if ((index < count)) {
                                continue;
                            }
                            break;
                        }
                    }
                }
            }
            finally {
                Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// 接続(IMTDEvents.OnAllPagesRendered) -
        /// _IMTDEvents_SinkHelper として拡張する _IMTDEvents リストに handler が拡張通知イベント
        /// ハンドラです。
        /// </summary>
        public void add_OnAllPagesRendered(_IMTDEvents_OnAllPagesRenderedEventHandler handler) {
            Monitor.Enter(this);
            try {
                if ((m_ConnectionPoint == null)) {
                    this.Init();
                }
                _IMTDEvents_SinkHelper anEventSinkHelper = new _IMTDEvents_SinkHelper();
                int aCookie = 0;
                m_ConnectionPoint.Advise(anEventSinkHelper, out aCookie);
                // The cookie is recorded before the helper enters the list, so every listed helper
                // carries the cookie its later Unadvise needs.
                anEventSinkHelper.m_dwCookie = aCookie;
                anEventSinkHelper.m_OnAllPagesRenderedDelegate = handler;
                m_aEventSinkHelpers.Add(anEventSinkHelper);
            }
            finally {
                Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// 接続解除(IMTDEvents.OnAllPagesRendered) -
        /// _IMTDEvents_SinkHelper から削除するかもしれない _IMTDEvents リストに handler
        /// がハンドラの数を減少するか, イベント設定通知
        /// </summary>
        public void remove_OnAllPagesRendered(_IMTDEvents_OnAllPagesRenderedEventHandler handler) {
            Monitor.Enter(this);
            try {
                if ((m_aEventSinkHelpers != null)) {
                    int count = m_aEventSinkHelpers.Count;
                    int index = 0;
                    if ((0 < count)) {
                        while (true) {
                            _IMTDEvents_SinkHelper anEventSinkHelper = ((_IMTDEvents_SinkHelper)(m_aEventSinkHelpers[index]));
                            // Equals is called on the stored delegate, so a null handler argument
                            // never matches and removes nothing.
                            if (((anEventSinkHelper.m_OnAllPagesRenderedDelegate != null) 
                                        && (anEventSinkHelper.m_OnAllPagesRenderedDelegate.Equals(handler)))) {
                                m_aEventSinkHelpers.RemoveAt(index);
                                m_ConnectionPoint.Unadvise(anEventSinkHelper.m_dwCookie);
                                if ((count > 1)) {
                                    break;
                                }
                                Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                // Nulling the list along with the connection point keeps the two
                                // in step: the next add sees a null connection point, and Init
                                // builds both again.
                                m_aEventSinkHelpers = null;
                                break;
                            }
                            index = (index + 1);
                            if ((index < count)) {
                                continue;
                            }
                            break;
                        }
                    }
                }
            }
            finally {
                Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// 接続(IMTDEvents.OnProgress) -
        /// _IMTDEvents_SinkHelper として拡張する _IMTDEvents リストに handler が拡張通知イベント
        /// ハンドラです。
        /// </summary>
        public void add_OnProgress(_IMTDEvents_OnProgressEventHandler handler) {
            Monitor.Enter(this);
            try {
                // If Init throws while looking up the connection point, no helper is created, and
                // the finally block still releases the lock.
                if ((m_ConnectionPoint == null)) {
                    this.Init();
                }
                _IMTDEvents_SinkHelper anEventSinkHelper = new _IMTDEvents_SinkHelper();
                int aCookie = 0;
                m_ConnectionPoint.Advise(anEventSinkHelper, out aCookie);
                anEventSinkHelper.m_dwCookie = aCookie;
                // OnProgress handlers receive a string and then an int, forwarded by the helper in
                // that order.
                anEventSinkHelper.m_OnProgressDelegate = handler;
                m_aEventSinkHelpers.Add(anEventSinkHelper);
            }
            finally {
                Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// 接続解除 (IMTDEvents.OnProgress) -
        /// _IMTDEvents_SinkHelper から削除するかもしれない _IMTDEvents リストに handler
        /// がハンドラの数を減少するか, イベント設定通知
        /// </summary>
        public void remove_OnProgress(_IMTDEvents_OnProgressEventHandler handler) {
            Monitor.Enter(this);
            try {
                if ((m_aEventSinkHelpers != null)) {
                    int count = m_aEventSinkHelpers.Count;
                    int index = 0;
                    if ((0 < count)) {
                        while (true) {
                            _IMTDEvents_SinkHelper anEventSinkHelper = ((_IMTDEvents_SinkHelper)(m_aEventSinkHelpers[index]));
                            if (((anEventSinkHelper.m_OnProgressDelegate != null) 
                                        && (anEventSinkHelper.m_OnProgressDelegate.Equals(handler)))) {
                                // RemoveAt runs before Unadvise, so if Unadvise throws, the helper
                                // is already out of the list and finally still releases the lock.
                                m_aEventSinkHelpers.RemoveAt(index);
                                m_ConnectionPoint.Unadvise(anEventSinkHelper.m_dwCookie);
                                if ((count > 1)) {
                                    break;
                                }
                                Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                                break;
                            }
                            index = (index + 1);
                            if ((index < count)) {
                                continue;
                            }
                            break;
                        }
                    }
                }
            }
            finally {
                Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// 接続(IMTDEvents.OnUnload) -
        /// _IMTDEvents_SinkHelper として拡張する _IMTDEvents リストに handler が拡張通知イベント
        /// ハンドラです。
        /// </summary>
        public void add_OnUnload(_IMTDEvents_OnUnloadEventHandler handler) {
            Monitor.Enter(this);
            try {
                if ((m_ConnectionPoint == null)) {
                    this.Init();
                }
                _IMTDEvents_SinkHelper anEventSinkHelper = new _IMTDEvents_SinkHelper();
                int aCookie = 0;
                // Each call opens a new connection even when other handlers are attached, so the
                // server calls as many helpers as there are subscriptions.
                m_ConnectionPoint.Advise(anEventSinkHelper, out aCookie);
                anEventSinkHelper.m_dwCookie = aCookie;
                anEventSinkHelper.m_OnUnloadDelegate = handler;
                m_aEventSinkHelpers.Add(anEventSinkHelper);
            }
            finally {
                Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// 接続解除 (IMTDEvents.OnUnload) -
        /// _IMTDEvents_SinkHelper から削除するかもしれない _IMTDEvents リストに handler が
        /// ハンドラの数を減少するか, イベント設定通知
        /// </summary>
        public void remove_OnUnload(_IMTDEvents_OnUnloadEventHandler handler) {
            Monitor.Enter(this);
            try {
                if ((m_aEventSinkHelpers != null)) {
                    int count = m_aEventSinkHelpers.Count;
                    int index = 0;
                    if ((0 < count)) {
                        while (true) {
                            _IMTDEvents_SinkHelper anEventSinkHelper = ((_IMTDEvents_SinkHelper)(m_aEventSinkHelpers[index]));
                            // Only helpers whose OnUnload field equals the handler can match, and
                            // the first such helper in list order is the one removed.
                            if (((anEventSinkHelper.m_OnUnloadDelegate != null) 
                                        && (anEventSinkHelper.m_OnUnloadDelegate.Equals(handler)))) {
                                m_aEventSinkHelpers.RemoveAt(index);
                                m_ConnectionPoint.Unadvise(anEventSinkHelper.m_dwCookie);
                                if ((count > 1)) {
                                    break;
                                }
                                Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                                break;
                            }
                            // The index advances only when nothing matched; a match always leaves
                            // the loop, so the list is never scanned again after it shrinks.
                            index = (index + 1);
                            if ((index < count)) {
                                continue;
                            }
                            break;
                        }
                    }
                }
            }
            finally {
                Monitor.Exit(this);
            }
        }
    
        /// <summary>
        /// 接続(IMTDEvents.OnRewindJob) -
        /// _IMTDEvents_SinkHelper として拡張する _IMTDEvents リストに handler が拡張通知
        /// イベントハンドラです。
        /// </summary>
        public void add_OnRewindJob(_IMTDEvents_OnRewindJobEventHandler handler) {
            Monitor.Enter(this);
            try {
                // The connection point is looked up on demand rather than in the constructor, so a
                // provider that never gets a handler never queries the container.
                if ((m_ConnectionPoint == null)) {
                    this.Init();
                }
                _IMTDEvents_SinkHelper anEventSinkHelper = new _IMTDEvents_SinkHelper();
                int aCookie = 0;
                m_ConnectionPoint.Advise(anEventSinkHelper, out aCookie);
                anEventSinkHelper.m_dwCookie = aCookie;
                // Apart from the cookie, this new helper has only its OnRewindJob field set.
                anEventSinkHelper.m_OnRewindJobDelegate = handler;
                m_aEventSinkHelpers.Add(anEventSinkHelper);
            }
            finally {
                Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// 接続解除 (IMTDEvents.OnRewindJob) -
        /// _IMTDEvents_SinkHelper から削除するかもしれない _IMTDEvents リストに handler が
        /// ハンドラの数を減少するか, イベント設定通知
        /// </summary>
        public void remove_OnRewindJob(_IMTDEvents_OnRewindJobEventHandler handler) {
            Monitor.Enter(this);
            try {
                if ((m_aEventSinkHelpers != null)) {
                    int count = m_aEventSinkHelpers.Count;
                    int index = 0;
                    if ((0 < count)) {
                        while (true) {
                            _IMTDEvents_SinkHelper anEventSinkHelper = ((_IMTDEvents_SinkHelper)(m_aEventSinkHelpers[index]));
                            if (((anEventSinkHelper.m_OnRewindJobDelegate != null) 
                                        && (anEventSinkHelper.m_OnRewindJobDelegate.Equals(handler)))) {
                                m_aEventSinkHelpers.RemoveAt(index);
                                m_ConnectionPoint.Unadvise(anEventSinkHelper.m_dwCookie);
                                // Example with one helper: count is 1, so after its Unadvise this
                                // test fails and the code below releases the connection point.
                                if ((count > 1)) {
                                    break;
                                }
                                Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                                break;
                            }
                            index = (index + 1);
                            if ((index < count)) {
                                continue;
                            }
                            break;
                        }
                    }
                }
            }
            finally {
                Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// 接続 (IMTDEvents.OnCancelJob) -
        /// _IMTDEvents_SinkHelper として拡張する _IMTDEvents リストに handler が拡張通知イベント
        /// ハンドラです。
        /// </summary>
        public void add_OnCancelJob(_IMTDEvents_OnCancelJobEventHandler handler) {
            Monitor.Enter(this);
            try {
                if ((m_ConnectionPoint == null)) {
                    this.Init();
                }
                _IMTDEvents_SinkHelper anEventSinkHelper = new _IMTDEvents_SinkHelper();
                int aCookie = 0;
                m_ConnectionPoint.Advise(anEventSinkHelper, out aCookie);
                anEventSinkHelper.m_dwCookie = aCookie;
                // The helper stays in the list until a matching remove, which keeps it reachable
                // from managed code for as long as the server may call it.
                anEventSinkHelper.m_OnCancelJobDelegate = handler;
                m_aEventSinkHelpers.Add(anEventSinkHelper);
            }
            finally {
                Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// 接続解除 (IMTDEvents.OnCancelJob) -
        /// _IMTDEvents_SinkHelper から削除するかもしれない _IMTDEvents リストに handler が
        /// ハンドラの数を減少するか, イベント設定通知
        /// </summary>
        public void remove_OnCancelJob(_IMTDEvents_OnCancelJobEventHandler handler) {
            Monitor.Enter(this);
            try {
                if ((m_aEventSinkHelpers != null)) {
                    int count = m_aEventSinkHelpers.Count;
                    int index = 0;
                    if ((0 < count)) {
                        while (true) {
                            _IMTDEvents_SinkHelper anEventSinkHelper = ((_IMTDEvents_SinkHelper)(m_aEventSinkHelpers[index]));
                            // The OnCancelJob field is compared rather than the helper itself,
                            // because callers hold only the delegate they passed to add.
                            if (((anEventSinkHelper.m_OnCancelJobDelegate != null) 
                                        && (anEventSinkHelper.m_OnCancelJobDelegate.Equals(handler)))) {
                                m_aEventSinkHelpers.RemoveAt(index);
                                m_ConnectionPoint.Unadvise(anEventSinkHelper.m_dwCookie);
                                if ((count > 1)) {
                                    break;
                                }
                                Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                                break;
                            }
                            index = (index + 1);
                            if ((index < count)) {
                                continue;
                            }
                            break;
                        }
                    }
                }
            }
            finally {
                Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// 接続 (IMTDEvents.OnSetDocName) -
        /// _IMTDEvents_SinkHelper として拡張する _IMTDEvents リストに handler が拡張通知
        /// イベントハンドラです。
        /// </summary>
        public void add_OnSetDocName(_IMTDEvents_OnSetDocNameEventHandler handler) {
            Monitor.Enter(this);
            try {
                if ((m_ConnectionPoint == null)) {
                    this.Init();
                }
                _IMTDEvents_SinkHelper anEventSinkHelper = new _IMTDEvents_SinkHelper();
                int aCookie = 0;
                m_ConnectionPoint.Advise(anEventSinkHelper, out aCookie);
                anEventSinkHelper.m_dwCookie = aCookie;
                // The OnSetDocName delegate receives the string that the server sends with the
                // event.
                anEventSinkHelper.m_OnSetDocNameDelegate = handler;
                m_aEventSinkHelpers.Add(anEventSinkHelper);
            }
            finally {
                Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// 接続解除(IMTDEvents.OnSetDocName) -
        /// _IMTDEvents_SinkHelper から削除するかもしれない _IMTDEvents リストに handler が
        /// ハンドラの数を減少するか, イベント設定通知
        /// </summary>
        public void remove_OnSetDocName(_IMTDEvents_OnSetDocNameEventHandler handler) {
            Monitor.Enter(this);
            try {
                if ((m_aEventSinkHelpers != null)) {
                    int count = m_aEventSinkHelpers.Count;
                    int index = 0;
                    if ((0 < count)) {
                        while (true) {
                            _IMTDEvents_SinkHelper anEventSinkHelper = ((_IMTDEvents_SinkHelper)(m_aEventSinkHelpers[index]));
                            if (((anEventSinkHelper.m_OnSetDocNameDelegate != null) 
                                        && (anEventSinkHelper.m_OnSetDocNameDelegate.Equals(handler)))) {
                                m_aEventSinkHelpers.RemoveAt(index);
                                m_ConnectionPoint.Unadvise(anEventSinkHelper.m_dwCookie);
                                // count > 1 means that other helpers, for any event, were still in
                                // the list, so the shared connection point stays open for them.
                                if ((count > 1)) {
                                    break;
                                }
                                Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                                break;
                            }
                            index = (index + 1);
                            if ((index < count)) {
                                continue;
                            }
                            break;
                        }
                    }
                }
            }
            finally {
                Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// 接続 (IMTDEvents.OnChangePrinter) -
        /// _IMTDEvents_SinkHelper として拡張する _IMTDEvents リストに handler が拡張通知
        /// イベントハンドラです。
        /// </summary>
        public void add_OnChangePrinter(_IMTDEvents_OnChangePrinterEventHandler handler) {
            // Enter is called before the try, so finally only calls Exit for a lock that was
            // actually taken.
            Monitor.Enter(this);
            try {
                if ((m_ConnectionPoint == null)) {
                    this.Init();
                }
                _IMTDEvents_SinkHelper anEventSinkHelper = new _IMTDEvents_SinkHelper();
                int aCookie = 0;
                m_ConnectionPoint.Advise(anEventSinkHelper, out aCookie);
                anEventSinkHelper.m_dwCookie = aCookie;
                // The OnChangePrinter delegate receives the string that the server sends with the
                // event.
                anEventSinkHelper.m_OnChangePrinterDelegate = handler;
                m_aEventSinkHelpers.Add(anEventSinkHelper);
            }
            finally {
                Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// 接続解除(IMTDEvents.OnChangePrinter) -
        /// _IMTDEvents_SinkHelper から削除するかもしれない _IMTDEvents リストに handler が
        /// ハンドラの数を減少するか, イベント設定通知
        /// </summary>
        public void remove_OnChangePrinter(_IMTDEvents_OnChangePrinterEventHandler handler) {
            Monitor.Enter(this);
            try {
                if ((m_aEventSinkHelpers != null)) {
                    int count = m_aEventSinkHelpers.Count;
                    int index = 0;
                    if ((0 < count)) {
                        while (true) {
                            _IMTDEvents_SinkHelper anEventSinkHelper = ((_IMTDEvents_SinkHelper)(m_aEventSinkHelpers[index]));
                            if (((anEventSinkHelper.m_OnChangePrinterDelegate != null) 
                                        && (anEventSinkHelper.m_OnChangePrinterDelegate.Equals(handler)))) {
                                m_aEventSinkHelpers.RemoveAt(index);
                                m_ConnectionPoint.Unadvise(anEventSinkHelper.m_dwCookie);
                                if ((count > 1)) {
                                    break;
                                }
                                // Once the connection point is released and the list is nulled,
                                // any later remove for any event finds a null list and returns at
                                // once.
                                Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                                break;
                            }
                            index = (index + 1);
                            if ((index < count)) {
                                continue;
                            }
                            break;
                        }
                    }
                }
            }
            finally {
                Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// 接続 (IMTDEvents.OnPageSaving) -
        /// _IMTDEvents_SinkHelper として拡張する _IMTDEvents リストに handler が拡張通知
        /// イベントハンドラです。
        /// </summary>
        public void add_OnPageSaving(_IMTDEvents_OnPageSavingEventHandler handler) {
            Monitor.Enter(this);
            try {
                if ((m_ConnectionPoint == null)) {
                    this.Init();
                }
                _IMTDEvents_SinkHelper anEventSinkHelper = new _IMTDEvents_SinkHelper();
                int aCookie = 0;
                m_ConnectionPoint.Advise(anEventSinkHelper, out aCookie);
                anEventSinkHelper.m_dwCookie = aCookie;
                // The OnPageSaving delegate receives the int that the server sends with the event.
                anEventSinkHelper.m_OnPageSavingDelegate = handler;
                m_aEventSinkHelpers.Add(anEventSinkHelper);
            }
            finally {
                Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// 接続解除 (IMTDEvents.OnPageSaving) -
        /// _IMTDEvents_SinkHelper から削除するかもしれない _IMTDEvents リストに handler
        /// がハンドラの数を減少するか, イベント設定通知
        /// </summary>
        public void remove_OnPageSaving(_IMTDEvents_OnPageSavingEventHandler handler) {
            Monitor.Enter(this);
            try {
                if ((m_aEventSinkHelpers != null)) {
                    int count = m_aEventSinkHelpers.Count;
                    int index = 0;
                    if ((0 < count)) {
                        while (true) {
                            _IMTDEvents_SinkHelper anEventSinkHelper = ((_IMTDEvents_SinkHelper)(m_aEventSinkHelpers[index]));
                            // A matching helper may sit anywhere in the list, since helpers for
                            // all events share it in the order they were added.
                            if (((anEventSinkHelper.m_OnPageSavingDelegate != null) 
                                        && (anEventSinkHelper.m_OnPageSavingDelegate.Equals(handler)))) {
                                m_aEventSinkHelpers.RemoveAt(index);
                                m_ConnectionPoint.Unadvise(anEventSinkHelper.m_dwCookie);
                                if ((count > 1)) {
                                    break;
                                }
                                Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                                break;
                            }
                            index = (index + 1);
                            if ((index < count)) {
                                continue;
                            }
                            break;
                        }
                    }
                }
            }
            finally {
                Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// The container must also implement IConnectionPointContainer; no connection point is
        /// looked up yet, because Init does that on the first add.
        /// </summary>
        public _IMTDEvents_EventProvider(object container) {
            // The cast queries the object for IConnectionPointContainer and throws
            // InvalidCastException if the object does not support it.
            m_ConnectionPointContainer = ((IConnectionPointContainer)(container));
        }
        
        public void Dispose() {
            // Runs this instance's finalization logic directly on the caller's thread;
            // SuppressFinalize then keeps the garbage collector from running the finalizer a
            // second time.
            this.Finalize();
            GC.SuppressFinalize(this);
        }
    }
}
