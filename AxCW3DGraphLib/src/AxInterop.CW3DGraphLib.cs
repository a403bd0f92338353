#pragma warning disable 1591

namespace AxCW3DGraphLib {
    
    
    /// <summary>
    ///This class contains the wrapper methods to raise each event for the control named AxCWGraph3D2.
    ///</summary>
	[System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
    public class AxCWGraph3D2EventMulticaster :  CW3DGraphLib._DCWGraph3DEvents
    {
        /// <summary>
        /// Assigned only in the constructor. Every event method calls into this object and also
        /// passes it as the sender, so handlers never receive the multicaster itself.
        /// </summary>
        private AxCWGraph3D2 parent;

        ///<summary>
        ///A method for creating the event multicaster and linking the associated axhost to it.
        ///</summary>
        public AxCWGraph3D2EventMulticaster( AxCWGraph3D2 parent)
        {
            this.parent = parent;
        }
        
        public virtual void Click()
        {
            // Events with no arguments get a new plain EventArgs, and nothing is read back after
            // the handlers run.
            System.EventArgs e = new System.EventArgs();
            parent.RaiseOnClickEvent(parent, e);
        }
        
        public virtual void DblClick()
        {
            System.EventArgs e = new System.EventArgs();
            parent.RaiseOnDblClick(parent, e);
        }
        
        public virtual void MouseMove(short button, short shift, int x, int y)
        {
            // Button, shift and coordinates come in by value, so values flow one way only:
            // anything a handler writes into the event-args object is dropped when the method
            // returns.
            _DCWGraph3DEvents_MouseMoveEvent e = new _DCWGraph3DEvents_MouseMoveEvent(button, shift, x, y);
            parent.RaiseOnMouseMoveEvent(parent, e);
        }
        
        public virtual void MouseUp(short button, short shift, int x, int y)
        {
            _DCWGraph3DEvents_MouseUpEvent e = new _DCWGraph3DEvents_MouseUpEvent(button, shift, x, y);
            parent.RaiseOnMouseUpEvent(parent, e);
        }
        
        public virtual void MouseDown(short button, short shift, int x, int y)
        {
            _DCWGraph3DEvents_MouseDownEvent e = new _DCWGraph3DEvents_MouseDownEvent(button, shift, x, y);
            parent.RaiseOnMouseDownEvent(parent, e);
        }
        
        public virtual void KeyDown(ref short keyCode, short shift)
        {
            _DCWGraph3DEvents_KeyDownEvent e = new _DCWGraph3DEvents_KeyDownEvent(keyCode, shift);
            parent.RaiseOnKeyDownEvent(parent, e);
            // Only keyCode is copied back because it is the only ref parameter; shift is passed by
            // value. For example, if a handler sets keyCode to 0, the caller sees 0 after KeyDown
            // returns.
            keyCode = e.keyCode;
        }
        
        public virtual void KeyPress(ref short keyAscii)
        {
            _DCWGraph3DEvents_KeyPressEvent e = new _DCWGraph3DEvents_KeyPressEvent(keyAscii);
            parent.RaiseOnKeyPressEvent(parent, e);
            // Copying keyAscii back lets a handler replace or clear the key before the caller
            // reads it.
            keyAscii = e.keyAscii;
        }
        
        public virtual void KeyUp(ref short keyCode, short shift)
        {
            _DCWGraph3DEvents_KeyUpEvent e = new _DCWGraph3DEvents_KeyUpEvent(keyCode, shift);
            parent.RaiseOnKeyUpEvent(parent, e);
            // Same read-back as KeyDown: keyCode returns to the caller, and changes to shift are
            // lost.
            keyCode = e.keyCode;
        }
        
        public virtual void PlotMouseDown(ref short button, ref short shift, ref object xData, ref object yData, ref object zData, ref short plotIndex, ref int pointI, ref int pointJ)
        {
            _DCWGraph3DEvents_PlotMouseDownEvent e = new _DCWGraph3DEvents_PlotMouseDownEvent(button, shift, xData, yData, zData, plotIndex, pointI, pointJ);
            parent.RaiseOnPlotMouseDown(parent, e);
            // All eight parameters are ref, so all eight are written back, including button and
            // shift. xData, yData and zData are object values, and each is replaced by whatever
            // the handler left in the matching field.
            button = e.button;
            shift = e.shift;
            xData = e.xData;
            yData = e.yData;
            zData = e.zData;
            plotIndex = e.plotIndex;
            pointI = e.pointI;
            pointJ = e.pointJ;
        }
        
        public virtual void PlotMouseMove(ref short button, ref short shift, ref object xData, ref object yData, ref object zData, ref short plotIndex, ref int pointI, ref int pointJ)
        {
            _DCWGraph3DEvents_PlotMouseMoveEvent e = new _DCWGraph3DEvents_PlotMouseMoveEvent(button, shift, xData, yData, zData, plotIndex, pointI, pointJ);
            parent.RaiseOnPlotMouseMove(parent, e);
            // Same read-back as PlotMouseDown. The order of the assignments does not matter,
            // because each one reads a separate field of the same event-args object.
            button = e.button;
            shift = e.shift;
            xData = e.xData;
            yData = e.yData;
            zData = e.zData;
            plotIndex = e.plotIndex;
            pointI = e.pointI;
            pointJ = e.pointJ;
        }
        
        public virtual void PlotMouseUp(ref short button, ref short shift, ref object xData, ref object yData, ref object zData, ref short plotIndex, ref int pointI, ref int pointJ)
        {
            _DCWGraph3DEvents_PlotMouseUpEvent e = new _DCWGraph3DEvents_PlotMouseUpEvent(button, shift, xData, yData, zData, plotIndex, pointI, pointJ);
            parent.RaiseOnPlotMouseUp(parent, e);
            // Same eight-field read-back as the other plot mouse methods.
            button = e.button;
            shift = e.shift;
            xData = e.xData;
            yData = e.yData;
            zData = e.zData;
            plotIndex = e.plotIndex;
            pointI = e.pointI;
            pointJ = e.pointJ;
        }
        
        public virtual void PlotAreaMouseDown(ref short button, ref short shift, ref object xNear, ref object yNear, ref object zNear, ref object xFar, ref object yFar, ref object zFar)
        {
            _DCWGraph3DEvents_PlotAreaMouseDownEvent e = new _DCWGraph3DEvents_PlotAreaMouseDownEvent(button, shift, xNear, yNear, zNear, xFar, yFar, zFar);
            parent.RaiseOnPlotAreaMouseDown(parent, e);
            // The near and far triples are object values. Like button and shift, each is copied
            // back from the event-args object after the handlers return.
            button = e.button;
            shift = e.shift;
            xNear = e.xNear;
            yNear = e.yNear;
            zNear = e.zNear;
            xFar = e.xFar;
            yFar = e.yFar;
            zFar = e.zFar;
        }
        
        public virtual void PlotAreaMouseMove(ref short button, ref short shift, ref object xNear, ref object yNear, ref object zNear, ref object xFar, ref object yFar, ref object zFar)
        {
            _DCWGraph3DEvents_PlotAreaMouseMoveEvent e = new _DCWGraph3DEvents_PlotAreaMouseMoveEvent(button, shift, xNear, yNear, zNear, xFar, yFar, zFar);
            parent.RaiseOnPlotAreaMouseMove(parent, e);
            // Same read-back as PlotAreaMouseDown.
            button = e.button;
            shift = e.shift;
            xNear = e.xNear;
            yNear = e.yNear;
            zNear = e.zNear;
            xFar = e.xFar;
            yFar = e.yFar;
            zFar = e.zFar;
        }
        
        public virtual void PlotAreaMouseUp(ref short button, ref short shift, ref object xNear, ref object yNear, ref object zNear, ref object xFar, ref object yFar, ref object zFar)
        {
            _DCWGraph3DEvents_PlotAreaMouseUpEvent e = new _DCWGraph3DEvents_PlotAreaMouseUpEvent(button, shift, xNear, yNear, zNear, xFar, yFar, zFar);
            parent.RaiseOnPlotAreaMouseUp(parent, e);
            // Same read-back as PlotAreaMouseDown.
            button = e.button;
            shift = e.shift;
            xNear = e.xNear;
            yNear = e.yNear;
            zNear = e.zNear;
            xFar = e.xFar;
            yFar = e.yFar;
            zFar = e.zFar;
        }
        
        public virtual void Zoom(ref object newDistance)
        {
            _DCWGraph3DEvents_ZoomEvent e = new _DCWGraph3DEvents_ZoomEvent(newDistance);
            parent.RaiseOnZoom(parent, e);
            // Reading newDistance back lets a handler replace the value the caller receives when
            // Zoom returns.
            newDistance = e.newDistance;
        }
        
        public virtual void Pan(ref object newXCenter, ref object newYCenter, ref object newZCenter)
        {
            _DCWGraph3DEvents_PanEvent e = new _DCWGraph3DEvents_PanEvent(newXCenter, newYCenter, newZCenter);
            parent.RaiseOnPan(parent, e);
            // The three center values are copied back separately, so a handler may change any one
            // of them and leave the others as they came in.
            newXCenter = e.newXCenter;
            newYCenter = e.newYCenter;
            newZCenter = e.newZCenter;
        }
        
        public virtual void Rotate(ref object newLatitude, ref object newLongitude)
        {
            _DCWGraph3DEvents_RotateEvent e = new _DCWGraph3DEvents_RotateEvent(newLatitude, newLongitude);
            parent.RaiseOnRotate(parent, e);
            // Both angles return to the caller. If a handler leaves them untouched, the caller
            // gets the same values it passed in.
            newLatitude = e.newLatitude;
            newLongitude = e.newLongitude;
        }
        
        public virtual void CursorChange(ref int cursorIndex, ref double xPosition, ref double yPosition, ref double zPosition, ref bool tracking)
        {
            _DCWGraph3DEvents_CursorChangeEvent e = new _DCWGraph3DEvents_CursorChangeEvent(cursorIndex, xPosition, yPosition, zPosition, tracking);
            parent.RaiseOnCursorChange(parent, e);
            // All five values are copied back, including the bool tracking and the double
            // positions, so a handler can change any of them before Zoom, Pan or other callers of
            // CursorChange read them.
            cursorIndex = e.cursorIndex;
            xPosition = e.xPosition;
            yPosition = e.yPosition;
            zPosition = e.zPosition;
            tracking = e.tracking;
        }
        
        public virtual void ReadyStateChange()
        {
            // Handled like Click: a plain EventArgs is raised and no values flow back to the
            // caller.
            System.EventArgs e = new System.EventArgs();
            parent.RaiseOnReadyStateChange(parent, e);
        }
    }
}
