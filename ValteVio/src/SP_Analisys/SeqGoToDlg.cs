/*
 * Edits a go-to step. The constructor preloads the target step and repeat count from a sequence
 * row. OK rounds both before closing, so the caller reads whole numbers from iGotoIndex and
 * iGoToRepeat.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace ValteVio.SP_Analisys
{
    /// <summary>
    /// Sequence step that jumps back to another step. The target is the step number counted from
    /// 1 as shown in the list. With a repeat count n the steps from the target run n times in all
    /// before the sequence goes on past this step; 0 keeps jumping until the run stops.
    /// </summary>
    public class SeqGoToDlg : DevExpress.XtraEditors.XtraForm
    {
        public SimpleButton bOK;
        private SimpleButton bCancel;
        public NumericUpDown iGotoIndex;
        public NumericUpDown iGoToRepeat;
        private Label label1;
        private Label label2;
        private int m_DlgMode = 0;
        private System.ComponentModel.IContainer components = null;

        public SeqGoToDlg(int DlgMode)
        {
            InitializeComponent();
            m_DlgMode = DlgMode;
        }

        /// <summary>
        /// A negative index keeps the defaults. Otherwise column 2 of that row holds the target
        /// step and column 3 the repeat count.
        /// </summary>
        public SeqGoToDlg(ListView SeqList, int index)
        {
            InitializeComponent();
            m_DlgMode = index;
            if (index >= 0)
            {
                // The stored target must lie in 1 to 1000 and the repeat count in 0 to 100000, the
                // ranges InitializeComponent sets, or setting Value throws.
                iGotoIndex.Value = Convert.ToDecimal(SeqList.Items[index].SubItems[2].Text);
                iGoToRepeat.Value = Convert.ToDecimal(SeqList.Items[index].SubItems[3].Text);
            }
        }

        /// <summary>
        /// Halves round to even, so a repeat of 2.5 becomes 2. Only OK sets DialogResult here;
        /// Cancel closes through the DialogResult the designer gives it.
        /// </summary>
        private void bOK_Click(object sender, EventArgs e)
        {
            // DataProcessing reads both with Convert.ToInt32, so a typed fraction is rounded here.
            iGotoIndex.Value = Math.Round(iGotoIndex.Value);
            iGoToRepeat.Value = Math.Round(iGoToRepeat.Value);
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
        /// No minimum is set for the repeat count, so it keeps the NumericUpDown default of 0 and
        /// the endless value 0 can be entered. Both values start at 1.
        /// </summary>
        private void InitializeComponent()
        {
            this.bOK = new DevExpress.XtraEditors.SimpleButton();
            this.bCancel = new DevExpress.XtraEditors.SimpleButton();
            this.iGotoIndex = new System.Windows.Forms.NumericUpDown();
            this.iGoToRepeat = new System.Windows.Forms.NumericUpDown();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.iGotoIndex)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.iGoToRepeat)).BeginInit();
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
            // iGotoIndex
            // 
            this.iGotoIndex.Location = new System.Drawing.Point(140, 18);
            this.iGotoIndex.Maximum = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.iGotoIndex.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.iGotoIndex.Name = "iGotoIndex";
            this.iGotoIndex.Size = new System.Drawing.Size(113, 23);
            this.iGotoIndex.TabIndex = 0;
            this.iGotoIndex.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // iGoToRepeat
            // 
            this.iGoToRepeat.Location = new System.Drawing.Point(140, 52);
            this.iGoToRepeat.Maximum = new decimal(new int[] {
            100000,
            0,
            0,
            0});
            this.iGoToRepeat.Name = "iGoToRepeat";
            this.iGoToRepeat.Size = new System.Drawing.Size(113, 23);
            this.iGoToRepeat.TabIndex = 1;
            this.iGoToRepeat.Value = new decimal(new int[] {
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
            this.label1.Text = "Go to Step";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(20, 55);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(114, 15);
            this.label2.TabIndex = 5;
            this.label2.Text = "Repeat (0: endless)";
            // 
            // SeqGoToDlg
            // 
            this.Appearance.Options.UseFont = true;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(274, 124);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.iGoToRepeat);
            this.Controls.Add(this.iGotoIndex);
            this.Controls.Add(this.bCancel);
            this.Controls.Add(this.bOK);
            this.Font = new System.Drawing.Font("맑은 고딕", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SeqGoToDlg";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Sequence : Go To";
            ((System.ComponentModel.ISupportInitialize)(this.iGotoIndex)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.iGoToRepeat)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
