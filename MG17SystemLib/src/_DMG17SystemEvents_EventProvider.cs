/*
 * Bridges a COM connection point to .NET event subscription. Each added handler gets its own sink
 * helper object, which is advised on the container's connection point and kept in a list along
 * with its cookie. The connection point is looked up lazily on the first add. When the last sink
 * is removed, it is released and both it and the list are reset to null, so a later add looks it
 * up again. Add and remove for both events share the same list and connection point, and are
 * serialized by locking on the instance.
 */
namespace MG17SystemLib
{
    using System;
    using System.Runtime.InteropServices;
    using System.Runtime.InteropServices.ComTypes;
    using System.Collections;
    using System.Security;
    using System.Security.Permissions;


    /// <summary>
    /// Handles _DMG17SystemEvents's connection point.
    /// </summary>
    internal sealed partial class _DMG17SystemEvents_EventProvider : _DMG17SystemEvents_Event, 
                       IDisposable
    {
        
        /// <summary>
        /// Supplied by the constructor and queried for the connection point each time Init runs.
        /// </summary>
        private IConnectionPointContainer m_ConnectionPointContainer;

        /// <summary>
        /// Sink helpers currently advised, one per added handler for either event; null before the
        /// first add and after the last remove.
        /// </summary>
        private ArrayList m_aEventSinkHelpers;

        /// <summary>
        /// Null means not yet looked up or already released after the last remove; the add methods
        /// check this to decide whether Init must run.
        /// </summary>
        private IConnectionPoint m_ConnectionPoint;

        /// <summary>
        /// Initializes a new instance of the _DMG17SystemEvents_EventProvider class.
        /// </summary>
        public _DMG17SystemEvents_EventProvider(object container)
        {
            // The cast throws if the object does not implement IConnectionPointContainer; the
            // connection point lookup itself is deferred to the first add.
            m_ConnectionPointContainer = ((IConnectionPointContainer)(container));
        }

        private void Init()
        {
            IConnectionPoint tmpConnectionPoint = null;

            // Interface ID of the event interface whose connection point is requested from the
            // container.
            Guid tmpIID = new Guid(new byte[] {
                        27,
                        4,
                        254,
                        72,
                        64,
                        95,
                        99,
                        78,
                        161,
                        7,
                        240,
                        20,
                        209,
                        31,
                        202,
                        136});
            m_ConnectionPointContainer.FindConnectionPoint(ref tmpIID, out tmpConnectionPoint);
            m_ConnectionPoint = ((IConnectionPoint)(tmpConnectionPoint));
            // A fresh list replaces the one that remove sets to null when it drops the last sink.
            m_aEventSinkHelpers = new ArrayList();
        }

        /// <summary>
        /// Subscribes a handler to the HWUnitAdded event.
        /// </summary>
        public void add_HWUnitAdded(_DMG17SystemEvents_HWUnitAddedEventHandler handler)
        {
            // Locking on the instance keeps Init, Advise and the list update from interleaving
            // with another add or remove.
            lock (this)
            {
                if ((m_ConnectionPoint == null))
                {
                    Init();
                }
                _DMG17SystemEvents_SinkHelper tmpSinkHelper = new _DMG17SystemEvents_SinkHelper();
                int tmpCookie = 0;
                // Advise registers the new sink with the COM source and returns the cookie that
                // Unadvise needs later; storing it on the sink lets remove find it.
                m_ConnectionPoint.Advise(tmpSinkHelper, out tmpCookie);
                tmpSinkHelper.m_dwCookie = tmpCookie;
                // Only this event's delegate field is set, which is how the remove methods tell
                // which event a sink belongs to.
                tmpSinkHelper.m_HWUnitAddedDelegate = handler;
                m_aEventSinkHelpers.Add(tmpSinkHelper);
            }
        }

        /// <summary>
        /// Unsubscribes a handler from the HWUnitAdded event.
        /// </summary>
        public void remove_HWUnitAdded(_DMG17SystemEvents_HWUnitAddedEventHandler handler)
        {
            lock (this)
            {
                // A null list means nothing is subscribed, so the call does nothing; a handler
                // that matches no sink is likewise ignored.
                if ((m_aEventSinkHelpers != null))
                {
                    int intNbSink = m_aEventSinkHelpers.Count;
                    int i = 0;
                    for (
                    ; (i < intNbSink); 
                    i = (i + 1))
                    {
                        _DMG17SystemEvents_SinkHelper tmpSinkHelper = ((_DMG17SystemEvents_SinkHelper)(m_aEventSinkHelpers[i]));
                        // Delegate equality picks the first matching sink; if the same handler was
                        // added twice, one call removes only one of its sinks.
                        if (((tmpSinkHelper.m_HWUnitAddedDelegate != null) 
                                    && tmpSinkHelper.m_HWUnitAddedDelegate.Equals(handler)))
                        {
                            // The loop exits right after RemoveAt, so the shifted indices are
                            // never read.
                            m_aEventSinkHelpers.RemoveAt(i);
                            m_ConnectionPoint.Unadvise(tmpSinkHelper.m_dwCookie);
                            // intNbSink is the count before removal: with 2 sinks, one remains and
                            // the connection point is kept; with 1, the list is now empty and
                            // everything is torn down.
                            if ((intNbSink > 1))
                            {
                                break;
                            }
                            // Releasing the runtime callable wrapper and nulling both fields makes
                            // the next add call Init again.
                            Marshal.ReleaseComObject(m_ConnectionPoint);
                            m_ConnectionPoint = null;
                            m_aEventSinkHelpers = null;
                            break;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Subscribes a handler to the HWUnitRemoved event.
        /// </summary>
        public void add_HWUnitRemoved(_DMG17SystemEvents_HWUnitRemovedEventHandler handler)
        {
            lock (this)
            {
                // The first add for either event triggers the lookup, since both events share one
                // connection point.
                if ((m_ConnectionPoint == null))
                {
                    Init();
                }
                _DMG17SystemEvents_SinkHelper tmpSinkHelper = new _DMG17SystemEvents_SinkHelper();
                int tmpCookie = 0;
                m_ConnectionPoint.Advise(tmpSinkHelper, out tmpCookie);
                tmpSinkHelper.m_dwCookie = tmpCookie;
                // Only the HWUnitRemoved delegate field is set, mirroring add_HWUnitAdded.
                tmpSinkHelper.m_HWUnitRemovedDelegate = handler;
                m_aEventSinkHelpers.Add(tmpSinkHelper);
            }
        }

        /// <summary>
        /// Unsubscribes a handler from the HWUnitRemoved event.
        /// </summary>
        public void remove_HWUnitRemoved(_DMG17SystemEvents_HWUnitRemovedEventHandler handler)
        {
            lock (this)
            {
                if ((m_aEventSinkHelpers != null))
                {
                    int intNbSink = m_aEventSinkHelpers.Count;
                    int i = 0;
                    for (
                    ; (i < intNbSink); 
                    i = (i + 1))
                    {
                        _DMG17SystemEvents_SinkHelper tmpSinkHelper = ((_DMG17SystemEvents_SinkHelper)(m_aEventSinkHelpers[i]));
                        // Same search and teardown as remove_HWUnitAdded, matching on the
                        // HWUnitRemoved delegate field instead.
                        if (((tmpSinkHelper.m_HWUnitRemovedDelegate != null) 
                                    && tmpSinkHelper.m_HWUnitRemovedDelegate.Equals(handler)))
                        {
                            m_aEventSinkHelpers.RemoveAt(i);
                            m_ConnectionPoint.Unadvise(tmpSinkHelper.m_dwCookie);
                            if ((intNbSink > 1))
                            {
                                break;
                            }
                            Marshal.ReleaseComObject(m_ConnectionPoint);
                            m_ConnectionPoint = null;
                            m_aEventSinkHelpers = null;
                            break;
                        }
                    }
                }
            }
        }

        public void Dispose()
        {
            // Invoking Object.Finalize through reflection dispatches virtually, so any finalizer
            // this type overrides runs now; SuppressFinalize then keeps the garbage collector from
            // running it a second time.
            typeof(object).GetMethod("Finalize", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(this, null);
            GC.SuppressFinalize(this);
        }
    }
}
