using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using DevComponents.AdvTree;

namespace ValteVio.popup
{
    /// <summary>
    /// Registers a spectrometer on a detected PCI frame grabber (DAQ or NI card). The device takes
    /// the first free slot from 15, is added to SpectrometerExplorer.node_PCI with Name = slot - 15
    /// and is written to PCIDev.config at once. The explorer opens this window
    /// modeless and reads nothing back.
    /// </summary>
    public partial class PCICreat : DevExpress.XtraEditors.XtraForm
    {
        // Card type and name of each entry of cbPCICard, in list order.
        private readonly List<string> m_CardType = new List<string>();
        private readonly List<string> m_CardName = new List<string>();

        public PCICreat()
        {
            InitializeComponent();
            // The card type decides the DAQ or NI interface when the device is activated.
            for (int k = 0; k < DeviceInit.DAQPCICardNum; k++) AddCard("DAQ-PCI", DeviceInit.nDAQdeviceList[k].ToString());
            for (int k = 0; k < DeviceInit.NIPCICardNum; k++) AddCard("NI-PCI", DeviceInit.nNIdeviceList[k].ToString());
            if (cbPCICard.Items.Count > 0) cbPCICard.SelectedIndex = 0;
            // The models DataProcessing has a PCI device class for.
            cbModel.Items.AddRange(new object[] { "SM240", "SM245", "SM303", "SM303N", "SM440", "SM642" });
            cbModel.SelectedIndex = 0;
        }

        private void AddCard(string type, string name)
        {
            m_CardType.Add(type);
            m_CardName.Add(name);
            cbPCICard.Items.Add(type + " : " + name);
        }

        private void btnCreate_Click(object sender, EventArgs e)
        {
            if (cbPCICard.SelectedIndex < 0)
            {
                MessageBox.Show("Find not PCI Device");
                return;
            }
            if (strSerial.Text.Trim() == "")
            {
                MessageBox.Show("Enter the serial number.", "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            // The first slot from 15 to 19 that no PCI node names; a deleted device frees its slot.
            int slot = 15;
            while (slot < 20 && SpectrometerExplorer.node_PCI.Nodes.Cast<Node>().Any(n => n.Name == (slot - 15).ToString())) slot++;
            if (slot > 19)
            {
                MessageBox.Show("No more PCI devices can be registered.", "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            MDIMainFrm.Properties p = MDIMainFrm.m_properties[slot];
            p.strModel = new StringBuilder(cbModel.Text, 32);
            p.strSerial = new StringBuilder(strSerial.Text.Trim(), 32);
            p.strDetectorType = cbModel.Text;
            p.strPCICardType = new StringBuilder(m_CardType[cbPCICard.SelectedIndex], 32);
            p.strPCICardName = new StringBuilder(m_CardName[cbPCICard.SelectedIndex], 32);
            p.eAPPType = MDIMainFrm.APPType.SP_SPECTROMETER;
            p.eViewParent = MDIMainFrm.ViewParent.None;
            p.strDeviceType = "PCI";
            DeviceInit.LoadDevice(slot);
            DeviceInit.PCIloadNum++;

            Node node = TCPCreate.DeviceNode(p, slot);
            node.Name = (slot - 15).ToString();
            SpectrometerExplorer.node_PCI.Nodes.Add(node);
            p.iNodeIndex = SpectrometerExplorer.node_PCI.Nodes.Count - 1;
            SpectrometerExplorer.node_PCI.Visible = true;
            // PCIDevSave writes the devices of the PCI nodes.
            DeviceInit.m_xmlProperty.PCIDevSave();
            Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
