using System;
using System.Windows.Forms;

namespace ValteVio.popup
{
    /// <summary>
    /// Intensity of each photodiode of a spectral photodiode array (MPS7), one row per diode with
    /// its wavelength. The data window hands every new frame to MultiPDIntensityDisplay while this
    /// window is visible.
    /// </summary>
    public partial class ViewPDST : DevExpress.XtraEditors.XtraForm
    {
        private int CurrentCh;

        public ViewPDST(int Channel)
        {
            InitializeComponent();
            CurrentCh = Channel;
        }

        public void MultiPDIntensityDisplay(double[] intensity)
        {
            int count = Math.Min(DeviceInit.PixelCnt[CurrentCh], intensity.Length);
            listPD.BeginUpdate();
            while (listPD.Items.Count > count) listPD.Items.RemoveAt(listPD.Items.Count - 1);
            for (int i = 0; i < count; i++)
            {
                if (i == listPD.Items.Count)
                    listPD.Items.Add(new ListViewItem(new[] { "PD" + (i + 1).ToString(), "", "" }));
                listPD.Items[i].SubItems[1].Text = DeviceInit.m_CurrentData[CurrentCh].WLTable[i].ToString("F1");
                listPD.Items[i].SubItems[2].Text = intensity[i].ToString("F2");
            }
            listPD.EndUpdate();
        }
    }
}
