/*
 * Declares the COM dual interface that .NET code uses to call the native MTD_CORE object. It reads
 * and replaces page text by page ID, saves pages and configuration, stops and cancels jobs, and
 * gets or sets a parameter for each plugin. Each call can go through the vtable or through
 * IDispatch by its DispId. Strings cross as BSTRs, and the parameter value crosses as a VARIANT.
 */
namespace MTD_CORELib {
    using System;
    using System.Runtime.InteropServices;
    
    
    [ComImport()]
    [Guid("AE2D8F86-205D-4FD5-B174-C85354A08E9A")]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    public interface IMTD {
        
        [DispId(2)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string GetPage([In()] int page_id);
        
        [DispId(6)]
        void SavePage([In()] int page_number);
        
        [DispId(7)]
        void UpdatePage([In()] int page_id, [In(), MarshalAs(UnmanagedType.BStr)] string new_text);
        
        [DispId(8)]
        void CancelJob();
        
        /// <summary>
        /// This getter and the setter below share DispId 14, so together they form the get and put
        /// halves of one indexed property keyed by plugin and param.
        /// </summary>
        [DispId(14)]
        [return: MarshalAs(UnmanagedType.Struct)]
        object get_TransportParam([In(), MarshalAs(UnmanagedType.BStr)] string plugin, [In(), MarshalAs(UnmanagedType.BStr)] string param);
        
        [DispId(14)]
        void set_TransportParam([In(), MarshalAs(UnmanagedType.BStr)] string plugin, [In(), MarshalAs(UnmanagedType.BStr)] string param, [In(), MarshalAs(UnmanagedType.Struct)] object pVal);
        
        [DispId(18)]
        void SaveConfiguration();
        
        [DispId(19)]
        void SaveAllPages();
        
        [DispId(20)]
        void Stop();
        
        [DispId(24)]
        void CancelAllJobs();
        
        [DispId(30)]
        void SaveCommonConfiguration();
    }
}
