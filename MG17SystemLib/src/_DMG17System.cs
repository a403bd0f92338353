/*
 * Declares the dispatch interface the COM object implements. Because it is IDispatch-based, each
 * call is made by looking up the member's DispId instead of a vtable slot. The DispIdAttribute
 * values, not the method order, must therefore match the component. Every method except AboutBox
 * returns an int directly and hands data back through ref parameters.
 */
namespace MG17SystemLib
{
    [System.Runtime.InteropServices.ComImport()]
    [System.Runtime.InteropServices.Guid("724FB60A-FCD8-480F-802D-AB0052C88C9B")]
    [System.Runtime.InteropServices.TypeLibType(System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable)]
    [System.Runtime.InteropServices.InterfaceType(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIDispatch)]
    public interface _DMG17System
    {
        /// <summary>
        /// Only member with no return value and a negative dispatch id; it takes no arguments.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(-552)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void AboutBox();
        
        /// <summary>
        /// Writes a unit count for one type code into plNumUnits. Because the parameter is ref, the
        /// caller's starting value is also sent.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        int GetNumHWUnits(int lHWType, ref int plNumUnits);
        
        /// <summary>
        /// Goes from a serial number to a type code written into plHWType, the reverse direction of
        /// GetHWSerialNum.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(2)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        int GetHWType(int lSerialNum, ref int plHWType);
        
        /// <summary>
        /// Takes a type code and an index and writes one serial number into plSerialNum. GetHWType
        /// and GetHWInfo take that serial number as input.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(3)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        int GetHWSerialNum(int lHWType, int lIndex, ref int plSerialNum);
        
        /// <summary>
        /// Returns three outputs in one call for a serial number: model, software version and notes
        /// strings, each a ref BSTR.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(4)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        int GetHWInfo(int lSerialNum, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] ref string bstrModel, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] ref string bstrSWVer, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] ref string bstrHWNotes);
        
        /// <summary>
        /// Paired with StopCtrl; both take nothing and return an int.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(5)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        int StartCtrl();
        
        [System.Runtime.InteropServices.DispIdAttribute(6)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        int StopCtrl();
        
        /// <summary>
        /// Only method here that takes a string by value, so the name is marshaled to the component
        /// and nothing comes back through it.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(7)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        int DeleteParamSets([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrName);
        
        /// <summary>
        /// Writes the number of named sets into plNumSets; that count goes with GetParamSetName's
        /// index.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(8)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        int GetNumParamSets(ref int plNumSets);
        
        /// <summary>
        /// Looks up a name by index and returns it as a BSTR through bstrName.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(9)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        int GetParamSetName(int lIndex, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] ref string bstrName);
        
        /// <summary>
        /// The three Ex methods repeat the signatures of GetHWType, GetNumHWUnits and
        /// GetHWSerialNum at dispatch ids 10 to 12. Callers therefore choose between them by name,
        /// not by parameter types.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(10)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        int GetHWTypeEx(int lSerialNum, ref int plHWType);
        
        [System.Runtime.InteropServices.DispIdAttribute(11)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        int GetNumHWUnitsEx(int lHWType, ref int plNumUnits);
        
        [System.Runtime.InteropServices.DispIdAttribute(12)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        int GetHWSerialNumEx(int lHWType, int lIndex, ref int plSerialNum);
    }
}
