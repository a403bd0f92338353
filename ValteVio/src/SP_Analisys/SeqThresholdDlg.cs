using System;
using System.Windows.Forms;

namespace ValteVio.SP_Analisys
{
    /// <summary>
    /// Sequence step that waits until a parameter meets a threshold. Absolute compares the
    /// parameter with the threshold; Relative Change compares its change since the step started.
    /// The condition must hold without a break for the given seconds. A second condition can be
    /// joined with AND or OR.
    /// </summary>
    public partial class SeqThresholdDlg : DevExpress.XtraEditors.XtraForm
    {
        private int m_DlgMode = 0;

        public SeqThresholdDlg(int DlgMode)
        {
            InitializeComponent();
            m_DlgMode = DlgMode;
            SecondConditionEnable(chktype.Checked);
        }

        public SeqThresholdDlg(ListView WLList, ListView EqList, ListView SeqList, int index)
        {
            InitializeComponent();
            InitParamCombo(WLList, EqList);
            m_DlgMode = index;
            if (cbParamList.Items.Count > 0)
                cbParamList.SelectedIndex = 0;
            if (cbParamList2.Items.Count > 0)
                cbParamList2.SelectedIndex = 0;

            if (index >= 0)
            {
                ListViewItem.ListViewSubItemCollection sub = SeqList.Items[index].SubItems;
                // Columns 2 to 7 hold the first condition: parameter, absolute flag, greater flag,
                // threshold, seconds, exception count. A row read back from a file can end at
                // column 6, so the later columns are read only when present.
                cbParamList.Text = sub[2].Text;
                if (bool.Parse(sub[3].Text))
                    rdType_Abs.Checked = true;
                else
                    rdType_Rel.Checked = true;
                if (bool.Parse(sub[4].Text))
                    rdSatisfaction_G.Checked = true;
                else
                    rdSatisfaction_L.Checked = true;
                iSatisfacetion_Unit.Value = decimal.Parse(sub[5].Text);
                iSatisfacetion_Second.Value = decimal.Parse(sub[6].Text);
                if (sub.Count > 7)
                    iExceptionCount.Value = decimal.Parse(sub[7].Text);

                // Columns 8 to 15: second-condition flag, AND flag, then the second condition in
                // the same order as the first.
                if (sub.Count > 15)
                {
                    chktype.Checked = bool.Parse(sub[8].Text);
                    if (bool.Parse(sub[9].Text))
                        rdType_AND.Checked = true;
                    else
                        rdType_OR.Checked = true;
                    cbParamList2.Text = sub[10].Text;
                    if (bool.Parse(sub[11].Text))
                        rdType_Abs2.Checked = true;
                    else
                        rdType_Rel2.Checked = true;
                    if (bool.Parse(sub[12].Text))
                        rdSatisfaction_G2.Checked = true;
                    else
                        rdSatisfaction_L2.Checked = true;
                    iSatisfacetion_Unit2.Value = decimal.Parse(sub[13].Text);
                    iSatisfacetion_Second2.Value = decimal.Parse(sub[14].Text);
                    iExceptionCount2.Value = decimal.Parse(sub[15].Text);
                }
                if (sub.Count > 17)
                {
                    chkOverEtch.Checked = bool.Parse(sub[16].Text);
                    chkOverEtch2.Checked = bool.Parse(sub[17].Text);
                }
            }
            SecondConditionEnable(chktype.Checked);
        }

        /// <summary>
        /// Offers the wavelength names, then the region and general equation names, the same
        /// parameters the run keeps values for.
        /// </summary>
        private void InitParamCombo(ListView WLList, ListView EquationLis)
        {
            for (int i = 0; i < WLList.Items.Count; i++)
            {
                cbParamList.Items.Add(WLList.Items[i].SubItems[0].Text);
                cbParamList2.Items.Add(WLList.Items[i].SubItems[0].Text);
            }

            for (int j = 0; j < EquationLis.Items.Count; j++)
            {
                if (EquationLis.Items[j].SubItems[3].Text == "0" || EquationLis.Items[j].SubItems[3].Text == "1")
                {
                    cbParamList.Items.Add(EquationLis.Items[j].SubItems[0].Text);
                    cbParamList2.Items.Add(EquationLis.Items[j].SubItems[0].Text);
                }
            }
        }

        private void SecondConditionEnable(bool enable)
        {
            groupControl2.Enabled = enable;
            rdType_AND.Enabled = enable;
            rdType_OR.Enabled = enable;
        }

        private void chktype_CheckedChanged(object sender, EventArgs e)
        {
            SecondConditionEnable(chktype.Checked);
        }

        private void bOK_Click(object sender, EventArgs e)
        {
            // The run looks the parameter up by name, so it must be one of the listed ones.
            if (cbParamList.SelectedIndex < 0 || (chktype.Checked && cbParamList2.SelectedIndex < 0))
            {
                MessageBox.Show("Select a parameter", "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            // Seconds and exception counts are read with Convert.ToInt32, so a typed fraction is
            // rounded here.
            iSatisfacetion_Second.Value = Math.Round(iSatisfacetion_Second.Value);
            iExceptionCount.Value = Math.Round(iExceptionCount.Value);
            iSatisfacetion_Second2.Value = Math.Round(iSatisfacetion_Second2.Value);
            iExceptionCount2.Value = Math.Round(iExceptionCount2.Value);

            this.DialogResult = DialogResult.OK;
            this.Close();
        }
    }
}
