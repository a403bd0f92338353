/*
 * Edits a time-average sequence step in a modal dialog. The list-based constructor preloads the
 * controls from an existing step row, and the mode-only constructor keeps the designer defaults.
 * The caller reads the public controls after the dialog returns DialogResult.OK. The auto checkbox
 * decides whether the fixed count or the auto group is the enabled input.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace ValteVio.SP_Analisys
{
    /// <summary>
    /// Sequence step that sets the time average. Either a fixed sample count, or automatic: the
    /// count that fills the set time (unit "ms" or "s") at the current integration time, used only
    /// while it does not exceed LimitCount.
    /// </summary>
    public class SeqTimeAvgDlg : DevExpress.XtraEditors.XtraForm
    {
        public DevExpress.XtraEditors.SimpleButton bOK;
        public NumericUpDown iSampleCount;
        public CheckEdit chkAutoAvg;
        private GroupControl GroupAutoAvg;
        public ComboBox cbSetUnit;
        public NumericUpDown iSetTime;
        /// <summary>
        /// Like iSampleCount and iSetTime, it accepts 1 to 65535.
        /// </summary>
        public NumericUpDown LimitCount;
        private SimpleButton bCancle;
        private Label label1;
        private Label label2;
        private Label label3;
        private Label label4;
        private int m_DlgMode = 0;
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.bOK = new DevExpress.XtraEditors.SimpleButton();
            this.iSampleCount = new System.Windows.Forms.NumericUpDown();
            this.label2 = new System.Windows.Forms.Label();
            this.chkAutoAvg = new DevExpress.XtraEditors.CheckEdit();
            this.GroupAutoAvg = new DevExpress.XtraEditors.GroupControl();
            this.label1 = new System.Windows.Forms.Label();
            this.cbSetUnit = new System.Windows.Forms.ComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.iSetTime = new System.Windows.Forms.NumericUpDown();
            this.label4 = new System.Windows.Forms.Label();
            this.LimitCount = new System.Windows.Forms.NumericUpDown();
            this.bCancle = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.iSampleCount)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkAutoAvg.Properties)).BeginInit();
            this.GroupAutoAvg.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.iSetTime)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.LimitCount)).BeginInit();
            this.SuspendLayout();
            // 
            // bOK
            // 
            this.bOK.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.bOK.Location = new System.Drawing.Point(234, 203);
            this.bOK.Name = "bOK";
            this.bOK.Size = new System.Drawing.Size(77, 26);
            this.bOK.TabIndex = 5;
            this.bOK.Text = "OK";
            this.bOK.Click += new System.EventHandler(this.bOK_Click);
            // 
            // iSampleCount
            // 
            this.iSampleCount.Location = new System.Drawing.Point(196, 40);
            this.iSampleCount.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.iSampleCount.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.iSampleCount.Name = "iSampleCount";
            this.iSampleCount.Size = new System.Drawing.Size(115, 23);
            this.iSampleCount.TabIndex = 7;
            this.iSampleCount.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(88, 42);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(81, 15);
            this.label2.TabIndex = 9;
            this.label2.Text = "Time Average";
            // 
            // chkAutoAvg
            // 
            this.chkAutoAvg.Location = new System.Drawing.Point(26, 15);
            this.chkAutoAvg.Name = "chkAutoAvg";
            this.chkAutoAvg.Properties.Caption = "Auto Time Average";
            this.chkAutoAvg.Size = new System.Drawing.Size(157, 19);
            this.chkAutoAvg.TabIndex = 10;
            this.chkAutoAvg.CheckedChanged += new System.EventHandler(this.chkAutoAvg_CheckedChanged);
            // 
            // GroupAutoAvg
            // 
            this.GroupAutoAvg.Controls.Add(this.label1);
            this.GroupAutoAvg.Controls.Add(this.cbSetUnit);
            this.GroupAutoAvg.Controls.Add(this.label3);
            this.GroupAutoAvg.Controls.Add(this.iSetTime);
            this.GroupAutoAvg.Controls.Add(this.label4);
            this.GroupAutoAvg.Controls.Add(this.LimitCount);
            this.GroupAutoAvg.Enabled = false;
            this.GroupAutoAvg.Location = new System.Drawing.Point(24, 75);
            this.GroupAutoAvg.Name = "GroupAutoAvg";
            this.GroupAutoAvg.Size = new System.Drawing.Size(287, 122);
            this.GroupAutoAvg.TabIndex = 11;
            this.GroupAutoAvg.Text = "Set Auto Time Average";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(5, 36);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(55, 15);
            this.label1.TabIndex = 9;
            this.label1.Text = "Time Unit";
            // 
            // cbSetUnit
            // 
            this.cbSetUnit.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbSetUnit.FormattingEnabled = true;
            this.cbSetUnit.Items.AddRange(new object[] {
            "ms",
            "s"});
            this.cbSetUnit.Location = new System.Drawing.Point(155, 33);
            this.cbSetUnit.Name = "cbSetUnit";
            this.cbSetUnit.Size = new System.Drawing.Size(115, 23);
            this.cbSetUnit.TabIndex = 8;
            this.cbSetUnit.SelectedIndex = 0;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(5, 66);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(51, 15);
            this.label3.TabIndex = 9;
            this.label3.Text = "Set Time";
            // 
            // iSetTime
            // 
            this.iSetTime.Location = new System.Drawing.Point(155, 64);
            this.iSetTime.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.iSetTime.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.iSetTime.Name = "iSetTime";
            this.iSetTime.Size = new System.Drawing.Size(115, 23);
            this.iSetTime.TabIndex = 7;
            this.iSetTime.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(5, 96);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(105, 15);
            this.label4.TabIndex = 9;
            this.label4.Text = "Limit Time Average";
            // 
            // LimitCount
            // 
            this.LimitCount.Location = new System.Drawing.Point(155, 94);
            this.LimitCount.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.LimitCount.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.LimitCount.Name = "LimitCount";
            this.LimitCount.Size = new System.Drawing.Size(115, 23);
            this.LimitCount.TabIndex = 7;
            this.LimitCount.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // bCancle
            // 
            this.bCancle.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.bCancle.Location = new System.Drawing.Point(148, 203);
            this.bCancle.Name = "bCancle";
            this.bCancle.Size = new System.Drawing.Size(77, 26);
            this.bCancle.TabIndex = 12;
            this.bCancle.Text = "Cancel";
            // 
            // SeqTimeAvgDlg
            // 
            this.Appearance.Options.UseFont = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(332, 238);
            this.Controls.Add(this.bCancle);
            this.Controls.Add(this.GroupAutoAvg);
            this.Controls.Add(this.chkAutoAvg);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.bOK);
            this.Controls.Add(this.iSampleCount);
            this.Font = new System.Drawing.Font("맑은 고딕", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SeqTimeAvgDlg";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Sequence : Time Average";
            ((System.ComponentModel.ISupportInitialize)(this.iSampleCount)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkAutoAvg.Properties)).EndInit();
            this.GroupAutoAvg.ResumeLayout(false);
            this.GroupAutoAvg.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.iSetTime)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.LimitCount)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        public SeqTimeAvgDlg(int DlgMode)
        {
            InitializeComponent();
            m_DlgMode = DlgMode;
        }

        /// <summary>
        /// A negative index keeps the defaults. Otherwise the step's columns are read as 2 auto
        /// flag, 3 sample count, 4 unit, 5 set time, 6 limit count.
        /// </summary>
        public SeqTimeAvgDlg(ListView SeqList, int index)
        {
            InitializeComponent();
            m_DlgMode = index;

            if (index >= 0)
            {
                // Setting Checked raises CheckedChanged, which enables GroupAutoAvg (disabled by
                // the designer) and disables iSampleCount, so a loaded auto step opens with the
                // right inputs active.
                this.chkAutoAvg.Checked = Convert.ToBoolean(SeqList.Items[index].SubItems[2].Text);
                // A stored value outside 1 to 65535 makes the Value setter throw
                // ArgumentOutOfRangeException.
                this.iSampleCount.Value = Convert.ToInt32(SeqList.Items[index].SubItems[3].Text);
                this.cbSetUnit.Text = SeqList.Items[index].SubItems[4].Text;
                this.iSetTime.Value = Convert.ToInt32(SeqList.Items[index].SubItems[5].Text);
                this.LimitCount.Value = Convert.ToInt32(SeqList.Items[index].SubItems[6].Text);
            }
        }

        private void bOK_Click(object sender, System.EventArgs e)
        {
            // DataProcessing reads the counts and the time with Convert.ToInt32, so a typed
            // fraction is rounded here.
            this.iSampleCount.Value = Math.Round(this.iSampleCount.Value);
            // Math.Round on a decimal rounds halves to even, so 2.5 becomes 2 and 3.5 becomes 4.
            this.iSetTime.Value = Math.Round(this.iSetTime.Value);
            this.LimitCount.Value = Math.Round(this.LimitCount.Value);
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        /// <summary>
        /// The fixed count and the auto settings are never editable at the same time.
        /// </summary>
        private void chkAutoAvg_CheckedChanged(object sender, EventArgs e)
        {
            // Both states follow the checkbox on every change, including the one raised by the
            // loading constructor.
            this.GroupAutoAvg.Enabled = chkAutoAvg.Checked;
            this.iSampleCount.Enabled = !chkAutoAvg.Checked;
        }
    }
}
