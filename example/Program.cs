// Does the runtime's part for each library with the stand-in component from stubs/: reads the event
// interface's ComEventInterface attribute, creates the provider, then subscribes, has the stand-in
// raise the events, unsubscribes one handler and disposes.
using System;
using System.Reflection;
using System.Runtime.InteropServices;
using NorvoRa;
using Stubs;
using WelraVan;

static TEvent CreateProvider<TEvent>(object component)
{
    ComEventInterfaceAttribute attribute = typeof(TEvent).GetCustomAttribute<ComEventInterfaceAttribute>();
    return (TEvent)Activator.CreateInstance(attribute.EventProvider, component);
}

// NorvoRa: the error manager's OnError.
ConnectionPointComponent errors = new ConnectionPointComponent(typeof(__xnErrors).GUID);
__xnErrors_Event errorEvents = CreateProvider<__xnErrors_Event>(errors);
__xnErrors_OnErrorEventHandler logger = (number, description, source, helpFile, helpContext, lastDllError) =>
    Console.WriteLine($"  logger got: {number}, \"{description}\", \"{source}\", \"{helpFile}\", {helpContext}, {lastDllError}");
__xnErrors_OnErrorEventHandler notifier = (number, description, source, helpFile, helpContext, lastDllError) =>
    Console.WriteLine($"  notifier got: error {number} in {source}");
errorEvents.OnError += logger;
errorEvents.OnError += notifier;
Console.WriteLine("NorvoRa: OnError raised with two handlers");
errors.Raise<__xnErrors>(sink => sink.OnError(91, "Object variable not set", "Module1.Main", "errors.chm", 1091, 0));
errorEvents.OnError -= notifier;
Console.WriteLine("NorvoRa: OnError raised after the notifier was removed");
errors.Raise<__xnErrors>(sink => sink.OnError(11, "Division by zero", "Module1.Ratio", "errors.chm", 1011, 0));
((IDisposable)errorEvents).Dispose();
Console.WriteLine($"NorvoRa: disposed, the component holds {errors.SinkCount} sink(s)");

// WelraVan: the dialogs' events and the timer's OnTimer.
ConnectionPointComponent dialogs = new ConnectionPointComponent(typeof(__xnDialogs).GUID);
__xnDialogs_Event dialogEvents = CreateProvider<__xnDialogs_Event>(dialogs);
dialogEvents.WMCommand += (int hDlg, ref int wParam, ref int lParam) =>
{
    Console.WriteLine($"  WMCommand got hDlg {hDlg}, wParam {wParam}, lParam {lParam}; sets them to 1 and 0");
    wParam = 1;
    lParam = 0;
};
dialogEvents.DialogOK += (ref bool bCancel) =>
{
    Console.WriteLine($"  DialogOK got bCancel {bCancel}; sets it to True");
    bCancel = true;
};
__xnDialogs_InitDialogEventHandler onInitDialog = hDlg => Console.WriteLine($"  InitDialog got hDlg {hDlg}");
dialogEvents.InitDialog += onInitDialog;
int wParamBack = 273, lParamBack = 65536;
bool cancelBack = false;
Console.WriteLine("WelraVan: the dialog raises InitDialog, WMCommand and DialogOK");
dialogs.Raise<__xnDialogs>(sink => sink.InitDialog(4242));
dialogs.Raise<__xnDialogs>(sink => sink.WMCommand(4242, ref wParamBack, ref lParamBack));
dialogs.Raise<__xnDialogs>(sink => sink.DialogOK(ref cancelBack));
Console.WriteLine($"  the dialog got back wParam {wParamBack}, lParam {lParamBack}, bCancel {cancelBack}");
dialogEvents.InitDialog -= onInitDialog;
Console.WriteLine("WelraVan: InitDialog raised after its handler was removed (nothing is called)");
dialogs.Raise<__xnDialogs>(sink => sink.InitDialog(4242));

ConnectionPointComponent timer = new ConnectionPointComponent(typeof(__xnTimer).GUID);
__xnTimer_Event timerEvents = CreateProvider<__xnTimer_Event>(timer);
int ticks = 0;
timerEvents.OnTimer += () => Console.WriteLine($"  OnTimer, tick {++ticks}");
Console.WriteLine("WelraVan: the timer raises OnTimer twice");
timer.Raise<__xnTimer>(sink => sink.OnTimer());
timer.Raise<__xnTimer>(sink => sink.OnTimer());

((IDisposable)dialogEvents).Dispose();
((IDisposable)timerEvents).Dispose();
Console.WriteLine($"WelraVan: disposed, the dialog holds {dialogs.SinkCount} sink(s), the timer {timer.SinkCount}");
