// Stand-in for the native plotting component's connection-point side, which is not on these
// machines. It is not the component: it serves one connection point for each source interface it
// is made with, keeps the sinks advised there, and raises events on them when Raise is called.
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;

namespace Stubs
{
    public sealed class ConnectionPointStandIn : IConnectionPointContainer
    {
        const int CONNECT_E_NOCONNECTION = unchecked((int)0x80040200);

        readonly Dictionary<Guid, ConnectionPoint> points = new Dictionary<Guid, ConnectionPoint>();

        public ConnectionPointStandIn(params Type[] sourceInterfaces)
        {
            foreach (Type sourceInterface in sourceInterfaces)
                points[sourceInterface.GUID] = new ConnectionPoint();
        }

        public void FindConnectionPoint(ref Guid riid, out IConnectionPoint ppCP)
        {
            if (!points.TryGetValue(riid, out ConnectionPoint point))
                throw new COMException("No connection point for " + riid, CONNECT_E_NOCONNECTION);
            ppCP = point;
        }

        /// <summary>
        /// Raises an event as the component does when the user clicks or types: calls raise on
        /// every sink connected to TSource's connection point, in the order they were advised.
        /// </summary>
        public void Raise<TSource>(Action<TSource> raise)
        {
            foreach (object sink in new List<object>(points[typeof(TSource).GUID].sinks.Values))
                raise((TSource)sink);
        }

        public void EnumConnectionPoints(out IEnumConnectionPoints ppEnum) => throw new NotImplementedException();

        sealed class ConnectionPoint : IConnectionPoint
        {
            internal readonly SortedDictionary<int, object> sinks = new SortedDictionary<int, object>();
            int lastCookie;

            public void Advise(object pUnkSink, out int pdwCookie)
            {
                pdwCookie = ++lastCookie;
                sinks.Add(pdwCookie, pUnkSink);
            }

            public void Unadvise(int dwCookie)
            {
                if (!sinks.Remove(dwCookie))
                    throw new COMException("No connection with cookie " + dwCookie, CONNECT_E_NOCONNECTION);
            }

            public void GetConnectionInterface(out Guid pIID) => throw new NotImplementedException();

            public void GetConnectionPointContainer(out IConnectionPointContainer ppCPC) => throw new NotImplementedException();

            public void EnumConnections(out IEnumConnections ppEnum) => throw new NotImplementedException();
        }
    }
}
