using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace ValteVio.popup
{
    /// <summary>
    /// Chooses the USB spectrometers under merge control. The list holds the connected USB
    /// devices and the merge-control serials already known; the checked ones become
    /// MDIMainFrm.m_MergeCtrDev on OK, which the explorer then lists.
    /// </summary>
    public partial class SelMCDevice : DevExpress.XtraEditors.XtraForm
    {
        public SelMCDevice()
        {
            InitializeComponent();
            foreach (MDIMainFrm.MergeCtrDev dev in MDIMainFrm.m_MergeCtrDev)
                listMCDevice.Items.Add(dev.Serial, true);
            for (int i = 0; i < DeviceInit.USBDevNum; i++)
            {
                string serial = MDIMainFrm.m_properties[i].strSerial.ToString();
                if (serial != "" && !listMCDevice.Items.Contains(serial))
                    listMCDevice.Items.Add(serial, false);
            }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            List<MDIMainFrm.MergeCtrDev> devices = new List<MDIMainFrm.MergeCtrDev>();
            foreach (object item in listMCDevice.CheckedItems)
            {
                MDIMainFrm.MergeCtrDev dev = new MDIMainFrm.MergeCtrDev();
                dev.Serial = item.ToString();
                for (int i = 0; i < DeviceInit.USBDevNum; i++)
                {
                    if (MDIMainFrm.m_properties[i].strSerial.ToString() == dev.Serial) dev.Connected = true;
                }
                devices.Add(dev);
            }
            MDIMainFrm.m_MergeCtrDev = devices.ToArray();
            DialogResult = DialogResult.OK;
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }
    }
}
