// Stand-in for NI Measurement Studio UI (NationalInstruments.UI): graph annotations
// (XYAnnotation, XYPointAnnotation) and legend items, written from how ValteVio uses them. They
// keep what the program gives them; the graph draws a point annotation as its shape and caption.
using System;
using System.Drawing;

namespace NationalInstruments.UI
{
    public abstract class XYAnnotation : ControlEntity
    {
        private string caption = "";

        public XAxis XAxis { get; set; }

        public YAxis YAxis { get; set; }

        public string Caption
        {
            get { return caption; }
            set { caption = value ?? ""; OnChanged(); }
        }

        public AnnotationCaptionAlignment CaptionAlignment { get; set; } = new AnnotationCaptionAlignment(BoundsAlignment.Auto, 0F, 0F);

        public Font CaptionFont { get; set; }

        public Color CaptionForeColor { get; set; } = Color.Black;

        /// <summary>Rotation of the caption in degrees.</summary>
        public float CaptionAngle { get; set; }

        public bool ArrowVisible { get; set; } = true;

        public Color ArrowColor { get; set; } = Color.Black;

        public Size ArrowHeadSize { get; set; } = new Size(7, 7);

        public ArrowStyle ArrowHeadStyle { get; set; } = ArrowStyle.Open;

        public Size ArrowTailSize { get; set; } = new Size(7, 7);

        public string ToolTip { get; set; } = "";

        public AnnotationToolTipMode ToolTipMode { get; set; } = AnnotationToolTipMode.None;
    }

    /// <summary>An annotation that marks one point (XPosition, YPosition) in axis units.</summary>
    public class XYPointAnnotation : XYAnnotation
    {
        private double xPosition;
        private double yPosition;

        public XYPointAnnotation()
        {
        }

        public double XPosition
        {
            get { return xPosition; }
            set { xPosition = value; OnChanged(); }
        }

        public double YPosition
        {
            get { return yPosition; }
            set { yPosition = value; OnChanged(); }
        }

        public bool ShapeVisible { get; set; } = true;

        public ShapeStyle ShapeStyle { get; set; } = ShapeStyle.Oval;

        public Size ShapeSize { get; set; } = new Size(5, 5);

        public Color ShapeFillColor { get; set; } = Color.Transparent;

        public Color ShapeLineColor { get; set; } = Color.Black;
    }

    /// <summary>One entry of a Legend: a text and the plot whose line it shows.</summary>
    public class LegendItem : ControlEntity
    {
        private string text = "";
        private Plot source;

        public string Text
        {
            get { return text; }
            set { text = value ?? ""; OnChanged(); }
        }

        public Plot Source
        {
            get { return source; }
            set { source = value; OnChanged(); }
        }
    }
}
