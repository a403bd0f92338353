/*
 * Edits one delta-Y detection step. The parameter combo is filled from the first column of one
 * list view plus qualifying rows of another. For an existing step, sub-items 2 to 10 of the stored
 * row are loaded into the controls. Clicking OK closes with DialogResult.OK and leaves the public
 * controls for the caller to read.
 */
using System;
using System.Windows.Forms;

namespace ValteVio.SP_Analisys
{
    public partial class SeqDeltaYDlg : DevExpress.XtraEditors.XtraForm
    {
        public ColorComboBox m_WLlineColor = new ColorComboBox();
        private int m_DlgMode = 0;

        public SeqDeltaYDlg(int DlgMode)
        {
            InitializeComponent();
            m_DlgMode = DlgMode;
            if (cbParamList.Items.Count > 0)
                cbParamList.SelectedIndex = 0;
        }

        public SeqDeltaYDlg(ListView WLList, ListView EqList, ListView SeqList, int index)
        {
            InitializeComponent();
            InitParamCombo(WLList, EqList, index);
            m_DlgMode = index;
            if (cbParamList.Items.Count > 0)
                cbParamList.SelectedIndex = 0;

            // A negative index means a new step, so the designer defaults stay: threshold 1,
            // satisfaction count 3, test count 1.
            if (index >= 0)
            {
                // Setting Text after selecting item 0 replaces that default with the stored name.
                cbParamList.Text = SeqList.Items[index].SubItems[2].Text;
                checkDspProgress.Checked = bool.Parse(SeqList.Items[index].SubItems[3].Text);
                ThresholdDeltaY.Value = decimal.Parse(SeqList.Items[index].SubItems[4].Text);

                // Each stored boolean picks one radio of a pair that shares a RadioGroupIndex, so
                // checking one clears its partner.
                if (bool.Parse(SeqList.Items[index].SubItems[5].Text))
                    rdRefYUnit.Checked = true;
                else
                    rdRefpercentY.Checked = true;

                if (bool.Parse(SeqList.Items[index].SubItems[6].Text))
                    RdBeyondTh.Checked = true;
                else
                    RdwithinTh.Checked = true;

                // Values outside the designer ranges (0 to 1000 and 0 to 10000) make the Value
                // setter throw.
                SatisfactionCnt.Value = decimal.Parse(SeqList.Items[index].SubItems[7].Text);
                TimeOptionTestCnt.Value = decimal.Parse(SeqList.Items[index].SubItems[8].Text);

                if (bool.Parse(SeqList.Items[index].SubItems[9].Text))
                    RdTimeOptionSec.Checked = true;
                else
                    RdTimeOptionSample.Checked = true;

                if (bool.Parse(SeqList.Items[index].SubItems[10].Text))
                    RdTimeOptionContinue.Checked = true;
                else
                    RdTimeOptionExpire.Checked = true;
            }
        }

        private void InitParamCombo(ListView WLList, ListView EquationLis, int index)
        {
            for (int i = 0; i < WLList.Items.Count; i++)
            {
                cbParamList.Items.Add(WLList.Items[i].SubItems[0].Text);
            }

            for (int j = 0; j < EquationLis.Items.Count; j++)
            {
                // Only equation rows whose fourth column is "0" or "1" are offered; other rows are
                // skipped.
                if (EquationLis.Items[j].SubItems[3].Text == "0")
                    cbParamList.Items.Add(EquationLis.Items[j].SubItems[0].Text);
                else if (EquationLis.Items[j].SubItems[3].Text == "1")
                    cbParamList.Items.Add(EquationLis.Items[j].SubItems[0].Text);
            }
        }

        private void bOK_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.OK;
            this.Close();
        }
    }
}
