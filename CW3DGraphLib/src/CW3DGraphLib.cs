/*
 * Declares the managed side of a COM 3D graph component so .NET code can create the graph, plot
 * data into it, style it and receive its events. No code runs here: each interface and class
 * carries the component's GUID and dispatch ids, and the runtime forwards every call to the COM
 * object. Every Guid, DispId, member order and enum value must therefore match the component's
 * type library. Cursor and label objects are each declared twice, once in an IDispatch-only form
 * whose calls go through Invoke and once in a dual form. The two graph classes expose the same
 * members and raise the same events through the _DCWGraph3DEvents source interface, differing in
 * class id and in the second interface they implement.
 */
namespace CW3DGraphLib
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using System.Runtime.InteropServices.ComTypes;
    using System.Collections;
    using System.Reflection;

    /// <summary>
    /// The COM .NET collection dispatch interface for CW3DGraphLib.CWCursors3D
    /// </summary>
    [DefaultMember("Item")]
    [ComImport, Guid("a0780178-d29a-46d2-ad3a-025da9326960"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch), TypeLibType((short) 0x110)]
    public interface CWCursors3D_CI
    {
        /// <summary>
        /// Dispatch id -4 is the standard id for a new enumerator. The custom marshaler turns the
        /// IEnumVARIANT the component returns into an IEnumerator, which is what lets foreach walk
        /// the collection. The marshaler type string must resolve to the CustomMarshalers assembly
        /// when the call is bound.
        /// </summary>
        [DispId(-4)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        IEnumerator GetEnumerator();
		
        /// <summary>
        /// No DispId is given, so for this dispatch-only interface the runtime looks the member up
        /// by name at call time. The key goes over as a VARIANT, so a boxed int travels as VT_I4
        /// and a string as VT_BSTR; which keys are accepted is decided inside the component.
        /// </summary>
        [return: MarshalAs(UnmanagedType.Interface)]
		CWCursor3D_CI Item(
            [In, MarshalAs(UnmanagedType.Struct)] object Item);

        /// <summary>
        /// Id 256 matches Count on the dual interface, so both views reach the same property on the
        /// same object.
        /// </summary>
        [DispId(256)]
        short Count { get; }


        /// <summary>
        /// The new element comes back as an interface pointer wrapped by the runtime, seen through
        /// the CWCursor3D_CI view.
        /// </summary>
        [return: MarshalAs(UnmanagedType.Interface)]
		CWCursor3D_CI Add();

        /// <summary>
        /// Element travels as a VARIANT like the key of Item, so the same boxed-type conversions
        /// apply.
        /// </summary>
        void Remove([In, MarshalAs(UnmanagedType.Struct)] object Element);
        /// <summary>
        /// Like Remove and Add, this has no DispId and is also resolved by name.
        /// </summary>
        void RemoveAll();
    }

    /// <summary>
    /// The COM .NET collection wrapper interface for CW3DGraphLib.CWCursors3D
    /// </summary>
    [DefaultMember("Item")]
    [ComImport, Guid("fd641010-322d-11d2-a3a3-00a024d8325c"), TypeLibType((short) 0x1000), InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface CWCursors3D : IEnumerable
    {
        /// <summary>
        /// The keyword new hides IEnumerable's GetEnumerator so this one binds to id -4 with the
        /// same marshaler. For a dual interface the declaration order of members is the vtable
        /// order, so members here must not be reordered.
        /// </summary>
        [DispId(-4), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        new IEnumerator GetEnumerator();

        /// <summary>
        /// Dispatch id 0 is the default value member, which together with DefaultMember("Item")
        /// makes Item the default for late-bound callers.
        /// </summary>
        [DispId(0), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.Interface)]
        CWCursor3D Item(
            [MarshalAs(UnmanagedType.Struct)] object Item);

        /// <summary>
        /// Count is a short, so the largest count it can report is 32767.
        /// </summary>
        [DispId(256)]
        short Count { get; set; }

        /// <summary>
        /// The ids run Count 256, Remove 257, Add 258, RemoveAll 259, which is not declaration
        /// order. A late-bound call reaches a member by its id, while an early-bound call reaches
        /// it by its vtable position.
        /// </summary>
        [DispId(258), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
		CWCursor3D Add();


        [DispId(257), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void Remove([MarshalAs(UnmanagedType.Struct)] object Element);
        [DispId(259), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void RemoveAll();

    }

    /// <summary>
    /// The fill style enumeration
    /// </summary>
    public enum CWFillStyles
    {
        /// <summary>
        /// Implicit numbering makes cwFlat 0 and cwSmooth 1. The component receives these integers,
        /// so inserting a member before them would shift the values it sees.
        /// </summary>
        cwFlat,
        cwSmooth
    }

    /// <summary>
    /// The COM component wrapper class for CW3DGraphLib.CWGraph3D2 that provides the default interface
    /// </summary>
    [ComImport, TypeLibType((short)0x26), ComSourceInterfaces("CW3DGraphLib._DCWGraph3DEvents\0\0"), Guid("819da5e3-4623-498a-bb34-efdb04f68713"), ClassInterface(ClassInterfaceType.None)]
    public class CWGraph3D2Class : _DCWGraph3D, CWGraph3D2, _DCWGraph3DEvents_Event
    {
        /// <summary>
        /// An extern member has no body; the runtime forwards the call to the COM object. FileName
        /// is marshaled as a BSTR and flows only into the component.
        /// </summary>
        [DispId(0x202), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        public virtual extern void ImportStyle([In, MarshalAs(UnmanagedType.BStr)] string FileName);

        [DispId(0x201), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        public virtual extern void ExportStyle([In, MarshalAs(UnmanagedType.BStr)] string FileName);

        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(0x1b)]
        public virtual extern void ClearData();
        /// <summary>
        /// The result is an OLE StdPicture from the stdole interop assembly, so callers need that
        /// reference to use it.
        /// </summary>
        [DispId(0x1c), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern stdole.StdPicture ControlImage();
        /// <summary>
        /// Array arguments travel as VARIANTs, so a double[,] arrives as a two-dimensional
        /// SAFEARRAY of VT_R8. An omitted wMatrix reaches the component as a missing argument, not
        /// as a null.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(30)]
        public virtual extern void Plot3DSimpleSurface([MarshalAs(UnmanagedType.Struct)] object zMatrix, [Optional, MarshalAs(UnmanagedType.Struct)] object wMatrix);
        /// <summary>
        /// The plot methods differ in the shapes they take: Plot3DSurface takes x and y as vectors
        /// with z as a matrix, Plot3DParametricSurface takes all three as matrices, and Plot3DCurve
        /// and Plot3DMesh take four vectors.
        /// </summary>
        [DispId(0x1f), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        public virtual extern void Plot3DSurface([MarshalAs(UnmanagedType.Struct)] object xVector, [MarshalAs(UnmanagedType.Struct)] object yVector, [MarshalAs(UnmanagedType.Struct)] object zMatrix, [Optional, MarshalAs(UnmanagedType.Struct)] object wMatrix);
        [DispId(0x20), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        public virtual extern void Plot3DParametricSurface([MarshalAs(UnmanagedType.Struct)] object xMatrix, [MarshalAs(UnmanagedType.Struct)] object yMatrix, [MarshalAs(UnmanagedType.Struct)] object zMatrix, [Optional, MarshalAs(UnmanagedType.Struct)] object wMatrix);
        [DispId(0x21), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        public virtual extern void Plot3DCurve([MarshalAs(UnmanagedType.Struct)] object xVector, [MarshalAs(UnmanagedType.Struct)] object yVector, [MarshalAs(UnmanagedType.Struct)] object zVector, [Optional, MarshalAs(UnmanagedType.Struct)] object wVector);
        /// <summary>
        /// -552 is the standard dispatch id for an about box, so a container can call it without
        /// knowing this library.
        /// </summary>
        [DispId(-552), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        public virtual extern void AboutBox();
        [DispId(0x25), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        public virtual extern void SetDefaultView();
        [DispId(0x27), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        public virtual extern void Plot3DMesh([MarshalAs(UnmanagedType.Struct)] object xVector, [MarshalAs(UnmanagedType.Struct)] object yVector, [MarshalAs(UnmanagedType.Struct)] object zVector, [Optional, MarshalAs(UnmanagedType.Struct)] object wVector);
        [return: MarshalAs(UnmanagedType.Interface)]
        [DispId(0x2a), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        public virtual extern stdole.StdPicture ControlImageEx(int dpiX, int dpiY);

        /// <summary>
        /// Plots and Axes are get-only; they hand back the collection wrappers through which
        /// individual plots and axes are reached.
        /// </summary>
        public virtual extern CWPlots3D Plots { get; }

        public virtual extern CWAxes3D Axes { get; }

        /// <summary>
        /// Adding a handler to any of these events subscribes through the component's connection
        /// point for the _DCWGraph3DEvents source interface named in ComSourceInterfaces.
        /// </summary>
        public virtual extern event _DCWGraph3DEvents_ClickEventHandler Click;

        public virtual extern event _DCWGraph3DEvents_DblClickEventHandler DblClick;

        public virtual extern event _DCWGraph3DEvents_MouseMoveEventHandler MouseMove;

        public virtual extern event _DCWGraph3DEvents_MouseUpEventHandler MouseUp;

        public virtual extern event _DCWGraph3DEvents_MouseDownEventHandler MouseDown;

        public virtual extern event _DCWGraph3DEvents_KeyDownEventHandler KeyDown;

        public virtual extern event _DCWGraph3DEvents_KeyPressEventHandler KeyPress;

        public virtual extern event _DCWGraph3DEvents_KeyUpEventHandler KeyUp;

        public virtual extern event _DCWGraph3DEvents_PlotMouseDownEventHandler PlotMouseDown;

        public virtual extern event _DCWGraph3DEvents_PlotMouseMoveEventHandler PlotMouseMove;

        public virtual extern event _DCWGraph3DEvents_PlotMouseUpEventHandler PlotMouseUp;

        public virtual extern event _DCWGraph3DEvents_PlotAreaMouseDownEventHandler PlotAreaMouseDown;

        public virtual extern event _DCWGraph3DEvents_PlotAreaMouseMoveEventHandler PlotAreaMouseMove;

        public virtual extern event _DCWGraph3DEvents_PlotAreaMouseUpEventHandler PlotAreaMouseUp;

        public virtual extern event _DCWGraph3DEvents_ZoomEventHandler Zoom;

        public virtual extern event _DCWGraph3DEvents_PanEventHandler Pan;

        public virtual extern event _DCWGraph3DEvents_RotateEventHandler Rotate;

        public virtual extern event _DCWGraph3DEvents_CursorChangeEventHandler CursorChange;

        public virtual extern event _DCWGraph3DEvents_ReadyStateChangeEventHandler ReadyStateChange;
    }

    /// <summary>
    /// The COM component wrapper class for CW3DGraphLib.CWGraph3D that provides the default interface
    /// </summary>
    [ComImport, ComSourceInterfaces("CW3DGraphLib._DCWGraph3DEvents\0\0"), TypeLibType((short)0x26), Guid("2afa9f10-0b6a-11d2-a250-00a024d8324d"), ClassInterface(ClassInterfaceType.None)]
    public class CWGraph3DClass : _DCWGraph3D, CWGraph3D, _DCWGraph3DEvents_Event
    {
        /// <summary>
        /// Same members and dispatch ids as CWGraph3D2Class. Creating this class with new starts
        /// the COM object registered under this class's Guid instead, and it implements CWGraph3D
        /// rather than CWGraph3D2.
        /// </summary>
        [DispId(0x202), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        public virtual extern void ImportStyle([MarshalAs(UnmanagedType.BStr), In] string FileName);

        [DispId(0x201), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        public virtual extern void ExportStyle([In, MarshalAs(UnmanagedType.BStr)] string FileName);

        [DispId(0x1b), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        public virtual extern void ClearData();
        [DispId(0x1c), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern stdole.StdPicture ControlImage();
        [DispId(30), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        public virtual extern void Plot3DSimpleSurface([MarshalAs(UnmanagedType.Struct)] object zMatrix, [Optional, MarshalAs(UnmanagedType.Struct)] object wMatrix);
        [DispId(0x1f), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        public virtual extern void Plot3DSurface([MarshalAs(UnmanagedType.Struct)] object xVector, [MarshalAs(UnmanagedType.Struct)] object yVector, [MarshalAs(UnmanagedType.Struct)] object zMatrix, [Optional, MarshalAs(UnmanagedType.Struct)] object wMatrix);
        [DispId(0x20), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        public virtual extern void Plot3DParametricSurface([MarshalAs(UnmanagedType.Struct)] object xMatrix, [MarshalAs(UnmanagedType.Struct)] object yMatrix, [MarshalAs(UnmanagedType.Struct)] object zMatrix, [Optional, MarshalAs(UnmanagedType.Struct)] object wMatrix);
        [DispId(0x21), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        public virtual extern void Plot3DCurve([MarshalAs(UnmanagedType.Struct)] object xVector, [MarshalAs(UnmanagedType.Struct)] object yVector, [MarshalAs(UnmanagedType.Struct)] object zVector, [Optional, MarshalAs(UnmanagedType.Struct)] object wVector);
        [DispId(-552), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        public virtual extern void AboutBox();
        [DispId(0x25), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        public virtual extern void SetDefaultView();
        [DispId(0x27), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        public virtual extern void Plot3DMesh([MarshalAs(UnmanagedType.Struct)] object xVector, [MarshalAs(UnmanagedType.Struct)] object yVector, [MarshalAs(UnmanagedType.Struct)] object zVector, [Optional, MarshalAs(UnmanagedType.Struct)] object wVector);
        [DispId(0x2a), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern stdole.StdPicture ControlImageEx(int dpiX, int dpiY);

        public virtual extern CWPlots3D Plots { get; }

        public virtual extern CWAxes3D Axes { get; }

        /// <summary>
        /// Handlers attach as in CWGraph3D2Class. The ComSourceInterfaces string lists source
        /// interfaces separated by null characters and ends with two of them.
        /// </summary>
        public virtual extern event _DCWGraph3DEvents_ClickEventHandler Click;

        public virtual extern event _DCWGraph3DEvents_DblClickEventHandler DblClick;

        public virtual extern event _DCWGraph3DEvents_MouseMoveEventHandler MouseMove;

        public virtual extern event _DCWGraph3DEvents_MouseUpEventHandler MouseUp;

        public virtual extern event _DCWGraph3DEvents_MouseDownEventHandler MouseDown;

        public virtual extern event _DCWGraph3DEvents_KeyDownEventHandler KeyDown;

        public virtual extern event _DCWGraph3DEvents_KeyPressEventHandler KeyPress;

        public virtual extern event _DCWGraph3DEvents_KeyUpEventHandler KeyUp;

        public virtual extern event _DCWGraph3DEvents_PlotMouseDownEventHandler PlotMouseDown;

        public virtual extern event _DCWGraph3DEvents_PlotMouseMoveEventHandler PlotMouseMove;

        public virtual extern event _DCWGraph3DEvents_PlotMouseUpEventHandler PlotMouseUp;

        public virtual extern event _DCWGraph3DEvents_PlotAreaMouseDownEventHandler PlotAreaMouseDown;

        public virtual extern event _DCWGraph3DEvents_PlotAreaMouseMoveEventHandler PlotAreaMouseMove;

        public virtual extern event _DCWGraph3DEvents_PlotAreaMouseUpEventHandler PlotAreaMouseUp;

        public virtual extern event _DCWGraph3DEvents_ZoomEventHandler Zoom;

        public virtual extern event _DCWGraph3DEvents_PanEventHandler Pan;

        public virtual extern event _DCWGraph3DEvents_RotateEventHandler Rotate;

        public virtual extern event _DCWGraph3DEvents_CursorChangeEventHandler CursorChange;

        public virtual extern event _DCWGraph3DEvents_ReadyStateChangeEventHandler ReadyStateChange;
}

    /// <summary>
    /// The graph 3D projection view method
    /// </summary>
    public enum CWGraph3DProjectionStyles
    {
        /// <summary>
        /// cwOrthographic is 0 and cwPerspective is 1, and these integers are what the component
        /// sees.
        /// </summary>
        cwOrthographic,
        cwPerspective
    }

    /// <summary>
    /// The mouse tracking enumeration
    /// </summary>
    public enum CWGraph3DTrackModes
    {
        /// <summary>
        /// Implicit numbering gives 0, 1 and 2 to the first three members, while
        /// cwG3DTrackZoomPanRotate is set to 20 explicitly. A member added after it would become
        /// 21, and one added between cwG3DTrackCursors and it would become 3.
        /// </summary>
        cwG3DTrackPlotAreaEvents,
        cwG3DTrackAllEvents,
        cwG3DTrackCursors,
        cwG3DTrackZoomPanRotate = 20
    }

    /// <summary>
    /// The graph 3D view method
    /// </summary>
    public enum CWGraph3DViewModes
    {
        /// <summary>
        /// Values run 0 to 3 in declaration order, with cwViewUserDefined as 3. The component reads
        /// the integer, so the order must stay as it is.
        /// </summary>
        cwViewXYPlane,
        cwViewXZPlane,
        cwViewYZPlane,
        cwViewUserDefined
    }

    /// <summary>
    /// The keyboard enumeration
    /// </summary>
    public enum CWKeyboardModes
    {
        /// <summary>
        /// cwKeyboardNone is 0 and cwKeyboardHandled is 1.
        /// </summary>
        cwKeyboardNone,
        cwKeyboardHandled
    }

    /// <summary>
    /// The COM dispatch interface for CW3DGraphLib.CWLabels3D
    /// </summary>
    [ComImport, InterfaceType(ComInterfaceType.InterfaceIsIDispatch), TypeLibType((short) 0x110), Guid("c90e4e92-d0f3-49b1-8a9b-678ee9e3a94f")]
    public interface CWLabels3D_CI
    {
        /// <summary>
        /// [param: In] marks each setter's value as flowing only into the component. Ids 1 to 5
        /// match the dual CWLabels3D, so both views reach the same properties.
        /// </summary>
        [DispId(1)]
        bool Normal { get; [param: In] set; }

        [DispId(2)]
        bool Opposite { get; [param: In] set; }

        /// <summary>
        /// OLE_COLOR is carried as a 32-bit unsigned value with red in the low byte, then green,
        /// then blue. So 0x0000FF is pure red and 0xFF0000 is pure blue, and a high byte of 0x80
        /// marks a system color index instead of a literal color.
        /// </summary>
        [DispId(3)]
        [ComAliasName("stdole.OLE_COLOR")]
        uint Color { [return: ComAliasName("stdole.OLE_COLOR")] get; [param: In, ComAliasName("stdole.OLE_COLOR")] set; }

        /// <summary>
        /// The font goes across as an interface pointer to an OLE font object.
        /// </summary>
        [DispId(4)]
        stdole.StdFont Font { [return: MarshalAs(UnmanagedType.Interface)] get; [param: In, MarshalAs(UnmanagedType.Interface)] set; }

        /// <summary>
        /// The enum is sent as its integer value.
        /// </summary>
        [DispId(5)]
        CWAxisTextOrientationStyle OrientationStyle { get; [param: In] set; }

    }

    /// <summary>
    /// The COM .NET wrapper interface for CW3DGraphLib.CWLabels3D
    /// </summary>
    [ComImport, TypeLibType((short) 0x1000), Guid("2fb97641-230a-11d2-a253-00a024d8324d"), InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface CWLabels3D
    {
        /// <summary>
        /// Here the explicit [In] and marshal attributes are left off. In COM interfaces a bool
        /// defaults to VARIANT_BOOL, so true is sent as -1 and false as 0.
        /// </summary>
        [DispId(1)]
        bool Normal { get; set; }

        [DispId(2)]
        bool Opposite { get; set; }

        [DispId(3)]
        [ComAliasName("stdole.OLE_COLOR")]
        uint Color { get; set; }

        [DispId(4)]
        stdole.StdFont Font { get; set; }

        [DispId(5)]
        CWAxisTextOrientationStyle OrientationStyle { get; set; }

    }

    /// <summary>
    /// The COM .NET wrapper interface for CW3DGraphLib.CWLight
    /// </summary>
    [ComImport, TypeLibType((short) 0x1000), InterfaceType(ComInterfaceType.InterfaceIsDual), Guid("b1aabb61-15b1-11d2-a253-00a024d8324d")]
    public interface CWLight
    {
        /// <summary>
        /// CWLight has no IDispatch-only twin. Ids 1 to 6 follow declaration order, which is also
        /// this dual interface's vtable order, so only members appended after Color leave the
        /// existing slots in place.
        /// </summary>
        [DispId(1)]
        bool Enabled { get; set; }

        /// <summary>
        /// The style is sent as its integer: cwLightNone 0, cwLinear 1, cwQuadratic 2.
        /// </summary>
        [DispId(2)]
        CWLightAttenuationStyles Attenuation { get; set; }

        [DispId(3)]
        double Latitude { get; set; }

        [DispId(4)]
        double Longitude { get; set; }

        [DispId(5)]
        double Distance { get; set; }

        /// <summary>
        /// Color uses the same OLE_COLOR byte layout as CWLabels3D.Color.
        /// </summary>
        [ComAliasName("stdole.OLE_COLOR")]
        [DispId(6)]
        uint Color { get; set; }

    }

    /// <summary>
    /// The lighting light attenuation style enumeration
    /// </summary>
    public enum CWLightAttenuationStyles
    {
        /// <summary>
        /// Values are implicit, 0 to 2. The component receives the integer, so reordering would
        /// change which style a stored value means.
        /// </summary>
        cwLightNone,
        cwLinear,
        cwQuadratic
    }
}
