using System;
using System.Windows.Forms;

namespace ValteVio.popup
{
    /// <summary>
    /// SPEA vision window. While distance_update runs it shows where the SPEA head looks: the X
    /// stage position and the working distance of the lens, as its SPEA window holds them.
    /// </summary>
    public partial class IcVision : DevExpress.XtraEditors.XtraForm
    {
        private int CurrentCh;

        public IcVision(int Channel)
        {
            InitializeComponent();
            CurrentCh = Channel;
        }

        private void distance_update_Tick(object sender, EventArgs e)
        {
            // A SPEA head on USB has window 0; one on Ethernet is kept at its slot minus 20.
            DataSROES sroes = CurrentCh >= 20 ? MDIMainFrm.m_TCPSROESData[CurrentCh - 20] : MDIMainFrm.m_SROESData[0];
            if (sroes == null || sroes.pDataProcessing == null) return;
            lbPosX.Text = sroes.pDataProcessing.CurrentPosX.ToString("F2");
            lbDistance.Text = sroes.pDataProcessing.WorkingDistance.ToString("F1") + " mm";
        }

        private void IcVision_FormClosed(object sender, FormClosedEventArgs e)
        {
            distance_update.Enabled = false;
        }
    }
}
