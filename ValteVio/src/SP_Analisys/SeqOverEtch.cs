using System;
using System.Windows.Forms;

namespace ValteVio.SP_Analisys
{
    /// <summary>
    /// Over-etch time after an end point, given like a Delay step (time in ms, s or min, or a
    /// number of samples, in MDIMainFrm.eDelayType order). The step keeps both in one column as
    /// m_overEtch, "type index:amount", for example "1:30" for 30 s.
    /// </summary>
    public class SeqOverEtch : SeqDelayDlg
    {
        public string m_overEtch = "";

        public SeqOverEtch(int DlgMode)
            : base(DlgMode)
        {
            label1.Size = new System.Drawing.Size(88, 15);
            label1.Text = "Over Etch Type";
            Name = "SeqOverEtch";
            Text = "Sequence : Over Etch";
        }

        /// <summary>
        /// A negative index keeps the defaults. Otherwise column 2 of that row holds m_overEtch.
        /// </summary>
        public SeqOverEtch(ListView SeqList, int index)
            : this(index)
        {
            if (index >= 0)
            {
                string[] split = SeqList.Items[index].SubItems[2].Text.Split(':');
                cbDelayType.SelectedIndex = Convert.ToInt32(split[0]);
                iDelayValue.Value = Convert.ToDecimal(split[1]);
            }
        }

        protected override void bOK_Click(object sender, EventArgs e)
        {
            // The amount is rounded to a whole number first, like a Delay step's.
            base.bOK_Click(sender, e);
            m_overEtch = cbDelayType.SelectedIndex.ToString() + ":" + iDelayValue.Value.ToString();
        }
    }
}
