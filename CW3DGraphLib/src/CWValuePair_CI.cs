/*
 * Declares the vtable-bound counterpart of the name-value interface under its own interface ID,
 * with only Name and Value. It has no default _Value member, so slot 3 is get_Name, slot 4
 * put_Name, slot 5 get_Value and slot 6 put_Value. Reordering these members shifts the slots and
 * breaks every call that follows.
 */
#pragma warning disable CS1591

namespace CW3DGraphLib
{
    using System.Runtime.InteropServices;
    
    
    /// <summary>
    /// Supports access to an interface.
    /// </summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.GuidAttribute("1707911E-094A-47DC-98DF-E83BC5AF3FF0")]
    [System.Runtime.InteropServices.InterfaceTypeAttribute(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIUnknown)]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FHidden | System.Runtime.InteropServices.TypeLibTypeFlags.FOleAutomation)]
    public interface CWValuePair_CI
    {
        
        [System.Runtime.InteropServices.DispIdAttribute(1)]
        string Name
        {
            // Name crosses as a BSTR. The marshaler allocates one for the setter, and for the
            // getter it copies the returned BSTR into a managed string and then frees it.
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;
            [param: System.Runtime.InteropServices.InAttribute()]
            [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            set;
        }
        
        [System.Runtime.InteropServices.DispIdAttribute(2)]
        object Value
        {
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)]
            get;
            [param: System.Runtime.InteropServices.InAttribute()]
            [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)]
            set;
        }
    }
}
#pragma warning restore CS1591
