/*
 * Tears down COM event subscriptions for twenty event providers, one private Finalize per class,
 * all with the same steps. Under a lock on the provider, each Finalize walks m_aEventSinkHelpers
 * and passes each helper's m_dwCookie to Unadvise on m_ConnectionPoint, so the COM source stops
 * calling that sink. It then calls Marshal.ReleaseComObject to drop the runtime wrapper's
 * reference to the connection point. Any exception raised inside is caught and discarded, so
 * failures from Unadvise or the release are not passed on to the code that called Dispose.
 */
namespace QuaneMex
{
    using System.Runtime.InteropServices;

    // The other halves of the event providers whose Dispose calls Finalize(): each Finalize
    // unadvises every sink helper and releases the connection point.
    // Warning 465 flags any method named Finalize; these are plain methods that Dispose calls.
#pragma warning disable 465
    internal sealed partial class ICurGroupPositionEvents_EventProvider
    {
        /// <summary>
        /// Teardown for the provider named in ICurGroupPositionEvents_Event's ComEventInterface
        /// attribute; every class after it repeats these steps with its own sink helper type.
        /// </summary>
        private void Finalize()
        {
            // Holding the provider's monitor makes the walk and the release exclusive of any other
            // code that locks this same instance, so the helper list and connection point can't
            // change under it.
            lock (this)
            {
                // One try covers the whole walk. If Unadvise throws for one helper, the loop stops
                // there, later helpers stay advised, the release below is skipped, and the catch
                // discards the exception.
                try
                {
                    // With no connection point there is nothing to unadvise or release, so the
                    // helpers are not touched at all.
                    if (this.m_ConnectionPoint != null)
                    {
                        // Unadvise takes the cookie that the connection point's Advise returned
                        // for one sink and stops calls to that sink only, so each helper is
                        // detached by its own m_dwCookie. An empty list goes straight to the
                        // release.
                        foreach (ICurGroupPositionEvents_SinkHelper eventSinkHelper in this.m_aEventSinkHelpers) this.m_ConnectionPoint.Unadvise(eventSinkHelper.m_dwCookie);
                        // This comes after the loop because once the wrapper's reference count
                        // reaches zero, calls through it throw. Its return value, the remaining
                        // count, is not used.
                        Marshal.ReleaseComObject(this.m_ConnectionPoint);
                    }
                }
                catch (System.Exception) { }
            }
        }
    }

    internal sealed partial class ICurPositionEvents_EventProvider
    {
        /// <summary>
        /// Same steps for the provider behind ICurPositionEvents_Event, which FRCCurPosition
        /// inherits.
        /// </summary>
        private void Finalize()
        {
            lock (this)
            {
                try
                {
                    if (this.m_ConnectionPoint != null)
                    {
                        foreach (ICurPositionEvents_SinkHelper eventSinkHelper in this.m_aEventSinkHelpers) this.m_ConnectionPoint.Unadvise(eventSinkHelper.m_dwCookie);
                        Marshal.ReleaseComObject(this.m_ConnectionPoint);
                    }
                }
                catch (System.Exception) { }
            }
        }
    }

    internal sealed partial class IIOConfigEvents_EventProvider
    {
        /// <summary>
        /// Same steps for IIOConfigEvents_SinkHelper cookies; FRCIOConfig reaches this provider
        /// through IIOConfigEvents_Event.
        /// </summary>
        private void Finalize()
        {
            lock (this)
            {
                try
                {
                    if (this.m_ConnectionPoint != null)
                    {
                        foreach (IIOConfigEvents_SinkHelper eventSinkHelper in this.m_aEventSinkHelpers) this.m_ConnectionPoint.Unadvise(eventSinkHelper.m_dwCookie);
                        Marshal.ReleaseComObject(this.m_ConnectionPoint);
                    }
                }
                catch (System.Exception) { }
            }
        }
    }

    internal sealed partial class IIndGroupPositionEvents_EventProvider
    {
        /// <summary>
        /// Teardown for the provider named by IIndGroupPositionEvents_Event.
        /// </summary>
        private void Finalize()
        {
            lock (this)
            {
                try
                {
                    if (this.m_ConnectionPoint != null)
                    {
                        foreach (IIndGroupPositionEvents_SinkHelper eventSinkHelper in this.m_aEventSinkHelpers) this.m_ConnectionPoint.Unadvise(eventSinkHelper.m_dwCookie);
                        Marshal.ReleaseComObject(this.m_ConnectionPoint);
                    }
                }
                catch (System.Exception) { }
            }
        }
    }

    internal sealed partial class IIndPositionEvents_EventProvider
    {
        /// <summary>
        /// Teardown for the provider behind IIndPositionEvents_Event, which FRCIndPosition
        /// inherits.
        /// </summary>
        private void Finalize()
        {
            lock (this)
            {
                try
                {
                    if (this.m_ConnectionPoint != null)
                    {
                        foreach (IIndPositionEvents_SinkHelper eventSinkHelper in this.m_aEventSinkHelpers) this.m_ConnectionPoint.Unadvise(eventSinkHelper.m_dwCookie);
                        Marshal.ReleaseComObject(this.m_ConnectionPoint);
                    }
                }
                catch (System.Exception) { }
            }
        }
    }

    internal sealed partial class IPacketEventEvents_EventProvider
    {
        /// <summary>
        /// Provider behind IPacketEventEvents_Event, whose add_Receive and remove_Receive are its
        /// declared methods; same unadvise-then-release steps.
        /// </summary>
        private void Finalize()
        {
            lock (this)
            {
                try
                {
                    if (this.m_ConnectionPoint != null)
                    {
                        foreach (IPacketEventEvents_SinkHelper eventSinkHelper in this.m_aEventSinkHelpers) this.m_ConnectionPoint.Unadvise(eventSinkHelper.m_dwCookie);
                        Marshal.ReleaseComObject(this.m_ConnectionPoint);
                    }
                }
                catch (System.Exception) { }
            }
        }
    }

    internal sealed partial class IProgramEvents_EventProvider
    {
        /// <summary>
        /// Provider for the IProgramEvents source; a separate type from the IProgramsEvents
        /// provider that follows.
        /// </summary>
        private void Finalize()
        {
            lock (this)
            {
                try
                {
                    if (this.m_ConnectionPoint != null)
                    {
                        foreach (IProgramEvents_SinkHelper eventSinkHelper in this.m_aEventSinkHelpers) this.m_ConnectionPoint.Unadvise(eventSinkHelper.m_dwCookie);
                        Marshal.ReleaseComObject(this.m_ConnectionPoint);
                    }
                }
                catch (System.Exception) { }
            }
        }
    }

    internal sealed partial class IProgramsEvents_EventProvider
    {
        /// <summary>
        /// Provider behind IProgramsEvents_Event, which FRCPrograms inherits.
        /// </summary>
        private void Finalize()
        {
            lock (this)
            {
                try
                {
                    if (this.m_ConnectionPoint != null)
                    {
                        foreach (IProgramsEvents_SinkHelper eventSinkHelper in this.m_aEventSinkHelpers) this.m_ConnectionPoint.Unadvise(eventSinkHelper.m_dwCookie);
                        Marshal.ReleaseComObject(this.m_ConnectionPoint);
                    }
                }
                catch (System.Exception) { }
            }
        }
    }

    internal sealed partial class IRobManProxyEvents_EventProvider
    {
        /// <summary>
        /// Provider named by IRobManProxyEvents_Event; same steps.
        /// </summary>
        private void Finalize()
        {
            lock (this)
            {
                try
                {
                    if (this.m_ConnectionPoint != null)
                    {
                        foreach (IRobManProxyEvents_SinkHelper eventSinkHelper in this.m_aEventSinkHelpers) this.m_ConnectionPoint.Unadvise(eventSinkHelper.m_dwCookie);
                        Marshal.ReleaseComObject(this.m_ConnectionPoint);
                    }
                }
                catch (System.Exception) { }
            }
        }
    }

    internal sealed partial class ISysGroupPositionEvents_EventProvider
    {
        /// <summary>
        /// Provider behind ISysGroupPositionEvents_Event, which FRCSysGroupPosition inherits.
        /// </summary>
        private void Finalize()
        {
            lock (this)
            {
                try
                {
                    if (this.m_ConnectionPoint != null)
                    {
                        foreach (ISysGroupPositionEvents_SinkHelper eventSinkHelper in this.m_aEventSinkHelpers) this.m_ConnectionPoint.Unadvise(eventSinkHelper.m_dwCookie);
                        Marshal.ReleaseComObject(this.m_ConnectionPoint);
                    }
                }
                catch (System.Exception) { }
            }
        }
    }

    internal sealed partial class ISysPositionsEvents_EventProvider
    {
        /// <summary>
        /// Provider behind ISysPositionsEvents_Event, which FRCSysPositions inherits.
        /// </summary>
        private void Finalize()
        {
            lock (this)
            {
                try
                {
                    if (this.m_ConnectionPoint != null)
                    {
                        foreach (ISysPositionsEvents_SinkHelper eventSinkHelper in this.m_aEventSinkHelpers) this.m_ConnectionPoint.Unadvise(eventSinkHelper.m_dwCookie);
                        Marshal.ReleaseComObject(this.m_ConnectionPoint);
                    }
                }
                catch (System.Exception) { }
            }
        }
    }

    internal sealed partial class ITPApplDataCollectionEvents_EventProvider
    {
        /// <summary>
        /// Provider named by ITPApplDataCollectionEvents_Event.
        /// </summary>
        private void Finalize()
        {
            lock (this)
            {
                try
                {
                    if (this.m_ConnectionPoint != null)
                    {
                        foreach (ITPApplDataCollectionEvents_SinkHelper eventSinkHelper in this.m_aEventSinkHelpers) this.m_ConnectionPoint.Unadvise(eventSinkHelper.m_dwCookie);
                        Marshal.ReleaseComObject(this.m_ConnectionPoint);
                    }
                }
                catch (System.Exception) { }
            }
        }
    }

    internal sealed partial class ITPLabelsEvents_EventProvider
    {
        /// <summary>
        /// Provider for the ITPLabelsEvents source, a separate source from the one behind
        /// ITPLabelEvents_Event.
        /// </summary>
        private void Finalize()
        {
            lock (this)
            {
                try
                {
                    if (this.m_ConnectionPoint != null)
                    {
                        foreach (ITPLabelsEvents_SinkHelper eventSinkHelper in this.m_aEventSinkHelpers) this.m_ConnectionPoint.Unadvise(eventSinkHelper.m_dwCookie);
                        Marshal.ReleaseComObject(this.m_ConnectionPoint);
                    }
                }
                catch (System.Exception) { }
            }
        }
    }

    internal sealed partial class ITPLinesEvents_EventProvider
    {
        /// <summary>
        /// Provider named by ITPLinesEvents_Event.
        /// </summary>
        private void Finalize()
        {
            lock (this)
            {
                try
                {
                    if (this.m_ConnectionPoint != null)
                    {
                        foreach (ITPLinesEvents_SinkHelper eventSinkHelper in this.m_aEventSinkHelpers) this.m_ConnectionPoint.Unadvise(eventSinkHelper.m_dwCookie);
                        Marshal.ReleaseComObject(this.m_ConnectionPoint);
                    }
                }
                catch (System.Exception) { }
            }
        }
    }

    internal sealed partial class ITPPositionsEvents_EventProvider
    {
        /// <summary>
        /// Provider named by ITPPositionsEvents_Event.
        /// </summary>
        private void Finalize()
        {
            lock (this)
            {
                try
                {
                    if (this.m_ConnectionPoint != null)
                    {
                        foreach (ITPPositionsEvents_SinkHelper eventSinkHelper in this.m_aEventSinkHelpers) this.m_ConnectionPoint.Unadvise(eventSinkHelper.m_dwCookie);
                        Marshal.ReleaseComObject(this.m_ConnectionPoint);
                    }
                }
                catch (System.Exception) { }
            }
        }
    }

    internal sealed partial class ITPProgramEvents_EventProvider
    {
        /// <summary>
        /// Provider behind ITPProgramEvents_Event, which FRCTPProgram inherits.
        /// </summary>
        private void Finalize()
        {
            lock (this)
            {
                try
                {
                    if (this.m_ConnectionPoint != null)
                    {
                        foreach (ITPProgramEvents_SinkHelper eventSinkHelper in this.m_aEventSinkHelpers) this.m_ConnectionPoint.Unadvise(eventSinkHelper.m_dwCookie);
                        Marshal.ReleaseComObject(this.m_ConnectionPoint);
                    }
                }
                catch (System.Exception) { }
            }
        }
    }

    internal sealed partial class ITPScreenEvents_EventProvider
    {
        /// <summary>
        /// Provider behind ITPScreenEvents_Event, which FRCTPScreen inherits.
        /// </summary>
        private void Finalize()
        {
            lock (this)
            {
                try
                {
                    if (this.m_ConnectionPoint != null)
                    {
                        foreach (ITPScreenEvents_SinkHelper eventSinkHelper in this.m_aEventSinkHelpers) this.m_ConnectionPoint.Unadvise(eventSinkHelper.m_dwCookie);
                        Marshal.ReleaseComObject(this.m_ConnectionPoint);
                    }
                }
                catch (System.Exception) { }
            }
        }
    }

    internal sealed partial class ITaskEvents_EventProvider
    {
        /// <summary>
        /// Provider for ITaskEvents, the dispinterface in EventSources.cs whose single Change call
        /// carries an FREStatusTypeConstants value; FRCTask inherits the matching _Event interface.
        /// </summary>
        private void Finalize()
        {
            lock (this)
            {
                try
                {
                    if (this.m_ConnectionPoint != null)
                    {
                        foreach (ITaskEvents_SinkHelper eventSinkHelper in this.m_aEventSinkHelpers) this.m_ConnectionPoint.Unadvise(eventSinkHelper.m_dwCookie);
                        Marshal.ReleaseComObject(this.m_ConnectionPoint);
                    }
                }
                catch (System.Exception) { }
            }
        }
    }

    internal sealed partial class IUserIOTypeEvents_EventProvider
    {
        /// <summary>
        /// Provider for IUserIOTypeEvents, whose one event is Delete with no arguments.
        /// </summary>
        private void Finalize()
        {
            lock (this)
            {
                try
                {
                    if (this.m_ConnectionPoint != null)
                    {
                        foreach (IUserIOTypeEvents_SinkHelper eventSinkHelper in this.m_aEventSinkHelpers) this.m_ConnectionPoint.Unadvise(eventSinkHelper.m_dwCookie);
                        // As in the other classes, the release runs only after every helper has
                        // been unadvised without an exception.
                        Marshal.ReleaseComObject(this.m_ConnectionPoint);
                    }
                }
                catch (System.Exception) { }
            }
        }
    }

    internal sealed partial class IVarsEvents_EventProvider
    {
        /// <summary>
        /// Provider that holds the argument-less IVarsEvents_* handlers; unlike the others,
        /// IVarsEvents_Event names no provider in a ComEventInterface attribute.
        /// </summary>
        private void Finalize()
        {
            lock (this)
            {
                try
                {
                    if (this.m_ConnectionPoint != null)
                    {
                        // The foreach needs m_aEventSinkHelpers to be non-null; a
                        // NullReferenceException from it is caught like any other exception.
                        foreach (IVarsEvents_SinkHelper eventSinkHelper in this.m_aEventSinkHelpers) this.m_ConnectionPoint.Unadvise(eventSinkHelper.m_dwCookie);
                        Marshal.ReleaseComObject(this.m_ConnectionPoint);
                    }
                }
                catch (System.Exception) { }
            }
        }
    }
}
