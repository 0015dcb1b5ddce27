// Stand-in for the MTD core COM server, a Windows program that no machine here has. It keeps pages
// and transport parameters in memory and raises _IMTDEvents on the sinks connected to its one
// connection point; the print work that raises the other events in the real server is not done
// here, and Fire lets a caller raise those. Not part of the library; tests and the example compile
// it in.
namespace MTD_CORELib.Stubs {
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Runtime.InteropServices;
    using System.Runtime.InteropServices.ComTypes;
    
    
    public class MTDServer : IMTD, IConnectionPointContainer, IConnectionPoint {
        
        private const int CONNECT_E_NOCONNECTION = unchecked((int)0x80040200);
        
        private readonly SortedDictionary<int, string> m_Pages = new SortedDictionary<int, string>();
        
        private readonly Dictionary<Tuple<string, string>, object> m_TransportParams = new Dictionary<Tuple<string, string>, object>();
        
        private readonly Dictionary<int, _IMTDEvents> m_Sinks = new Dictionary<int, _IMTDEvents>();
        
        private int m_LastCookie = 0;
        
        /// <summary>The transport parameters as SaveConfiguration last saved them.</summary>
        public Dictionary<Tuple<string, string>, object> SavedConfiguration { get; private set; }
        
        /// <summary>The transport parameters as SaveCommonConfiguration last saved them.</summary>
        public Dictionary<Tuple<string, string>, object> SavedCommonConfiguration { get; private set; }
        
        /// <summary>How many sinks are connected now.</summary>
        public int SinkCount {
            get {
                return m_Sinks.Count;
            }
        }
        
        /// <summary>Makes call on every connected sink, as the server raises an event.</summary>
        public void Fire(Action<_IMTDEvents> call) {
            foreach (_IMTDEvents sink in m_Sinks.Values.ToList()) {
                call(sink);
            }
        }
        
        public string GetPage(int page_id) {
            return m_Pages[page_id];
        }
        
        public void SavePage(int page_number) {
            Fire(sink => sink.OnPageSaving(page_number));
        }
        
        public void UpdatePage(int page_id, string new_text) {
            m_Pages[page_id] = new_text;
        }
        
        public void CancelJob() {
            Fire(sink => sink.OnCancelJob());
        }
        
        public object get_TransportParam(string plugin, string param) {
            object value;
            m_TransportParams.TryGetValue(Tuple.Create(plugin, param), out value);
            return value;
        }
        
        public void set_TransportParam(string plugin, string param, object pVal) {
            m_TransportParams[Tuple.Create(plugin, param)] = pVal;
        }
        
        public void SaveConfiguration() {
            SavedConfiguration = new Dictionary<Tuple<string, string>, object>(m_TransportParams);
        }
        
        public void SaveAllPages() {
            foreach (int page_id in m_Pages.Keys.ToList()) {
                SavePage(page_id);
            }
        }
        
        public void Stop() {
            Fire(sink => sink.OnUnload());
        }
        
        public void CancelAllJobs() {
            Fire(sink => sink.OnCancelJob());
        }
        
        public void SaveCommonConfiguration() {
            SavedCommonConfiguration = new Dictionary<Tuple<string, string>, object>(m_TransportParams);
        }
        
        /// <summary>
        /// The point for _IMTDEvents, handed out as a COM object as a real server does.
        /// </summary>
        public void FindConnectionPoint(ref Guid riid, out IConnectionPoint ppCP) {
            if ((riid != typeof(_IMTDEvents).GUID)) {
                throw new COMException("No connection point for " + riid, CONNECT_E_NOCONNECTION);
            }
            ppCP = ((IConnectionPoint)(ComRuntime.Wrap(this)));
        }
        
        public void EnumConnectionPoints(out IEnumConnectionPoints ppEnum) {
            throw new NotImplementedException();
        }
        
        public void GetConnectionInterface(out Guid pIID) {
            pIID = typeof(_IMTDEvents).GUID;
        }
        
        public void GetConnectionPointContainer(out IConnectionPointContainer ppCPC) {
            ppCPC = this;
        }
        
        public void Advise(object pUnkSink, out int pdwCookie) {
            m_LastCookie = (m_LastCookie + 1);
            m_Sinks.Add(m_LastCookie, ((_IMTDEvents)(pUnkSink)));
            pdwCookie = m_LastCookie;
        }
        
        public void Unadvise(int dwCookie) {
            if (!m_Sinks.Remove(dwCookie)) {
                throw new COMException("No connection for cookie " + dwCookie, CONNECT_E_NOCONNECTION);
            }
        }
        
        public void EnumConnections(out IEnumConnections ppEnum) {
            throw new NotImplementedException();
        }
    }
}
