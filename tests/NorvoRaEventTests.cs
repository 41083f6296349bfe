using System;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.InteropServices;
using NorvoRa;
using Stubs;
using Xunit;

namespace Tests
{
    public class NorvoRaEventTests
    {
        private readonly ConnectionPointComponent m_Component = new ConnectionPointComponent(typeof(__xnErrors).GUID);

        private readonly List<string> m_Calls = new List<string>();

        private __xnErrors_OnErrorEventHandler Handler(string name)
        {
            return (number, description, source, helpFile, helpContext, lastDllError) =>
                m_Calls.Add($"{name}:{number}|{description}|{source}|{helpFile}|{helpContext}|{lastDllError}");
        }

        private void RaiseOnError()
        {
            m_Component.Raise<__xnErrors>(sink => sink.OnError(91, "Object variable not set", "Module1.Main", "errors.chm", 1091, 5));
        }

        [Fact]
        public void OnError_ReachesEveryHandlerThroughItsOwnSink_WithAllSixArguments()
        {
            __xnErrors_Event events = EventProviders.Create<__xnErrors_Event>(m_Component);
            events.OnError += Handler("first");
            events.OnError += Handler("second");

            Assert.Equal(2, m_Component.SinkCount);
            RaiseOnError();

            Assert.Equal(new[]
            {
                "first:91|Object variable not set|Module1.Main|errors.chm|1091|5",
                "second:91|Object variable not set|Module1.Main|errors.chm|1091|5",
            }, m_Calls);
        }

        [Fact]
        public void RemovingOnError_UnadvisesOnlyTheFirstMatchingSink()
        {
            __xnErrors_Event events = EventProviders.Create<__xnErrors_Event>(m_Component);
            __xnErrors_OnErrorEventHandler twice = Handler("twice");
            events.OnError += twice;
            events.OnError += twice;
            events.OnError += Handler("other");

            events.OnError -= twice;
            Assert.Equal(2, m_Component.SinkCount);
            RaiseOnError();
            Assert.Equal(new[] { "twice", "other" }, m_Calls.ConvertAll(call => call.Split(':')[0]));

            events.OnError -= twice;
            Assert.Equal(1, m_Component.SinkCount);
        }

        [Fact]
        public void RemovingOnError_BeforeAnyAddOrForAHandlerNeverAdded_DoesNothing()
        {
            __xnErrors_Event events = EventProviders.Create<__xnErrors_Event>(m_Component);
            events.OnError -= Handler("never added");

            events.OnError += Handler("added");
            events.OnError -= Handler("never added");

            Assert.Equal(1, m_Component.SinkCount);
        }

        [Fact]
        public void RemovingTheLastOnErrorHandler_UnadvisesItsSink()
        {
            __xnErrors_Event events = EventProviders.Create<__xnErrors_Event>(m_Component);
            __xnErrors_OnErrorEventHandler only = Handler("only");
            events.OnError += only;

            // After Unadvise, the last remove releases the connection point, which needs COM:
            // here that call throws, so only the unadvise can be checked.
            Record.Exception(() => events.OnError -= only);

            Assert.Equal(0, m_Component.SinkCount);
        }

        [Fact]
        public void Dispose_UnadvisesEveryOnErrorSink()
        {
            __xnErrors_Event events = EventProviders.Create<__xnErrors_Event>(m_Component);
            events.OnError += Handler("first");
            events.OnError += Handler("second");

            ((IDisposable)events).Dispose();

            Assert.Equal(0, m_Component.SinkCount);
            RaiseOnError();
            Assert.Empty(m_Calls);
        }

        [Fact]
        public void OnError_FailsAtTheSubscriberWithoutAConnectionPoint_AndAtCreationWithoutAContainer()
        {
            ConnectionPointComponent withoutErrors = new ConnectionPointComponent(Guid.NewGuid());
            __xnErrors_Event events = EventProviders.Create<__xnErrors_Event>(withoutErrors);

            COMException noConnection = Assert.Throws<COMException>(() => events.OnError += Handler("first"));
            Assert.Equal(unchecked((int)0x80040200), noConnection.HResult);

            TargetInvocationException notAContainer = Assert.Throws<TargetInvocationException>(() => EventProviders.Create<__xnErrors_Event>(new object()));
            Assert.IsType<InvalidCastException>(notAContainer.InnerException);
        }
    }
}
