/*
 * Declares a late-bound COM interface of eighteen read-write properties for ticks, grid lines,
 * divisions and their colors. Calls go through IDispatch by numeric dispatch ID rather than by
 * vtable slot. The runtime turns each get or set into an Invoke with the listed ID, so the IDs
 * must agree with the server's type library, while the declaration order need not. Flags travel as
 * booleans, divisions and intervals as VARIANTs, and colors as OLE_COLOR integers. Nothing is held
 * on the managed side: each access is a round trip to the COM object, and an error the server
 * reports is thrown as an exception.
 */
#pragma warning disable CS1591

namespace CW3DGraphLib
{
    using System.Runtime.InteropServices;
    
    
    /// <summary>
    /// Supports access to an interface.
    /// </summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.GuidAttribute("6810EEF1-232D-11D2-BEC7-00A024585300")]
    [System.Runtime.InteropServices.InterfaceTypeAttribute(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIDispatch)]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable)]
    public interface CWTicks3D
    {
        
        /// <summary>
        /// The property and both of its accessors carry ID 1. Invoke tells a get from a put by its
        /// flags, not by the ID, so all three numbers must stay equal and match the server.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1)]
        bool Inside
        {
            [System.Runtime.InteropServices.DispIdAttribute(1)]
            get;
            [System.Runtime.InteropServices.DispIdAttribute(1)]
            set;
        }
        
        [System.Runtime.InteropServices.DispIdAttribute(2)]
        bool Outside
        {
            [System.Runtime.InteropServices.DispIdAttribute(2)]
            get;
            [System.Runtime.InteropServices.DispIdAttribute(2)]
            set;
        }
        
        [System.Runtime.InteropServices.DispIdAttribute(3)]
        bool Normal
        {
            [System.Runtime.InteropServices.DispIdAttribute(3)]
            get;
            [System.Runtime.InteropServices.DispIdAttribute(3)]
            set;
        }
        
        [System.Runtime.InteropServices.DispIdAttribute(4)]
        bool Opposite
        {
            [System.Runtime.InteropServices.DispIdAttribute(4)]
            get;
            [System.Runtime.InteropServices.DispIdAttribute(4)]
            set;
        }
        
        /// <summary>
        /// Declared as object, so the value crosses as a VARIANT and the compiler cannot check its
        /// type. A value the server rejects fails only at run time.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(5)]
        object MajorDivisions
        {
            [System.Runtime.InteropServices.DispIdAttribute(5)]
            get;
            [System.Runtime.InteropServices.DispIdAttribute(5)]
            set;
        }
        
        [System.Runtime.InteropServices.DispIdAttribute(6)]
        object MinorDivisions
        {
            [System.Runtime.InteropServices.DispIdAttribute(6)]
            get;
            [System.Runtime.InteropServices.DispIdAttribute(6)]
            set;
        }
        
        /// <summary>
        /// A boolean dispatch property travels as VARIANT_BOOL, where true is -1 and false is 0.
        /// The runtime maps these to the managed bool in both directions.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(7)]
        bool AutoDivisions
        {
            [System.Runtime.InteropServices.DispIdAttribute(7)]
            get;
            [System.Runtime.InteropServices.DispIdAttribute(7)]
            set;
        }
        
        /// <summary>
        /// Like the division properties, interval and base are VARIANTs. Reading one back yields
        /// whatever automation type the server stored, so check the runtime type before casting
        /// instead of assuming double.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(8)]
        object MajorUnitsInterval
        {
            [System.Runtime.InteropServices.DispIdAttribute(8)]
            get;
            [System.Runtime.InteropServices.DispIdAttribute(8)]
            set;
        }
        
        [System.Runtime.InteropServices.DispIdAttribute(9)]
        object MajorUnitsBase
        {
            [System.Runtime.InteropServices.DispIdAttribute(9)]
            get;
            [System.Runtime.InteropServices.DispIdAttribute(9)]
            set;
        }
        
        [System.Runtime.InteropServices.DispIdAttribute(10)]
        object MinorUnitsInterval
        {
            [System.Runtime.InteropServices.DispIdAttribute(10)]
            get;
            [System.Runtime.InteropServices.DispIdAttribute(10)]
            set;
        }
        
        [System.Runtime.InteropServices.DispIdAttribute(11)]
        bool MajorGrid
        {
            [System.Runtime.InteropServices.DispIdAttribute(11)]
            get;
            [System.Runtime.InteropServices.DispIdAttribute(11)]
            set;
        }
        
        [System.Runtime.InteropServices.DispIdAttribute(12)]
        bool MinorGrid
        {
            [System.Runtime.InteropServices.DispIdAttribute(12)]
            get;
            [System.Runtime.InteropServices.DispIdAttribute(12)]
            set;
        }
        
        /// <summary>
        /// OLE_COLOR is a 32-bit value laid out as 0x00BBGGRR, so pure red is 0x000000FF and pure
        /// blue is 0x00FF0000. System.Drawing.ColorTranslator.ToOle produces this form from a
        /// Color. ComAliasName only records the type-library alias and does not change the
        /// marshaled uint.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(13)]
        [System.Runtime.InteropServices.ComAliasNameAttribute("stdole.OLE_COLOR")]
        uint MajorGridColor
        {
            [System.Runtime.InteropServices.DispIdAttribute(13)]
            get;
            [System.Runtime.InteropServices.DispIdAttribute(13)]
            set;
        }
        
        [System.Runtime.InteropServices.DispIdAttribute(14)]
        [System.Runtime.InteropServices.ComAliasNameAttribute("stdole.OLE_COLOR")]
        uint MinorGridColor
        {
            [System.Runtime.InteropServices.DispIdAttribute(14)]
            get;
            [System.Runtime.InteropServices.DispIdAttribute(14)]
            set;
        }
        
        [System.Runtime.InteropServices.DispIdAttribute(15)]
        bool MajorTicks
        {
            [System.Runtime.InteropServices.DispIdAttribute(15)]
            get;
            [System.Runtime.InteropServices.DispIdAttribute(15)]
            set;
        }
        
        [System.Runtime.InteropServices.DispIdAttribute(16)]
        bool MinorTicks
        {
            [System.Runtime.InteropServices.DispIdAttribute(16)]
            get;
            [System.Runtime.InteropServices.DispIdAttribute(16)]
            set;
        }
        
        [System.Runtime.InteropServices.DispIdAttribute(17)]
        [System.Runtime.InteropServices.ComAliasNameAttribute("stdole.OLE_COLOR")]
        uint MajorTickColor
        {
            [System.Runtime.InteropServices.DispIdAttribute(17)]
            get;
            [System.Runtime.InteropServices.DispIdAttribute(17)]
            set;
        }
        
        /// <summary>
        /// This is the last member, ID 18. A property added after it needs an ID that is not used
        /// above and that the server knows, since Invoke with an unknown ID fails.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(18)]
        [System.Runtime.InteropServices.ComAliasNameAttribute("stdole.OLE_COLOR")]
        uint MinorTickColor
        {
            [System.Runtime.InteropServices.DispIdAttribute(18)]
            get;
            [System.Runtime.InteropServices.DispIdAttribute(18)]
            set;
        }
    }
}
#pragma warning restore CS1591
