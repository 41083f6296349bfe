// Stand-in for the COM component (the error manager, the dialogs, the timer): there is no COM on
// this machine. It serves a connection point for each IID it is made with, keeps the sinks that are
// advised on them, and raises an event by calling the source interface's method on each sink.
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;

namespace Stubs
{
    public sealed class ConnectionPointComponent : IConnectionPointContainer
    {
        private const int CONNECT_E_NOCONNECTION = unchecked((int)0x80040200);

        private readonly Dictionary<Guid, ConnectionPoint> m_Points = new Dictionary<Guid, ConnectionPoint>();

        private int m_LastCookie;

        public ConnectionPointComponent(params Guid[] iids)
        {
            foreach (Guid iid in iids)
                m_Points[iid] = new ConnectionPoint(this);
        }

        /// <summary>
        /// The sinks advised on all connection points and not yet unadvised.
        /// </summary>
        public int SinkCount
        {
            get
            {
                int count = 0;
                foreach (ConnectionPoint point in m_Points.Values)
                    count += point.m_Sinks.Count;
                return count;
            }
        }

        /// <summary>
        /// Calls the source interface's method on each sink advised for its IID, in advise order.
        /// </summary>
        public void Raise<TSource>(Action<TSource> call)
        {
            foreach (object sink in new List<object>(m_Points[typeof(TSource).GUID].m_Sinks.Values))
                call((TSource)sink);
        }

        public void FindConnectionPoint(ref Guid riid, out IConnectionPoint ppCP)
        {
            if (!m_Points.TryGetValue(riid, out ConnectionPoint point))
                throw new COMException("No connection point for " + riid, CONNECT_E_NOCONNECTION);
            ppCP = point;
        }

        public void EnumConnectionPoints(out IEnumConnectionPoints ppEnum) => throw new NotSupportedException();

        private sealed class ConnectionPoint : IConnectionPoint
        {
            private readonly ConnectionPointComponent m_Component;

            internal readonly SortedDictionary<int, object> m_Sinks = new SortedDictionary<int, object>();

            internal ConnectionPoint(ConnectionPointComponent component)
            {
                m_Component = component;
            }

            public void Advise(object pUnkSink, out int pdwCookie)
            {
                pdwCookie = ++m_Component.m_LastCookie;
                m_Sinks.Add(pdwCookie, pUnkSink);
            }

            public void Unadvise(int dwCookie)
            {
                if (!m_Sinks.Remove(dwCookie))
                    throw new COMException("No sink for cookie " + dwCookie, CONNECT_E_NOCONNECTION);
            }

            public void GetConnectionInterface(out Guid pIID) => throw new NotSupportedException();

            public void GetConnectionPointContainer(out IConnectionPointContainer ppCPC) => throw new NotSupportedException();

            public void EnumConnections(out IEnumConnections ppEnum) => throw new NotSupportedException();
        }
    }
}
