/*
 * Receives event calls on _DMG17SystemEvents and forwards each one to the delegate stored in the
 * matching field, doing nothing when that field is null. The fields are public, so other code sets
 * them after construction.
 */
namespace MG17SystemLib
{
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
    [System.Runtime.InteropServices.TypeLibType(System.Runtime.InteropServices.TypeLibTypeFlags.FHidden)]
    public sealed class _DMG17SystemEvents_SinkHelper : _DMG17SystemEvents
    {
        public _DMG17SystemEvents_HWUnitAddedEventHandler m_HWUnitAddedDelegate;
        public _DMG17SystemEvents_HWUnitRemovedEventHandler m_HWUnitRemovedDelegate;
        public int m_dwCookie;
        public void HWUnitAdded(int a)
        {
            // The null check lets an event arrive before any handler is attached without throwing.
            if ((m_HWUnitAddedDelegate == null))
            {
                return;
            }
            m_HWUnitAddedDelegate(a);
        }
        
        public void HWUnitRemoved(int a)
        {
            if ((m_HWUnitRemovedDelegate == null))
            {
                return;
            }
            m_HWUnitRemovedDelegate(a);
        }
        /// <summary>
        /// Internal, so only code in this assembly creates sinks; every field starts empty or zero.
        /// </summary>
        internal _DMG17SystemEvents_SinkHelper()
        {
            m_dwCookie = 0;
            m_HWUnitAddedDelegate = null;
            m_HWUnitRemovedDelegate = null;
        }
    }
}
