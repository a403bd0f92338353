/*
 * Edits a record step: output format, sample count, directory and file name. The ListView
 * constructor loads these from an existing step row. OK first rounds the sample count, then
 * validValueSearch checks the directory and the name. The form closes with OK only when both pass,
 * and the values stay in the public controls.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using DevExpress.XtraEditors;

namespace ValteVio.SP_Analisys
{
    /// <summary>
    /// Sequence step that records nSample spectra into a file named after strFileName in
    /// strpath\&lt;model&gt;_&lt;serial&gt;. rbDatabase picks the database format, which a
    /// simulation run skips; otherwise the Excel (CSV) format is used.
    /// </summary>
    public class SeqRecordDlg : XtraForm
    {
        private ButtonX bCancel;
        public ButtonX bOK;
        private ButtonX bSelDir;
        private LabelX labledir;
        private LabelX lableName;
        public TextBox strpath;
        public TextBox strFileName;
        /// <summary>
        /// Both radio buttons sit on the form itself, so checking one clears the other. rbExcel
        /// starts checked.
        /// </summary>
        public RadioButton rbDatabase;
        private RadioButton rbExcel;
        public NumericUpDown nSample;
        private LabelX lableSample;
        private int m_DlgMode = 0;
        private IContainer components = null;

        public SeqRecordDlg(int DlgMode)
        {
            InitializeComponent();
            m_DlgMode = DlgMode;
        }

        /// <summary>
        /// A negative index opens the dialog empty. Otherwise that row's columns are read as 2
        /// database flag, 3 directory, 4 file name, 5 sample count.
        /// </summary>
        public SeqRecordDlg(ListView SeqList, int index)
        {
            InitializeComponent();
            m_DlgMode = index;
            if (index >= 0)
            {
                // Convert.ToBoolean accepts only "True" or "False" text, in any case. Any other
                // text throws.
                if (Convert.ToBoolean(SeqList.Items[index].SubItems[2].Text))
                    rbDatabase.Checked = true;
                else
                    rbExcel.Checked = true;
                strpath.Text = SeqList.Items[index].SubItems[3].Text;
                strFileName.Text = SeqList.Items[index].SubItems[4].Text;
                // Setting a value outside nSample's range of 1 to 1000000 throws, so the stored
                // count must lie in that range.
                nSample.Value = Convert.ToDecimal(SeqList.Items[index].SubItems[5].Text);
            }
        }

        /// <summary>
        /// Math.Round on a decimal rounds halves to even, so 2.5 becomes 2 and 3.5 becomes 4. The
        /// rounded value stays even if the checks below fail.
        /// </summary>
        private void bOK_Click(object sender, EventArgs e)
        {
            // DataProcessing reads the count with Convert.ToInt32, so a typed fraction is rounded.
            nSample.Value = Math.Round(nSample.Value);
            if (validValueSearch())
            {
                this.DialogResult = DialogResult.OK;
                this.Close();
            }
        }

        private void bSelDir_Click(object sender, EventArgs e)
        {
            // The browser opens at the typed path. Cancelling it leaves strpath unchanged.
            FolderBrowserDialog StrPath = new FolderBrowserDialog();
            StrPath.SelectedPath = strpath.Text;
            if (DialogResult.OK == StrPath.ShowDialog())
            {
                strpath.Text = StrPath.SelectedPath;
            }
        }

        private bool validValueSearch()
        {
            // Only empty text is caught here. Text of spaces alone goes on to the existence check.
            if (strpath.Text.Length == 0)
            {
                MessageBox.Show("The Directory is empty", "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return false;
            }
            // DirectoryInfo.Exists is false for a path that names a file, so a file path is
            // rejected too.
            if (new DirectoryInfo(strpath.Text).Exists == false)
            {
                MessageBox.Show("Directory\r\n" + "The selected path does not exist.", "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return false;
            }
            if (strFileName.Text.Length == 0)
            {
                MessageBox.Show("strFileName is empty", "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return false;
            }
            // Any listed character, space included, splits the name into more than one piece, and
            // the name is rejected.
            string[] filecheck = strFileName.Text.Split("!@#$%^&|=';:[]{}<>?~`/+-*()\\\"\r\n\0 ".ToCharArray());
            // "run 1" splits at the space into two pieces and fails. "run_1" and "run.1" stay
            // whole and pass, because "_" and "." are not in the list.
            if (filecheck.Length > 1)
            {
                MessageBox.Show("strFileName\r\n" + "Contains characters that are not available.", "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return false;
            }
            return true;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.bOK = new ButtonX();
            this.bCancel = new ButtonX();
            this.bSelDir = new ButtonX();
            this.labledir = new LabelX();
            this.lableName = new LabelX();
            this.strpath = new TextBox();
            this.strFileName = new TextBox();
            this.rbDatabase = new RadioButton();
            this.rbExcel = new RadioButton();
            this.nSample = new NumericUpDown();
            this.lableSample = new LabelX();
            ((ISupportInitialize)(this.nSample)).BeginInit();
            this.SuspendLayout();
            // 
            // rbExcel
            // 
            this.rbExcel.AutoSize = true;
            this.rbExcel.Checked = true;
            this.rbExcel.Location = new System.Drawing.Point(14, 12);
            this.rbExcel.Name = "rbExcel";
            this.rbExcel.Size = new System.Drawing.Size(86, 19);
            this.rbExcel.TabIndex = 7;
            this.rbExcel.TabStop = true;
            this.rbExcel.Text = "Excel (CSV)";
            // 
            // rbDatabase
            // 
            this.rbDatabase.AutoSize = true;
            this.rbDatabase.Location = new System.Drawing.Point(130, 12);
            this.rbDatabase.Name = "rbDatabase";
            this.rbDatabase.Size = new System.Drawing.Size(76, 19);
            this.rbDatabase.TabIndex = 8;
            this.rbDatabase.Text = "Database";
            // 
            // lableSample
            // 
            this.lableSample.BackgroundStyle.Class = "";
            this.lableSample.BackgroundStyle.CornerType = eCornerType.Square;
            this.lableSample.Location = new System.Drawing.Point(14, 40);
            this.lableSample.Name = "lableSample";
            this.lableSample.Size = new System.Drawing.Size(110, 21);
            this.lableSample.TabIndex = 9;
            this.lableSample.Text = "Record Samples";
            // 
            // nSample
            // 
            this.nSample.Location = new System.Drawing.Point(130, 39);
            this.nSample.Maximum = new decimal(new int[] {
            1000000,
            0,
            0,
            0});
            this.nSample.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nSample.Name = "nSample";
            this.nSample.Size = new System.Drawing.Size(148, 23);
            this.nSample.TabIndex = 10;
            this.nSample.Value = new decimal(new int[] {
            100,
            0,
            0,
            0});
            // 
            // labledir
            // 
            this.labledir.BackgroundStyle.Class = "";
            this.labledir.BackgroundStyle.CornerType = eCornerType.Square;
            this.labledir.Location = new System.Drawing.Point(14, 70);
            this.labledir.Name = "labledir";
            this.labledir.Size = new System.Drawing.Size(75, 21);
            this.labledir.TabIndex = 5;
            this.labledir.Text = "Directory";
            // 
            // strpath
            // 
            this.strpath.Location = new System.Drawing.Point(14, 94);
            this.strpath.Name = "strpath";
            this.strpath.Size = new System.Drawing.Size(228, 23);
            this.strpath.TabIndex = 0;
            // 
            // bSelDir
            // 
            this.bSelDir.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.bSelDir.ColorTable = eButtonColor.BlueWithBackground;
            this.bSelDir.Location = new System.Drawing.Point(248, 94);
            this.bSelDir.Name = "bSelDir";
            this.bSelDir.Size = new System.Drawing.Size(30, 23);
            this.bSelDir.TabIndex = 1;
            this.bSelDir.Text = "...";
            this.bSelDir.Click += new System.EventHandler(this.bSelDir_Click);
            // 
            // lableName
            // 
            this.lableName.BackgroundStyle.Class = "";
            this.lableName.BackgroundStyle.CornerType = eCornerType.Square;
            this.lableName.Location = new System.Drawing.Point(14, 128);
            this.lableName.Name = "lableName";
            this.lableName.Size = new System.Drawing.Size(75, 21);
            this.lableName.TabIndex = 6;
            this.lableName.Text = "File Name";
            // 
            // strFileName
            // 
            this.strFileName.Location = new System.Drawing.Point(95, 127);
            this.strFileName.Name = "strFileName";
            this.strFileName.Size = new System.Drawing.Size(183, 23);
            this.strFileName.TabIndex = 2;
            // 
            // bOK
            // 
            this.bOK.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.bOK.ColorTable = eButtonColor.BlueWithBackground;
            this.bOK.Location = new System.Drawing.Point(199, 164);
            this.bOK.Name = "bOK";
            this.bOK.Size = new System.Drawing.Size(79, 23);
            this.bOK.TabIndex = 3;
            this.bOK.Text = "OK";
            this.bOK.Click += new System.EventHandler(this.bOK_Click);
            // 
            // bCancel
            // 
            this.bCancel.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.bCancel.ColorTable = eButtonColor.BlueWithBackground;
            this.bCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.bCancel.Location = new System.Drawing.Point(114, 164);
            this.bCancel.Name = "bCancel";
            this.bCancel.Size = new System.Drawing.Size(79, 23);
            this.bCancel.TabIndex = 4;
            this.bCancel.Text = "Cancel";
            // 
            // SeqRecordDlg
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(292, 196);
            this.Controls.Add(this.bCancel);
            this.Controls.Add(this.bOK);
            this.Controls.Add(this.strFileName);
            this.Controls.Add(this.lableName);
            this.Controls.Add(this.bSelDir);
            this.Controls.Add(this.strpath);
            this.Controls.Add(this.labledir);
            this.Controls.Add(this.nSample);
            this.Controls.Add(this.lableSample);
            this.Controls.Add(this.rbDatabase);
            this.Controls.Add(this.rbExcel);
            this.Font = new System.Drawing.Font("맑은 고딕", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SeqRecordDlg";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Sequence : Record";
            ((ISupportInitialize)(this.nSample)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
