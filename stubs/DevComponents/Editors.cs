// Stand-in for DevComponents Editors (namespace DevComponents.Editors), written from how ValteVio
// uses it: DoubleInput, a number box with a double Value kept between MinValue and MaxValue and
// shown with DisplayFormat, and ComboItem, a text item for ComboBoxEx.

using System;
using System.Globalization;
using System.Windows.Forms;
using DevComponents.DotNetBar;

namespace DevComponents.Editors
{
    public class ComboItem
    {
        public string Text { get; set; } = "";

        public override string ToString()
        {
            return Text;
        }
    }

    public class InputButtonSettings
    {
        public eShortcut Shortcut { get; set; }
    }

    /// <summary>
    /// A NumericUpDown that works in double. A value outside MinValue..MaxValue is clamped, not
    /// refused; ValueChanged is raised when Value changes.
    /// </summary>
    public class DoubleInput : NumericUpDown
    {
        private double minValue = double.MinValue;
        private double maxValue = double.MaxValue;
        private string displayFormat = "";

        public DoubleInput()
        {
            base.Minimum = decimal.MinValue;
            base.Maximum = decimal.MaxValue;
            base.Value = 0;
        }

        public new double Value
        {
            get { return (double)base.Value; }
            set { base.Value = ToDecimal(Math.Max(minValue, Math.Min(maxValue, value))); }
        }

        public double MinValue
        {
            get { return minValue; }
            set
            {
                minValue = value;
                if (maxValue < minValue) maxValue = minValue;
                ApplyRange();
            }
        }

        public double MaxValue
        {
            get { return maxValue; }
            set
            {
                maxValue = value;
                if (minValue > maxValue) minValue = maxValue;
                ApplyRange();
            }
        }

        public new double Increment
        {
            get { return (double)base.Increment; }
            set { base.Increment = ToDecimal(Math.Abs(value)); }
        }

        /// <summary>A numeric format string for the shown value, such as "F3".</summary>
        public string DisplayFormat
        {
            get { return displayFormat; }
            set
            {
                displayFormat = value ?? "";
                UpdateEditText();
            }
        }

        public bool ShowUpDown { get; set; }

        public ElementStyle BackgroundStyle { get; } = new ElementStyle();

        public InputButtonSettings ButtonFreeText { get; } = new InputButtonSettings();

        private void ApplyRange()
        {
            decimal min = ToDecimal(minValue), max = ToDecimal(maxValue);
            // Widen first, so the new range never starts out inverted.
            base.Minimum = decimal.MinValue;
            base.Maximum = max;
            base.Minimum = min;
        }

        private static decimal ToDecimal(double d)
        {
            if (double.IsNaN(d)) return 0;
            if (d >= (double)decimal.MaxValue) return decimal.MaxValue;
            if (d <= (double)decimal.MinValue) return decimal.MinValue;
            return (decimal)d;
        }

        protected override void UpdateEditText()
        {
            if (displayFormat.Length == 0)
            {
                base.UpdateEditText();
                return;
            }
            if (UserEdit) ParseEditText();
            ChangingText = true;
            Text = ((double)base.Value).ToString(displayFormat, CultureInfo.CurrentCulture);
        }
    }
}
