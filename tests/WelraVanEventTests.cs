using System;
using System.Collections.Generic;
using Stubs;
using WelraVan;
using Xunit;

namespace Tests
{
    public class WelraVanEventTests
    {
        private readonly ConnectionPointComponent m_Dialogs = new ConnectionPointComponent(typeof(__xnDialogs).GUID);

        private readonly ConnectionPointComponent m_Timer = new ConnectionPointComponent(typeof(__xnTimer).GUID);

        private readonly List<string> m_Calls = new List<string>();

        private readonly __xnDialogs_WMCommandEventHandler m_OnWMCommand;
        private readonly __xnDialogs_InitDialogEventHandler m_OnInitDialog;
        private readonly __xnDialogs_FileChangeEventHandler m_OnFileChange;
        private readonly __xnDialogs_FolderChangeEventHandler m_OnFolderChange;
        private readonly __xnDialogs_DialogOKEventHandler m_OnDialogOK;
        private readonly __xnDialogs_TypeChangeEventHandler m_OnTypeChange;
        private readonly __xnDialogs_DialogCloseEventHandler m_OnDialogClose;

        public WelraVanEventTests()
        {
            m_OnWMCommand = (int hDlg, ref int wParam, ref int lParam) => { m_Calls.Add("WMCommand " + hDlg); wParam = 1; lParam = 2; };
            m_OnInitDialog = hDlg => m_Calls.Add("InitDialog " + hDlg);
            m_OnFileChange = hDlg => m_Calls.Add("FileChange " + hDlg);
            m_OnFolderChange = hDlg => m_Calls.Add("FolderChange " + hDlg);
            m_OnDialogOK = (ref bool bCancel) => { m_Calls.Add("DialogOK"); bCancel = true; };
            m_OnTypeChange = hDlg => m_Calls.Add("TypeChange " + hDlg);
            m_OnDialogClose = () => m_Calls.Add("DialogClose");
        }

        private __xnDialogs_Event SubscribeAllSeven()
        {
            __xnDialogs_Event events = EventProviders.Create<__xnDialogs_Event>(m_Dialogs);
            events.WMCommand += m_OnWMCommand;
            events.InitDialog += m_OnInitDialog;
            events.FileChange += m_OnFileChange;
            events.FolderChange += m_OnFolderChange;
            events.DialogOK += m_OnDialogOK;
            events.TypeChange += m_OnTypeChange;
            events.DialogClose += m_OnDialogClose;
            return events;
        }

        private void RaiseAllSeven()
        {
            int wParam = 0, lParam = 0;
            bool bCancel = false;
            m_Dialogs.Raise<__xnDialogs>(sink =>
            {
                sink.WMCommand(1, ref wParam, ref lParam);
                sink.InitDialog(2);
                sink.FileChange(3);
                sink.FolderChange(4);
                sink.DialogOK(ref bCancel);
                sink.TypeChange(6);
                sink.DialogClose();
            });
        }

        [Fact]
        public void EachDialogEvent_ReachesOnlyItsOwnHandler()
        {
            SubscribeAllSeven();

            RaiseAllSeven();

            Assert.Equal(7, m_Dialogs.SinkCount);
            Assert.Equal(new[] { "WMCommand 1", "InitDialog 2", "FileChange 3", "FolderChange 4", "DialogOK", "TypeChange 6", "DialogClose" }, m_Calls);
        }

        [Fact]
        public void DialogHandlers_SetRefValuesThatComeBackToTheRaiser()
        {
            SubscribeAllSeven();
            int wParam = 273, lParam = 65536;
            bool bCancel = false;

            m_Dialogs.Raise<__xnDialogs>(sink => sink.WMCommand(9, ref wParam, ref lParam));
            m_Dialogs.Raise<__xnDialogs>(sink => sink.DialogOK(ref bCancel));

            Assert.Equal((1, 2, true), (wParam, lParam, bCancel));
        }

        [Fact]
        public void RemovedDialogAndTimerHandlers_AreNoLongerCalled()
        {
            __xnDialogs_Event events = SubscribeAllSeven();
            events.DialogClose += () => m_Calls.Add("kept");
            events.WMCommand -= m_OnWMCommand;
            events.InitDialog -= m_OnInitDialog;
            events.FileChange -= m_OnFileChange;
            events.FolderChange -= m_OnFolderChange;
            events.DialogOK -= m_OnDialogOK;
            events.TypeChange -= m_OnTypeChange;
            events.DialogClose -= m_OnDialogClose;

            __xnTimer_Event timer = EventProviders.Create<__xnTimer_Event>(m_Timer);
            __xnTimer_OnTimerEventHandler removed = () => m_Calls.Add("removed tick");
            timer.OnTimer += removed;
            timer.OnTimer += () => m_Calls.Add("tick");
            timer.OnTimer -= removed;

            RaiseAllSeven();
            m_Timer.Raise<__xnTimer>(sink => sink.OnTimer());

            Assert.Equal((1, 1), (m_Dialogs.SinkCount, m_Timer.SinkCount));
            Assert.Equal(new[] { "kept", "tick" }, m_Calls);
        }

        [Fact]
        public void Dispose_UnadvisesEverySinkOfEachProvider()
        {
            __xnDialogs_Event dialogs = SubscribeAllSeven();
            __xnTimer_Event timer = EventProviders.Create<__xnTimer_Event>(m_Timer);
            timer.OnTimer += () => m_Calls.Add("tick");

            ((IDisposable)dialogs).Dispose();
            ((IDisposable)timer).Dispose();

            Assert.Equal((0, 0), (m_Dialogs.SinkCount, m_Timer.SinkCount));
            RaiseAllSeven();
            m_Timer.Raise<__xnTimer>(sink => sink.OnTimer());
            Assert.Empty(m_Calls);
        }
    }
}
