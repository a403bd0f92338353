using System;
using System.Text;
using System.Windows.Forms;
using DevComponents.AdvTree;

namespace ValteVio.popup
{
    /// <summary>
    /// Registers a monochromator with a single detector. The device takes slot 25 +
    /// DETECTORDevNum, its serial is "detector-monochromator" as DETDevSave splits it, and its node
    /// is appended to the explorer's node_Detector with Name = slot - 25. On OK the explorer opens
    /// its data form and writes DETDev.config.
    /// </summary>
    public partial class DetectorCreate : DevExpress.XtraEditors.XtraForm
    {
        public DetectorCreate()
        {
            InitializeComponent();
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            string detector = strDetector.Text.Trim();
            string mono = strMonochromator.Text.Trim();
            if (strModel.Text.Trim() == "" || detector == "" || mono == "" || detector.Contains("-") || mono.Contains("-"))
            {
                MessageBox.Show("Enter the model, the detector and the monochromator (without '-').", "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            // Filled as DeviceInit fills a slot loaded from DETDev.config: the "pixels" are the
            // scan points from the start to the end wavelength of the slot's settings.
            int slot = 25 + DeviceInit.DETECTORDevNum;
            MDIMainFrm.Properties p = MDIMainFrm.m_properties[slot];
            p.strModel = new StringBuilder(strModel.Text.Trim(), 32);
            p.strSerial = new StringBuilder(detector + "-" + mono, 32);
            p.DETMonoCOM = (int)numCOM.Value;
            p.eCCDType = MDIMainFrm.CCDType.SP_SINGLE_DET;
            p.eAPPType = MDIMainFrm.APPType.SP_SPECTROMETER;
            p.eViewParent = MDIMainFrm.ViewParent.None;
            p.strDeviceType = "DETECTOR";
            DeviceInit.m_xmlProperty.LoadProperty(slot);
            DeviceInit.SetPixelCnt(slot, (int)((p.DETEndWL - p.DETStartWL) / p.DETInterval) + 1);
            for (int k = 0; k < DeviceInit.PixelCnt[slot]; k++) DeviceInit.m_CurrentData[slot].WLTable[k] = p.DETStartWL + p.DETInterval * k;
            DeviceInit.m_xmlProperty.LoadIrradCal(slot);
            // The monochromator port is opened by the data form; the detector is powered here as
            // at start.
            try
            {
                p.ADConnection = KSPLIB_AD.spPower(1) > 0;
            }
            catch (DllNotFoundException) { }

            Node node = TCPCreate.DeviceNode(p, slot);
            Node NCOM = new Node("Monochromator : COM" + p.DETMonoCOM.ToString());
            NCOM.ImageIndex = 10;
            node.Nodes.Add(NCOM);
            node.Name = (slot - 25).ToString();
            MDIMainFrm.m_SpectrometerExplorer.node_Detector.Nodes.Add(node);
            DeviceInit.DETECTORDevNum++;

            DialogResult = DialogResult.OK;
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }
    }
}
