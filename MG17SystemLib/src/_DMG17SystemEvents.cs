/*
 * Declares the outgoing dispatch interface through which the component reports units being added
 * or removed. The component calls these methods by DispId on a sink object such as
 * _DMG17SystemEvents_SinkHelper.
 */
namespace MG17SystemLib
{
    [System.Runtime.InteropServices.ComImport()]
    [System.Runtime.InteropServices.TypeLibType(System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable)]
    [System.Runtime.InteropServices.Guid("48FE041B-5F40-4E63-A107-F014D11FCA88")]
    [System.Runtime.InteropServices.InterfaceType(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIDispatch)]
    public interface _DMG17SystemEvents
    {
        /// <summary>
        /// Dispatch id 1 delivers the serial number of the added unit.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void HWUnitAdded(int lSerialNum);
        
        /// <summary>
        /// Dispatch id 2 takes the same single serial-number argument as HWUnitAdded.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(2)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void HWUnitRemoved(int lSerialNum);
    }
}
