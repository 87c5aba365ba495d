// Stand-in for one step of the .NET Framework runtime that Mono lacks: binding the add_ and
// remove_ methods of a COM event interface, called on a COM object, to the provider that the
// interface's ComEventInterfaceAttribute names. On Windows a caller calls add_OnFinish on the
// object itself; under Mono that call aborts, so the caller binds the object here first.
using System;
using System.Reflection;
using System.Runtime.InteropServices;

public static class ComEventBinding {
    /// <summary>Creates the event provider with the COM object, as the runtime does, and returns it as TEvents.</summary>
    public static TEvents Bind<TEvents>(object comObject) where TEvents : class {
        ComEventInterfaceAttribute attribute = (ComEventInterfaceAttribute)Attribute.GetCustomAttribute(typeof(TEvents), typeof(ComEventInterfaceAttribute));
        return (TEvents)Activator.CreateInstance(attribute.EventProvider, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, new object[] { comObject }, null);
    }
}
