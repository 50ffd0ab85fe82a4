// Stand-in for Outlook (in-memory): hands out an in-memory Outlook object as a COM wrapper, as
// Outlook's objects reach an add-in, so that Marshal.ReleaseComObject accepts it under Mono.
using System;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Runtime.Remoting.Proxies;

namespace OutlookStandIn
{
    /// <summary>The class a wrapper is made as; calls and casts go to the interfaces behind it.</summary>
    [ComImport]
    [Guid("5C2B7A4E-1D3F-4B8A-9E61-0F7A2C9D4B11")]
    internal class OutlookComObject
    {
    }

    /// <summary>
    /// Wraps an object in a runtime callable wrapper over its own COM callable wrapper. Calls, casts
    /// (by interface GUID), object parameters and releases then work on the wrapper; what a call
    /// returns through it arrives as the plain object. An item class must name its underscore
    /// interface (e.g. _MailItem) before the coclass interface with the same GUID (MailItem), since
    /// a query for that GUID answers with the first one and the coclass interface has no members.
    /// </summary>
    public static class ComWrapper
    {
        private static readonly MethodInfo s_getProxy = typeof(object).Assembly
            .GetType("Mono.Interop.ComInteropProxy", true)
            .GetMethod("GetProxy", BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic, null, new[] { typeof(IntPtr), typeof(Type) }, null);

        public static object Wrap(object target, Type comInterface)
        {
            IntPtr pointer = Marshal.GetComInterfaceForObject(target, comInterface);
            try
            {
                RealProxy proxy = (RealProxy)s_getProxy.Invoke(null, new object[] { pointer, typeof(OutlookComObject) });
                return proxy.GetTransparentProxy();
            }
            finally
            {
                Marshal.Release(pointer);
            }
        }
    }
}
