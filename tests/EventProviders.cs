using System;
using System.Reflection;
using System.Runtime.InteropServices;

namespace Tests
{
    /// <summary>
    /// Does the runtime's part: creates the provider that the event interface's ComEventInterface
    /// attribute names, with the component.
    /// </summary>
    internal static class EventProviders
    {
        internal static TEvent Create<TEvent>(object component)
        {
            ComEventInterfaceAttribute attribute = typeof(TEvent).GetCustomAttribute<ComEventInterfaceAttribute>();
            return (TEvent)Activator.CreateInstance(attribute.EventProvider, component);
        }
    }
}
