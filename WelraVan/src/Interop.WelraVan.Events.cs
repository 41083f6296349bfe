#pragma warning disable 1591

namespace WelraVan
{
    /// <summary>
    /// Event interface of the dialogs. The runtime reads ComEventInterface to create the provider,
    /// and each event's add and remove land in the provider's add_X and remove_X.
    /// </summary>
    [System.Runtime.InteropServices.ComEventInterface(typeof(WelraVan.__xnDialogs), typeof(WelraVan.__xnDialogs_EventProvider))]
    [System.Runtime.InteropServices.TypeLibType(System.Runtime.InteropServices.TypeLibTypeFlags.FHidden)]
    [System.Runtime.InteropServices.ComVisible(false)]
    public interface __xnDialogs_Event
    {
        event WelraVan.__xnDialogs_WMCommandEventHandler WMCommand;
        event WelraVan.__xnDialogs_InitDialogEventHandler InitDialog;
        event WelraVan.__xnDialogs_FileChangeEventHandler FileChange;
        event WelraVan.__xnDialogs_FolderChangeEventHandler FolderChange;
        event WelraVan.__xnDialogs_DialogOKEventHandler DialogOK;
        event WelraVan.__xnDialogs_TypeChangeEventHandler TypeChange;
        event WelraVan.__xnDialogs_DialogCloseEventHandler DialogClose;
    }

    internal sealed partial class __xnDialogs_EventProvider
    {
        event WelraVan.__xnDialogs_WMCommandEventHandler WelraVan.__xnDialogs_Event.WMCommand
        {
            add { this.add_WMCommand(value); }
            remove { this.remove_WMCommand(value); }
        }

        event WelraVan.__xnDialogs_InitDialogEventHandler WelraVan.__xnDialogs_Event.InitDialog
        {
            add { this.add_InitDialog(value); }
            remove { this.remove_InitDialog(value); }
        }

        event WelraVan.__xnDialogs_FileChangeEventHandler WelraVan.__xnDialogs_Event.FileChange
        {
            add { this.add_FileChange(value); }
            remove { this.remove_FileChange(value); }
        }

        event WelraVan.__xnDialogs_FolderChangeEventHandler WelraVan.__xnDialogs_Event.FolderChange
        {
            add { this.add_FolderChange(value); }
            remove { this.remove_FolderChange(value); }
        }

        event WelraVan.__xnDialogs_DialogOKEventHandler WelraVan.__xnDialogs_Event.DialogOK
        {
            add { this.add_DialogOK(value); }
            remove { this.remove_DialogOK(value); }
        }

        event WelraVan.__xnDialogs_TypeChangeEventHandler WelraVan.__xnDialogs_Event.TypeChange
        {
            add { this.add_TypeChange(value); }
            remove { this.remove_TypeChange(value); }
        }

        event WelraVan.__xnDialogs_DialogCloseEventHandler WelraVan.__xnDialogs_Event.DialogClose
        {
            add { this.add_DialogClose(value); }
            remove { this.remove_DialogClose(value); }
        }

        /// <summary>
        /// Unadvises every sink still listed and releases the connection point. Dispose runs it,
        /// and so does the garbage collector; it lets no exception out.
        /// </summary>
        ~__xnDialogs_EventProvider()
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if ((this.m_ConnectionPoint != null))
                {
                    int count = this.m_aEventSinkHelpers.Count;
                    for (int i = 0; (i < count); i += 1)
                    {
                        WelraVan.__xnDialogs_SinkHelper sinkHelper = ((WelraVan.__xnDialogs_SinkHelper)(this.m_aEventSinkHelpers[i]));
                        this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                    }
                    System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                }
            }
            catch (System.Exception)
            {
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }
    }

    /// <summary>
    /// Event interface of the timer, created and reached the same way as __xnDialogs_Event.
    /// </summary>
    [System.Runtime.InteropServices.ComEventInterface(typeof(WelraVan.__xnTimer), typeof(WelraVan.__xnTimer_EventProvider))]
    [System.Runtime.InteropServices.TypeLibType(System.Runtime.InteropServices.TypeLibTypeFlags.FHidden)]
    [System.Runtime.InteropServices.ComVisible(false)]
    public interface __xnTimer_Event
    {
        event WelraVan.__xnTimer_OnTimerEventHandler OnTimer;
    }

    internal sealed partial class __xnTimer_EventProvider
    {
        event WelraVan.__xnTimer_OnTimerEventHandler WelraVan.__xnTimer_Event.OnTimer
        {
            add { this.add_OnTimer(value); }
            remove { this.remove_OnTimer(value); }
        }

        /// <summary>
        /// Unadvises every sink still listed and releases the connection point. Dispose runs it,
        /// and so does the garbage collector; it lets no exception out.
        /// </summary>
        ~__xnTimer_EventProvider()
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if ((this.m_ConnectionPoint != null))
                {
                    int count = this.m_aEventSinkHelpers.Count;
                    for (int i = 0; (i < count); i += 1)
                    {
                        WelraVan.__xnTimer_SinkHelper sinkHelper = ((WelraVan.__xnTimer_SinkHelper)(this.m_aEventSinkHelpers[i]));
                        this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                    }
                    System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                }
            }
            catch (System.Exception)
            {
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }
    }
}

#pragma warning restore 1591
