namespace CW3DGraphLib
{
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// The COM dispatch interface for CW3DGraphLib.CWPlots3D
    /// </summary>
    /// <remarks>
    /// Plots are numbered from 1. The interface id is not in the repository: the Guid here is a
    /// placeholder, to be replaced by the one in the control's type library; members without a
    /// DispId are bound by name.
    /// </remarks>
    [ComImport, Guid("7bc320ae-132b-4ab2-9040-7c2bdcda7cbc"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch), TypeLibType((short) 0x1000)]
    public interface CWPlots3D
    {
        [return: MarshalAs(UnmanagedType.Interface)]
        CWPlot3D Item([In, MarshalAs(UnmanagedType.Struct)] object Item);

        /// <summary>
        /// The same plot as Item, for callers that index the collection.
        /// </summary>
        [IndexerName("_Item")]
        CWPlot3D this[[In, MarshalAs(UnmanagedType.Struct)] object Item] { [return: MarshalAs(UnmanagedType.Interface)] get; }

        short Count { get; }

        [return: MarshalAs(UnmanagedType.Interface)]
        CWPlot3D Add();

        void RemoveAll();
    }

    /// <summary>
    /// The COM dispatch interface for CW3DGraphLib.CWPlot3D
    /// </summary>
    /// <remarks>
    /// The interface id is not in the repository: the Guid here is a placeholder, to be replaced by
    /// the one in the control's type library; members are bound by name.
    /// </remarks>
    [ComImport, Guid("f6afda3c-5eef-4d4d-b024-2692f5f0f3e3"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch), TypeLibType((short) 0x1000)]
    public interface CWPlot3D
    {
        bool Visible { get; [param: In] set; }

        CWPlot3DStyles Style { get; [param: In] set; }

        CWFillStyles FillStyle { get; [param: In] set; }

        CWColorMapStyles ColorMapStyle { get; [param: In] set; }

        /// <summary>
        /// An array of OLE colors, one for each entry of ColorMapValues.
        /// </summary>
        object ColorMapColors { [return: MarshalAs(UnmanagedType.Struct)] get; [param: In, MarshalAs(UnmanagedType.Struct)] set; }

        object ColorMapValues { [return: MarshalAs(UnmanagedType.Struct)] get; [param: In, MarshalAs(UnmanagedType.Struct)] set; }

        CW3DPointStyles PointStyle { get; [param: In] set; }

        double PointSize { get; [param: In] set; }

        double LineWidth { get; [param: In] set; }

        CWAxis3D XAxis { [return: MarshalAs(UnmanagedType.Interface)] get; }

        CWAxis3D YAxis { [return: MarshalAs(UnmanagedType.Interface)] get; }

        CWAxis3D ZAxis { [return: MarshalAs(UnmanagedType.Interface)] get; }

        void Plot3DSurface([MarshalAs(UnmanagedType.Struct)] object xVector, [MarshalAs(UnmanagedType.Struct)] object yVector, [MarshalAs(UnmanagedType.Struct)] object zMatrix, [Optional, MarshalAs(UnmanagedType.Struct)] object wMatrix);

        void Plot3DMesh([MarshalAs(UnmanagedType.Struct)] object xVector, [MarshalAs(UnmanagedType.Struct)] object yVector, [MarshalAs(UnmanagedType.Struct)] object zVector, [Optional, MarshalAs(UnmanagedType.Struct)] object wVector);
    }
}
