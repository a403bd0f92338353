/*
 * Forwards the hardware unit added and removed events it receives to the owning control, wrapping
 * each serial number in an event-argument object.
 */
namespace AxMG17SystemLib
{
    using System.Runtime.InteropServices;
    using System.Windows.Forms;


    /// <summary>
    /// No class interface is generated, so COM sees the object through the events interface it
    /// implements.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None)]
    public class AxMG17SystemEventMulticaster : MG17SystemLib._DMG17SystemEvents
    {
    
        AxMG17System parent;
    
        public AxMG17SystemEventMulticaster(AxMG17System parent)
        {
            this.parent = parent;
        }

        // Event: _DMG17SystemEvents.HWUnitAdded 

        public virtual void HWUnitAdded(int lSerialNum)
        {
            _DMG17SystemEvents_HWUnitAddedEvent e = new _DMG17SystemEvents_HWUnitAddedEvent(lSerialNum);
            // The control is passed as the sender, not the multicaster.
            parent.RaiseOnHWUnitAdded(parent, e);
        }
            
        // Event: _DMG17SystemEvents.HWUnitRemoved 

        public virtual void HWUnitRemoved(int lSerialNum)
        {
            _DMG17SystemEvents_HWUnitRemovedEvent e = new _DMG17SystemEvents_HWUnitRemovedEvent(lSerialNum);
            parent.RaiseOnHWUnitRemoved(parent, e);
        }
        }
    }
