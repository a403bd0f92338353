/*
 * Shows a modal dialog that edits one integration-time step of a sequence, either as a fixed time
 * or as an automatic mode with a target parameter, intensity and time limit. The list-based
 * constructor fills the parameter combo from the wavelength and equation lists. For a non-negative
 * index it then loads the step's values from that sequence row. Ticking the checkbox enables the
 * auto group and disables the fixed-time box. OK closes with DialogResult.OK, and Cancel closes
 * through its button's DialogResult.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace ValteVio.SP_Analisys
{
    public class SeqIntTimeDlg : DevExpress.XtraEditors.XtraForm
    {
        public DevExpress.XtraEditors.SimpleButton bOK;
        public NumericUpDown iIntTimeValue;
        public ColorComboBox m_WLlineColor = new ColorComboBox();
        public ComboBox cbSelParam;
        private Label label1;
        private Label label2;
        private GroupControl GroupAutoIntTime;
        private Label label3;
        public NumericUpDown iSetIntensity;
        private SimpleButton bCancle;
        public CheckEdit chkAutoIntTime;
        private Label label4;
        public NumericUpDown LimitIntTime;
        /// <summary>
        /// Holds the DlgMode argument, or the sequence row index in the list-based constructor.
        /// </summary>
        private int m_DlgMode = 0;
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SeqIntTimeDlg));
            this.bOK = new DevExpress.XtraEditors.SimpleButton();
            this.iIntTimeValue = new System.Windows.Forms.NumericUpDown();
            this.cbSelParam = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.chkAutoIntTime = new DevExpress.XtraEditors.CheckEdit();
            this.GroupAutoIntTime = new DevExpress.XtraEditors.GroupControl();
            this.label3 = new System.Windows.Forms.Label();
            this.iSetIntensity = new System.Windows.Forms.NumericUpDown();
            this.bCancle = new DevExpress.XtraEditors.SimpleButton();
            this.LimitIntTime = new System.Windows.Forms.NumericUpDown();
            this.label4 = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.iIntTimeValue)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkAutoIntTime.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.GroupAutoIntTime)).BeginInit();
            this.GroupAutoIntTime.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.iSetIntensity)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.LimitIntTime)).BeginInit();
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
            // iIntTimeValue
            // 
            this.iIntTimeValue.Location = new System.Drawing.Point(196, 40);
            this.iIntTimeValue.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.iIntTimeValue.Name = "iIntTimeValue";
            this.iIntTimeValue.Size = new System.Drawing.Size(115, 23);
            this.iIntTimeValue.TabIndex = 7;
            this.iIntTimeValue.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // cbSelParam
            // 
            this.cbSelParam.FormattingEnabled = true;
            this.cbSelParam.Location = new System.Drawing.Point(155, 33);
            this.cbSelParam.Name = "cbSelParam";
            this.cbSelParam.Size = new System.Drawing.Size(115, 23);
            this.cbSelParam.TabIndex = 8;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(22, 38);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(97, 15);
            this.label1.TabIndex = 9;
            this.label1.Text = "Select Parameter";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(88, 42);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(95, 15);
            this.label2.TabIndex = 9;
            this.label2.Text = "Integration Time";
            // 
            // chkAutoIntTime
            // 
            this.chkAutoIntTime.Location = new System.Drawing.Point(26, 15);
            this.chkAutoIntTime.Name = "chkAutoIntTime";
            this.chkAutoIntTime.Properties.Caption = "Auto Integration Time";
            this.chkAutoIntTime.Size = new System.Drawing.Size(157, 19);
            this.chkAutoIntTime.TabIndex = 10;
            this.chkAutoIntTime.CheckedChanged += new System.EventHandler(this.chkAutoIntTime_CheckedChanged);
            // 
            // GroupAutoIntTime
            // 
            this.GroupAutoIntTime.Controls.Add(this.label1);
            this.GroupAutoIntTime.Controls.Add(this.cbSelParam);
            this.GroupAutoIntTime.Controls.Add(this.label4);
            this.GroupAutoIntTime.Controls.Add(this.label3);
            this.GroupAutoIntTime.Controls.Add(this.LimitIntTime);
            this.GroupAutoIntTime.Controls.Add(this.iSetIntensity);
            this.GroupAutoIntTime.Enabled = false;
            this.GroupAutoIntTime.Location = new System.Drawing.Point(24, 75);
            this.GroupAutoIntTime.Name = "GroupAutoIntTime";
            this.GroupAutoIntTime.Size = new System.Drawing.Size(287, 122);
            this.GroupAutoIntTime.TabIndex = 11;
            this.GroupAutoIntTime.Text = "Set Auto Integration Time";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(5, 66);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(131, 15);
            this.label3.TabIndex = 9;
            this.label3.Text = "Set Intensity(1~65535)";
            // 
            // iSetIntensity
            // 
            this.iSetIntensity.Location = new System.Drawing.Point(155, 64);
            this.iSetIntensity.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.iSetIntensity.Name = "iSetIntensity";
            this.iSetIntensity.Size = new System.Drawing.Size(115, 23);
            this.iSetIntensity.TabIndex = 7;
            this.iSetIntensity.Value = new decimal(new int[] {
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
            this.bCancle.Text = "Cancle";
            // 
            // LimitIntTime
            // 
            this.LimitIntTime.Location = new System.Drawing.Point(155, 94);
            this.LimitIntTime.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.LimitIntTime.Name = "LimitIntTime";
            this.LimitIntTime.Size = new System.Drawing.Size(115, 23);
            this.LimitIntTime.TabIndex = 7;
            this.LimitIntTime.Value = new decimal(new int[] {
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
            this.label4.Size = new System.Drawing.Size(126, 15);
            this.label4.TabIndex = 9;
            this.label4.Text = "Limit Integration Time";
            // 
            // SeqIntTimeDlg
            // 
            this.Appearance.Options.UseFont = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(332, 238);
            this.Controls.Add(this.bCancle);
            this.Controls.Add(this.GroupAutoIntTime);
            this.Controls.Add(this.chkAutoIntTime);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.bOK);
            this.Controls.Add(this.iIntTimeValue);
            this.Font = new System.Drawing.Font("맑은 고딕", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SeqIntTimeDlg";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Sequence : Integration Time";
            ((System.ComponentModel.ISupportInitialize)(this.iIntTimeValue)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkAutoIntTime.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.GroupAutoIntTime)).EndInit();
            this.GroupAutoIntTime.ResumeLayout(false);
            this.GroupAutoIntTime.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.iSetIntensity)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.LimitIntTime)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        public SeqIntTimeDlg(int DlgMode)
        {
            InitializeComponent();
            m_DlgMode = DlgMode;
            if (this.cbSelParam.Items.Count > 0)
                this.cbSelParam.SelectedIndex = 0;
        }
        public SeqIntTimeDlg(ListView WLList, ListView EqList,ListView SeqList,   int index)
        {
            InitializeComponent();
            InitParamCombo(WLList, EqList,index);
            m_DlgMode = index;
            if (this.cbSelParam.Items.Count > 0)
                this.cbSelParam.SelectedIndex = 0;
           
            // A negative index such as -1 keeps the designer defaults: unchecked, every number at
            // 1, and the first parameter selected.
            if (index >= 0)
            {
                // Setting Checked raises CheckedChanged, so the enabled state of the group and
                // time box follows the loaded value.
                this.chkAutoIntTime.Checked = Convert.ToBoolean(SeqList.Items[index].SubItems[2].Text);
                // Non-numeric text makes Convert.ToInt32 throw, and a value outside 0..65535 makes
                // the Value setter throw.
                this.iIntTimeValue.Value = Convert.ToInt32(SeqList.Items[index].SubItems[3].Text);
                // Setting Text overrides the first-item selection made above.
                this.cbSelParam.Text = SeqList.Items[index].SubItems[4].Text;
                this.iSetIntensity.Value = Convert.ToInt32(SeqList.Items[index].SubItems[5].Text);
                LimitIntTime.Value = Convert.ToInt32(SeqList.Items[index].SubItems[6].Text);
                
            }
        }

        private void InitParamCombo(ListView WLList, ListView EquationLis, int index)
        {
            int i;
            // Wavelength names come first in the combo, followed by equation names.
            for (i=0; i< WLList.Items.Count; i++)
            {
                this.cbSelParam.Items.Add(WLList.Items[i].SubItems[0].Text);
            }

            for (i=0; i<EquationLis.Items.Count; i++)
            {
                // Only equation rows whose fourth column is exactly "0" or "1" are added, and any
                // other value is skipped.
                if (EquationLis.Items[i].SubItems[3].Text == "0")
                    this.cbSelParam.Items.Add(EquationLis.Items[i].SubItems[0].Text);
                else if (EquationLis.Items[i].SubItems[3].Text == "1")
                    this.cbSelParam.Items.Add(EquationLis.Items[i].SubItems[0].Text);
            }
        }
        private void bOK_Click(object sender, System.EventArgs e)
        {
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private void chkAutoIntTime_CheckedChanged(object sender, EventArgs e)
        {
            // The designer starts the group disabled, which matches the unchecked default.
            this.GroupAutoIntTime.Enabled = chkAutoIntTime.Checked;
            this.iIntTimeValue.Enabled = !chkAutoIntTime.Checked;
            
        }
    }
}
