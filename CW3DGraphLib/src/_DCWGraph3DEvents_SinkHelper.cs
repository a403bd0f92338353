/*
 * Receives the graph control's event calls through the _DCWGraph3DEvents interface and relays each
 * one to a matching public delegate field. Every interface method checks its own field and invokes
 * it with the same arguments. When the field is null, the method does nothing, so an event with no
 * subscriber is dropped. Outside code subscribes by writing these fields directly. Ref parameters
 * are passed straight through, so a handler's changes to them reach the caller. Apart from the
 * delegates, the only state is the integer cookie field.
 */
using System.Runtime.InteropServices;

namespace CW3DGraphLib
{
    /// <summary>
    /// FHidden hides the type in the type library. ClassInterfaceType.None stops a class interface
    /// from being generated, so COM sees only the implemented _DCWGraph3DEvents interface.
    /// </summary>
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    [ClassInterface(ClassInterfaceType.None)]
    public sealed class _DCWGraph3DEvents_SinkHelper : _DCWGraph3DEvents
    {
        /// <summary>
        /// There is one field per event, and each starts as null, meaning no subscriber. A field
        /// holds whatever single or combined delegate was last stored in it, so assigning replaces
        /// any earlier handler rather than adding to it.
        /// </summary>
        public _DCWGraph3DEvents_ClickEventHandler m_ClickDelegate = null;
        public _DCWGraph3DEvents_DblClickEventHandler m_DblClickDelegate = null;
        public _DCWGraph3DEvents_MouseMoveEventHandler m_MouseMoveDelegate = null;
        public _DCWGraph3DEvents_MouseUpEventHandler m_MouseUpDelegate = null;
        public _DCWGraph3DEvents_MouseDownEventHandler m_MouseDownDelegate = null;
        public _DCWGraph3DEvents_KeyDownEventHandler m_KeyDownDelegate = null;
        public _DCWGraph3DEvents_KeyPressEventHandler m_KeyPressDelegate = null;
        public _DCWGraph3DEvents_KeyUpEventHandler m_KeyUpDelegate = null;
        public _DCWGraph3DEvents_PlotMouseDownEventHandler m_PlotMouseDownDelegate = null;
        public _DCWGraph3DEvents_PlotMouseMoveEventHandler m_PlotMouseMoveDelegate = null;
        public _DCWGraph3DEvents_PlotMouseUpEventHandler m_PlotMouseUpDelegate = null;
        public _DCWGraph3DEvents_PlotAreaMouseDownEventHandler m_PlotAreaMouseDownDelegate = null;
        public _DCWGraph3DEvents_PlotAreaMouseMoveEventHandler m_PlotAreaMouseMoveDelegate = null;
        public _DCWGraph3DEvents_PlotAreaMouseUpEventHandler m_PlotAreaMouseUpDelegate = null;
        public _DCWGraph3DEvents_ZoomEventHandler m_ZoomDelegate = null;
        public _DCWGraph3DEvents_PanEventHandler m_PanDelegate = null;
        public _DCWGraph3DEvents_RotateEventHandler m_RotateDelegate = null;
        public _DCWGraph3DEvents_CursorChangeEventHandler m_CursorChangeDelegate = null;
        public _DCWGraph3DEvents_ReadyStateChangeEventHandler m_ReadyStateChangeDelegate = null;
        /// <summary>
        /// This is kept for the code that wires up the sink; nothing in this class reads it or
        /// changes it from its initial 0.
        /// </summary>
        public int m_dwCookie = 0;

        /// <summary>
        /// The constructor is internal, so only code in this assembly can create a sink; outside
        /// code receives one already built.
        /// </summary>
        internal _DCWGraph3DEvents_SinkHelper()
        {
        }

        public void Click()
        {
            // Because of the null test, an unsubscribed event is a no-op instead of throwing a
            // NullReferenceException.
            if (m_ClickDelegate != null) m_ClickDelegate();
        }

        public void DblClick()
        {
            if (m_DblClickDelegate != null) m_DblClickDelegate();
        }

        public void MouseMove(short Button, short Shift, int x, int y)
        {
            if (m_MouseMoveDelegate != null) m_MouseMoveDelegate(Button, Shift, x, y);
        }

        public void MouseUp(short Button, short Shift, int x, int y)
        {
            if (m_MouseUpDelegate != null) m_MouseUpDelegate(Button, Shift, x, y);
        }

        public void MouseDown(short Button, short Shift, int x, int y)
        {
            if (m_MouseDownDelegate != null) m_MouseDownDelegate(Button, Shift, x, y);
        }

        public void KeyDown(ref short KeyCode, short Shift)
        {
            // KeyCode is passed by reference, so if the handler sets it to, for example, 0, the
            // caller sees 0 once this call returns.
            if (m_KeyDownDelegate != null) m_KeyDownDelegate(ref KeyCode, Shift);
        }

        public void KeyPress(ref short KeyAscii)
        {
            if (m_KeyPressDelegate != null) m_KeyPressDelegate(ref KeyAscii);
        }

        public void KeyUp(ref short KeyCode, short Shift)
        {
            if (m_KeyUpDelegate != null) m_KeyUpDelegate(ref KeyCode, Shift);
        }

        public void PlotMouseDown(ref short Button, ref short Shift, ref object XPlotCoord, ref object YPlotCoord, ref object ZPlotCoord, ref short substate, ref int XPixel, ref int YPixel)
        {
            // All eight arguments are forwarded by reference, including the object-typed plot
            // coordinates. The handler can read or replace any of them, and the new values flow
            // back to the caller.
            if (m_PlotMouseDownDelegate != null) m_PlotMouseDownDelegate(ref Button, ref Shift, ref XPlotCoord, ref YPlotCoord, ref ZPlotCoord, ref substate, ref XPixel, ref YPixel);
        }

        public void PlotMouseMove(ref short Button, ref short Shift, ref object XPlotCoord, ref object YPlotCoord, ref object ZPlotCoord, ref short substate, ref int XPixel, ref int YPixel)
        {
            if (m_PlotMouseMoveDelegate != null) m_PlotMouseMoveDelegate(ref Button, ref Shift, ref XPlotCoord, ref YPlotCoord, ref ZPlotCoord, ref substate, ref XPixel, ref YPixel);
        }

        public void PlotMouseUp(ref short Button, ref short Shift, ref object XPlotCoord, ref object YPlotCoord, ref object ZPlotCoord, ref short substate, ref int XPixel, ref int YPixel)
        {
            if (m_PlotMouseUpDelegate != null) m_PlotMouseUpDelegate(ref Button, ref Shift, ref XPlotCoord, ref YPlotCoord, ref ZPlotCoord, ref substate, ref XPixel, ref YPixel);
        }

        public void PlotAreaMouseDown(ref short Button, ref short Shift, ref object XNormPos, ref object YNormPos, ref object ZNormPos, ref object Xpos, ref object Ypos, ref object Zpos)
        {
            // This is the same by-reference forwarding as the plot mouse events, with the six
            // position arguments from XNormPos through Zpos typed as object.
            if (m_PlotAreaMouseDownDelegate != null) m_PlotAreaMouseDownDelegate(ref Button, ref Shift, ref XNormPos, ref YNormPos, ref ZNormPos, ref Xpos, ref Ypos, ref Zpos);
        }

        public void PlotAreaMouseMove(ref short Button, ref short Shift, ref object XNormPos, ref object YNormPos, ref object ZNormPos, ref object Xpos, ref object Ypos, ref object Zpos)
        {
            if (m_PlotAreaMouseMoveDelegate != null) m_PlotAreaMouseMoveDelegate(ref Button, ref Shift, ref XNormPos, ref YNormPos, ref ZNormPos, ref Xpos, ref Ypos, ref Zpos);
        }

        public void PlotAreaMouseUp(ref short Button, ref short Shift, ref object XNormPos, ref object YNormPos, ref object ZNormPos, ref object Xpos, ref object Ypos, ref object Zpos)
        {
            if (m_PlotAreaMouseUpDelegate != null) m_PlotAreaMouseUpDelegate(ref Button, ref Shift, ref XNormPos, ref YNormPos, ref ZNormPos, ref Xpos, ref Ypos, ref Zpos);
        }

        public void Zoom(ref object Ratio)
        {
            // Ratio arrives untyped as an object reference, and any value the handler assigns to
            // it is returned to the caller.
            if (m_ZoomDelegate != null) m_ZoomDelegate(ref Ratio);
        }

        public void Pan(ref object PanCordX, ref object PanCordY, ref object PanCordZ)
        {
            if (m_PanDelegate != null) m_PanDelegate(ref PanCordX, ref PanCordY, ref PanCordZ);
        }

        public void Rotate(ref object RotationX, ref object RotationY)
        {
            if (m_RotateDelegate != null) m_RotateDelegate(ref RotationX, ref RotationY);
        }

        public void CursorChange(ref int CursorType, ref double PlotCoordOne, ref double PlotCoordTwo, ref double PlotCoordThree, ref bool Used)
        {
            // Used is a ref bool like the three coordinates, so a handler can set it, and the
            // caller reads the updated value after the delegate returns.
            if (m_CursorChangeDelegate != null) m_CursorChangeDelegate(ref CursorType, ref PlotCoordOne, ref PlotCoordTwo, ref PlotCoordThree, ref Used);
        }

        public void ReadyStateChange()
        {
            // This event takes no arguments, so the only thing that decides whether anything
            // happens is whether a subscriber is present.
            if (m_ReadyStateChangeDelegate != null) m_ReadyStateChangeDelegate();
        }
    }
}
