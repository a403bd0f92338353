/*
 * Turns callbacks from a 3D graph ActiveX control into managed events. The multicaster implements
 * the _DCWGraph3DEvents interface, and each callback hands its arguments to the owning AxCWGraph3D
 * through one of that object's Raise methods. Callbacks with parameters get a matching argument
 * class whose public fields can be changed; callbacks without parameters get a new
 * System.EventArgs. For by-reference parameters, each callback copies the argument object's fields
 * back once the Raise call returns, so a handler's changes reach the control. The only state is
 * the parent reference given to the constructor.
 */
namespace AxCW3DGraphLib
{
	using System;
	using System.Windows.Forms;
	using System.Runtime.InteropServices;
	using CW3DGraphLib;

	#region ActiveX Event Classes

	/// <summary>
	/// Filled from the MouseMove callback's by-value parameters, so a handler's changes to these
	/// fields are never sent back to the control.
	/// </summary>
	public class _DCWGraph3DEvents_MouseMoveEvent
	{
		public short button;
		public short shift;
		public int x;
		public int y;
		public _DCWGraph3DEvents_MouseMoveEvent(short button, short shift, int x, int y)
		{
			this.button = button;
			this.shift = shift;
			this.x = x;
			this.y = y;
		}
	}

	/// <summary>
	/// Like the MouseMove arguments: built from by-value parameters and never read back after the
	/// event.
	/// </summary>
	public class _DCWGraph3DEvents_MouseUpEvent
	{
		public short button;
		public short shift;
		public int x;
		public int y;
		public _DCWGraph3DEvents_MouseUpEvent(short button, short shift, int x, int y)
		{
			this.button = button;
			this.shift = shift;
			this.x = x;
			this.y = y;
		}
	}

	/// <summary>
	/// Its parameters are by value too, so the fields are read-only in effect: editing them has no
	/// effect on the control.
	/// </summary>
	public class _DCWGraph3DEvents_MouseDownEvent
	{
		public short button;
		public short shift;
		public int x;
		public int y;
		public _DCWGraph3DEvents_MouseDownEvent(short button, short shift, int x, int y)
		{
			this.button = button;
			this.shift = shift;
			this.x = x;
			this.y = y;
		}
	}

	/// <summary>
	/// Only keyCode is written back after the event; shift arrives by value, so a handler's change
	/// to it is dropped.
	/// </summary>
	public class _DCWGraph3DEvents_KeyDownEvent
	{
		public short keyCode;
		public short shift;
		public _DCWGraph3DEvents_KeyDownEvent(short keyCode, short shift)
		{
			this.keyCode = keyCode;
			this.shift = shift;
		}
	}

	/// <summary>
	/// The single field is written back to the control's by-reference parameter, so a handler can
	/// replace the key value before the control uses it.
	/// </summary>
	public class _DCWGraph3DEvents_KeyPressEvent
	{
		public short keyAscii;
		public _DCWGraph3DEvents_KeyPressEvent(short keyAscii)
		{
			this.keyAscii = keyAscii;
		}
	}

	public class _DCWGraph3DEvents_KeyUpEvent
	{
		public short keyCode;
		public short shift;
		public _DCWGraph3DEvents_KeyUpEvent(short keyCode, short shift)
		{
			this.keyCode = keyCode;
			this.shift = shift;
		}
	}

	/// <summary>
	/// All eight fields are written back to the control's by-reference parameters. The data fields
	/// are typed object because the control passes them as untyped by-reference values.
	/// </summary>
	public class _DCWGraph3DEvents_PlotMouseDownEvent
	{
		public short button;
		public short shift;
		public object xData;
		public object yData;
		public object zData;
		public short plotIndex;
		public int pointI;
		public int pointJ;
		public _DCWGraph3DEvents_PlotMouseDownEvent(short button, short shift, object xData, object yData, object zData, short plotIndex, int pointI, int pointJ)
		{
			this.button = button;
			this.shift = shift;
			this.xData = xData;
			this.yData = yData;
			this.zData = zData;
			this.plotIndex = plotIndex;
			this.pointI = pointI;
			this.pointJ = pointJ;
		}
	}

	/// <summary>
	/// Same layout and write-back as the plot mouse-down arguments, filled by PlotMouseMove.
	/// </summary>
	public class _DCWGraph3DEvents_PlotMouseMoveEvent
	{
		public short button;
		public short shift;
		public object xData;
		public object yData;
		public object zData;
		public short plotIndex;
		public int pointI;
		public int pointJ;
		public _DCWGraph3DEvents_PlotMouseMoveEvent(short button, short shift, object xData, object yData, object zData, short plotIndex, int pointI, int pointJ)
		{
			this.button = button;
			this.shift = shift;
			this.xData = xData;
			this.yData = yData;
			this.zData = zData;
			this.plotIndex = plotIndex;
			this.pointI = pointI;
			this.pointJ = pointJ;
		}
	}

	/// <summary>
	/// Same layout and write-back as the plot mouse-down arguments, filled by PlotMouseUp.
	/// </summary>
	public class _DCWGraph3DEvents_PlotMouseUpEvent
	{
		public short button;
		public short shift;
		public object xData;
		public object yData;
		public object zData;
		public short plotIndex;
		public int pointI;
		public int pointJ;
		public _DCWGraph3DEvents_PlotMouseUpEvent(short button, short shift, object xData, object yData, object zData, short plotIndex, int pointI, int pointJ)
		{
			this.button = button;
			this.shift = shift;
			this.xData = xData;
			this.yData = yData;
			this.zData = zData;
			this.plotIndex = plotIndex;
			this.pointI = pointI;
			this.pointJ = pointJ;
		}
	}

	/// <summary>
	/// Carries two coordinate triples, a near one and a far one, all as object. Every field
	/// including button and shift is written back after the event.
	/// </summary>
	public class _DCWGraph3DEvents_PlotAreaMouseDownEvent
	{
		public short button;
		public short shift;
		public object xNear;
		public object yNear;
		public object zNear;
		public object xFar;
		public object yFar;
		public object zFar;
		public _DCWGraph3DEvents_PlotAreaMouseDownEvent(short button, short shift, object xNear, object yNear, object zNear, object xFar, object yFar, object zFar)
		{
			this.button = button;
			this.shift = shift;
			this.xNear = xNear;
			this.yNear = yNear;
			this.zNear = zNear;
			this.xFar = xFar;
			this.yFar = yFar;
			this.zFar = zFar;
		}
	}

	/// <summary>
	/// Same near/far layout as the mouse-down arguments. PlotAreaMouseMove writes every field back.
	/// </summary>
	public class _DCWGraph3DEvents_PlotAreaMouseMoveEvent
	{
		public short button;
		public short shift;
		public object xNear;
		public object yNear;
		public object zNear;
		public object xFar;
		public object yFar;
		public object zFar;
		public _DCWGraph3DEvents_PlotAreaMouseMoveEvent(short button, short shift, object xNear, object yNear, object zNear, object xFar, object yFar, object zFar)
		{
			this.button = button;
			this.shift = shift;
			this.xNear = xNear;
			this.yNear = yNear;
			this.zNear = zNear;
			this.xFar = xFar;
			this.yFar = yFar;
			this.zFar = zFar;
		}
	}

	/// <summary>
	/// Same near/far layout. PlotAreaMouseUp writes every field back after the handler runs.
	/// </summary>
	public class _DCWGraph3DEvents_PlotAreaMouseUpEvent
	{
		public short button;
		public short shift;
		public object xNear;
		public object yNear;
		public object zNear;
		public object xFar;
		public object yFar;
		public object zFar;
		public _DCWGraph3DEvents_PlotAreaMouseUpEvent(short button, short shift, object xNear, object yNear, object zNear, object xFar, object yFar, object zFar)
		{
			this.button = button;
			this.shift = shift;
			this.xNear = xNear;
			this.yNear = yNear;
			this.zNear = zNear;
			this.xFar = xFar;
			this.yFar = yFar;
			this.zFar = zFar;
		}
	}

	/// <summary>
	/// newDistance is written back after the event, so a handler can substitute the value the
	/// control receives.
	/// </summary>
	public class _DCWGraph3DEvents_ZoomEvent
	{
		public object newDistance;
		public _DCWGraph3DEvents_ZoomEvent(object newDistance)
		{
			this.newDistance = newDistance;
		}
	}

	/// <summary>
	/// All three center values are written back once the event has been raised.
	/// </summary>
	public class _DCWGraph3DEvents_PanEvent
	{
		public object newXCenter;
		public object newYCenter;
		public object newZCenter;
		public _DCWGraph3DEvents_PanEvent(object newXCenter, object newYCenter, object newZCenter)
		{
			this.newXCenter = newXCenter;
			this.newYCenter = newYCenter;
			this.newZCenter = newZCenter;
		}
	}

	/// <summary>
	/// Both angles are written back to the control after the event.
	/// </summary>
	public class _DCWGraph3DEvents_RotateEvent
	{
		public object newLatitude;
		public object newLongitude;
		public _DCWGraph3DEvents_RotateEvent(object newLatitude, object newLongitude)
		{
			this.newLatitude = newLatitude;
			this.newLongitude = newLongitude;
		}
	}

	/// <summary>
	/// The only argument class with double and bool fields. All five fields, including tracking,
	/// are written back by CursorChange.
	/// </summary>
	public class _DCWGraph3DEvents_CursorChangeEvent
	{
		public int cursorIndex;
		public double xPosition;
		public double yPosition;
		public double zPosition;
		public bool tracking;
		public _DCWGraph3DEvents_CursorChangeEvent(int cursorIndex, double xPosition, double yPosition, double zPosition, bool tracking)
		{
			this.cursorIndex = cursorIndex;
			this.xPosition = xPosition;
			this.yPosition = yPosition;
			this.zPosition = zPosition;
			this.tracking = tracking;
		}
	}

	#endregion ActiveX Event Classes

	/// <summary>
	/// With ClassInterfaceType.None no class interface is generated, so COM sees this object only
	/// through the event interface it implements.
	/// </summary>
	[ClassInterface(ClassInterfaceType.None)]
	public class AxCWGraph3DEventMulticaster : _DCWGraph3DEvents
	{
		/// <summary>
		/// Each callback dereferences this reference and also passes it as the event sender. The
		/// constructor does not check it for null.
		/// </summary>
		private AxCWGraph3D parent;
		public AxCWGraph3DEventMulticaster(AxCWGraph3D parent)
		{
			this.parent = parent;
		}

		/// <summary>
		/// Allocates a new empty EventArgs on every call and passes the parent, not the
		/// multicaster, as sender.
		/// </summary>
		public virtual void Click()
		{
			System.EventArgs e = new System.EventArgs();
			parent.RaiseOnClickEvent(parent, e);
		}

		public virtual void DblClick()
		{
			System.EventArgs e = new System.EventArgs();
			parent.RaiseOnDblClick(parent, e);
		}

		/// <summary>
		/// No write-back is needed because all four parameters are by value.
		/// </summary>
		public virtual void MouseMove(short button, short shift, int x, int y)
		{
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

		/// <summary>
		/// Example: the control passes keyCode 65, a handler sets e.keyCode to 0, and the
		/// assignment after the Raise call hands 0 back to the control.
		/// </summary>
		public virtual void KeyDown(ref short keyCode, short shift)
		{
			_DCWGraph3DEvents_KeyDownEvent e = new _DCWGraph3DEvents_KeyDownEvent(keyCode, shift);
			parent.RaiseOnKeyDownEvent(parent, e);
			// Must follow the Raise call. Placed before it, the control would always get its
			// original value back.
			keyCode = e.keyCode;
		}

		public virtual void KeyPress(ref short keyAscii)
		{
			_DCWGraph3DEvents_KeyPressEvent e = new _DCWGraph3DEvents_KeyPressEvent(keyAscii);
			parent.RaiseOnKeyPressEvent(parent, e);
			keyAscii = e.keyAscii;
		}

		/// <summary>
		/// Same pattern as KeyDown: only keyCode is by reference and copied back.
		/// </summary>
		public virtual void KeyUp(ref short keyCode, short shift)
		{
			_DCWGraph3DEvents_KeyUpEvent e = new _DCWGraph3DEvents_KeyUpEvent(keyCode, shift);
			parent.RaiseOnKeyUpEvent(parent, e);
			keyCode = e.keyCode;
		}

		/// <summary>
		/// Builds the argument from the current by-reference values, raises the event, then copies
		/// every field back. Without the copy-back, handler edits would stay in e and never reach
		/// the control.
		/// </summary>
		public virtual void PlotMouseDown(ref short button, ref short shift,
			ref object xData, ref object yData, ref object zData, ref short plotIndex, 
			ref int pointI, ref int pointJ)
		{
			_DCWGraph3DEvents_PlotMouseDownEvent e = new _DCWGraph3DEvents_PlotMouseDownEvent(button, shift, xData, yData, zData, plotIndex, pointI, pointJ);
			parent.RaiseOnPlotMouseDown(parent, e);
			button = e.button;
			shift = e.shift;
			// For object fields the reference held in e is returned. If a handler assigns a new
			// object, the control receives that object; otherwise it gets back what it sent.
			xData = e.xData;
			yData = e.yData;
			zData = e.zData;
			plotIndex = e.plotIndex;
			pointI = e.pointI;
			pointJ = e.pointJ;
		}

		/// <summary>
		/// Identical round trip to PlotMouseDown, raised through RaiseOnPlotMouseMove.
		/// </summary>
		public virtual void PlotMouseMove(ref short button, ref short shift,
			ref object xData, ref object yData, ref object zData, ref short plotIndex,
			ref int pointI, ref int pointJ)
		{
			_DCWGraph3DEvents_PlotMouseMoveEvent e = new _DCWGraph3DEvents_PlotMouseMoveEvent(button, shift, xData, yData, zData, plotIndex, pointI, pointJ);
			parent.RaiseOnPlotMouseMove(parent, e);
			button = e.button;
			shift = e.shift;
			xData = e.xData;
			yData = e.yData;
			zData = e.zData;
			plotIndex = e.plotIndex;
			pointI = e.pointI;
			pointJ = e.pointJ;
		}

		/// <summary>
		/// Identical round trip to PlotMouseDown, raised through RaiseOnPlotMouseUp.
		/// </summary>
		public virtual void PlotMouseUp(ref short button, ref short shift,
			ref object xData, ref object yData, ref object zData, ref short plotIndex,
			ref int pointI, ref int pointJ)
		{
			_DCWGraph3DEvents_PlotMouseUpEvent e = new _DCWGraph3DEvents_PlotMouseUpEvent(button, shift, xData, yData, zData, plotIndex, pointI, pointJ);
			parent.RaiseOnPlotMouseUp(parent, e);
			button = e.button;
			shift = e.shift;
			xData = e.xData;
			yData = e.yData;
			zData = e.zData;
			plotIndex = e.plotIndex;
			pointI = e.pointI;
			pointJ = e.pointJ;
		}

		/// <summary>
		/// Copies all eight by-reference values, including both coordinate triples, into the
		/// argument and back out after RaiseOnPlotAreaMouseDown returns.
		/// </summary>
		public virtual void PlotAreaMouseDown(ref short button, ref short shift,
			ref object xNear, ref object yNear, ref object zNear, ref object xFar, 
			ref object yFar, ref object zFar)
		{
			_DCWGraph3DEvents_PlotAreaMouseDownEvent e = new _DCWGraph3DEvents_PlotAreaMouseDownEvent(button, shift, xNear, yNear, zNear, xFar, yFar, zFar);
			parent.RaiseOnPlotAreaMouseDown(parent, e);
			button = e.button;
			shift = e.shift;
			xNear = e.xNear;
			yNear = e.yNear;
			zNear = e.zNear;
			xFar = e.xFar;
			yFar = e.yFar;
			zFar = e.zFar;
		}

		/// <summary>
		/// Same eight-value round trip as PlotAreaMouseDown, for the move callback.
		/// </summary>
		public virtual void PlotAreaMouseMove(ref short button, ref short shift,
			ref object xNear, ref object yNear, ref object zNear, ref object xFar,
			ref object yFar, ref object zFar)
		{
			_DCWGraph3DEvents_PlotAreaMouseMoveEvent e = new _DCWGraph3DEvents_PlotAreaMouseMoveEvent(button, shift, xNear, yNear, zNear, xFar, yFar, zFar);
			parent.RaiseOnPlotAreaMouseMove(parent, e);
			button = e.button;
			shift = e.shift;
			xNear = e.xNear;
			yNear = e.yNear;
			zNear = e.zNear;
			xFar = e.xFar;
			yFar = e.yFar;
			zFar = e.zFar;
		}

		/// <summary>
		/// Same eight-value round trip as PlotAreaMouseDown, for the up callback.
		/// </summary>
		public virtual void PlotAreaMouseUp(ref short button, ref short shift,
			ref object xNear, ref object yNear, ref object zNear, ref object xFar,
			ref object yFar, ref object zFar)
		{
			_DCWGraph3DEvents_PlotAreaMouseUpEvent e = new _DCWGraph3DEvents_PlotAreaMouseUpEvent(button, shift, xNear, yNear, zNear, xFar, yFar, zFar);
			parent.RaiseOnPlotAreaMouseUp(parent, e);
			button = e.button;
			shift = e.shift;
			xNear = e.xNear;
			yNear = e.yNear;
			zNear = e.zNear;
			xFar = e.xFar;
			yFar = e.yFar;
			zFar = e.zFar;
		}

		/// <summary>
		/// One-value round trip: whatever e.newDistance holds after the event goes back to the
		/// control.
		/// </summary>
		public virtual void Zoom(ref object newDistance)
		{
			_DCWGraph3DEvents_ZoomEvent e = new _DCWGraph3DEvents_ZoomEvent(newDistance);
			parent.RaiseOnZoom(parent, e);
			newDistance = e.newDistance;
		}

		/// <summary>
		/// Writes back the three center values after RaiseOnPan, in the x, y, z order they were
		/// received.
		/// </summary>
		public virtual void Pan(ref object newXCenter, ref object newYCenter,
			ref object newZCenter)
		{
			_DCWGraph3DEvents_PanEvent e = new _DCWGraph3DEvents_PanEvent(newXCenter, newYCenter, newZCenter);
			parent.RaiseOnPan(parent, e);
			newXCenter = e.newXCenter;
			newYCenter = e.newYCenter;
			newZCenter = e.newZCenter;
		}

		/// <summary>
		/// Writes back both angles after RaiseOnRotate.
		/// </summary>
		public virtual void Rotate(ref object newLatitude, ref object newLongitude)
		{
			_DCWGraph3DEvents_RotateEvent e = new _DCWGraph3DEvents_RotateEvent(newLatitude, newLongitude);
			parent.RaiseOnRotate(parent, e);
			newLatitude = e.newLatitude;
			newLongitude = e.newLongitude;
		}

		/// <summary>
		/// Every parameter is by reference. Example: a handler that sets e.tracking to false and
		/// e.xPosition to 2.5 makes the control receive false and 2.5 in those parameters.
		/// </summary>
		public virtual void CursorChange(ref int cursorIndex, ref double xPosition,
			ref double yPosition, ref double zPosition, ref bool tracking)
		{
			_DCWGraph3DEvents_CursorChangeEvent e = new _DCWGraph3DEvents_CursorChangeEvent(cursorIndex, xPosition, yPosition, zPosition, tracking);
			parent.RaiseOnCursorChange(parent, e);
			cursorIndex = e.cursorIndex;
			xPosition = e.xPosition;
			yPosition = e.yPosition;
			zPosition = e.zPosition;
			tracking = e.tracking;
		}

		/// <summary>
		/// Like Click: no parameters, so a fresh EventArgs is passed and there is nothing to write
		/// back.
		/// </summary>
		public virtual void ReadyStateChange()
		{
			System.EventArgs e = new System.EventArgs();
			parent.RaiseOnReadyStateChange(parent, e);
		}
	}
}
