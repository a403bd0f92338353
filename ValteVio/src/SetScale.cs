using System;
using System.Windows.Forms;
using NationalInstruments.UI;

namespace ValteVio
{
    /// <summary>
    /// Manual axis ranges of a data window's spectrum graph. OK fixes both axes to the entered
    /// ranges and puts the window in manual scale mode, so later range resets keep them until the
    /// window's Reset.
    /// </summary>
    public partial class SetScale : DevExpress.XtraEditors.XtraForm
    {
        private Data pParent;

        public SetScale(Data parent)
        {
            InitializeComponent();
            pParent = parent;
            SetValue(numXMin, pParent.xAxis1.Range.Minimum);
            SetValue(numXMax, pParent.xAxis1.Range.Maximum);
            SetValue(numYMin, pParent.yAxis1.Range.Minimum);
            SetValue(numYMax, pParent.yAxis1.Range.Maximum);
        }

        private static void SetValue(NumericUpDown num, double value)
        {
            num.Value = Math.Max(num.Minimum, Math.Min(num.Maximum, (decimal)value));
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            if (numXMax.Value <= numXMin.Value || numYMax.Value <= numYMin.Value)
            {
                MessageBox.Show("The maximum must be greater than the minimum.", "Invalid value", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            pParent.bmanalScaleMode = true;
            pParent.XRangeMin = (double)numXMin.Value;
            pParent.XRangeMax = (double)numXMax.Value;
            // The window keeps its Y range in whole counts.
            pParent.YRangeMin = (int)Math.Floor(numYMin.Value);
            pParent.YRangeMax = (int)Math.Ceiling(numYMax.Value);
            pParent.xAxis1.Mode = AxisMode.Fixed;
            pParent.yAxis1.Mode = AxisMode.Fixed;
            pParent.xAxis1.Range = new Range(pParent.XRangeMin, pParent.XRangeMax);
            pParent.yAxis1.Range = new Range((double)numYMin.Value, (double)numYMax.Value);
            DialogResult = DialogResult.OK;
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }
    }
}
