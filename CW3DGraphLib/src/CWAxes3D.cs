namespace CW3DGraphLib
{
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// The COM dispatch interface for CW3DGraphLib.CWAxes3D
    /// </summary>
    /// <remarks>
    /// Axes are numbered from 1 (x, y, z). The interface id is not in the repository: the Guid here
    /// is a placeholder, to be replaced by the one in the control's type library; members are bound
    /// by name.
    /// </remarks>
    [ComImport, Guid("65f9e42b-2be3-4086-972c-a4805b655d08"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch), TypeLibType((short) 0x1000)]
    public interface CWAxes3D
    {
        [return: MarshalAs(UnmanagedType.Interface)]
        CWAxis3D Item([In, MarshalAs(UnmanagedType.Struct)] object Item);

        /// <summary>
        /// The same axis as Item, for callers that index the collection.
        /// </summary>
        [IndexerName("_Item")]
        CWAxis3D this[[In, MarshalAs(UnmanagedType.Struct)] object Item] { [return: MarshalAs(UnmanagedType.Interface)] get; }
    }

    /// <summary>
    /// The COM dispatch interface for CW3DGraphLib.CWAxis3D
    /// </summary>
    /// <remarks>
    /// The interface id is not in the repository: the Guid here is a placeholder, to be replaced by
    /// the one in the control's type library; members are bound by name.
    /// </remarks>
    [ComImport, Guid("73fa6cfb-6fad-4669-bb73-e8396a0b6072"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch), TypeLibType((short) 0x1000)]
    public interface CWAxis3D
    {
        bool AutoScale { get; [param: In] set; }

        /// <summary>
        /// Minimum and Maximum are VARIANTs, so any numeric value can be assigned.
        /// </summary>
        object Minimum { [return: MarshalAs(UnmanagedType.Struct)] get; [param: In, MarshalAs(UnmanagedType.Struct)] set; }

        object Maximum { [return: MarshalAs(UnmanagedType.Struct)] get; [param: In, MarshalAs(UnmanagedType.Struct)] set; }

        bool Inverted { get; [param: In] set; }

        string Caption { [return: MarshalAs(UnmanagedType.BStr)] get; [param: In, MarshalAs(UnmanagedType.BStr)] set; }

        stdole.StdFont CaptionFont { [return: MarshalAs(UnmanagedType.Interface)] get; [param: In, MarshalAs(UnmanagedType.Interface)] set; }
    }
}
