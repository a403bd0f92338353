/*
 * Presents the graph control to .NET as a dispatch interface: calls go through IDispatch, so where
 * a DispId is declared, it, not the C# name, decides which member of the control runs. Plots and
 * Axes hand out the collections through which single plots and axes are reached, while the methods
 * act on the whole graph. CWGraph3D and CWGraph3D2 reuse this interface's Guid and add the event
 * interface. Through CoClass, new CWGraph3D() creates CWGraph3DClass and new CWGraph3D2() creates
 * CWGraph3D2Class.
 */
namespace CW3DGraphLib
{
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// The COM dispatch interface for CW3DGraphLib.CWGraph3D and CW3DGraphLib.CWGraph3D2
    /// </summary>
    /// <remarks>
    /// The interface id is not in the repository: the Guid here is a placeholder, to be replaced by
    /// the one in the control's type library. The methods keep the DispIds of CWGraph3DClass;
    /// Plots and Axes have none and are bound by name.
    /// </remarks>
    [ComImport, Guid("6e85deb0-9898-41d0-959f-28bff0a5932a"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch), TypeLibType((short) 0x1010)]
    public interface _DCWGraph3D
    {
        /// <summary>
        /// Returns the plot collection, whose Item and indexer take the index as a VARIANT and
        /// whose Add makes a further plot.
        /// </summary>
        CWPlots3D Plots { [return: MarshalAs(UnmanagedType.Interface)] get; }

        /// <summary>
        /// Returns the axis collection; an axis is reached the same way, by a VARIANT index.
        /// </summary>
        CWAxes3D Axes { [return: MarshalAs(UnmanagedType.Interface)] get; }

        /// <summary>
        /// The file name goes to the control as a BSTR. A changed DispId would call a different
        /// member of the control rather than fail to compile.
        /// </summary>
        [DispId(0x202), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void ImportStyle([In, MarshalAs(UnmanagedType.BStr)] string FileName);

        [DispId(0x201), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void ExportStyle([In, MarshalAs(UnmanagedType.BStr)] string FileName);

        [DispId(0x1b), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void ClearData();

        /// <summary>
        /// The image comes back as an OLE StdPicture, not a .NET Image; ControlImageEx below
        /// returns the same kind of object for a given dpiX and dpiY.
        /// </summary>
        [DispId(0x1c), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        stdole.StdPicture ControlImage();

        /// <summary>
        /// Data arguments are objects marshalled as VARIANTs, so arrays travel inside a VARIANT;
        /// the trailing w argument is marked Optional and may be left out.
        /// </summary>
        [DispId(30), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void Plot3DSimpleSurface([MarshalAs(UnmanagedType.Struct)] object zMatrix, [Optional, MarshalAs(UnmanagedType.Struct)] object wMatrix);

        /// <summary>
        /// Same parameter list as CWPlot3D.Plot3DSurface, but called on the graph rather than on a
        /// single plot.
        /// </summary>
        [DispId(0x1f), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void Plot3DSurface([MarshalAs(UnmanagedType.Struct)] object xVector, [MarshalAs(UnmanagedType.Struct)] object yVector, [MarshalAs(UnmanagedType.Struct)] object zMatrix, [Optional, MarshalAs(UnmanagedType.Struct)] object wMatrix);

        [DispId(0x20), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void Plot3DParametricSurface([MarshalAs(UnmanagedType.Struct)] object xMatrix, [MarshalAs(UnmanagedType.Struct)] object yMatrix, [MarshalAs(UnmanagedType.Struct)] object zMatrix, [Optional, MarshalAs(UnmanagedType.Struct)] object wMatrix);

        [DispId(0x21), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void Plot3DCurve([MarshalAs(UnmanagedType.Struct)] object xVector, [MarshalAs(UnmanagedType.Struct)] object yVector, [MarshalAs(UnmanagedType.Struct)] object zVector, [Optional, MarshalAs(UnmanagedType.Struct)] object wVector);

        /// <summary>
        /// -552 is the standard OLE DispId for an about box.
        /// </summary>
        [DispId(-552), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void AboutBox();

        [DispId(0x25), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void SetDefaultView();

        /// <summary>
        /// Takes the same parameters as Plot3DCurve, under its own DispId.
        /// </summary>
        [DispId(0x27), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void Plot3DMesh([MarshalAs(UnmanagedType.Struct)] object xVector, [MarshalAs(UnmanagedType.Struct)] object yVector, [MarshalAs(UnmanagedType.Struct)] object zVector, [Optional, MarshalAs(UnmanagedType.Struct)] object wVector);

        [DispId(0x2a), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        stdole.StdPicture ControlImageEx(int dpiX, int dpiY);
    }

    /// <summary>
    /// The COM .NET wrapper interface for CW3DGraphLib.CWGraph3D
    /// </summary>
    [ComImport, Guid("6e85deb0-9898-41d0-959f-28bff0a5932a"), CoClass(typeof(CWGraph3DClass))]
    public interface CWGraph3D : _DCWGraph3D, _DCWGraph3DEvents_Event
    {
    }

    /// <summary>
    /// The COM .NET wrapper interface for CW3DGraphLib.CWGraph3D2
    /// </summary>
    [ComImport, Guid("6e85deb0-9898-41d0-959f-28bff0a5932a"), CoClass(typeof(CWGraph3D2Class))]
    public interface CWGraph3D2 : _DCWGraph3D, _DCWGraph3DEvents_Event
    {
    }
}
