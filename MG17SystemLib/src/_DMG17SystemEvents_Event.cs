/*
 * Exposes the system control's two COM events, HWUnitAdded and HWUnitRemoved, as .NET events
 * through ComEventInterface. The provider implements each one explicitly and forwards add and
 * remove to its own methods of the same name.
 */
namespace MG17SystemLib
{
    /// <summary>
    /// Managed event interface over _DMG17SystemEvents; _DMG17SystemEvents_EventProvider serves it.
    /// </summary>
    [System.Runtime.InteropServices.ComEventInterface(typeof(_DMG17SystemEvents), typeof(_DMG17SystemEvents_EventProvider))]
    [System.Runtime.InteropServices.TypeLibType(System.Runtime.InteropServices.TypeLibTypeFlags.FHidden)]
    [System.Runtime.InteropServices.ComVisible(false)]
    public interface _DMG17SystemEvents_Event
    {
        event _DMG17SystemEvents_HWUnitAddedEventHandler HWUnitAdded;

        event _DMG17SystemEvents_HWUnitRemovedEventHandler HWUnitRemoved;
    }

    internal sealed partial class _DMG17SystemEvents_EventProvider
    {
        /// <summary>
        /// Only forwards the handler, so the provider keeps the subscription list.
        /// </summary>
        event _DMG17SystemEvents_HWUnitAddedEventHandler _DMG17SystemEvents_Event.HWUnitAdded
        {
            add { add_HWUnitAdded(value); }
            remove { remove_HWUnitAdded(value); }
        }

        event _DMG17SystemEvents_HWUnitRemovedEventHandler _DMG17SystemEvents_Event.HWUnitRemoved
        {
            add { add_HWUnitRemoved(value); }
            remove { remove_HWUnitRemoved(value); }
        }
    }
}
