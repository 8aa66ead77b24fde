/*
 * Checks the managed event bridge and the error enums of the QuaneMexNeighborhood interop. The
 * event provider turns += and -= on the robot-events interface into sink advise and unadvise calls
 * on a connection point, and raising through that point reaches the subscribed handlers.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using QuaneMexNeighborhood;
using Xunit;

public class QuaneMexNeighborhoodTests
{
    [Fact]
    public void RobotEventProviderAdvisesHandlersOnTheConnectionPointAndUnadvisesThem()
    {
        var point = new ManagedConnectionPoint();
        var provider = new _IRNRobotEvents_EventProvider(point);
        _IRNRobotEvents_Event robotEvents = provider;
        var first = new List<FRERNConnectionStatusConstants>();
        var second = new List<FRERNConnectionStatusConstants>();
        _IRNRobotEvents_OnConnectionStatusChangeEventHandler firstHandler = first.Add;
        robotEvents.OnConnectionStatusChange += firstHandler;
        robotEvents.OnConnectionStatusChange += second.Add;

        // Both handlers see the first raise; the second raise comes after firstHandler was
        // removed, so only the second list gets it.
        point.Raise<_IRNRobotEvents>(sink => sink.OnConnectionStatusChange(FRERNConnectionStatusConstants.frRNConnected));
        robotEvents.OnConnectionStatusChange -= firstHandler;
        point.Raise<_IRNRobotEvents>(sink => sink.OnConnectionStatusChange(FRERNConnectionStatusConstants.frRNHeartbeatLost));

        Assert.Equal(new List<FRERNConnectionStatusConstants> { FRERNConnectionStatusConstants.frRNConnected }, first);
        Assert.Equal(new List<FRERNConnectionStatusConstants> { FRERNConnectionStatusConstants.frRNConnected, FRERNConnectionStatusConstants.frRNHeartbeatLost }, second);
        // Removing one handler leaves exactly one advised sink on the connection point.
        Assert.Single(point.Sinks);
        provider.Dispose();
    }

    // A failure's HResult cast to its error enum names that one error, and each is a failure code.
    [Theory]
    [InlineData(typeof(QuaneMex.FRERobotErrors))]
    [InlineData(typeof(FRERNErrorConstants))]
    [InlineData(typeof(__MIDL___MIDL_itf_QuaneMexNeighborhood_0000_0007))]
    public void ErrorCodesNameOneErrorEach(Type errors)
    {
        // Distinct values must equal the number of names, so no two names share a code, and every
        // code must be negative.
        Assert.Equal(Enum.GetNames(errors).Length, Enum.GetValues(errors).Cast<int>().Distinct().Count());
        Assert.All(Enum.GetValues(errors).Cast<int>(), code => Assert.True(code < 0));
    }
}
