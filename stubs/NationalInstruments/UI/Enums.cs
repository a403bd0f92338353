// Stand-in for NI Measurement Studio UI (NationalInstruments.UI): the enumerations, written from
// how ValteVio uses them; only the values the program names (plus the graph's own defaults).
using System;

namespace NationalInstruments.UI
{
    public enum AxisMode
    {
        AutoScaleLoose,
        AutoScaleExact,
        AutoScaleVisibleLoose,
        AutoScaleVisibleExact,
        AutoScaleOnUpdate,
        Fixed,
        StripChart,
        ScopeChart
    }

    [Flags]
    public enum GraphInteractionModes
    {
        None = 0,
        ZoomX = 0x1,
        ZoomY = 0x2,
        ZoomAroundPoint = 0x4,
        PanX = 0x8,
        PanY = 0x10,
        DragCursor = 0x20,
        DragAnnotationCaption = 0x40,
        EditRange = 0x80,
        AllInteractions = 0xFF
    }

    public enum GraphDefaultInteractionMode
    {
        ZoomXY,
        ZoomX,
        ZoomY,
        ZoomAroundPoint,
        DragAnnotationCaption,
        None
    }

    /// <summary>What a graph interaction did (XAxisRangeChanged, Zoom).</summary>
    public enum GraphAction
    {
        None,
        Zoom,
        Pan
    }

    /// <summary>What the user or the program did to a cursor (AfterMove).</summary>
    public enum Action
    {
        Move,
        DragComplete
    }

    public enum CursorSnapMode
    {
        ToPlot,
        NearestPoint,
        Floating,
        Fixed
    }

    public enum CursorCrosshairMode
    {
        Both,
        CaptionHead,
        None
    }

    public enum XYCursorLabelDisplay
    {
        ShowXAndY,
        ShowX,
        XValueOnly
    }

    public enum LineStyle
    {
        Solid,
        Dot,
        None
    }

    public enum PointStyle
    {
        None,
        Cross,
        EmptySquare,
        SolidSquare,
        SolidDiamond
    }

    public enum PlotFillMode
    {
        None,
        FillToBase
    }

    public enum XYPlotFillBase
    {
        Bottom,
        XValue,
        YValue,
        YAxisBase,
        YAxisRange,
        ZeroLine,
        BothPositiveAndNegativeAreas
    }

    public enum ColorPrecedence
    {
        PlotLevel,
        UserColor,
        UserDefinedColor
    }

    public enum Border
    {
        None,
        Solid,
        Etched
    }

    public enum FormatStringMode
    {
        General,
        Numeric,
        Fixed,
        DateTime
    }

    public enum AnnotationToolTipMode
    {
        None,
        Show,
        LineAtMouse
    }

    public enum BoundsAlignment
    {
        Auto,
        None,
        TopLeft
    }

    public enum PointAlignment
    {
        TopLeft,
        TopCenter
    }

    public enum ArrowStyle
    {
        None,
        Open,
        EmptyTriangle
    }

    public enum ShapeStyle
    {
        Oval,
        Rectangle
    }

    public enum ScaleType
    {
        Linear,
        Logarithmic
    }

    public enum YAxisPosition
    {
        Left,
        Right
    }

    public enum ColorScalePosition
    {
        Right,
        Top
    }
}
