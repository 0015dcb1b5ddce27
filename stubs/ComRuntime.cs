// Stand-in for what the .NET Framework's COM machinery does on Windows and Mono lacks: the COM
// object a caller gets from activation, and the event provider that the runtime creates for a
// cast to the event interface. Not part of the library; tests and the example compile it in.
namespace MTD_CORELib.Stubs {
    using System;
    using System.Reflection;
    using System.Runtime.InteropServices;
    
    
    public static class ComRuntime {
        
        /// <summary>
        /// o as a COM object (a runtime callable wrapper), as COM activation hands the server to a
        /// .NET caller.
        /// </summary>
        public static object Wrap(object o) {
            IntPtr unknown = Marshal.GetIUnknownForObject(o);
            try {
                return Marshal.GetTypedObjectForIUnknown(unknown, Type.GetType("System.__ComObject"));
            }
            finally {
                Marshal.Release(unknown);
            }
        }
        
        /// <summary>
        /// The events of server: the provider that _IMTDEvents_Event's ComEventInterface attribute
        /// names, created over server as the runtime does for a cast to that interface.
        /// </summary>
        public static _IMTDEvents_Event Events(object server) {
            ComEventInterfaceAttribute attribute = ((ComEventInterfaceAttribute)(Attribute.GetCustomAttribute(typeof(_IMTDEvents_Event), typeof(ComEventInterfaceAttribute))));
            return ((_IMTDEvents_Event)(Activator.CreateInstance(attribute.EventProvider, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, new object[] {server}, null)));
        }
    }
}
