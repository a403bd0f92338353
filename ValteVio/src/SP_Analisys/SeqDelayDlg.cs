/*
 * Edits a delay step. The constructor preloads the type and amount from a sequence row, and OK
 * rounds the amount before closing, so the caller can then read cbDelayType and iDelayValue.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace ValteVio.SP_Analisys
{
    /// <summary>
    /// Sequence step that waits before the next step: a time in ms, s or min, or a number of
    /// samples. The caller stores cbDelayType.SelectedIndex, which DataProcessing casts to
    /// MDIMainFrm.eDelayType, so the item order here must follow that enum.
    /// </summary>
    public class SeqDelayDlg : DevExpress.XtraEditors.XtraForm
    {
        public SimpleButton bOK;
        private SimpleButton bCancel;
        public ComboBox cbDelayType;
        public NumericUpDown iDelayValue;
        protected Label label1;
        private Label label2;
        private int m_DlgMode = 0;
        private System.ComponentModel.IContainer components = null;

        public SeqDelayDlg(int DlgMode)
        {
            InitializeComponent();
            m_DlgMode = DlgMode;
        }

        /// <summary>
        /// A negative index keeps the defaults. Otherwise column 2 of that row holds the type index
        /// and column 3 the amount.
        /// </summary>
        public SeqDelayDlg(ListView SeqList, int index)
        {
            InitializeComponent();
            m_DlgMode = index;
            if (index >= 0)
            {
                // The stored index must lie in 0 to 3 for the four items. The amount must lie in 1
                // to 100000, the range InitializeComponent gives iDelayValue, or setting Value
                // throws.
                cbDelayType.SelectedIndex = Convert.ToInt32(SeqList.Items[index].SubItems[2].Text);
                iDelayValue.Value = Convert.ToDecimal(SeqList.Items[index].SubItems[3].Text);
            }
        }

        /// <summary>
        /// Protected and virtual, so a derived dialog can change what OK does. Math.Round rounds
        /// halves to even: 2.5 becomes 2 and 3.5 becomes 4.
        /// </summary>
        protected virtual void bOK_Click(object sender, EventArgs e)
        {
            // DataProcessing reads the amount with Convert.ToInt32, so a typed fraction is rounded
            // here.
            iDelayValue.Value = Math.Round(iDelayValue.Value);
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The defaults are Time(sec) selected and an amount of 1.
        /// </summary>
        private void InitializeComponent()
        {
            this.bOK = new DevExpress.XtraEditors.SimpleButton();
            this.bCancel = new DevExpress.XtraEditors.SimpleButton();
            this.cbDelayType = new System.Windows.Forms.ComboBox();
            this.iDelayValue = new System.Windows.Forms.NumericUpDown();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.iDelayValue)).BeginInit();
            this.SuspendLayout();
            // 
            // bOK
            // 
            this.bOK.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.bOK.Location = new System.Drawing.Point(176, 88);
            this.bOK.Name = "bOK";
            this.bOK.Size = new System.Drawing.Size(77, 26);
            this.bOK.TabIndex = 2;
            this.bOK.Text = "OK";
            this.bOK.Click += new System.EventHandler(this.bOK_Click);
            // 
            // bCancel
            // 
            this.bCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.bCancel.Location = new System.Drawing.Point(90, 88);
            this.bCancel.Name = "bCancel";
            this.bCancel.Size = new System.Drawing.Size(77, 26);
            this.bCancel.TabIndex = 3;
            this.bCancel.Text = "Cancel";
            // 
            // cbDelayType
            // 
            this.cbDelayType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbDelayType.FormattingEnabled = true;
            this.cbDelayType.Items.AddRange(new object[] {
            "Time(msec)",
            "Time(sec)",
            "Time(min)",
            "Sample"});
            this.cbDelayType.Location = new System.Drawing.Point(118, 18);
            this.cbDelayType.Name = "cbDelayType";
            this.cbDelayType.Size = new System.Drawing.Size(135, 23);
            this.cbDelayType.TabIndex = 0;
            this.cbDelayType.SelectedIndex = 1;
            // 
            // iDelayValue
            // 
            this.iDelayValue.Location = new System.Drawing.Point(118, 52);
            this.iDelayValue.Maximum = new decimal(new int[] {
            100000,
            0,
            0,
            0});
            this.iDelayValue.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.iDelayValue.Name = "iDelayValue";
            this.iDelayValue.Size = new System.Drawing.Size(135, 23);
            this.iDelayValue.TabIndex = 1;
            this.iDelayValue.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(20, 22);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(64, 15);
            this.label1.TabIndex = 4;
            this.label1.Text = "Delay Type";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(20, 55);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(36, 15);
            this.label2.TabIndex = 5;
            this.label2.Text = "Value";
            // 
            // SeqDelayDlg
            // 
            this.Appearance.Options.UseFont = true;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(274, 124);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.iDelayValue);
            this.Controls.Add(this.cbDelayType);
            this.Controls.Add(this.bCancel);
            this.Controls.Add(this.bOK);
            this.Font = new System.Drawing.Font("맑은 고딕", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SeqDelayDlg";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Sequence : Delay";
            ((System.ComponentModel.ISupportInitialize)(this.iDelayValue)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
