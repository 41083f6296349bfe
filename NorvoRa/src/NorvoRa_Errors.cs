/*
 * Exposes a COM error-handling object to .NET and routes its OnError callbacks to managed
 * delegates. xnErrorsClass is a ComImport class whose methods run in the COM object, and its
 * dispatch ids match those in _xnErrors and xnErrors___v0, so calls through any of them reach the
 * same COM member. __xnErrors_EventProvider holds the object's IConnectionPointContainer. The
 * first handler added looks up a connection point, and each handler gets its own
 * __xnErrors_SinkHelper, which is advised on that point and forwards OnError calls to the handler.
 * Removing the last handler unadvises it and drops the connection point, so the next add looks it
 * up again.
 */
using System;
using System.Collections;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;
using System.Threading;

namespace NorvoRa
{
    /// <summary>
    /// Sink object that the event source calls through the __xnErrors dispatch interface;
    /// ClassInterfaceType.None means COM sees only the interfaces it implements, not a generated
    /// class interface.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None)]
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    public sealed class __xnErrors_SinkHelper : __xnErrors
    {
        /// <summary>
        /// Handler that OnError forwards to; add_OnError sets it after Advise returns, and
        /// remove_OnError compares it to find this helper.
        /// </summary>
        public __xnErrors_OnErrorEventHandler m_OnErrorDelegate;
        /// <summary>
        /// Cookie returned by IConnectionPoint.Advise; remove_OnError passes it to Unadvise to
        /// disconnect exactly this helper.
        /// </summary>
        public int m_dwCookie;

        /// <summary>
        /// Called by the event source with the error's details, and all six arguments are passed to
        /// the handler unchanged.
        /// </summary>
        public void OnError(int ErrNumber, string ErrDescription, string ErrSource, string ErrHelpFile, int ErrHelpContext, int LastDllError)
        {
            // Reads the field into a local once, so a change to the field between the null check
            // and the call cannot make the call hit null.
            __xnErrors_OnErrorEventHandler fn = this.m_OnErrorDelegate;
            // A callback arriving after Advise but before add_OnError stores the handler finds
            // null here and is ignored.
            if(null != fn)
            {
                fn(ErrNumber, ErrDescription, ErrSource, ErrHelpFile, ErrHelpContext, LastDllError);
            }
        }

        /// <summary>
        /// Internal, so only code in this assembly, such as add_OnError, creates helpers; the
        /// cookie and handler stay empty until add_OnError fills them.
        /// </summary>
        internal __xnErrors_SinkHelper()
        {
            this.m_dwCookie = 0;
            this.m_OnErrorDelegate = null;
        }
    }

    internal sealed partial class __xnErrors_EventProvider : __xnErrors_Event, IDisposable
    {
        /// <summary>
        /// The COM object cast in the constructor; only Init uses it, to find the connection point.
        /// </summary>
        private IConnectionPointContainer m_ConnectionPointContainer;

        /// <summary>
        /// One helper per added handler, in the order added; null before the first add and after
        /// the last remove.
        /// </summary>
        private ArrayList m_aEventSinkHelpers;

        /// <summary>
        /// Null means not yet looked up or already released, which add_OnError tests to decide
        /// whether to call Init.
        /// </summary>
        private IConnectionPoint m_ConnectionPoint;

        /// <summary>
        /// Looks up the connection point and creates an empty helper list; both callers reach it
        /// only while holding the lock on this provider.
        /// </summary>
        private void Init()
        {
            Guid tmp;
            // Builds the connection-point interface id from a fixed 16-byte table in the byte
            // order the Guid(byte[]) constructor expects.
            byte[] tmpBytes = new Byte[16];
            tmpBytes[0] = (Byte)53;
            tmpBytes[1] = (Byte)194;
            tmpBytes[2] = (Byte)41;
            tmpBytes[3] = (Byte)136;
            tmpBytes[4] = (Byte)45;
            tmpBytes[5] = (Byte)23;
            tmpBytes[6] = (Byte)169;
            tmpBytes[7] = (Byte)73;
            tmpBytes[8] = (Byte)137;
            tmpBytes[9] = (Byte)137;
            tmpBytes[10] = (Byte)216;
            tmpBytes[11] = (Byte)24;
            tmpBytes[12] = (Byte)184;
            tmpBytes[13] = (Byte)18;
            tmpBytes[14] = (Byte)202;
            tmpBytes[15] = (Byte)137;
            tmp = new Guid(tmpBytes);
            // The id goes by ref as the COM signature requires, and the result lands directly in
            // the field that add_OnError tests.
            this.m_ConnectionPointContainer.FindConnectionPoint(ref tmp, out this.m_ConnectionPoint);
            // If FindConnectionPoint throws, this line is not reached and the list stays unset.
            this.m_aEventSinkHelpers = new ArrayList();
            return;
        }

        /// <summary>
        /// Each call creates a new helper and a new COM advise, even for a delegate already added,
        /// so adding the same delegate twice gives two callbacks per error.
        /// </summary>
        public void add_OnError(__xnErrors_OnErrorEventHandler handler)
        {
            int cookie;
            __xnErrors_SinkHelper sinkHelper;
            // Locks on the provider itself so adds and removes cannot interleave their changes to
            // the list and the connection point.
            Monitor.Enter(this);
            try
            {
                if(null == this.m_ConnectionPoint)
                {
                    this.Init();
                }
                sinkHelper = new __xnErrors_SinkHelper();
                // If Advise throws, the helper is never added to the list, so nothing is left
                // behind to unadvise.
                this.m_ConnectionPoint.Advise(sinkHelper, out cookie);
                sinkHelper.m_dwCookie = cookie;
                sinkHelper.m_OnErrorDelegate = handler;
                // Keeping the helper in the list keeps it reachable and lets remove_OnError find
                // its cookie later.
                this.m_aEventSinkHelpers.Add(sinkHelper);
            }
            finally
            {
                Monitor.Exit(this);
            }
            return;
        }

        /// <summary>
        /// Unsubscribes only the first helper whose handler equals the given one; an unknown
        /// handler, or a call before any add, changes nothing.
        /// </summary>
        public void remove_OnError(__xnErrors_OnErrorEventHandler handler)
        {
            Monitor.Enter(this);
            try
            {
                // Null when no handler has been added yet or after the last one was removed.
                if(null != this.m_aEventSinkHelpers)
                {
                    int size, it;
                    size = this.m_aEventSinkHelpers.Count;
                    // size is read once, and the loop breaks right after RemoveAt, so the indices
                    // shifted by the removal are never visited.
                    for(it = 0; it < size; it++)
                    {
                        __xnErrors_SinkHelper sinkHelper;
                        sinkHelper = (__xnErrors_SinkHelper)this.m_aEventSinkHelpers[it];
                        if(null != sinkHelper.m_OnErrorDelegate)
                        {
                            // Delegate equality compares target and method, so a separately
                            // created delegate for the same method on the same object also
                            // matches.
                            if(sinkHelper.m_OnErrorDelegate.Equals(handler))
                            {
                                this.m_aEventSinkHelpers.RemoveAt(it);
                                // Unadvise takes the cookie saved in add_OnError, which tells the
                                // connection point which sink to disconnect.
                                this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                                // size is the count before RemoveAt, so 1 means the list is now
                                // empty: with one handler added, removing it releases the
                                // connection point and resets both fields, and the next add runs
                                // Init again.
                                if(size == 1)
                                {
                                    // Releases the runtime wrapper's reference to the connection
                                    // point before the field is cleared.
                                    Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                    this.m_ConnectionPoint = null;
                                    this.m_aEventSinkHelpers = null;
                                }
                                break;
                            }
                        }
                    }
                }
            }
            finally
            {
                Monitor.Exit(this);
            }
            return;
        }

        /// <summary>
        /// The cast throws InvalidCastException if the object does not support
        /// IConnectionPointContainer; no lookup happens here, only on the first add.
        /// </summary>
        public __xnErrors_EventProvider(object obj)
        {
            this.m_ConnectionPointContainer = (IConnectionPointContainer)obj;
            return;
        }

        /// <summary>
        /// Calls Finalize directly, then suppresses finalization so the collector does not run it a
        /// second time.
        /// </summary>
        public void Dispose()
        {
            this.Finalize();
            GC.SuppressFinalize(this);
            return;
        }
    }

    /// <summary>
    /// Dispatch-only source interface whose OnError the COM object calls; its Guid and DispId(1)
    /// must match the COM type for incoming calls to reach the sink helper.
    /// </summary>
    [Guid("8829C235-172D-49A9-8989-D818B812CA89")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FNonExtensible)]
    [ComImport()]
    public interface __xnErrors
    {
        [DispId(1)]
        [MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
        void OnError([In()] int ErrNumber, [In()][MarshalAs(UnmanagedType.BStr)] string ErrDescription, [In()][MarshalAs(UnmanagedType.BStr)] string ErrSource, [In()][MarshalAs(UnmanagedType.BStr)] string ErrHelpFile, [In()] int ErrHelpContext, [In()] int LastDllError);
    }

    /// <summary>
    /// Creating this class with new asks COM to create the object with this CLSID, and all its
    /// methods run there; ComSourceInterfaces names __xnErrors as the source of its events.
    /// </summary>
    [Guid("870F597B-A997-4652-98CF-B81266D0E99F")]
    [ClassInterface(ClassInterfaceType.None)]
    [ComSourceInterfaces("NorvoRa.__xnErrors\0\0")]
    [TypeLibType(TypeLibTypeFlags.FCanCreate)]
    [ComImport()]
    public class xnErrorsClass : _xnErrors, xnErrors, __xnErrors_Event
    {
        /// <summary>
        /// Each DispId here equals the one on the same member of _xnErrors, so late-bound and
        /// interface calls reach the same COM member.
        /// </summary>
        [DispId(1610809360)]
        [return: MarshalAs(UnmanagedType.BStr)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern string WhoCreatedMe();

        /// <summary>
        /// Takes a VBA error object, an application object as IDispatch, and the module and
        /// function names, and returns an eErrorsManagement value; bCustom is false when omitted.
        /// </summary>
        [DispId(1610809361)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern eErrorsManagement Monitoring([In()][MarshalAs(UnmanagedType.Interface)] VBA.ErrObject objError, [In()][MarshalAs(UnmanagedType.IDispatch)] object objApp, [In()][MarshalAs(UnmanagedType.BStr)] string sModuleName, [In()][MarshalAs(UnmanagedType.BStr)] string sFunctionName, [In()] bool bCustom = false);

        [DispId(1610809362)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void ClearError();

        /// <summary>
        /// Calls the COM member with this dispatch id, the same one used by Finalize on _xnErrors
        /// and xnErrors___v0.
        /// </summary>
        [DispId(1610809372)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Finalize();

        /// <summary>
        /// Raised when the COM object calls OnError on its __xnErrors source, with the same six
        /// arguments.
        /// </summary>
        public virtual extern event __xnErrors_OnErrorEventHandler OnError;
    }

    /// <summary>
    /// ComVisible(false) keeps this delegate type out of what COM sees; its parameters mirror
    /// __xnErrors.OnError so the sink helper can forward arguments as they are.
    /// </summary>
    [ComVisible(false)]
    public delegate void __xnErrors_OnErrorEventHandler([In()] int ErrNumber, [In()][MarshalAs(UnmanagedType.BStr)] string ErrDescription, [In()][MarshalAs(UnmanagedType.BStr)] string ErrSource, [In()][MarshalAs(UnmanagedType.BStr)] string ErrHelpFile, [In()] int ErrHelpContext, [In()] int LastDllError);

    /// <summary>
    /// The values are explicit because they cross the COM boundary as integers, and renumbering
    /// them would change what the other side receives.
    /// </summary>
    [Guid("0639400C-2CBB-4C6B-80C1-0D1AF98879AE")]
    public enum eErrorsManager
    {
        iErrAutomatic = 0,
        iErrUser = 1,
        iErrCritical = 2,
        iErrOther = 3,
    }

    /// <summary>
    /// Return type of Monitoring and type of the Action property; each value travels over COM as
    /// its integer, 0 to 3.
    /// </summary>
    [Guid("7AB76219-68E9-420A-9CD1-D024E397F26E")]
    public enum eErrorsManagement
    {
        iErrResume = 0,
        iErrResumeNext = 1,
        iErrAbort = 2,
        iErrAsk = 3,
    }

    /// <summary>
    /// Dual interface of the class whose four members share dispatch ids with xnErrorsClass and
    /// xnErrors___v0.
    /// </summary>
    [Guid("BB69AA6B-603D-4B11-90A4-ACD39F5AFDCE")]
    [TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FDual | TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FNonExtensible)]
    [ComImport()]
    public interface _xnErrors
    {
        [DispId(1610809360)]
        [return: MarshalAs(UnmanagedType.BStr)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        string WhoCreatedMe();

        [DispId(1610809361)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        eErrorsManagement Monitoring([In()][MarshalAs(UnmanagedType.Interface)] VBA.ErrObject objError, [In()][MarshalAs(UnmanagedType.IDispatch)] object objApp, [In()][MarshalAs(UnmanagedType.BStr)] string sModuleName, [In()][MarshalAs(UnmanagedType.BStr)] string sFunctionName, [In()] bool bCustom = false);

        [DispId(1610809362)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void ClearError();

        [DispId(1610809372)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void Finalize();
    }

    /// <summary>
    /// Repeats the three methods and Finalize and adds sixteen read-write properties; each
    /// property's getter and setter carry that property's own dispatch id, which the COM side uses
    /// to select the member.
    /// </summary>
    [Guid("BC623D0E-C08D-41B2-9067-8463919AA62B")]
    [ComImport()]
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    public interface xnErrors___v0
    {
        [DispId(1610809360)]
        [return: MarshalAs(UnmanagedType.BStr)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        string WhoCreatedMe();

        [DispId(1610809361)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        eErrorsManagement Monitoring([In()][MarshalAs(UnmanagedType.Interface)] VBA.ErrObject objError, [In()][MarshalAs(UnmanagedType.IDispatch)] object objApp, [In()][MarshalAs(UnmanagedType.BStr)] string sModuleName, [In()][MarshalAs(UnmanagedType.BStr)] string sFunctionName, [In()] bool bCustom = false);

        [DispId(1610809362)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void ClearError();

        /// <summary>
        /// String properties here are marshalled as BSTR in both directions.
        /// </summary>
        [DispId(1745027087)]
        string StepName
        {
            [DispId(1745027087)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
            [DispId(1745027087)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In()]
            [param: MarshalAs(UnmanagedType.BStr)]
            set;
        }

        [DispId(1745027086)]
        bool ShowDetails
        {
            [DispId(1745027086)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [DispId(1745027086)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In()]
            set;
        }

        [DispId(1745027085)]
        string LogFile
        {
            [DispId(1745027085)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
            [DispId(1745027085)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In()]
            [param: MarshalAs(UnmanagedType.BStr)]
            set;
        }

        [DispId(1745027084)]
        string ExternalTag
        {
            [DispId(1745027084)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
            [DispId(1745027084)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In()]
            [param: MarshalAs(UnmanagedType.BStr)]
            set;
        }

        [DispId(1745027083)]
        string CustomText
        {
            [DispId(1745027083)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
            [DispId(1745027083)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In()]
            [param: MarshalAs(UnmanagedType.BStr)]
            set;
        }

        /// <summary>
        /// Holds an eErrorsManagement value, the same type that Monitoring returns.
        /// </summary>
        [DispId(1745027082)]
        eErrorsManagement Action
        {
            [DispId(1745027082)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [DispId(1745027082)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In()]
            set;
        }

        [DispId(1745027081)]
        int ErrsCount
        {
            [DispId(1745027081)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [DispId(1745027081)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In()]
            set;
        }

        [DispId(1745027080)]
        int MaxLogLength
        {
            [DispId(1745027080)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [DispId(1745027080)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In()]
            set;
        }

        [DispId(1745027079)]
        string ErrDescription
        {
            [DispId(1745027079)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
            [DispId(1745027079)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In()]
            [param: MarshalAs(UnmanagedType.BStr)]
            set;
        }

        [DispId(1745027078)]
        string ErrHelpFile
        {
            [DispId(1745027078)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
            [DispId(1745027078)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In()]
            [param: MarshalAs(UnmanagedType.BStr)]
            set;
        }

        [DispId(1745027077)]
        string ErrSource
        {
            [DispId(1745027077)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
            [DispId(1745027077)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In()]
            [param: MarshalAs(UnmanagedType.BStr)]
            set;
        }

        [DispId(1745027076)]
        int ErrHelpContext
        {
            [DispId(1745027076)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [DispId(1745027076)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In()]
            set;
        }

        [DispId(1745027075)]
        int ErrLastDllError
        {
            [DispId(1745027075)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [DispId(1745027075)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In()]
            set;
        }

        /// <summary>
        /// ErrNumber, ErrSource, ErrDescription, ErrHelpFile, ErrHelpContext and ErrLastDllError
        /// match the OnError arguments by name and type.
        /// </summary>
        [DispId(1745027074)]
        int ErrNumber
        {
            [DispId(1745027074)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [DispId(1745027074)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In()]
            set;
        }

        [DispId(1745027073)]
        int ErrLine
        {
            [DispId(1745027073)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [DispId(1745027073)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In()]
            set;
        }

        [DispId(1745027072)]
        bool NeverAsk
        {
            [DispId(1745027072)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [DispId(1745027072)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In()]
            set;
        }

        /// <summary>
        /// Uses the same dispatch id as Finalize on _xnErrors and xnErrorsClass.
        /// </summary>
        [DispId(1610809372)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void Finalize();
    }
}
