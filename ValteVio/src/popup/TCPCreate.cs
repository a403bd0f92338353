/*
 * A two-step dialog for registering an Ethernet device: the check button parses and trims the
 * typed address, refuses one already stored in slots 20 to 24, asks the device for model and
 * serial, and only then enables OK. The OK handler reads the model and serial saved by the last
 * check, so a check must come first. It fills the shared MDIMainFrm.m_properties slot and sets its
 * pixel count before loading the device. DeviceNode then draws the tree entry from that slot's
 * DeviceInit pixel count and wavelength table.
 */
using System;
using System.Net;
using System.Text;
using System.Windows.Forms;
using DevComponents.AdvTree;
using ValteVio.SocketCom;

namespace ValteVio.popup
{
    /// <summary>
    /// Registers an Ethernet spectrometer. The device at the typed address is asked for its model
    /// and serial. On OK it takes the first free slot from 20 to 24, its node is appended to
    /// SpectrometerExplorer.node_TCP with Name = slot - 20, and TCPDevNum grows by one; the
    /// explorer then opens its data form and writes TCPDev.config.
    /// </summary>
    public partial class TCPCreate : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Set only by a successful check; the OK handler stores these values in the chosen slot.
        /// </summary>
        private string m_Model = "";
        private string m_Serial = "";

        public TCPCreate()
        {
            InitializeComponent();
            // The detector types TCPDevLoad turns into a CCD type, plus the photodiode array.
            cbDetectorType.Items.AddRange(new object[] { "SM240", "SM245N", "SM440N", "SM442N", "SM642N", "SM645N", "SM303N", "SM303NP", "SM304N", "MPS7" });
        }

        private void btnCheck_Click(object sender, EventArgs e)
        {
            // Turned off at the start of every check, so a failed check leaves OK disabled until a
            // device answers.
            btnOK.Enabled = false;
            IPAddress address;
            if (!IPAddress.TryParse(strIPAddress.Text.Trim(), out address))
            {
                MessageBox.Show("Invalid IP address", "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            for (int i = 20; i < 25; i++)
            {
                // A slot with a null or empty model gives null or false here and is skipped. Both
                // sides are compared as text, so the trimmed typed address must match the stored
                // one exactly.
                if (MDIMainFrm.m_properties[i].strModel?.Length > 0 && MDIMainFrm.m_properties[i].IPADDR?.ToString() == address.ToString())
                {
                    MessageBox.Show("This device is already registered.", "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
            }

            // The device answers a connection with "model-serial".
            string model, serial;
            Cursor = Cursors.WaitCursor;
            bool found = new SocketComm().ClientChk(address.ToString(), out model, out serial);
            Cursor = Cursors.Default;
            if (!found)
            {
                MessageBox.Show("No device answered at " + address.ToString(), "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            // Removes NUL padding and line endings from the device reply before it is shown and
            // stored.
            m_Model = model.Trim('\0', ' ', '\r', '\n');
            m_Serial = serial.Trim('\0', ' ', '\r', '\n');
            lbModel.Text = m_Model;
            lbSerial.Text = m_Serial;
            // The reported model becomes the default detector type, and the user may change it
            // before OK.
            cbDetectorType.Text = m_Model;
            btnOK.Enabled = true;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            int slot = -1;
            for (int i = 20; i < 25; i++)
            {
                // A slot is free when its model is null or empty. For example, if 20 and 21 are
                // taken, 22 is used even when 23 is taken too.
                if (!(MDIMainFrm.m_properties[i].strModel?.Length > 0))
                {
                    slot = i;
                    break;
                }
            }
            if (slot < 0)
            {
                MessageBox.Show("No more Ethernet devices can be registered.", "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            // Filled as DeviceInit fills a slot loaded from TCPDev.config.
            MDIMainFrm.Properties p = MDIMainFrm.m_properties[slot];
            p.strModel = new StringBuilder(m_Model, 32);
            p.strSerial = new StringBuilder(m_Serial, 32);
            p.IPADDR = new StringBuilder(strIPAddress.Text.Trim(), 32);
            p.strDetectorType = cbDetectorType.Text.Trim();
            // Detector types with no mapping, such as MPS7, keep the slot's previous CCD type.
            p.eCCDType = CCDTypeOf(p.strDetectorType, p.eCCDType);
            p.eAPPType = m_Model.StartsWith("SPEA") ? MDIMainFrm.APPType.SP_SPEA : MDIMainFrm.APPType.SP_SPECTROMETER;
            p.eViewParent = MDIMainFrm.ViewParent.None;
            p.strDeviceType = "TCP/IP";
            // The pixel count must be set before DeviceNode runs, because it reads PixelCnt[slot]
            // to find the last wavelength entry.
            DeviceInit.SetPixelCnt(slot, DeviceInit.PixelOf(p.eCCDType));
            DeviceInit.LoadDevice(slot);

            // The explorer keeps six children in this order; its timer rewrites child 5.
            Node node = DeviceNode(p, slot);
            Node NIP = new Node("IPADDR : " + p.IPADDR.ToString());
            NIP.ImageIndex = 10;
            node.Nodes.Add(NIP);
            Node NCON = new Node("<b><font color=\"#ED1C24\">Connection : Offline</font></b>");
            NCON.ImageIndex = 15;
            node.Nodes.Add(NCON);
            // The node name is the offset within the Ethernet range, so slot 22 gives "2".
            node.Name = (slot - 20).ToString();
            SpectrometerExplorer.node_TCP.Nodes.Add(node);
            // The count grows only after the node is in the tree; the early return for a full
            // range changes neither.
            DeviceInit.TCPDevNum++;

            DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// The CCD type TCPDevLoad gives a detector type; other types keep the current one.
        /// </summary>
        private static MDIMainFrm.CCDType CCDTypeOf(string detectorType, MDIMainFrm.CCDType current)
        {
            // Checks run in order and the first match wins. SM303N and SM303NP use equality
            // because "SM303NP" also contains "SM303N".
            if (detectorType.Contains("SM240") || detectorType.Contains("SM245")) return MDIMainFrm.CCDType.SP_CCD_SONY;
            if (detectorType.Contains("SM440N") || detectorType.Contains("SM442N")) return MDIMainFrm.CCDType.SP_CCD_TOSHIBA;
            if (detectorType.Contains("SM642N") || detectorType.Contains("SM645N")) return MDIMainFrm.CCDType.SP_CCD_S10420;
            if (detectorType == "SM303N") return MDIMainFrm.CCDType.SP_CCD_S7031;
            if (detectorType == "SM303NP") return MDIMainFrm.CCDType.SP_CCD_S10141;
            if (detectorType.Contains("SM304N")) return MDIMainFrm.CCDType.SP_CCD_G9212;
            return current;
        }

        /// <summary>
        /// A device entry of the explorer tree as SPDeviceListCreate draws it: the header, then
        /// serial, sensor, wavelength range and pixel count.
        /// </summary>
        internal static Node DeviceNode(MDIMainFrm.Properties p, int slot)
        {
            Node node = new Node("<b><font size=\"10\"><font color=\"#388194\">MODEL : " + p.strModel.ToString() + "<br></br>Serial : " + p.strSerial.ToString() + "</font></font></b>");
            node.ImageIndex = 4;

            // An empty serial is shown as "Unknown Serial" rather than a blank line.
            Node NSN = new Node("Serial  : " + (p.strSerial.Length > 0 ? p.strSerial.ToString() : "Unknown Serial"));
            NSN.ImageIndex = 6;
            node.Nodes.Add(NSN);

            string sensor;
            // Any CCD type not listed here, including one kept from an earlier device, is shown as
            // "Unknown CCD".
            switch (p.eCCDType)
            {
                case MDIMainFrm.CCDType.SP_CCD_SONY: sensor = "SONY ILX511"; break;
                case MDIMainFrm.CCDType.SP_CCD_TOSHIBA: sensor = "TOSHIBA TCD1304"; break;
                case MDIMainFrm.CCDType.SP_CCD_S7031: sensor = "HAMAMATSU S7031"; break;
                case MDIMainFrm.CCDType.SP_CCD_S10141: sensor = "HAMAMATSU S10141"; break;
                case MDIMainFrm.CCDType.SP_CCD_S10420: sensor = "HAMAMATSU S10420"; break;
                case MDIMainFrm.CCDType.SP_CCD_PBS: sensor = "Pbse"; break;
                case MDIMainFrm.CCDType.SP_CCD_MPS: sensor = "Spectral PD Array"; break;
                case MDIMainFrm.CCDType.SP_SINGLE_DET: sensor = "Single Detector"; break;
                default: sensor = "Unknown CCD"; break;
            }
            Node NSpectra = new Node("CCD Type  : " + sensor);
            NSpectra.ImageIndex = 11;
            node.Nodes.Add(NSpectra);

            double[] wl = DeviceInit.m_CurrentData[slot].WLTable;
            // The range runs from the first wavelength to the entry at PixelCnt - 1, both rounded
            // to whole nanometres. For example, 1024 pixels reads entries 0 and 1023. This needs a
            // pixel count of at least one and a table at least that long.
            Node NRange = new Node("Range : " + wl[0].ToString("F0") + "-" + wl[DeviceInit.PixelCnt[slot] - 1].ToString("F0") + "nm");
            NRange.ImageIndex = 7;
            node.Nodes.Add(NRange);

            Node NPixel = new Node("Number of Pixel : " + DeviceInit.PixelCnt[slot].ToString());
            NPixel.ImageIndex = 8;
            node.Nodes.Add(NPixel);
            return node;
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Closes the dialog without touching any slot, tree node or device count.
            DialogResult = DialogResult.Cancel;
        }
    }
}
