#pragma warning disable 1591

namespace WelraVan
{
    using System;


    /// <summary>
    /// Sink object passed to Advise. Each instance carries exactly one non-null delegate, so the
    /// source calls every method, but only the event that was subscribed reaches a handler; the
    /// others are no-ops.
    /// </summary>
    [System.Runtime.InteropServices.TypeLibType(System.Runtime.InteropServices.TypeLibTypeFlags.FHidden)]
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
    public sealed class __xnDialogs_SinkHelper : WelraVan.__xnDialogs
    {
        public WelraVan.__xnDialogs_WMCommandEventHandler m_WMCommandDelegate;
        public WelraVan.__xnDialogs_InitDialogEventHandler m_InitDialogDelegate;
        public WelraVan.__xnDialogs_FileChangeEventHandler m_FileChangeDelegate;
        public WelraVan.__xnDialogs_FolderChangeEventHandler m_FolderChangeDelegate;
        public WelraVan.__xnDialogs_DialogOKEventHandler m_DialogOKDelegate;
        public WelraVan.__xnDialogs_TypeChangeEventHandler m_TypeChangeDelegate;
        public WelraVan.__xnDialogs_DialogCloseEventHandler m_DialogCloseDelegate;
        /// <summary>
        /// Cookie returned by Advise for this sink. It is zero until Advise succeeds.
        /// </summary>
        public int m_dwCookie;
        /// <summary>
        /// wParam and lParam are passed by reference, so any value the handler assigns is
        /// marshalled back to the calling component.
        /// </summary>
        public void WMCommand(int hDlg, ref int wParam, ref int lParam)
        {
            if ((this.m_WMCommandDelegate != null))
                this.m_WMCommandDelegate(hDlg, ref wParam, ref lParam);
        }
        public void InitDialog(int hDlg)
        {
            if ((this.m_InitDialogDelegate != null))
                this.m_InitDialogDelegate(hDlg);
        }
        public void FileChange(int hDlg)
        {
            if ((this.m_FileChangeDelegate != null))
                this.m_FileChangeDelegate(hDlg);
        }
        public void FolderChange(int hDlg)
        {
            if ((this.m_FolderChangeDelegate != null))
                this.m_FolderChangeDelegate(hDlg);
        }
        /// <summary>
        /// The handler can set bCancel, and that value goes back to the component through the ref
        /// parameter.
        /// </summary>
        public void DialogOK(ref bool bCancel)
        {
            if ((this.m_DialogOKDelegate != null))
                this.m_DialogOKDelegate(ref bCancel);
        }
        public void TypeChange(int hDlg)
        {
            if ((this.m_TypeChangeDelegate != null))
                this.m_TypeChangeDelegate(hDlg);
        }
        public void DialogClose()
        {
            if ((this.m_DialogCloseDelegate != null))
                this.m_DialogCloseDelegate();
        }
        internal __xnDialogs_SinkHelper()
        {
            this.m_dwCookie = 0;
            this.m_WMCommandDelegate = null;
            this.m_InitDialogDelegate = null;
            this.m_FileChangeDelegate = null;
            this.m_FolderChangeDelegate = null;
            this.m_DialogOKDelegate = null;
            this.m_TypeChangeDelegate = null;
            this.m_DialogCloseDelegate = null;
        }
    }

    internal sealed partial class __xnDialogs_EventProvider : WelraVan.__xnDialogs_Event, IDisposable
    {

        private System.Runtime.InteropServices.ComTypes.IConnectionPointContainer m_ConnectionPointContainer;

        private System.Collections.ArrayList m_aEventSinkHelpers;

        private System.Runtime.InteropServices.ComTypes.IConnectionPoint m_ConnectionPoint;

        /// <summary>
        /// Finds the connection point for the event interface and starts an empty sink list. Each
        /// add relies on both fields being set after this runs.
        /// </summary>
        private void Init()
        {
            System.Guid g;
            // These bytes form the interface ID of the outgoing event interface that is looked up
            // on the container. They must match the Guid attribute on the sink interface the
            // helper implements.
            byte[] bytes = new byte[16] { 11, 43, 141, 252, 58, 157, 198, 71, 163, 185, 163, 209, 255, 176, 34, 149 };
            g = new System.Guid(bytes);
            this.m_ConnectionPointContainer.FindConnectionPoint(ref g, out this.m_ConnectionPoint);
            this.m_aEventSinkHelpers = new System.Collections.ArrayList();
        }

        public void add_WMCommand(WelraVan.__xnDialogs_WMCommandEventHandler handler)
        {
            // Locking on this makes add and remove calls run one at a time, so the connection
            // point, the list and the cookies stay consistent with each other.
            System.Threading.Monitor.Enter(this);
            try
            {
                // The connection is made lazily on the first add, and again after the last remove
                // has torn it down.
                if ((this.m_ConnectionPoint == null))
                    this.Init();
                WelraVan.__xnDialogs_SinkHelper sinkHelper = new WelraVan.__xnDialogs_SinkHelper();
                int cookie = 0;
                // Every subscription gets its own sink and its own Advise call, so adding the same
                // handler twice makes the source call it twice. The cookie returned here is the
                // only key Unadvise accepts later.
                this.m_ConnectionPoint.Advise(sinkHelper, out cookie);
                sinkHelper.m_dwCookie = cookie;
                sinkHelper.m_WMCommandDelegate = handler;
                this.m_aEventSinkHelpers.Add(sinkHelper);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        public void remove_WMCommand(WelraVan.__xnDialogs_WMCommandEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                // A null list means nothing is subscribed, either because no add has happened or
                // because the last sink was removed. Removing in that state, or removing a handler
                // that was never added, does nothing.
                if ((this.m_aEventSinkHelpers != null))
                {
                    int count = this.m_aEventSinkHelpers.Count;
                    for (int i = 0; (i < count); i += 1)
                    {
                        WelraVan.__xnDialogs_SinkHelper sinkHelper = ((WelraVan.__xnDialogs_SinkHelper)(this.m_aEventSinkHelpers[i]));
                        // Handlers are matched with delegate equality, so the same target and
                        // method count as a match. Sinks that carry a different event's delegate
                        // are null here and are skipped.
                        if (((sinkHelper.m_WMCommandDelegate != null) && sinkHelper.m_WMCommandDelegate.Equals(handler)))
                        {
                            this.m_aEventSinkHelpers.RemoveAt(i);
                            this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                            // The count was read before RemoveAt, so a value of 1 means the sink
                            // just removed was the last one. The connection point is then released
                            // and both fields are nulled, which makes the next add call run Init
                            // again.
                            if ((count == 1))
                            {
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                this.m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                            }
                            // Only the first matching sink is removed. The break is also required
                            // because the list has just shrunk while count still holds the old
                            // length. If the same handler was added twice, it needs two removes.
                            break;
                        }
                    }
                }
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        public void add_InitDialog(WelraVan.__xnDialogs_InitDialogEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if ((this.m_ConnectionPoint == null))
                    this.Init();
                WelraVan.__xnDialogs_SinkHelper sinkHelper = new WelraVan.__xnDialogs_SinkHelper();
                int cookie = 0;
                this.m_ConnectionPoint.Advise(sinkHelper, out cookie);
                sinkHelper.m_dwCookie = cookie;
                sinkHelper.m_InitDialogDelegate = handler;
                this.m_aEventSinkHelpers.Add(sinkHelper);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        public void remove_InitDialog(WelraVan.__xnDialogs_InitDialogEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if ((this.m_aEventSinkHelpers != null))
                {
                    int count = this.m_aEventSinkHelpers.Count;
                    for (int i = 0; (i < count); i += 1)
                    {
                        WelraVan.__xnDialogs_SinkHelper sinkHelper = ((WelraVan.__xnDialogs_SinkHelper)(this.m_aEventSinkHelpers[i]));
                        if (((sinkHelper.m_InitDialogDelegate != null) && sinkHelper.m_InitDialogDelegate.Equals(handler)))
                        {
                            this.m_aEventSinkHelpers.RemoveAt(i);
                            this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                            // The count was read before RemoveAt, so a value of 1 means the sink
                            // just removed was the last one. The connection point is then released
                            // and both fields are nulled, which makes the next add call run Init
                            // again.
                            if ((count == 1))
                            {
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                this.m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                    }
                }
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        public void add_FileChange(WelraVan.__xnDialogs_FileChangeEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if ((this.m_ConnectionPoint == null))
                    this.Init();
                WelraVan.__xnDialogs_SinkHelper sinkHelper = new WelraVan.__xnDialogs_SinkHelper();
                int cookie = 0;
                this.m_ConnectionPoint.Advise(sinkHelper, out cookie);
                sinkHelper.m_dwCookie = cookie;
                sinkHelper.m_FileChangeDelegate = handler;
                this.m_aEventSinkHelpers.Add(sinkHelper);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        public void remove_FileChange(WelraVan.__xnDialogs_FileChangeEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if ((this.m_aEventSinkHelpers != null))
                {
                    int count = this.m_aEventSinkHelpers.Count;
                    for (int i = 0; (i < count); i += 1)
                    {
                        WelraVan.__xnDialogs_SinkHelper sinkHelper = ((WelraVan.__xnDialogs_SinkHelper)(this.m_aEventSinkHelpers[i]));
                        if (((sinkHelper.m_FileChangeDelegate != null) && sinkHelper.m_FileChangeDelegate.Equals(handler)))
                        {
                            this.m_aEventSinkHelpers.RemoveAt(i);
                            this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                            // The count was read before RemoveAt, so 1 means no sinks remain.
                            // Releasing and nulling here puts the provider back in its initial
                            // state, so a later add reconnects through Init.
                            if ((count == 1))
                            {
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                this.m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                    }
                }
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        public void add_FolderChange(WelraVan.__xnDialogs_FolderChangeEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if ((this.m_ConnectionPoint == null))
                    this.Init();
                WelraVan.__xnDialogs_SinkHelper sinkHelper = new WelraVan.__xnDialogs_SinkHelper();
                int cookie = 0;
                this.m_ConnectionPoint.Advise(sinkHelper, out cookie);
                sinkHelper.m_dwCookie = cookie;
                sinkHelper.m_FolderChangeDelegate = handler;
                this.m_aEventSinkHelpers.Add(sinkHelper);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        public void remove_FolderChange(WelraVan.__xnDialogs_FolderChangeEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if ((this.m_aEventSinkHelpers != null))
                {
                    int count = this.m_aEventSinkHelpers.Count;
                    for (int i = 0; (i < count); i += 1)
                    {
                        WelraVan.__xnDialogs_SinkHelper sinkHelper = ((WelraVan.__xnDialogs_SinkHelper)(this.m_aEventSinkHelpers[i]));
                        if (((sinkHelper.m_FolderChangeDelegate != null) && sinkHelper.m_FolderChangeDelegate.Equals(handler)))
                        {
                            this.m_aEventSinkHelpers.RemoveAt(i);
                            this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                            // The count was read before RemoveAt, so 1 means no sinks remain.
                            // Releasing and nulling here puts the provider back in its initial
                            // state, so a later add reconnects through Init.
                            if ((count == 1))
                            {
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                this.m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                    }
                }
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        public void add_DialogOK(WelraVan.__xnDialogs_DialogOKEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if ((this.m_ConnectionPoint == null))
                    this.Init();
                WelraVan.__xnDialogs_SinkHelper sinkHelper = new WelraVan.__xnDialogs_SinkHelper();
                int cookie = 0;
                this.m_ConnectionPoint.Advise(sinkHelper, out cookie);
                sinkHelper.m_dwCookie = cookie;
                sinkHelper.m_DialogOKDelegate = handler;
                this.m_aEventSinkHelpers.Add(sinkHelper);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        public void remove_DialogOK(WelraVan.__xnDialogs_DialogOKEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if ((this.m_aEventSinkHelpers != null))
                {
                    int count = this.m_aEventSinkHelpers.Count;
                    for (int i = 0; (i < count); i += 1)
                    {
                        WelraVan.__xnDialogs_SinkHelper sinkHelper = ((WelraVan.__xnDialogs_SinkHelper)(this.m_aEventSinkHelpers[i]));
                        if (((sinkHelper.m_DialogOKDelegate != null) && sinkHelper.m_DialogOKDelegate.Equals(handler)))
                        {
                            this.m_aEventSinkHelpers.RemoveAt(i);
                            this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                            // The count was read before RemoveAt, so 1 means no sinks remain.
                            // Releasing and nulling here puts the provider back in its initial
                            // state, so a later add reconnects through Init.
                            if ((count == 1))
                            {
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                this.m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                    }
                }
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        public void add_TypeChange(WelraVan.__xnDialogs_TypeChangeEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if ((this.m_ConnectionPoint == null))
                    this.Init();
                WelraVan.__xnDialogs_SinkHelper sinkHelper = new WelraVan.__xnDialogs_SinkHelper();
                int cookie = 0;
                this.m_ConnectionPoint.Advise(sinkHelper, out cookie);
                sinkHelper.m_dwCookie = cookie;
                sinkHelper.m_TypeChangeDelegate = handler;
                this.m_aEventSinkHelpers.Add(sinkHelper);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        public void remove_TypeChange(WelraVan.__xnDialogs_TypeChangeEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if ((this.m_aEventSinkHelpers != null))
                {
                    int count = this.m_aEventSinkHelpers.Count;
                    for (int i = 0; (i < count); i += 1)
                    {
                        WelraVan.__xnDialogs_SinkHelper sinkHelper = ((WelraVan.__xnDialogs_SinkHelper)(this.m_aEventSinkHelpers[i]));
                        if (((sinkHelper.m_TypeChangeDelegate != null) && sinkHelper.m_TypeChangeDelegate.Equals(handler)))
                        {
                            this.m_aEventSinkHelpers.RemoveAt(i);
                            this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                            // The count was read before RemoveAt, so 1 means no sinks remain.
                            // Releasing and nulling here puts the provider back in its initial
                            // state, so a later add reconnects through Init.
                            if ((count == 1))
                            {
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                this.m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                    }
                }
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        public void add_DialogClose(WelraVan.__xnDialogs_DialogCloseEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if ((this.m_ConnectionPoint == null))
                    this.Init();
                WelraVan.__xnDialogs_SinkHelper sinkHelper = new WelraVan.__xnDialogs_SinkHelper();
                int cookie = 0;
                this.m_ConnectionPoint.Advise(sinkHelper, out cookie);
                sinkHelper.m_dwCookie = cookie;
                sinkHelper.m_DialogCloseDelegate = handler;
                this.m_aEventSinkHelpers.Add(sinkHelper);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <devdoc>
        ///    Removes a delegate from the __xnDialogs event.
        /// </devdoc>
        public void remove_DialogClose(WelraVan.__xnDialogs_DialogCloseEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if ((this.m_aEventSinkHelpers != null))
                {
                    int count = this.m_aEventSinkHelpers.Count;
                    for (int i = 0; (i < count); i += 1)
                    {
                        WelraVan.__xnDialogs_SinkHelper sinkHelper = ((WelraVan.__xnDialogs_SinkHelper)(this.m_aEventSinkHelpers[i]));
                        if (((sinkHelper.m_DialogCloseDelegate != null) && sinkHelper.m_DialogCloseDelegate.Equals(handler)))
                        {
                            this.m_aEventSinkHelpers.RemoveAt(i);
                            this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                            // The count was read before RemoveAt, so 1 means no sinks remain.
                            // Releasing and nulling here puts the provider back in its initial
                            // state, so a later add reconnects through Init.
                            if ((count == 1))
                            {
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                this.m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                            }
                            // Only the first matching sink is removed. The break is also needed
                            // because count is stale after RemoveAt.
                            break;
                        }
                    }
                }
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Throws InvalidCastException if the object does not implement IConnectionPointContainer.
        /// </summary>
        public __xnDialogs_EventProvider(object container)
        {
            this.m_ConnectionPointContainer = ((System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)(container));
        }

        public void Dispose()
        {
            // Dispose calls the Finalize method found by reflection on this instance and then
            // suppresses finalization, so that finalization work is not run a second time by the
            // garbage collector.
            typeof(object).GetMethod("Finalize", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(this, null);
            System.GC.SuppressFinalize(this);
        }
    }

    /// <summary>
    /// A dispatch-only event interface: the source calls these methods by DispId, so the numbers
    /// must stay as they are even if methods are reordered.
    /// </summary>
    [System.Runtime.InteropServices.ComImport()]
    [System.Runtime.InteropServices.Guid("FC8D2B0B-9D3A-47C6-A3B9-A3D1FFB02295")]
    [System.Runtime.InteropServices.TypeLibType(System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable | System.Runtime.InteropServices.TypeLibTypeFlags.FHidden | System.Runtime.InteropServices.TypeLibTypeFlags.FNonExtensible)]
    [System.Runtime.InteropServices.InterfaceType(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIDispatch)]
    public interface __xnDialogs
    {
        [System.Runtime.InteropServices.DispId(1)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        void WMCommand(
            [System.Runtime.InteropServices.In()]
            int hDlg,
            [System.Runtime.InteropServices.In()]
            [System.Runtime.InteropServices.Out()]
            ref int wParam,
            [System.Runtime.InteropServices.In()]
            [System.Runtime.InteropServices.Out()]
            ref int lParam);
        
        [System.Runtime.InteropServices.DispId(2)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        void InitDialog(
            [System.Runtime.InteropServices.In()]
            int hDlg);
        
        [System.Runtime.InteropServices.DispId(3)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        void FileChange(
            [System.Runtime.InteropServices.In()]
            int hDlg);
        
        [System.Runtime.InteropServices.DispId(4)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        void FolderChange(
            [System.Runtime.InteropServices.In()]
            int hDlg);
        
        [System.Runtime.InteropServices.DispId(5)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        void DialogOK(
            [System.Runtime.InteropServices.In()]
            [System.Runtime.InteropServices.Out()]
            ref bool bCancel);
        
        [System.Runtime.InteropServices.DispId(6)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        void TypeChange(
            [System.Runtime.InteropServices.In()]
            int hDlg);
        
        [System.Runtime.InteropServices.DispId(7)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        void DialogClose();
    }
    
    [System.Runtime.InteropServices.ComVisible(false)]
    public delegate void __xnDialogs_WMCommandEventHandler(
        [System.Runtime.InteropServices.In()]
        int hDlg,
        [System.Runtime.InteropServices.In()]
        [System.Runtime.InteropServices.Out()]
        ref int wParam,
        [System.Runtime.InteropServices.In()]
        [System.Runtime.InteropServices.Out()]
        ref int lParam);
    
    [System.Runtime.InteropServices.ComVisible(false)]
    public delegate void __xnDialogs_InitDialogEventHandler(
        [System.Runtime.InteropServices.In()]
        int hDlg);
    
    [System.Runtime.InteropServices.ComVisible(false)]
    public delegate void __xnDialogs_FileChangeEventHandler(
        [System.Runtime.InteropServices.In()]
        int hDlg);
    
    [System.Runtime.InteropServices.ComVisible(false)]
    public delegate void __xnDialogs_FolderChangeEventHandler(
        [System.Runtime.InteropServices.In()]
        int hDlg);
    
    [System.Runtime.InteropServices.ComVisible(false)]
    public delegate void __xnDialogs_DialogOKEventHandler(
        [System.Runtime.InteropServices.In()]
        [System.Runtime.InteropServices.Out()]
        ref bool bCancel);
    
    [System.Runtime.InteropServices.ComVisible(false)]
    public delegate void __xnDialogs_TypeChangeEventHandler(
        [System.Runtime.InteropServices.In()]
        int hDlg);
    
    [System.Runtime.InteropServices.ComVisible(false)]
    public delegate void __xnDialogs_DialogCloseEventHandler();

    /// <summary>
    /// Timer sink for Advise. OnTimer is a no-op until a delegate is assigned.
    /// </summary>
    [System.Runtime.InteropServices.TypeLibType(System.Runtime.InteropServices.TypeLibTypeFlags.FHidden)]
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
    public sealed class __xnTimer_SinkHelper : WelraVan.__xnTimer
    {
        public WelraVan.__xnTimer_OnTimerEventHandler m_OnTimerDelegate;
        public int m_dwCookie;
        public void OnTimer()
        {
            if ((this.m_OnTimerDelegate != null))
                this.m_OnTimerDelegate();
        }
        internal __xnTimer_SinkHelper()
        {
            this.m_dwCookie = 0;
            this.m_OnTimerDelegate = null;
        }
    }

    internal sealed partial class __xnTimer_EventProvider : WelraVan.__xnTimer_Event, IDisposable
    {

        private System.Runtime.InteropServices.ComTypes.IConnectionPointContainer m_ConnectionPointContainer;

        private System.Collections.ArrayList m_aEventSinkHelpers;

        private System.Runtime.InteropServices.ComTypes.IConnectionPoint m_ConnectionPoint;

        private void Init()
        {
            System.Guid g;
            // These bytes form the interface ID of the outgoing event interface that is looked up
            // on the container. They must match the Guid attribute on the sink interface the
            // helper implements.
            byte[] bytes = new byte[16] { 39, 249, 123, 74, 247, 151, 167, 76, 168, 141, 177, 254, 162, 149, 245, 133 };
            g = new System.Guid(bytes);
            this.m_ConnectionPointContainer.FindConnectionPoint(ref g, out this.m_ConnectionPoint);
            this.m_aEventSinkHelpers = new System.Collections.ArrayList();
        }

        public void add_OnTimer(WelraVan.__xnTimer_OnTimerEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if ((this.m_ConnectionPoint == null))
                    this.Init();
                WelraVan.__xnTimer_SinkHelper sinkHelper = new WelraVan.__xnTimer_SinkHelper();
                int cookie = 0;
                // Every subscription gets its own sink and its own Advise call. The cookie is kept
                // on the sink so that remove can pass it to Unadvise.
                this.m_ConnectionPoint.Advise(sinkHelper, out cookie);
                sinkHelper.m_dwCookie = cookie;
                sinkHelper.m_OnTimerDelegate = handler;
                this.m_aEventSinkHelpers.Add(sinkHelper);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        public void remove_OnTimer(WelraVan.__xnTimer_OnTimerEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if ((this.m_aEventSinkHelpers != null))
                {
                    int count = this.m_aEventSinkHelpers.Count;
                    for (int i = 0; (i < count); i += 1)
                    {
                        WelraVan.__xnTimer_SinkHelper sinkHelper = ((WelraVan.__xnTimer_SinkHelper)(this.m_aEventSinkHelpers[i]));
                        if (((sinkHelper.m_OnTimerDelegate != null) && sinkHelper.m_OnTimerDelegate.Equals(handler)))
                        {
                            this.m_aEventSinkHelpers.RemoveAt(i);
                            this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                            // The count was read before RemoveAt, so 1 means no sinks remain.
                            // Releasing and nulling here puts the provider back in its initial
                            // state, so a later add reconnects through Init.
                            if ((count == 1))
                            {
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                this.m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                            }
                            // Only the first matching sink is removed. The break is also needed
                            // because count is stale after RemoveAt.
                            break;
                        }
                    }
                }
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        public __xnTimer_EventProvider(object container)
        {
            this.m_ConnectionPointContainer = ((System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)(container));
        }

        public void Dispose()
        {
            // Dispose calls the Finalize method found by reflection on this instance and then
            // suppresses finalization, so that finalization work is not run a second time by the
            // garbage collector.
            typeof(object).GetMethod("Finalize", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(this, null);
            System.GC.SuppressFinalize(this);
        }
    }

    [System.Runtime.InteropServices.ComImport()]
    [System.Runtime.InteropServices.Guid("4A7BF927-97F7-4CA7-A88D-B1FEA295F585")]
    [System.Runtime.InteropServices.TypeLibType(System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable | System.Runtime.InteropServices.TypeLibTypeFlags.FHidden | System.Runtime.InteropServices.TypeLibTypeFlags.FNonExtensible)]
    [System.Runtime.InteropServices.InterfaceType(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIDispatch)]
    public interface __xnTimer
    {
        [System.Runtime.InteropServices.DispId(1)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        void OnTimer();
    }

    [System.Runtime.InteropServices.ComVisible(false)]
    public delegate void __xnTimer_OnTimerEventHandler();

    /// <summary>
    /// Several names share a value: HELP_CONTENTS and HELP_INDEX are both 3, and HELP_SETCONTENTS
    /// and HELP_SETINDEX are both 5. A value converted back to a name may therefore show either
    /// one.
    /// </summary>
    [System.Runtime.InteropServices.GuidAttribute("B5BE8AA1-2CF9-43FA-B75D-FD7FA6DD1E6B")]
    public enum EShowHelpCommands : int
    {

        HELP_COMMAND = 258,

        HELP_CONTENTS = 3,

        HELP_CONTEXT = 1,

        HELP_CONTEXTPOPUP = 8,

        HELP_FORCEFILE = 9,

        HELP_HELPONHELP = 4,

        HELP_INDEX = 3,

        HELP_KEY = 257,

        HELP_MULTIKEY = 513,

        HELP_PARTIALKEY = 261,

        HELP_QUIT = 2,

        HELP_SETCONTENTS = 5,

        HELP_SETINDEX = 5,

        HELP_SETWINPOS = 515,

        HELP_FINDER = 11,
    }

    /// <summary>
    /// SW_MAXIMIZE and SW_SHOWMAXIMIZED are both 3, so ToString on that value may return either
    /// name.
    /// </summary>
    [System.Runtime.InteropServices.GuidAttribute("FBE3EFEF-A235-48E9-B1B5-A8B597403836")]
    public enum EShowHelpWindowPos : int
    {

        SW_HIDE = 0,

        SW_MAXIMIZE = 3,

        SW_MINIMIZE = 6,

        SW_SHOW = 5,

        SW_SHOWMAXIMIZED = 3,

        SW_SHOWMINIMIZED = 2,

        SW_SHOWMINNOACTIVE = 7,

        SW_SHOWNA = 8,

        SW_SHOWNOACTIVATE = 4,

        SW_SHOWNORMAL = 1,
    }
}

#pragma warning restore 1591
