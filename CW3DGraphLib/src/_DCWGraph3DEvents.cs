/*
 * Declares the event side of the graph control in three matching layers. The first is a delegate
 * type for each event, the second is the dispatch interface _DCWGraph3DEvents with one method per
 * event, and the third is _DCWGraph3DEvents_Event, which exposes one .NET event per method typed
 * with that delegate. A delegate and the method and event of the same name share one parameter
 * list, so a change to one has to be made to all three. CWGraph3D and CWGraph3D2 inherit
 * _DCWGraph3DEvents_Event, which is how handlers are attached to a graph. A handler can assign
 * parameters passed by ref, while those passed by value cannot reach back to the caller.
 */
namespace CW3DGraphLib
{
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// Each delegate is marked ComVisible(false), so it stays out of what .NET exposes to COM; it
    /// only types the managed event.
    /// </summary>
    [ComVisible(false)]
    public delegate void _DCWGraph3DEvents_ClickEventHandler();

    [ComVisible(false)]
    public delegate void _DCWGraph3DEvents_DblClickEventHandler();

    /// <summary>
    /// Button and Shift arrive as short and x and y as int, all by value, so the MouseMove, MouseUp
    /// and MouseDown handlers cannot hand changes back.
    /// </summary>
    [ComVisible(false)]
    public delegate void _DCWGraph3DEvents_MouseMoveEventHandler(short Button, short Shift, int x, int y);

    [ComVisible(false)]
    public delegate void _DCWGraph3DEvents_MouseUpEventHandler(short Button, short Shift, int x, int y);

    [ComVisible(false)]
    public delegate void _DCWGraph3DEvents_MouseDownEventHandler(short Button, short Shift, int x, int y);

    /// <summary>
    /// KeyCode is by ref and Shift by value, so a handler can assign KeyCode but not Shift; KeyUp
    /// below has the same shape.
    /// </summary>
    [ComVisible(false)]
    public delegate void _DCWGraph3DEvents_KeyDownEventHandler(ref short KeyCode, short Shift);

    /// <summary>
    /// KeyAscii is the only argument and is passed by ref.
    /// </summary>
    [ComVisible(false)]
    public delegate void _DCWGraph3DEvents_KeyPressEventHandler(ref short KeyAscii);

    [ComVisible(false)]
    public delegate void _DCWGraph3DEvents_KeyUpEventHandler(ref short KeyCode, short Shift);

    /// <summary>
    /// Every argument of the plot mouse events is by ref. The three plot coordinates are VARIANTs
    /// arriving as object, so a handler must test or convert them before doing arithmetic, while
    /// the pixel position comes as two ints.
    /// </summary>
    [ComVisible(false)]
    public delegate void _DCWGraph3DEvents_PlotMouseDownEventHandler(ref short Button, ref short Shift, ref object XPlotCoord, ref object YPlotCoord, ref object ZPlotCoord, ref short substate, ref int XPixel, ref int YPixel);

    [ComVisible(false)]
    public delegate void _DCWGraph3DEvents_PlotMouseMoveEventHandler(ref short Button, ref short Shift, ref object XPlotCoord, ref object YPlotCoord, ref object ZPlotCoord, ref short substate, ref int XPixel, ref int YPixel);

    [ComVisible(false)]
    public delegate void _DCWGraph3DEvents_PlotMouseUpEventHandler(ref short Button, ref short Shift, ref object XPlotCoord, ref object YPlotCoord, ref object ZPlotCoord, ref short substate, ref int XPixel, ref int YPixel);

    /// <summary>
    /// The plot-area mouse events carry six VARIANT positions, three named as normalized and three
    /// not, beside the by-ref Button and Shift.
    /// </summary>
    [ComVisible(false)]
    public delegate void _DCWGraph3DEvents_PlotAreaMouseDownEventHandler(ref short Button, ref short Shift, ref object XNormPos, ref object YNormPos, ref object ZNormPos, ref object Xpos, ref object Ypos, ref object Zpos);

    [ComVisible(false)]
    public delegate void _DCWGraph3DEvents_PlotAreaMouseMoveEventHandler(ref short Button, ref short Shift, ref object XNormPos, ref object YNormPos, ref object ZNormPos, ref object Xpos, ref object Ypos, ref object Zpos);

    [ComVisible(false)]
    public delegate void _DCWGraph3DEvents_PlotAreaMouseUpEventHandler(ref short Button, ref short Shift, ref object XNormPos, ref object YNormPos, ref object ZNormPos, ref object Xpos, ref object Ypos, ref object Zpos);

    /// <summary>
    /// Zoom, Pan and Rotate pass their values only as by-ref VARIANTs: one ratio, three pan
    /// coordinates and two rotations.
    /// </summary>
    [ComVisible(false)]
    public delegate void _DCWGraph3DEvents_ZoomEventHandler(ref object Ratio);

    [ComVisible(false)]
    public delegate void _DCWGraph3DEvents_PanEventHandler(ref object PanCordX, ref object PanCordY, ref object PanCordZ);

    [ComVisible(false)]
    public delegate void _DCWGraph3DEvents_RotateEventHandler(ref object RotationX, ref object RotationY);

    /// <summary>
    /// CursorChange is the only event that passes doubles and the only one with a bool, and all
    /// five of its arguments are by ref.
    /// </summary>
    [ComVisible(false)]
    public delegate void _DCWGraph3DEvents_CursorChangeEventHandler(ref int CursorType, ref double PlotCoordOne, ref double PlotCoordTwo, ref double PlotCoordThree, ref bool Used);

    /// <summary>
    /// ReadyStateChange, like Click and DblClick, carries no arguments.
    /// </summary>
    [ComVisible(false)]
    public delegate void _DCWGraph3DEvents_ReadyStateChangeEventHandler();

    /// <summary>
    /// The COM event source dispatch interface for CW3DGraphLib.CWGraph3D
    /// </summary>
    /// <remarks>
    /// Neither the interface id nor the event DispIds are in the repository: the Guid here is a
    /// placeholder, to be replaced together with the DispIds from the control's type library.
    /// </remarks>
    [ComImport, Guid("b65e883d-95bb-4623-a720-30e3ccb971fa"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch), TypeLibType((short) 0x1010)]
    public interface _DCWGraph3DEvents
    {
        /// <summary>
        /// The methods of the source interface mirror the delegates above one for one and in the
        /// same order, with the same parameter types and ref modifiers.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void Click();

        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void DblClick();

        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void MouseMove(short Button, short Shift, int x, int y);

        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void MouseUp(short Button, short Shift, int x, int y);

        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void MouseDown(short Button, short Shift, int x, int y);

        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void KeyDown(ref short KeyCode, short Shift);

        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void KeyPress(ref short KeyAscii);

        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void KeyUp(ref short KeyCode, short Shift);

        /// <summary>
        /// PlotMouseDown, PlotMouseMove and PlotMouseUp share one parameter list, which their three
        /// delegates repeat.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void PlotMouseDown(ref short Button, ref short Shift, ref object XPlotCoord, ref object YPlotCoord, ref object ZPlotCoord, ref short substate, ref int XPixel, ref int YPixel);

        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void PlotMouseMove(ref short Button, ref short Shift, ref object XPlotCoord, ref object YPlotCoord, ref object ZPlotCoord, ref short substate, ref int XPixel, ref int YPixel);

        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void PlotMouseUp(ref short Button, ref short Shift, ref object XPlotCoord, ref object YPlotCoord, ref object ZPlotCoord, ref short substate, ref int XPixel, ref int YPixel);

        /// <summary>
        /// The three plot-area methods likewise share one list of two by-ref shorts followed by six
        /// by-ref objects.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void PlotAreaMouseDown(ref short Button, ref short Shift, ref object XNormPos, ref object YNormPos, ref object ZNormPos, ref object Xpos, ref object Ypos, ref object Zpos);

        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void PlotAreaMouseMove(ref short Button, ref short Shift, ref object XNormPos, ref object YNormPos, ref object ZNormPos, ref object Xpos, ref object Ypos, ref object Zpos);

        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void PlotAreaMouseUp(ref short Button, ref short Shift, ref object XNormPos, ref object YNormPos, ref object ZNormPos, ref object Xpos, ref object Ypos, ref object Zpos);

        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void Zoom(ref object Ratio);

        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void Pan(ref object PanCordX, ref object PanCordY, ref object PanCordZ);

        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void Rotate(ref object RotationX, ref object RotationY);

        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void CursorChange(ref int CursorType, ref double PlotCoordOne, ref double PlotCoordTwo, ref double PlotCoordThree, ref bool Used);

        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void ReadyStateChange();
    }

    /// <summary>
    /// The managed event interface over _DCWGraph3DEvents
    /// </summary>
    /// <remarks>
    /// The repository has no event provider for it, so it carries no ComEventInterface; the ActiveX
    /// wrappers take the events through their multicasters.
    /// </remarks>
    [TypeLibType(TypeLibTypeFlags.FHidden), ComVisible(false)]
    public interface _DCWGraph3DEvents_Event
    {
        /// <summary>
        /// Each event is typed with the delegate of the same name, so a handler must match that
        /// delegate's parameters, ref modifiers included. For example, a KeyDown handler is written
        /// as (ref short keyCode, short shift).
        /// </summary>
        event _DCWGraph3DEvents_ClickEventHandler Click;

        event _DCWGraph3DEvents_DblClickEventHandler DblClick;

        event _DCWGraph3DEvents_MouseMoveEventHandler MouseMove;

        event _DCWGraph3DEvents_MouseUpEventHandler MouseUp;

        event _DCWGraph3DEvents_MouseDownEventHandler MouseDown;

        event _DCWGraph3DEvents_KeyDownEventHandler KeyDown;

        event _DCWGraph3DEvents_KeyPressEventHandler KeyPress;

        event _DCWGraph3DEvents_KeyUpEventHandler KeyUp;

        event _DCWGraph3DEvents_PlotMouseDownEventHandler PlotMouseDown;

        event _DCWGraph3DEvents_PlotMouseMoveEventHandler PlotMouseMove;

        event _DCWGraph3DEvents_PlotMouseUpEventHandler PlotMouseUp;

        event _DCWGraph3DEvents_PlotAreaMouseDownEventHandler PlotAreaMouseDown;

        event _DCWGraph3DEvents_PlotAreaMouseMoveEventHandler PlotAreaMouseMove;

        event _DCWGraph3DEvents_PlotAreaMouseUpEventHandler PlotAreaMouseUp;

        /// <summary>
        /// Zoom, Pan and Rotate handlers receive object arguments, and because these are by ref, a
        /// handler may assign new values to them.
        /// </summary>
        event _DCWGraph3DEvents_ZoomEventHandler Zoom;

        event _DCWGraph3DEvents_PanEventHandler Pan;

        event _DCWGraph3DEvents_RotateEventHandler Rotate;

        event _DCWGraph3DEvents_CursorChangeEventHandler CursorChange;

        /// <summary>
        /// ReadyStateChange comes last here, as it does in the source interface and in the delegate
        /// list, which keeps the three in the same order.
        /// </summary>
        event _DCWGraph3DEvents_ReadyStateChangeEventHandler ReadyStateChange;
    }
}
