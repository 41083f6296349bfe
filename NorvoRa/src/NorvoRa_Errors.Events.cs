using System;
using System.Runtime.InteropServices;
using System.Threading;

namespace NorvoRa
{
    /// <summary>
    /// The event interface of the component. The runtime reads ComEventInterface to create the
    /// provider, and the provider's add_OnError and remove_OnError carry the subscriptions.
    /// </summary>
    [ComEventInterface(typeof(__xnErrors), typeof(__xnErrors_EventProvider))]
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    [ComVisible(false)]
    public interface __xnErrors_Event
    {
        event __xnErrors_OnErrorEventHandler OnError;

        void Finalize();
    }

    /// <summary>
    /// The coclass interface: new xnErrors() creates an xnErrorsClass, and its events are reached
    /// through __xnErrors_Event.
    /// </summary>
    [Guid("BB69AA6B-603D-4B11-90A4-ACD39F5AFDCE")]
    [CoClass(typeof(xnErrorsClass))]
    [ComImport()]
    public interface xnErrors : _xnErrors, __xnErrors_Event
    {
    }

    internal sealed partial class __xnErrors_EventProvider
    {
        event __xnErrors_OnErrorEventHandler __xnErrors_Event.OnError
        {
            add
            {
                this.add_OnError(value);
            }
            remove
            {
                this.remove_OnError(value);
            }
        }

        /// <summary>
        /// Unadvises every sink still listed and releases the connection point. It lets no
        /// exception out.
        /// </summary>
        public void Finalize()
        {
            Monitor.Enter(this);
            try
            {
                if(null != this.m_ConnectionPoint)
                {
                    int size, it;
                    size = this.m_aEventSinkHelpers.Count;
                    for(it = 0; it < size; it++)
                    {
                        __xnErrors_SinkHelper sinkHelper;
                        sinkHelper = (__xnErrors_SinkHelper)this.m_aEventSinkHelpers[it];
                        this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                    }
                    Marshal.ReleaseComObject(this.m_ConnectionPoint);
                }
            }
            catch(Exception)
            {
            }
            finally
            {
                Monitor.Exit(this);
            }
            return;
        }
    }
}
