/*
 * Declares the early-bound counterpart of the tick settings interface: the same eighteen
 * properties with the same names and IDs, called through vtable slots under a separate interface
 * ID. Because it derives from IUnknown, each property takes two consecutive slots, getter then
 * setter, in declaration order. Moving, adding or removing a member shifts every later slot and
 * calls the wrong server method. The dispatch IDs here serve only as type-library metadata and do
 * not route calls. Casting a COM object to this type queries for its GUID, so the cast throws
 * InvalidCastException if the server does not expose it.
 */
#pragma warning disable CS1591

namespace CW3DGraphLib
{
    using System.Runtime.InteropServices;
    
    
    /// <summary>
    /// Supports access to an interface.
    /// </summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.GuidAttribute("8C7EDD7A-46A6-4CA9-B820-C52D3AB2251F")]
    [System.Runtime.InteropServices.InterfaceTypeAttribute(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIUnknown)]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FHidden | System.Runtime.InteropServices.TypeLibTypeFlags.FOleAutomation)]
    public interface CWTicks3D_CI
    {
        
        /// <summary>
        /// The type library marks the interface hidden and automation-compatible, so the standard
        /// automation marshaler can proxy it between apartments. Its slots begin after the three
        /// IUnknown methods: get_Inside is slot 3 and put_Inside is slot 4.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1)]
        bool Inside
        {
            // Without PreserveSig the native HRESULT is hidden. The getter's out parameter becomes
            // the return value, and a failure HRESULT is thrown as an exception.
            get;
            // The setter's value is marshaled in only, so nothing is marshaled back after the
            // call.
            [param: System.Runtime.InteropServices.InAttribute()]
            set;
        }
        
        [System.Runtime.InteropServices.DispIdAttribute(2)]
        bool Outside
        {
            get;
            [param: System.Runtime.InteropServices.InAttribute()]
            set;
        }
        
        [System.Runtime.InteropServices.DispIdAttribute(3)]
        bool Normal
        {
            get;
            [param: System.Runtime.InteropServices.InAttribute()]
            set;
        }
        
        [System.Runtime.InteropServices.DispIdAttribute(4)]
        bool Opposite
        {
            get;
            [param: System.Runtime.InteropServices.InAttribute()]
            set;
        }
        
        /// <summary>
        /// MarshalAs Struct on an object parameter or return means VARIANT, which states the native
        /// layout explicitly.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(5)]
        object MajorDivisions
        {
            // The getter receives the VARIANT the server filled in and hands it back as a boxed
            // managed value.
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)]
            get;
            [param: System.Runtime.InteropServices.InAttribute()]
            [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)]
            set;
        }
        
        [System.Runtime.InteropServices.DispIdAttribute(6)]
        object MinorDivisions
        {
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)]
            get;
            [param: System.Runtime.InteropServices.InAttribute()]
            [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)]
            set;
        }
        
        /// <summary>
        /// AutoDivisions is the seventh property, so its getter sits at slot 3 + 2×6 = 15 and its
        /// setter at slot 16.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(7)]
        bool AutoDivisions
        {
            get;
            [param: System.Runtime.InteropServices.InAttribute()]
            set;
        }
        
        [System.Runtime.InteropServices.DispIdAttribute(8)]
        object MajorUnitsInterval
        {
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)]
            get;
            [param: System.Runtime.InteropServices.InAttribute()]
            [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)]
            set;
        }
        
        [System.Runtime.InteropServices.DispIdAttribute(9)]
        object MajorUnitsBase
        {
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)]
            get;
            [param: System.Runtime.InteropServices.InAttribute()]
            [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)]
            set;
        }
        
        [System.Runtime.InteropServices.DispIdAttribute(10)]
        object MinorUnitsInterval
        {
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)]
            get;
            [param: System.Runtime.InteropServices.InAttribute()]
            [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)]
            set;
        }
        
        [System.Runtime.InteropServices.DispIdAttribute(11)]
        bool MajorGrid
        {
            get;
            [param: System.Runtime.InteropServices.InAttribute()]
            set;
        }
        
        [System.Runtime.InteropServices.DispIdAttribute(12)]
        bool MinorGrid
        {
            get;
            [param: System.Runtime.InteropServices.InAttribute()]
            set;
        }
        
        /// <summary>
        /// The OLE_COLOR alias on the return and parameter only annotates the type library. The
        /// value still crosses as a plain 32-bit unsigned integer laid out as 0x00BBGGRR.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(13)]
        [System.Runtime.InteropServices.ComAliasNameAttribute("stdole.OLE_COLOR")]
        uint MajorGridColor
        {
            [return: System.Runtime.InteropServices.ComAliasNameAttribute("stdole.OLE_COLOR")]
            get;
            [param: System.Runtime.InteropServices.InAttribute()]
            [param: System.Runtime.InteropServices.ComAliasNameAttribute("stdole.OLE_COLOR")]
            set;
        }
        
        [System.Runtime.InteropServices.DispIdAttribute(14)]
        [System.Runtime.InteropServices.ComAliasNameAttribute("stdole.OLE_COLOR")]
        uint MinorGridColor
        {
            [return: System.Runtime.InteropServices.ComAliasNameAttribute("stdole.OLE_COLOR")]
            get;
            [param: System.Runtime.InteropServices.InAttribute()]
            [param: System.Runtime.InteropServices.ComAliasNameAttribute("stdole.OLE_COLOR")]
            set;
        }
        
        [System.Runtime.InteropServices.DispIdAttribute(15)]
        bool MajorTicks
        {
            get;
            [param: System.Runtime.InteropServices.InAttribute()]
            set;
        }
        
        [System.Runtime.InteropServices.DispIdAttribute(16)]
        bool MinorTicks
        {
            get;
            [param: System.Runtime.InteropServices.InAttribute()]
            set;
        }
        
        [System.Runtime.InteropServices.DispIdAttribute(17)]
        [System.Runtime.InteropServices.ComAliasNameAttribute("stdole.OLE_COLOR")]
        uint MajorTickColor
        {
            [return: System.Runtime.InteropServices.ComAliasNameAttribute("stdole.OLE_COLOR")]
            get;
            [param: System.Runtime.InteropServices.InAttribute()]
            [param: System.Runtime.InteropServices.ComAliasNameAttribute("stdole.OLE_COLOR")]
            set;
        }
        
        /// <summary>
        /// MinorTickColor is the eighteenth property, so its getter is at slot 3 + 2×17 = 37 and
        /// its setter at slot 38. A member appended after it takes slot 39 onward and must match
        /// the server's order.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(18)]
        [System.Runtime.InteropServices.ComAliasNameAttribute("stdole.OLE_COLOR")]
        uint MinorTickColor
        {
            [return: System.Runtime.InteropServices.ComAliasNameAttribute("stdole.OLE_COLOR")]
            get;
            [param: System.Runtime.InteropServices.InAttribute()]
            [param: System.Runtime.InteropServices.ComAliasNameAttribute("stdole.OLE_COLOR")]
            set;
        }
    }
}
#pragma warning restore CS1591
