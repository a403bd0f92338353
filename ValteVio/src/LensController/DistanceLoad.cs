using System;
using System.Data;
using System.Windows.Forms;

namespace ValteVio.LensController
{
    /// <summary>
    /// Chooses one of the saved distance sequences (MDIMainFrm.m_DistanceItemList, read from
    /// AnalCFG\DSequence.config). cbDSList lists them in list order, so its SelectedIndex is the
    /// index into m_DistanceItemList. sqdata holds one row per stage point of the chosen sequence,
    /// with the columns of the SPEA window's sequence table: No., X and Y (the point's position on
    /// the substrate in mm), PseudoA (correction factor, 1 without pseudo actinometry) and Hold
    /// (dwell in ms).
    /// </summary>
    public partial class DistanceLoad : DevExpress.XtraEditors.XtraForm
    {
        public DataTable sqdata = new DataTable("SQData");

        public DistanceLoad()
        {
            InitializeComponent();
            foreach (MDIMainFrm.DistanceItemList item in MDIMainFrm.m_DistanceItemList)
                cbDSList.Items.Add(item.Name);
            btnOK.Enabled = cbDSList.Items.Count > 0;
            if (cbDSList.Items.Count > 0) cbDSList.SelectedIndex = 0;
        }

        private void cbDSList_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cbDSList.SelectedIndex < 0) return;
            MDIMainFrm.DistanceItemList item = MDIMainFrm.m_DistanceItemList[cbDSList.SelectedIndex];

            sqdata = new DataTable("SQData");
            sqdata.Columns.Add(new DataColumn("No.", typeof(Int32)) { AllowDBNull = false, Unique = true, ReadOnly = true });
            sqdata.Columns.Add(new DataColumn("X", typeof(Int32)) { AllowDBNull = false, ReadOnly = true });
            sqdata.Columns.Add(new DataColumn("Y", typeof(Int32)) { AllowDBNull = false, ReadOnly = true });
            sqdata.Columns.Add(new DataColumn("PseudoA", typeof(Double)) { AllowDBNull = false, ReadOnly = true });
            sqdata.Columns.Add(new DataColumn("Hold", typeof(Int32)) { AllowDBNull = false, ReadOnly = true });
            // Every point of the map gets a row, excluded ones too: the scan visits the rows in
            // the order of sStageAbsVal and the 3D plot indexes its results by grid position.
            for (int i = 0; i < item.sStageAbsVal.Length; i++)
                sqdata.Rows.Add(i + 1, (int)Math.Round(item.sStageAbsVal[i].DistX), (int)Math.Round(item.sStageAbsVal[i].DistY), 1.0, item.sScanMapSet.hold);
            dgvPreview.DataSource = sqdata;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // The file keeps the dwell only as the map's hold time; the scan reads HoldingTime.
            MDIMainFrm.DistanceItemList item = MDIMainFrm.m_DistanceItemList[cbDSList.SelectedIndex];
            item.HoldingTime = item.sScanMapSet.hold;
            DialogResult = DialogResult.OK;
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }
    }
}
