/*
 * Declares a late-bound COM interface that holds a name and a value, reached through IDispatch by
 * dispatch ID. The name is a string and the value a VARIANT, so any automation type can be stored.
 */
#pragma warning disable CS1591

namespace CW3DGraphLib
{
    using System.Runtime.InteropServices;
    
    
    /// <summary>
    /// Supports access to an interface.
    /// </summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.GuidAttribute("37715970-C76B-11CE-A890-0020AF6845F6")]
    [System.Runtime.InteropServices.InterfaceTypeAttribute(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIDispatch)]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable)]
    [System.Reflection.DefaultMemberAttribute("_Value")]
    public interface CWValuePair
    {
        
        [System.Runtime.InteropServices.DispIdAttribute(1)]
        string Name
        {
            [System.Runtime.InteropServices.DispIdAttribute(1)]
            get;
            [System.Runtime.InteropServices.DispIdAttribute(1)]
            set;
        }
        
        [System.Runtime.InteropServices.DispIdAttribute(2)]
        object Value
        {
            [System.Runtime.InteropServices.DispIdAttribute(2)]
            get;
            [System.Runtime.InteropServices.DispIdAttribute(2)]
            set;
        }
        
        /// <summary>
        /// ID 0 is DISPID_VALUE, the default member that DefaultMember also names, so late-bound
        /// callers that use the object itself as a value reach this property. It is a separate
        /// member from Value, which uses ID 2.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(0)]
        object _Value
        {
            [System.Runtime.InteropServices.DispIdAttribute(0)]
            get;
            [System.Runtime.InteropServices.DispIdAttribute(0)]
            set;
        }
    }
}
#pragma warning restore CS1591
