// Stand-in for NI Measurement Studio UI (NationalInstruments.UI): small value types (Range,
// FormatString, NumericFormatMode, AnnotationCaptionAlignment, color map entries), written from
// how ValteVio uses them.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;

namespace NationalInstruments.UI
{
    /// <summary>An immutable axis range, Minimum to Maximum.</summary>
    [Serializable]
    public sealed class Range
    {
        public Range(double minimum, double maximum)
        {
            Minimum = minimum;
            Maximum = maximum;
        }

        public double Minimum { get; }

        public double Maximum { get; }

        /// <summary>Parses "minimum, maximum" as the designer writes it.</summary>
        public static Range Parse(string s)
        {
            if (s == null) throw new ArgumentNullException(nameof(s));
            string[] parts = s.Split(new[] { ',', ';' }, StringSplitOptions.RemoveEmptyEntries);
            if (parts.Length != 2) throw new FormatException("A range is written as \"minimum, maximum\": " + s);
            return new Range(double.Parse(parts[0].Trim(), CultureInfo.InvariantCulture), double.Parse(parts[1].Trim(), CultureInfo.InvariantCulture));
        }

        public override bool Equals(object obj)
        {
            Range r = obj as Range;
            return r != null && r.Minimum.Equals(Minimum) && r.Maximum.Equals(Maximum);
        }

        public override int GetHashCode()
        {
            return Minimum.GetHashCode() ^ (Maximum.GetHashCode() * 397);
        }

        public override string ToString()
        {
            return Minimum.ToString(CultureInfo.InvariantCulture) + ", " + Maximum.ToString(CultureInfo.InvariantCulture);
        }
    }

    /// <summary>How a value is turned into a label: a mode and a .NET format string.</summary>
    public sealed class FormatString
    {
        public FormatString(FormatStringMode mode, string format)
        {
            Mode = mode;
            Format = format;
        }

        internal FormatStringMode Mode { get; }

        internal string Format { get; }

        /// <summary>DateTime mode reads the value as seconds (the trend axes hold elapsed seconds).</summary>
        internal string FormatValue(double value)
        {
            try
            {
                if (Mode == FormatStringMode.DateTime)
                    return new DateTime(0).AddSeconds(Math.Max(0.0, value)).ToString(Format, CultureInfo.CurrentCulture);
                return value.ToString(Format, CultureInfo.CurrentCulture);
            }
            catch (Exception)
            {
                return value.ToString(CultureInfo.CurrentCulture);
            }
        }
    }

    /// <summary>The number format used when the user edits an axis range.</summary>
    public sealed class NumericFormatMode
    {
        private NumericFormatMode(string format)
        {
            Format = format;
        }

        internal string Format { get; }

        public static NumericFormatMode CreateGenericMode(string format)
        {
            return new NumericFormatMode(format);
        }
    }

    /// <summary>Where an annotation caption sits, relative to its point.</summary>
    public sealed class AnnotationCaptionAlignment
    {
        public AnnotationCaptionAlignment(BoundsAlignment alignment, float xOffset, float yOffset)
        {
            Alignment = alignment;
            XOffset = xOffset;
            YOffset = yOffset;
        }

        internal BoundsAlignment Alignment { get; }

        internal float XOffset { get; }

        internal float YOffset { get; }
    }

    /// <summary>One value-to-color step of a color scale.</summary>
    public sealed class ColorMapEntry
    {
        public ColorMapEntry(double value, Color color)
        {
            Value = value;
            Color = color;
        }

        internal double Value { get; }

        internal Color Color { get; }
    }

    /// <summary>A set of color map entries built from parallel value and color arrays.</summary>
    public sealed class IntensityColorMap
    {
        private readonly List<ColorMapEntry> entries = new List<ColorMapEntry>();

        public IntensityColorMap(double[] values, Color[] colors)
        {
            if (values == null) throw new ArgumentNullException(nameof(values));
            if (colors == null) throw new ArgumentNullException(nameof(colors));
            if (values.Length != colors.Length) throw new ArgumentException("values and colors must have the same length");
            for (int i = 0; i < values.Length; i++) entries.Add(new ColorMapEntry(values[i], colors[i]));
        }

        internal IList<ColorMapEntry> Entries
        {
            get { return entries; }
        }
    }
}
