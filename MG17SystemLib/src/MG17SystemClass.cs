/*
 * Wraps a COM object. The Guid names the class the runtime creates when this type is constructed,
 * and every member is extern, so each call goes to the native component instead of running managed
 * code. Methods are reached by dispatch id and match _DMG17System one for one. Because of
 * PreserveSig, their int results come back exactly as returned and are never turned into
 * exceptions. Data travels back through ref parameters, and the two events are raised through the
 * _DMG17SystemEvents source interface named in ComSourceInterfaces.
 */
namespace MG17SystemLib
{
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
    [System.Runtime.InteropServices.ComSourceInterfaces("MG17SystemLib._DMG17SystemEvents\0\0")]
    [System.Runtime.InteropServices.TypeLibType(System.Runtime.InteropServices.TypeLibTypeFlags.FCanCreate | System.Runtime.InteropServices.TypeLibTypeFlags.FControl)]
    [System.Runtime.InteropServices.Guid("B74DB4BA-8C1E-4570-906E-FF65698D632E")]
    [System.Runtime.InteropServices.ComImport()]
    public class MG17SystemClass : _DMG17System, MG17System, _DMG17SystemEvents_Event
    {
        
        // Methods
        [System.Runtime.InteropServices.DispIdAttribute(-552)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void AboutBox();
        
        /// <summary>
        /// Takes a hardware type code and writes the number of units of that type into plNumUnits;
        /// the returned int is passed through unchanged.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern int GetNumHWUnits(int lHWType, ref int plNumUnits);
        
        /// <summary>
        /// Looks up the type code for a serial number and writes it into plHWType; GetHWTypeEx has
        /// the same signature at a separate dispatch id.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(2)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern int GetHWType(int lSerialNum, ref int plHWType);
        
        /// <summary>
        /// Takes the same type code GetNumHWUnits counts, plus an index, and writes one serial
        /// number into plSerialNum.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(3)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern int GetHWSerialNum(int lHWType, int lIndex, ref int plSerialNum);
        
        /// <summary>
        /// Fills three strings for one serial number. Each is a ref BSTR, so it is marshaled in
        /// both directions and the caller's starting values are sent to the component too.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(4)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern int GetHWInfo(int lSerialNum, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] ref string bstrModel, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] ref string bstrSWVer, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] ref string bstrHWNotes);
        
        /// <summary>
        /// Takes no arguments, so the returned int is the only way to learn the outcome.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(5)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern int StartCtrl();
        
        /// <summary>
        /// Same shape as StartCtrl: no arguments and an unchecked int result.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(6)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern int StopCtrl();
        
        /// <summary>
        /// The name goes to the component as a BSTR in one direction only, since it is not passed
        /// by ref.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(7)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern int DeleteParamSets([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrName);
        
        /// <summary>
        /// Writes a count into plNumSets; GetParamSetName then takes an index to fetch one name.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(8)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern int GetNumParamSets(ref int plNumSets);
        
        /// <summary>
        /// The string in bstrName is replaced by the BSTR the component writes back for the given
        /// index.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(9)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern int GetParamSetName(int lIndex, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] ref string bstrName);
        
        [System.Runtime.InteropServices.DispIdAttribute(10)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern int GetHWTypeEx(int lSerialNum, ref int plHWType);
        
        /// <summary>
        /// Ex counterpart of GetNumHWUnits at dispatch id 11, with identical parameters.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(11)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern int GetNumHWUnitsEx(int lHWType, ref int plNumUnits);
        
        /// <summary>
        /// Ex counterpart of GetHWSerialNum at dispatch id 12.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(12)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern int GetHWSerialNumEx(int lHWType, int lIndex, ref int plSerialNum);
        
        /// <summary>
        /// Raised when the component calls HWUnitAdded on its event source; handlers receive the
        /// serial number.
        /// </summary>
        public virtual extern event _DMG17SystemEvents_HWUnitAddedEventHandler HWUnitAdded;
        
        /// <summary>
        /// Raised through HWUnitRemoved on the event source, again carrying only the serial number.
        /// </summary>
        public virtual extern event _DMG17SystemEvents_HWUnitRemovedEventHandler HWUnitRemoved;
    }
}
