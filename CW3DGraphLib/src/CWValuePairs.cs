/*
 * Declares a late-bound COM collection of CWValuePair elements that also carries settings for the
 * whole collection. It exposes Item, Add, Remove, RemoveAll and Swap, plus the standard new-enum
 * ID through which foreach walks the elements. Every call goes through IDispatch by the listed
 * IDs, and element arguments are passed as VARIANTs, so the server receives whatever type the
 * caller supplied.
 */
#pragma warning disable CS1591

namespace CW3DGraphLib
{
    using System;
    using System.Runtime.InteropServices;
    using System.Collections;
    
    
    /// <summary>
    /// Supports access to an interface.
    /// </summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.GuidAttribute("E168E231-C75C-11CE-A890-0020AF6845F6")]
    [System.Runtime.InteropServices.InterfaceTypeAttribute(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIDispatch)]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable)]
    [System.Reflection.DefaultMemberAttribute("Item")]
    public interface CWValuePairs : IEnumerable
    {
        
        /// <summary>
        /// Count uses ID 256 and is a 16-bit short, so it cannot report more than 32767 elements.
        /// It also has a setter, whose effect the server defines.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(256)]
        short Count
        {
            [System.Runtime.InteropServices.DispIdAttribute(256)]
            get;
            [System.Runtime.InteropServices.DispIdAttribute(256)]
            set;
        }
        
        [System.Runtime.InteropServices.DispIdAttribute(1)]
        CW3DGraphLib.CWValuePairLabels LabelType
        {
            [System.Runtime.InteropServices.DispIdAttribute(1)]
            get;
            [System.Runtime.InteropServices.DispIdAttribute(1)]
            set;
        }
        
        [System.Runtime.InteropServices.DispIdAttribute(2)]
        CW3DGraphLib.CWValuePairLocations Location
        {
            [System.Runtime.InteropServices.DispIdAttribute(2)]
            get;
            [System.Runtime.InteropServices.DispIdAttribute(2)]
            set;
        }
        
        [System.Runtime.InteropServices.DispIdAttribute(3)]
        bool MajorTicks
        {
            [System.Runtime.InteropServices.DispIdAttribute(3)]
            get;
            [System.Runtime.InteropServices.DispIdAttribute(3)]
            set;
        }
        
        [System.Runtime.InteropServices.DispIdAttribute(4)]
        bool GridLines
        {
            [System.Runtime.InteropServices.DispIdAttribute(4)]
            get;
            [System.Runtime.InteropServices.DispIdAttribute(4)]
            set;
        }
        
        /// <summary>
        /// ID 0 makes Item the default member, matching DefaultMember, so a late-bound caller can
        /// index the collection directly. The argument is a VARIANT, so an integer and a string
        /// reach the server as different types.
        /// </summary>
        [System.Runtime.InteropServices.PreserveSigAttribute()]
        [System.Runtime.InteropServices.DispIdAttribute(0)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        CW3DGraphLib.CWValuePair Item([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object Item);
        
        /// <summary>
        /// ID -4 is DISPID_NEWENUM, and the server returns an IEnumVARIANT.
        /// EnumeratorToEnumVariantMarshaler wraps it as an IEnumerator, so the inherited
        /// IEnumerable contract and foreach work. Each element arrives as object and must be cast
        /// to CWValuePair.
        /// </summary>
        [System.Runtime.InteropServices.PreserveSigAttribute()]
        [System.Runtime.InteropServices.DispIdAttribute(-4)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, Custo" +
            "mMarshalers, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        IEnumerator GetEnumerator();
        
        /// <summary>
        /// IDs 257, 258 and 259 follow Count's 256 but are not declared in that order. On a
        /// dispatch interface only the ID matters, so these declarations can be reordered, but
        /// their numbers cannot change.
        /// </summary>
        [System.Runtime.InteropServices.PreserveSigAttribute()]
        [System.Runtime.InteropServices.DispIdAttribute(257)]
        void Remove([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object Element);
        
        [System.Runtime.InteropServices.PreserveSigAttribute()]
        [System.Runtime.InteropServices.DispIdAttribute(259)]
        void RemoveAll();
        
        [System.Runtime.InteropServices.PreserveSigAttribute()]
        [System.Runtime.InteropServices.DispIdAttribute(258)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        CW3DGraphLib.CWValuePair Add();
        
        [System.Runtime.InteropServices.PreserveSigAttribute()]
        [System.Runtime.InteropServices.DispIdAttribute(5)]
        void Swap([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object element1, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object element2);
    }
}
#pragma warning restore CS1591
