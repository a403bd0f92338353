using System;
using System.Windows.Forms;

namespace ValteVio.popup
{
    /// <summary>
    /// Chooses the analysis configuration (*.spv under AnalCFG) of a device or group slot. On OK
    /// the name goes to the slot's SelAnalFile; the callers then re-apply it to an open data form,
    /// whose SetTrendProperty loads the matching configuration.
    /// </summary>
    public partial class SelAnalCfg : DevExpress.XtraEditors.XtraForm
    {
        private int DevIndex;

        public SelAnalCfg(int devIndex)
        {
            InitializeComponent();
            DevIndex = devIndex;
            Text = "Analysis Configuration : " + MDIMainFrm.m_properties[devIndex].strModel?.ToString() + " " + MDIMainFrm.m_properties[devIndex].strSerial?.ToString();

            cbAnalCfgfile.Items.Add("Not use");
            cbAnalCfgfile.Items.AddRange(MDIMainFrm.spvName);
            cbAnalCfgfile.SelectedItem = MDIMainFrm.m_properties[devIndex].SelAnalFile;
            if (cbAnalCfgfile.SelectedIndex < 0) cbAnalCfgfile.SelectedIndex = 0;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            MDIMainFrm.m_properties[DevIndex].SelAnalFile = cbAnalCfgfile.Text;
            // AnalDeviceMatch leaves the slot's lists as they are when no file matches, so
            // "Not use" empties them here.
            if (cbAnalCfgfile.SelectedIndex == 0)
            {
                MDIMainFrm.strucAnalList empty = new MDIMainFrm.strucAnalList();
                empty.WLData = new ListView();
                empty.RegionsData = new ListView();
                empty.EquationData = new ListView();
                empty.SVIDData = new ListView();
                empty.SequenceData = new ListView();
                empty.ADVData = new ListView();
                MDIMainFrm.m_deviceAnalList[DevIndex] = empty;
            }
            DialogResult = DialogResult.OK;
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }
    }
}
