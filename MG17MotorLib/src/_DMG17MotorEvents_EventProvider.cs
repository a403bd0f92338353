/*
 * Bridges .NET event subscriptions to a COM connection point. Each add_ method wraps one delegate
 * in its own sink helper, advises the connection point found on the source object, and keeps the
 * sink with its cookie in a list. Each remove_ method finds the first sink holding an equal
 * delegate for that event and unadvises it by cookie; when that sink was the last one of any
 * event, it releases the connection point. Init looks up the connection point on the first
 * subscription, and again after the list has emptied. All add and remove calls lock on the
 * provider instance, so they run one at a time.
 */
namespace MG17MotorLib
{
    using System;
    using System.Collections;
    using System.Runtime.InteropServices;
    using System.Reflection;
    using ComTypes = System.Runtime.InteropServices.ComTypes;


    internal sealed partial class _DMG17MotorEvents_EventProvider : _DMG17MotorEvents_Event, IDisposable
    {
        /// <summary>
        /// Source object as its connection point container, set by the constructor; Init looks up
        /// the connection point through it, so it must be set before any add_ call.
        /// </summary>
        private ComTypes.IConnectionPointContainer m_ConnectionPointContainer;
		/// <summary>
		/// Sink helpers currently advised, one per subscribed delegate, for all events together;
		/// null before the first add_ and again after the last sink is removed.
		/// </summary>
		private ArrayList m_aEventSinkHelpers;
		/// <summary>
		/// Null until Init runs, and reset to null when the last sink is removed; that null is what
		/// makes the next add_ call Init again.
		/// </summary>
		private ComTypes.IConnectionPoint		   m_ConnectionPoint;


        /// <summary>
        /// Asks the container for the connection point of the event interface whose id is built
        /// from the bytes below, and starts an empty sink list. It overwrites both fields, so
        /// callers only run it while the connection point is null and while they hold the lock.
        /// </summary>
        private void Init()
        {
            ComTypes.IConnectionPoint pCP = null;
            Guid theGuid = new Guid(new byte[] { 31, 242, 29, 100, 86, 41, 147, 79, 180, 66, 44, 165, 145, 199, 54, 40 });

            m_ConnectionPointContainer.FindConnectionPoint(ref theGuid, out pCP);
            m_ConnectionPoint = pCP;
            m_aEventSinkHelpers = new ArrayList();
        }



		/// <summary>
		/// Subscribes one MoveComplete handler. Every call advises a fresh sink, so adding the same
		/// delegate twice gives two sinks with two cookies, and two remove_ calls are needed to
		/// undo it.
		/// </summary>
		public void add_MoveComplete(_DMG17MotorEvents_MoveCompleteEventHandler handler)
		{
		    // Locking on this instance serializes every add_ and remove_ on this provider, keeping
		    // the list, the connection point and their null states in step.
		    lock(this)
		    {
			    if (m_ConnectionPoint == null)
					Init();
	
			    _DMG17MotorEvents_SinkHelper sinkObject = new _DMG17MotorEvents_SinkHelper();
    
				int cookie = 0;
			    // Advise runs before the sink is listed, so if it throws, the list is unchanged.
			    // The cookie it returns is the only handle Unadvise accepts later.
			    m_ConnectionPoint.Advise(sinkObject, out cookie);
                sinkObject.m_dwCookie = cookie;
				// Only this one delegate field is set on the sink; the matching remove_ method
				// finds the sink again by this field.
				sinkObject.m_MoveCompleteDelegate = handler;
			
			    m_aEventSinkHelpers.Add(sinkObject);
			}
		}

		/// <summary>
		/// Unsubscribes the first sink whose MoveComplete delegate equals the handler.
		/// Delegate.Equals compares target and method, so a new delegate over the same method and
		/// object still matches. If nothing was ever added, or no sink matches, nothing happens.
		/// </summary>
		public void remove_MoveComplete(_DMG17MotorEvents_MoveCompleteEventHandler handler)
		{
		    lock(this)
		    {
			    if (m_aEventSinkHelpers != null)
			    {
			        // count is read once. That is enough, because the loop stops right after the
			        // single RemoveAt that changes the list size.
			        int count = m_aEventSinkHelpers.Count;
                    _DMG17MotorEvents_SinkHelper sinkObject;

                    for (int index = 0; index < count; index++)
			        {
				        sinkObject = (_DMG17MotorEvents_SinkHelper)m_aEventSinkHelpers[index];
				        // Sinks made for other events leave this field null and are skipped. For
				        // example, with sinks [HomeComplete, MoveComplete], index 0 is passed over
				        // and index 1 is removed.
				        if (sinkObject.m_MoveCompleteDelegate != null && sinkObject.m_MoveCompleteDelegate.Equals(handler))
				        {
					        // The sink leaves the list first, then is unadvised with the cookie
					        // stored when it was advised.
					        m_aEventSinkHelpers.RemoveAt(index);
					        m_ConnectionPoint.Unadvise(sinkObject.m_dwCookie);

					        // count is the size before removal, so 1 means the list is now empty.
					        // The connection point is released and both fields are nulled, so the
					        // next add_ for any event calls Init again.
					        if (count == 1)
					        {
						        Marshal.ReleaseComObject(m_ConnectionPoint);
						        m_ConnectionPoint = null;
						        m_aEventSinkHelpers = null;
					        }
					        // Only the first match is removed; a duplicate subscription needs
					        // another call.
					        break;
				        }
			        }
				}
			}
		}

		/// <summary>
		/// Same steps as add_MoveComplete, with the sink's HomeComplete field set.
		/// </summary>
		public void add_HomeComplete(_DMG17MotorEvents_HomeCompleteEventHandler handler)
		{
		    lock(this)
		    {
			    if (m_ConnectionPoint == null)
					Init();
	
			    _DMG17MotorEvents_SinkHelper sinkObject = new _DMG17MotorEvents_SinkHelper();
    
				int cookie = 0;
			    m_ConnectionPoint.Advise(sinkObject, out cookie);
                sinkObject.m_dwCookie = cookie;
				sinkObject.m_HomeCompleteDelegate = handler;
			
			    m_aEventSinkHelpers.Add(sinkObject);
			}
		}

		/// <summary>
		/// Same search as remove_MoveComplete, but on the HomeComplete field. The last-sink check
		/// counts sinks of every event, so the connection point stays while any other handler
		/// remains.
		/// </summary>
		public void remove_HomeComplete(_DMG17MotorEvents_HomeCompleteEventHandler handler)
		{
		    lock(this)
		    {
			    if (m_aEventSinkHelpers != null)
			    {
			        int count = m_aEventSinkHelpers.Count;
                    _DMG17MotorEvents_SinkHelper sinkObject;

                    for (int index = 0; index < count; index++)
			        {
				        sinkObject = (_DMG17MotorEvents_SinkHelper)m_aEventSinkHelpers[index];
				        if (sinkObject.m_HomeCompleteDelegate != null && sinkObject.m_HomeCompleteDelegate.Equals(handler))
				        {
					        m_aEventSinkHelpers.RemoveAt(index);
					        m_ConnectionPoint.Unadvise(sinkObject.m_dwCookie);

					        if (count == 1)
					        {
						        Marshal.ReleaseComObject(m_ConnectionPoint);
						        m_ConnectionPoint = null;
						        m_aEventSinkHelpers = null;
					        }
					        break;
				        }
			        }
				}
			}
		}

		/// <summary>
		/// Subscribes a MoveStopped handler. If the list was emptied by an earlier remove_, Init
		/// runs again and a new connection point is obtained.
		/// </summary>
		public void add_MoveStopped(_DMG17MotorEvents_MoveStoppedEventHandler handler)
		{
		    lock(this)
		    {
			    if (m_ConnectionPoint == null)
					Init();
	
			    _DMG17MotorEvents_SinkHelper sinkObject = new _DMG17MotorEvents_SinkHelper();
    
				int cookie = 0;
			    m_ConnectionPoint.Advise(sinkObject, out cookie);
                sinkObject.m_dwCookie = cookie;
				sinkObject.m_MoveStoppedDelegate = handler;
			
			    m_aEventSinkHelpers.Add(sinkObject);
			}
		}

		/// <summary>
		/// Removes one MoveStopped subscription. A handler that was never added, or was already
		/// removed, leaves the list and the connection point untouched.
		/// </summary>
		public void remove_MoveStopped(_DMG17MotorEvents_MoveStoppedEventHandler handler)
		{
		    lock(this)
		    {
			    if (m_aEventSinkHelpers != null)
			    {
			        int count = m_aEventSinkHelpers.Count;
                    _DMG17MotorEvents_SinkHelper sinkObject;

                    for (int index = 0; index < count; index++)
			        {
				        sinkObject = (_DMG17MotorEvents_SinkHelper)m_aEventSinkHelpers[index];
				        if (sinkObject.m_MoveStoppedDelegate != null && sinkObject.m_MoveStoppedDelegate.Equals(handler))
				        {
					        m_aEventSinkHelpers.RemoveAt(index);
					        m_ConnectionPoint.Unadvise(sinkObject.m_dwCookie);

					        if (count == 1)
					        {
						        Marshal.ReleaseComObject(m_ConnectionPoint);
						        m_ConnectionPoint = null;
						        m_aEventSinkHelpers = null;
					        }
					        break;
				        }
			        }
				}
			}
		}

		/// <summary>
		/// Subscribes an HWResponse handler through its own sink and cookie, separate from sinks
		/// already advised for other events.
		/// </summary>
		public void add_HWResponse(_DMG17MotorEvents_HWResponseEventHandler handler)
		{
		    lock(this)
		    {
			    if (m_ConnectionPoint == null)
					Init();
	
			    _DMG17MotorEvents_SinkHelper sinkObject = new _DMG17MotorEvents_SinkHelper();
    
				int cookie = 0;
			    m_ConnectionPoint.Advise(sinkObject, out cookie);
                sinkObject.m_dwCookie = cookie;
				sinkObject.m_HWResponseDelegate = handler;
			
			    m_aEventSinkHelpers.Add(sinkObject);
			}
		}

		/// <summary>
		/// Removes the first sink holding an equal HWResponse delegate, then unadvises only that
		/// sink's cookie.
		/// </summary>
		public void remove_HWResponse(_DMG17MotorEvents_HWResponseEventHandler handler)
		{
		    lock(this)
		    {
			    if (m_aEventSinkHelpers != null)
			    {
			        int count = m_aEventSinkHelpers.Count;
                    _DMG17MotorEvents_SinkHelper sinkObject;

                    for (int index = 0; index < count; index++)
			        {
				        sinkObject = (_DMG17MotorEvents_SinkHelper)m_aEventSinkHelpers[index];
				        if (sinkObject.m_HWResponseDelegate != null && sinkObject.m_HWResponseDelegate.Equals(handler))
				        {
					        m_aEventSinkHelpers.RemoveAt(index);
					        m_ConnectionPoint.Unadvise(sinkObject.m_dwCookie);

					        if (count == 1)
					        {
						        Marshal.ReleaseComObject(m_ConnectionPoint);
						        m_ConnectionPoint = null;
						        m_aEventSinkHelpers = null;
					        }
					        break;
				        }
			        }
				}
			}
		}

		/// <summary>
		/// Subscribes a SettingsChanged handler. The list grows by exactly one sink per successful
		/// call.
		/// </summary>
		public void add_SettingsChanged(_DMG17MotorEvents_SettingsChangedEventHandler handler)
		{
		    lock(this)
		    {
			    if (m_ConnectionPoint == null)
					Init();
	
			    _DMG17MotorEvents_SinkHelper sinkObject = new _DMG17MotorEvents_SinkHelper();
    
				int cookie = 0;
			    m_ConnectionPoint.Advise(sinkObject, out cookie);
                sinkObject.m_dwCookie = cookie;
				sinkObject.m_SettingsChangedDelegate = handler;
			
			    m_aEventSinkHelpers.Add(sinkObject);
			}
		}

		/// <summary>
		/// Removes one SettingsChanged subscription. If it held the only sink, the connection point
		/// is released here as well.
		/// </summary>
		public void remove_SettingsChanged(_DMG17MotorEvents_SettingsChangedEventHandler handler)
		{
		    lock(this)
		    {
			    if (m_aEventSinkHelpers != null)
			    {
			        int count = m_aEventSinkHelpers.Count;
                    _DMG17MotorEvents_SinkHelper sinkObject;

                    for (int index = 0; index < count; index++)
			        {
				        sinkObject = (_DMG17MotorEvents_SinkHelper)m_aEventSinkHelpers[index];
				        if (sinkObject.m_SettingsChangedDelegate != null && sinkObject.m_SettingsChangedDelegate.Equals(handler))
				        {
					        m_aEventSinkHelpers.RemoveAt(index);
					        m_ConnectionPoint.Unadvise(sinkObject.m_dwCookie);

					        if (count == 1)
					        {
						        Marshal.ReleaseComObject(m_ConnectionPoint);
						        m_ConnectionPoint = null;
						        m_aEventSinkHelpers = null;
					        }
					        break;
				        }
			        }
				}
			}
		}

		/// <summary>
		/// Subscribes an EncCalibComplete handler; its cookie is saved on the sink before the sink
		/// is listed.
		/// </summary>
		public void add_EncCalibComplete(_DMG17MotorEvents_EncCalibCompleteEventHandler handler)
		{
		    lock(this)
		    {
			    if (m_ConnectionPoint == null)
					Init();
	
			    _DMG17MotorEvents_SinkHelper sinkObject = new _DMG17MotorEvents_SinkHelper();
    
				int cookie = 0;
			    m_ConnectionPoint.Advise(sinkObject, out cookie);
                sinkObject.m_dwCookie = cookie;
				sinkObject.m_EncCalibCompleteDelegate = handler;
			
			    m_aEventSinkHelpers.Add(sinkObject);
			}
		}

		/// <summary>
		/// Removes the first sink whose EncCalibComplete field equals the handler. Sinks with a
		/// null field in that slot never match, even when a null handler is passed.
		/// </summary>
		public void remove_EncCalibComplete(_DMG17MotorEvents_EncCalibCompleteEventHandler handler)
		{
		    lock(this)
		    {
			    if (m_aEventSinkHelpers != null)
			    {
			        int count = m_aEventSinkHelpers.Count;
                    _DMG17MotorEvents_SinkHelper sinkObject;

                    for (int index = 0; index < count; index++)
			        {
				        sinkObject = (_DMG17MotorEvents_SinkHelper)m_aEventSinkHelpers[index];
				        if (sinkObject.m_EncCalibCompleteDelegate != null && sinkObject.m_EncCalibCompleteDelegate.Equals(handler))
				        {
					        m_aEventSinkHelpers.RemoveAt(index);
					        m_ConnectionPoint.Unadvise(sinkObject.m_dwCookie);

					        if (count == 1)
					        {
						        Marshal.ReleaseComObject(m_ConnectionPoint);
						        m_ConnectionPoint = null;
						        m_aEventSinkHelpers = null;
					        }
					        break;
				        }
			        }
				}
			}
		}

		/// <summary>
		/// Subscribes a PositionClick handler with a newly advised sink.
		/// </summary>
		public void add_PositionClick(_DMG17MotorEvents_PositionClickEventHandler handler)
		{
		    lock(this)
		    {
			    if (m_ConnectionPoint == null)
					Init();
	
			    _DMG17MotorEvents_SinkHelper sinkObject = new _DMG17MotorEvents_SinkHelper();
    
				int cookie = 0;
			    m_ConnectionPoint.Advise(sinkObject, out cookie);
                sinkObject.m_dwCookie = cookie;
				sinkObject.m_PositionClickDelegate = handler;
			
			    m_aEventSinkHelpers.Add(sinkObject);
			}
		}

		/// <summary>
		/// Removes one PositionClick subscription by delegate equality, using the same last-sink
		/// release as the other remove_ methods.
		/// </summary>
		public void remove_PositionClick(_DMG17MotorEvents_PositionClickEventHandler handler)
		{
		    lock(this)
		    {
			    if (m_aEventSinkHelpers != null)
			    {
			        int count = m_aEventSinkHelpers.Count;
                    _DMG17MotorEvents_SinkHelper sinkObject;

                    for (int index = 0; index < count; index++)
			        {
				        sinkObject = (_DMG17MotorEvents_SinkHelper)m_aEventSinkHelpers[index];
				        if (sinkObject.m_PositionClickDelegate != null && sinkObject.m_PositionClickDelegate.Equals(handler))
				        {
					        m_aEventSinkHelpers.RemoveAt(index);
					        m_ConnectionPoint.Unadvise(sinkObject.m_dwCookie);

					        if (count == 1)
					        {
						        Marshal.ReleaseComObject(m_ConnectionPoint);
						        m_ConnectionPoint = null;
						        m_aEventSinkHelpers = null;
					        }
					        break;
				        }
			        }
				}
			}
		}

		/// <summary>
		/// Subscribes a PositionDblClick handler. Its sink is kept apart from any PositionClick
		/// sink, even when both wrap the same method.
		/// </summary>
		public void add_PositionDblClick(_DMG17MotorEvents_PositionDblClickEventHandler handler)
		{
		    lock(this)
		    {
			    if (m_ConnectionPoint == null)
					Init();
	
			    _DMG17MotorEvents_SinkHelper sinkObject = new _DMG17MotorEvents_SinkHelper();
    
				int cookie = 0;
			    m_ConnectionPoint.Advise(sinkObject, out cookie);
                sinkObject.m_dwCookie = cookie;
				sinkObject.m_PositionDblClickDelegate = handler;
			
			    m_aEventSinkHelpers.Add(sinkObject);
			}
		}

		/// <summary>
		/// Matches only on the PositionDblClick field, so removing a handler here never unadvises
		/// its PositionClick subscription.
		/// </summary>
		public void remove_PositionDblClick(_DMG17MotorEvents_PositionDblClickEventHandler handler)
		{
		    lock(this)
		    {
			    if (m_aEventSinkHelpers != null)
			    {
			        int count = m_aEventSinkHelpers.Count;
                    _DMG17MotorEvents_SinkHelper sinkObject;

                    for (int index = 0; index < count; index++)
			        {
				        sinkObject = (_DMG17MotorEvents_SinkHelper)m_aEventSinkHelpers[index];
				        if (sinkObject.m_PositionDblClickDelegate != null && sinkObject.m_PositionDblClickDelegate.Equals(handler))
				        {
					        m_aEventSinkHelpers.RemoveAt(index);
					        m_ConnectionPoint.Unadvise(sinkObject.m_dwCookie);

					        if (count == 1)
					        {
						        Marshal.ReleaseComObject(m_ConnectionPoint);
						        m_ConnectionPoint = null;
						        m_aEventSinkHelpers = null;
					        }
					        break;
				        }
			        }
				}
			}
		}

		/// <summary>
		/// Subscribes an HWPoweredDown handler, calling Init first if no connection point is held.
		/// </summary>
		public void add_HWPoweredDown(_DMG17MotorEvents_HWPoweredDownEventHandler handler)
		{
		    lock(this)
		    {
			    if (m_ConnectionPoint == null)
					Init();
	
			    _DMG17MotorEvents_SinkHelper sinkObject = new _DMG17MotorEvents_SinkHelper();
    
				int cookie = 0;
			    m_ConnectionPoint.Advise(sinkObject, out cookie);
                sinkObject.m_dwCookie = cookie;
				sinkObject.m_HWPoweredDownDelegate = handler;
			
			    m_aEventSinkHelpers.Add(sinkObject);
			}
		}

		/// <summary>
		/// Removes one HWPoweredDown subscription; the list and connection point are nulled
		/// together, so no state can have one without the other.
		/// </summary>
		public void remove_HWPoweredDown(_DMG17MotorEvents_HWPoweredDownEventHandler handler)
		{
		    lock(this)
		    {
			    if (m_aEventSinkHelpers != null)
			    {
			        int count = m_aEventSinkHelpers.Count;
                    _DMG17MotorEvents_SinkHelper sinkObject;

                    for (int index = 0; index < count; index++)
			        {
				        sinkObject = (_DMG17MotorEvents_SinkHelper)m_aEventSinkHelpers[index];
				        if (sinkObject.m_HWPoweredDownDelegate != null && sinkObject.m_HWPoweredDownDelegate.Equals(handler))
				        {
					        m_aEventSinkHelpers.RemoveAt(index);
					        m_ConnectionPoint.Unadvise(sinkObject.m_dwCookie);

					        if (count == 1)
					        {
						        Marshal.ReleaseComObject(m_ConnectionPoint);
						        m_ConnectionPoint = null;
						        m_aEventSinkHelpers = null;
					        }
					        break;
				        }
			        }
				}
			}
		}


        /// <summary>
        /// Keeps the source as a connection point container; the cast fails at once if the source
        /// lacks that interface. No connection point is looked up until the first add_.
        /// </summary>
        public _DMG17MotorEvents_EventProvider(object objSource)
		{
            m_ConnectionPointContainer = (ComTypes.IConnectionPointContainer)objSource;
		}


        public void Dispose()
        {
            // Calls the Finalize method declared on object through reflection, because C# does not
            // allow Finalize to be called directly.
            typeof(object).GetMethod("Finalize", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(this, null);
            // Stops the runtime from running this object's finalizer later, since Dispose has
            // already called Finalize.
            GC.SuppressFinalize(this);
        }
    }
}
