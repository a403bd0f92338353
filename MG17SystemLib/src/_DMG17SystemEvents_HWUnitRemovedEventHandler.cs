/*
 * Delegate type for HWUnitRemoved handlers; receives the unit's serial number.
 */
namespace MG17SystemLib
{
    [System.Runtime.InteropServices.ComVisible(false)]
    public delegate void _DMG17SystemEvents_HWUnitRemovedEventHandler(int lSerialNum);
}
