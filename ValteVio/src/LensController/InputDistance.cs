using System;
using System.Windows.Forms;

namespace ValteVio.LensController
{
    /// <summary>
    /// Asks for a lens working distance in mm, starting from the value shown by the caller. The
    /// SPEA window also takes the X stage angle in degrees with it. On OK the entry is in
    /// inDistance; on Cancel inDistance keeps the starting value.
    /// </summary>
    public partial class InputDistance : DevExpress.XtraEditors.XtraForm
    {
        public double inDistance;

        public InputDistance(double Distance)
        {
            InitializeComponent();
            inDistance = Distance;
            // A start value the box cannot hold (NaN or out of its range) is shown clamped.
            if (double.IsNaN(Distance)) Distance = 0;
            numDistance.Value = (decimal)Math.Max((double)numDistance.Minimum, Math.Min((double)numDistance.Maximum, Distance));
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            inDistance = (double)numDistance.Value;
            DialogResult = DialogResult.OK;
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }
    }
}
