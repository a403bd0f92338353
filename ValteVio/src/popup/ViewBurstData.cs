using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using ValteVio.SocketCom;

namespace ValteVio.popup
{
    /// <summary>
    /// Onboard RAM (burst) of an Ethernet spectrometer: Start makes the device record Count
    /// spectra into its memory, Read transfers them; each can be viewed and all saved as CSV. The
    /// data window opens it only while it is not measuring.
    /// </summary>
    public partial class ViewBurstData : DevExpress.XtraEditors.XtraForm
    {
        private const int TimeOut = 3000;
        private int CurrentCh;
        private double[][] m_BurstData = new double[0][];

        public ViewBurstData(int Channel)
        {
            InitializeComponent();
            CurrentCh = Channel;
        }

        private SocketComm Device
        {
            get { return MDIMainFrm.m_SpectraData[CurrentCh]?.pDataProcessing?.TCPToolBoxDev; }
        }

        /// <summary>
        /// Each burst spectrum starts with the device's header and optical black words, as the
        /// live spectra do; the pixels follow them.
        /// </summary>
        private int DummyPixel
        {
            get { return MDIMainFrm.m_SpectraData[CurrentCh]?.pDataProcessing?.dummyPixel ?? 0; }
        }

        private void btnStart_Click(object sender, EventArgs e)
        {
            if (Device == null)
            {
                MessageBox.Show("The onboard memory is only on Ethernet devices.", "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            // numMode is sent as the mode byte of the start request. The request is only sent;
            // the device's answer (count and length of the spectra) makes a new list.
            List<double[]> before = Device.TCPBurstDataList;
            int ret = Device.startTCPBurstData((int)numMode.Value, (int)numCount.Value, TimeOut);
            DateTime end = DateTime.Now.AddMilliseconds(TimeOut);
            while (ret >= 0 && Device.TCPBurstDataList == before && DateTime.Now < end) Thread.Sleep(10);
            if (ret >= 0 && Device.TCPBurstDataList == before) ret = (int)SocketComm.ErrorCode.OES_DATA_TIMEOUT;
            if (ret < 0) MessageBox.Show("Burst start failed (" + ((SocketComm.ErrorCode)ret).ToString() + ")", "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            else btnRead.Enabled = true;
        }

        private void btnRead_Click(object sender, EventArgs e)
        {
            // The device answers the start request with the number and length of the spectra it
            // holds; until then there is nothing to read.
            if (Device == null || Device.TCPBurstDataList == null)
            {
                MessageBox.Show("No burst data has been started.", "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            int count = Math.Min((int)numCount.Value, Device.BurstDataCnt);
            double[][] data = new double[count][];
            Cursor = Cursors.WaitCursor;
            int ret = Device.getTCPBurstData(data, count, TimeOut);
            Cursor = Cursors.Default;
            if (ret < 0)
            {
                MessageBox.Show("Burst read failed (" + ((SocketComm.ErrorCode)ret).ToString() + ")", "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            m_BurstData = data;
            numIndex.Maximum = Math.Max(1, count);
            numIndex.Value = 1;
            btnSave.Enabled = count > 0;
            PlotBurst();
        }

        private void numIndex_ValueChanged(object sender, EventArgs e)
        {
            PlotBurst();
        }

        private void PlotBurst()
        {
            int index = (int)numIndex.Value - 1;
            if (index >= m_BurstData.Length || m_BurstData[index] == null) return;
            double[] y = m_BurstData[index];
            double[] wl = DeviceInit.m_CurrentData[CurrentCh].WLTable;
            int len = Math.Min(y.Length - DummyPixel, wl.Length);
            BurstPlot.ClearData();
            BurstPlot.PlotXY(wl, y.Skip(DummyPixel).ToArray(), 0, len);
        }

        /// <summary>
        /// One row per pixel: the wavelength, then every spectrum read.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            SaveFileDialog fd = new SaveFileDialog();
            fd.Filter = "CSV|*.csv";
            fd.FileName = "BurstData_" + DateTime.Now.ToString("yyyyMMddHHmmss");
            if (fd.ShowDialog(this) != DialogResult.OK) return;

            double[] wl = DeviceInit.m_CurrentData[CurrentCh].WLTable;
            int len = wl.Length;
            foreach (double[] spectrum in m_BurstData) len = Math.Min(len, spectrum.Length - DummyPixel);
            StringBuilder sb = new StringBuilder("Wavelength");
            for (int j = 0; j < m_BurstData.Length; j++) sb.Append("," + (j + 1).ToString());
            sb.AppendLine();
            for (int i = 0; i < len; i++)
            {
                sb.Append(wl[i].ToString());
                for (int j = 0; j < m_BurstData.Length; j++) sb.Append("," + m_BurstData[j][i + DummyPixel].ToString());
                sb.AppendLine();
            }
            try
            {
                File.WriteAllText(fd.FileName, sb.ToString());
            }
            catch (IOException ex)
            {
                MessageBox.Show(ex.Message, "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }
    }
}
