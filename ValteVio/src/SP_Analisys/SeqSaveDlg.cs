/*
 * Edits a save step: a directory and a file name. The ListView constructor loads both from an
 * existing step row. OK closes the form with OK only after validValueSearch accepts the directory
 * and then the name. Both values stay in the public strpath and strFileName text boxes.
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
    /// Sequence step that saves the current spectrum as strpath\strFileName.csv. The run adds
    /// "_2", "_3" and so on when that file already exists.
    /// </summary>
    public class SeqSaveDlg : XtraForm
    {
        private ButtonX bCancel;
        public ButtonX bOK;
        private ButtonX bSelDir;
        private LabelX labledir;
        private LabelX lableName;
        public TextBox strpath;
        public TextBox strFileName;
        private int m_DlgMode = 0;
        private IContainer components = null;

        public SeqSaveDlg(int DlgMode)
        {
            InitializeComponent();
            m_DlgMode = DlgMode;
        }

        /// <summary>
        /// A negative index opens the dialog empty. Otherwise column 2 of that row holds the
        /// directory and column 3 the file name.
        /// </summary>
        public SeqSaveDlg(ListView SeqList, int index)
        {
            InitializeComponent();
            m_DlgMode = index;
            if (index >= 0)
            {
                // Columns are read by position, so the step row needs at least four columns.
                strpath.Text = SeqList.Items[index].SubItems[2].Text;
                strFileName.Text = SeqList.Items[index].SubItems[3].Text;
            }
        }

        private void bOK_Click(object sender, EventArgs e)
        {
            // On failure the warning has already been shown, and the form stays open with the
            // entries kept.
            if (validValueSearch())
            {
                this.DialogResult = DialogResult.OK;
                this.Close();
            }
        }

        private void bSelDir_Click(object sender, EventArgs e)
        {
            FolderBrowserDialog StrPath = new FolderBrowserDialog();
            StrPath.SelectedPath = strpath.Text;
            // Cancelling the browser leaves the typed path as it was.
            if (DialogResult.OK == StrPath.ShowDialog())
            {
                strpath.Text = StrPath.SelectedPath;
            }
        }

        private bool validValueSearch()
        {
            if (strpath.Text.Length == 0)
            {
                MessageBox.Show("The Directory is empty", "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return false;
            }
            // A path that names a file rather than a folder fails this check.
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
            // "scan-01" splits at "-" and fails, while "scan_01" passes. A "." is allowed, so
            // "scan.v2" is saved as "scan.v2.csv".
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
            this.SuspendLayout();
            // 
            // labledir
            // 
            this.labledir.BackgroundStyle.Class = "";
            this.labledir.BackgroundStyle.CornerType = eCornerType.Square;
            this.labledir.Location = new System.Drawing.Point(14, 12);
            this.labledir.Name = "labledir";
            this.labledir.Size = new System.Drawing.Size(75, 21);
            this.labledir.TabIndex = 5;
            this.labledir.Text = "Directory";
            // 
            // strpath
            // 
            this.strpath.Location = new System.Drawing.Point(14, 36);
            this.strpath.Name = "strpath";
            this.strpath.Size = new System.Drawing.Size(228, 23);
            this.strpath.TabIndex = 0;
            // 
            // bSelDir
            // 
            this.bSelDir.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.bSelDir.ColorTable = eButtonColor.BlueWithBackground;
            this.bSelDir.Location = new System.Drawing.Point(248, 36);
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
            this.lableName.Location = new System.Drawing.Point(14, 70);
            this.lableName.Name = "lableName";
            this.lableName.Size = new System.Drawing.Size(75, 21);
            this.lableName.TabIndex = 6;
            this.lableName.Text = "File Name";
            // 
            // strFileName
            // 
            this.strFileName.Location = new System.Drawing.Point(95, 69);
            this.strFileName.Name = "strFileName";
            this.strFileName.Size = new System.Drawing.Size(183, 23);
            this.strFileName.TabIndex = 2;
            // 
            // bOK
            // 
            this.bOK.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.bOK.ColorTable = eButtonColor.BlueWithBackground;
            this.bOK.Location = new System.Drawing.Point(199, 106);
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
            this.bCancel.Location = new System.Drawing.Point(114, 106);
            this.bCancel.Name = "bCancel";
            this.bCancel.Size = new System.Drawing.Size(79, 23);
            this.bCancel.TabIndex = 4;
            this.bCancel.Text = "Cancel";
            // 
            // SeqSaveDlg
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(292, 138);
            this.Controls.Add(this.bCancel);
            this.Controls.Add(this.bOK);
            this.Controls.Add(this.strFileName);
            this.Controls.Add(this.lableName);
            this.Controls.Add(this.bSelDir);
            this.Controls.Add(this.strpath);
            this.Controls.Add(this.labledir);
            this.Font = new System.Drawing.Font("맑은 고딕", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SeqSaveDlg";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Sequence : Save";
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
