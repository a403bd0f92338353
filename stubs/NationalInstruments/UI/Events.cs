// Stand-in for NI Measurement Studio UI (NationalInstruments.UI): event arguments and handlers of
// the graphs, cursors and plots, written from how ValteVio's handlers use them.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace NationalInstruments.UI
{
    public delegate void AfterMoveXYCursorEventHandler(object sender, AfterMoveXYCursorEventArgs e);

    public delegate void BeforeDrawXYCursorEventHandler(object sender, BeforeDrawXYCursorEventArgs e);

    public delegate void AfterDrawXYCursorEventHandler(object sender, AfterDrawXYCursorEventArgs e);

    public delegate void AfterDrawXYPlotEventHandler(object sender, AfterDrawXYPlotEventArgs e);

    public delegate void ActionEventHandler(object sender, ActionEventArgs e);

    public delegate void XAxisEventHandler(object sender, XAxisEventArgs e);

    /// <summary>A cursor has moved, by the program (Action.Move) or by a mouse drag (Move while
    /// dragging, DragComplete when the button is released).</summary>
    public class AfterMoveXYCursorEventArgs : EventArgs
    {
        public AfterMoveXYCursorEventArgs(XYCursor cursor, double xPosition, double yPosition, Action action, MouseButtons button)
        {
            Cursor = cursor;
            XPosition = xPosition;
            YPosition = yPosition;
            Action = action;
            Button = button;
        }

        public XYCursor Cursor { get; }

        public double XPosition { get; }

        public double YPosition { get; }

        public Action Action { get; }

        public MouseButtons Button { get; }
    }

    public class BeforeDrawXYCursorEventArgs : EventArgs
    {
        public BeforeDrawXYCursorEventArgs(XYCursor cursor, Graphics graphics)
        {
            Cursor = cursor;
            Graphics = graphics;
        }

        public XYCursor Cursor { get; }

        public Graphics Graphics { get; }
    }

    public class AfterDrawXYCursorEventArgs : EventArgs
    {
        public AfterDrawXYCursorEventArgs(XYCursor cursor, Graphics graphics)
        {
            Cursor = cursor;
            Graphics = graphics;
        }

        public XYCursor Cursor { get; }

        public Graphics Graphics { get; }
    }

    public class AfterDrawXYPlotEventArgs : EventArgs
    {
        public AfterDrawXYPlotEventArgs(XYPlot plot, Graphics graphics)
        {
            Plot = plot;
            Graphics = graphics;
        }

        public XYPlot Plot { get; }

        public Graphics Graphics { get; }
    }

    public class ActionEventArgs : EventArgs
    {
        public ActionEventArgs(GraphAction action)
        {
            Action = action;
        }

        public GraphAction Action { get; }
    }

    /// <summary>An X axis range has changed; Action says whether by zoom, pan or the program.</summary>
    public class XAxisEventArgs : EventArgs
    {
        public XAxisEventArgs(XAxis xAxis, GraphAction action)
        {
            XAxis = xAxis;
            Action = action;
        }

        public XAxis XAxis { get; }

        public GraphAction Action { get; }
    }
}
