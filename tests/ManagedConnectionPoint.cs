using System;
using System.Collections.Generic;
using System.Runtime.InteropServices.ComTypes;

/// <summary>
/// Test helper standing in for a COM server's connection point container with one connection
/// point: it hands out cookies on Advise, forgets the sink on Unadvise and calls the advised sinks
/// when the test raises an event.
/// </summary>
public sealed class ManagedConnectionPoint : IConnectionPointContainer, IConnectionPoint
{
    private int nextCookie;
    public readonly Dictionary<int, object> Sinks = new Dictionary<int, object>();

    public void Raise<TSink>(Action<TSink> call)
    {
        foreach (object sink in new List<object>(Sinks.Values))
        {
            call((TSink)sink);
        }
    }

    public void FindConnectionPoint(ref Guid riid, out IConnectionPoint ppCP)
    {
        ppCP = this;
    }

    public void Advise(object pUnkSink, out int pdwCookie)
    {
        pdwCookie = ++nextCookie;
        Sinks.Add(pdwCookie, pUnkSink);
    }

    public void Unadvise(int dwCookie)
    {
        Sinks.Remove(dwCookie);
    }

    public void EnumConnectionPoints(out IEnumConnectionPoints ppEnum) => throw new NotImplementedException();
    public void GetConnectionInterface(out Guid pIID) => throw new NotImplementedException();
    public void GetConnectionPointContainer(out IConnectionPointContainer ppCPC) => throw new NotImplementedException();
    public void EnumConnections(out IEnumConnections ppEnum) => throw new NotImplementedException();
}
