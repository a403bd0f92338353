using System;
using System.Windows.Forms;

namespace ValteVio.popup
{
    /// <summary>
    /// TE cooler set point and balance of the NIR USB device (SM301). While the data window
    /// measures, the values are queued for its worker (SetTecOK, balanceOK) as the toolbar does;
    /// otherwise they are sent at once.
    /// </summary>
    public partial class TEBalance : DevExpress.XtraEditors.XtraForm
    {
        private int CurrentCh;

        public TEBalance(int Channel)
        {
            InitializeComponent();
            CurrentCh = Channel;
        }

        /// <summary>
        /// The data window may make this dialog before it is listed in m_SpectraData, so the
        /// current values are read when it is shown.
        /// </summary>
        private void TEBalance_Load(object sender, EventArgs e)
        {
            DataProcessing dp = MDIMainFrm.m_SpectraData[CurrentCh].pDataProcessing;
            numTemp.Value = Math.Max(numTemp.Minimum, Math.Min(numTemp.Maximum, (decimal)dp.setTemp));
            numSkim.Value = Math.Max(numSkim.Minimum, Math.Min(numSkim.Maximum, (decimal)dp.iGSKIM));
        }

        private void btnSetTemp_Click(object sender, EventArgs e)
        {
            DataProcessing dp = MDIMainFrm.m_SpectraData[CurrentCh].pDataProcessing;
            dp.setTemp = (double)numTemp.Value;
            // The worker applies the set point only while the cooler is on (stTEC).
            if (dp.ThreadData != null) dp.SetTecOK = true;
            else if (dp.stTEC)
            {
                DeviceInit.m_KSPLIB301USB.TECoolerPWR(0, 1);
                DeviceInit.m_KSPLIB301USB.SetTECoolerEx(0, dp.setTemp);
            }
        }

        private void btnBalance_Click(object sender, EventArgs e)
        {
            DataProcessing dp = MDIMainFrm.m_SpectraData[CurrentCh].pDataProcessing;
            dp.iGSKIM = (int)numSkim.Value;
            if (dp.ThreadData != null && dp.ThreadData.IsBusy) dp.balanceOK = true;
            else DeviceInit.m_KSPLIB301USB.BalanceEx(0, dp.iGSKIM);
        }
    }
}
