using System;
using System.Windows.Forms;

namespace ValteVio.LensController
{
    /// <summary>
    /// Asks for a lens actuator position in mm, starting from the position shown by the
    /// calibration window. On OK the entry is in inPositionVal; on Cancel it keeps the starting
    /// value.
    /// </summary>
    public partial class ActuatorPos : DevExpress.XtraEditors.XtraForm
    {
        public double inPositionVal;

        public ActuatorPos(double Position)
        {
            InitializeComponent();
            inPositionVal = Position;
            // A start value the box cannot hold (NaN or out of its range) is shown clamped.
            if (double.IsNaN(Position)) Position = 0;
            numPosition.Value = (decimal)Math.Max((double)numPosition.Minimum, Math.Min((double)numPosition.Maximum, Position));
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            inPositionVal = (double)numPosition.Value;
            DialogResult = DialogResult.OK;
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }
    }
}
