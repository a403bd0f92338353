/*
 * Edits a filter wheel or fiber switch step, and closes with OK only after rounding the position
 * and passing validValueSearch. The constructor loads a row and sets the enabled state of the save
 * controls. OnLoad runs after the caller has set the labels and picks the mode from label1's text:
 * it either raises the position limit or hides the save group and shrinks the form.
 * validValueSearch checks the save inputs only while that group is visible.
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
    /// Sequence step that turns the filter wheel (positions 1 to 6) to FilterNumber. The caller
    /// reuses it for the fiber switch by changing Text and label1 before ShowDialog; the dialog
    /// then also offers saving the spectrum of each switch position to
    /// strpath\strFileName_&lt;start time&gt;.csv.
    /// </summary>
    public class SeqFilterWheelDlg : XtraForm
    {
        // label1's designer text; the caller changes it for the fiber switch.
        private const string FilterLabel = "Filter Number";

        private ButtonX bCancel;
        public ButtonX bOK;
        public Label label1;
        private NumericUpDown iFilterNumber;
        private GroupControl groupSave;
        public DevComponents.DotNetBar.Controls.CheckBoxX chkSave;
        private ButtonX bSelDir;
        private LabelX labledir;
        private LabelX lableName;
        public TextBox strpath;
        public TextBox strFileName;
        private int m_DlgMode = 0;
        private IContainer components = null;

        /// <summary>
        /// The selected position, counted from 1.
        /// </summary>
        public int FilterNumber
        {
            // The cast drops any fraction. bOK_Click rounds Value first, so after OK the result is
            // whole.
            get { return (int)iFilterNumber.Value; }
        }

        public SeqFilterWheelDlg(int DlgMode)
        {
            InitializeComponent();
            m_DlgMode = DlgMode;
            // chkSave starts unchecked, so the save inputs start disabled.
            SaveOptionEnable(chkSave.Checked);
        }

        /// <summary>
        /// A negative index opens the dialog with defaults. Otherwise column 2 of that row holds
        /// the position; a FiberSwitch row also holds 3 save flag, 4 directory, 5 file name.
        /// </summary>
        public SeqFilterWheelDlg(ListView SeqList, int index)
        {
            InitializeComponent();
            m_DlgMode = index;
            if (index >= 0)
            {
                if (SeqList.Items[index].SubItems[0].Text == "FiberSwitch")
                {
                    // The limit is raised before Value is set below. A stored position above 6,
                    // such as 12, lies outside the designer range of 1 to 6, and setting Value
                    // would throw.
                    SetFiberSwitchRange();
                    chkSave.Checked = Convert.ToBoolean(SeqList.Items[index].SubItems[3].Text);
                    strpath.Text = SeqList.Items[index].SubItems[4].Text;
                    strFileName.Text = SeqList.Items[index].SubItems[5].Text;
                }
                iFilterNumber.Value = Convert.ToDecimal(SeqList.Items[index].SubItems[2].Text);
            }
            // Brings the save inputs in line with chkSave, whether or not it was loaded from the
            // row.
            SaveOptionEnable(chkSave.Checked);
        }

        /// <summary>
        /// The save options belong to the fiber switch only, so they are shown only when the
        /// caller has relabelled the dialog.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            if (label1.Text != FilterLabel)
            {
                SetFiberSwitchRange();
            }
            else
            {
                groupSave.Visible = false;
                // Worked case: groupSave.Top is 46, so both buttons move to y 46. bOK.Bottom
                // becomes 69, and the client height shrinks from 230 to 78.
                bOK.Top = bCancel.Top = groupSave.Top;
                this.ClientSize = new Size(this.ClientSize.Width, bOK.Bottom + 9);
            }
            base.OnLoad(e);
        }

        /// <summary>
        /// A fiber switch has more positions than the six of the filter wheel.
        /// </summary>
        private void SetFiberSwitchRange()
        {
            iFilterNumber.Maximum = 100;
        }

        /// <summary>
        /// Only the inputs follow the flag. chkSave itself stays enabled so the user can switch
        /// them back on.
        /// </summary>
        private void SaveOptionEnable(bool enable)
        {
            strpath.Enabled = enable;
            strFileName.Enabled = enable;
            bSelDir.Enabled = enable;
            labledir.Enabled = enable;
            lableName.Enabled = enable;
        }

        private void chkSave_CheckedChanged(object sender, EventArgs e)
        {
            SaveOptionEnable(chkSave.Checked);
        }

        private void bSelDir_Click(object sender, EventArgs e)
        {
            // Opens at the current path. The text changes only when the user confirms with OK.
            FolderBrowserDialog StrPath = new FolderBrowserDialog();
            StrPath.SelectedPath = strpath.Text;
            if (DialogResult.OK == StrPath.ShowDialog())
            {
                strpath.Text = StrPath.SelectedPath;
            }
        }

        private void bOK_Click(object sender, EventArgs e)
        {
            // The position is a whole number, so a typed fraction is rounded.
            iFilterNumber.Value = Math.Round(iFilterNumber.Value);
            if (validValueSearch())
            {
                this.DialogResult = DialogResult.OK;
                this.Close();
            }
        }

        private bool validValueSearch()
        {
            // In filter wheel mode the group is hidden, so a checked box there does not block OK.
            if (groupSave.Visible && chkSave.Checked)
            {
                if (strpath.Text.Length == 0)
                {
                    MessageBox.Show("The Directory is empty", "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return false;
                }
                // Only an existing directory is accepted; the dialog does not create one.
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
                // Splitting on the listed characters yields one piece only when none of them
                // occurs. "run 1" holds a space and splits in two, so it is refused, while "run_1"
                // passes.
                string[] filecheck = strFileName.Text.Split("!@#$%^&|=';:[]{}<>?~`/+-*()\\\"\r\n\0 ".ToCharArray());
                if (filecheck.Length > 1)
                {
                    MessageBox.Show("strFileName\r\n" + "Contains characters that are not available.", "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return false;
                }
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

        /// <summary>
        /// The designer limits the position to 1 to 6 and places the buttons under the save group
        /// at y 198. SetFiberSwitchRange changes the limit and OnLoad moves the buttons.
        /// </summary>
        private void InitializeComponent()
        {
            this.bOK = new ButtonX();
            this.bCancel = new ButtonX();
            this.label1 = new Label();
            this.iFilterNumber = new NumericUpDown();
            this.groupSave = new DevExpress.XtraEditors.GroupControl();
            this.chkSave = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.bSelDir = new ButtonX();
            this.labledir = new LabelX();
            this.lableName = new LabelX();
            this.strpath = new TextBox();
            this.strFileName = new TextBox();
            ((ISupportInitialize)(this.iFilterNumber)).BeginInit();
            this.groupSave.SuspendLayout();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(14, 16);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(83, 15);
            this.label1.TabIndex = 5;
            this.label1.Text = "Filter Number";
            // 
            // iFilterNumber
            // 
            this.iFilterNumber.Location = new System.Drawing.Point(130, 13);
            this.iFilterNumber.Maximum = new decimal(new int[] {
            6,
            0,
            0,
            0});
            this.iFilterNumber.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.iFilterNumber.Name = "iFilterNumber";
            this.iFilterNumber.Size = new System.Drawing.Size(148, 23);
            this.iFilterNumber.TabIndex = 0;
            this.iFilterNumber.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // groupSave
            // 
            this.groupSave.Controls.Add(this.chkSave);
            this.groupSave.Controls.Add(this.labledir);
            this.groupSave.Controls.Add(this.strpath);
            this.groupSave.Controls.Add(this.bSelDir);
            this.groupSave.Controls.Add(this.lableName);
            this.groupSave.Controls.Add(this.strFileName);
            this.groupSave.Location = new System.Drawing.Point(14, 46);
            this.groupSave.Name = "groupSave";
            this.groupSave.Size = new System.Drawing.Size(264, 144);
            this.groupSave.TabIndex = 1;
            this.groupSave.Text = "Save Option";
            // 
            // chkSave
            // 
            this.chkSave.BackColor = System.Drawing.Color.Transparent;
            this.chkSave.BackgroundStyle.Class = "";
            this.chkSave.BackgroundStyle.CornerType = eCornerType.Square;
            this.chkSave.Location = new System.Drawing.Point(7, 23);
            this.chkSave.Name = "chkSave";
            this.chkSave.Size = new System.Drawing.Size(191, 21);
            this.chkSave.Style = eDotNetBarStyle.StyleManagerControlled;
            this.chkSave.TabIndex = 0;
            this.chkSave.Text = "Spectrum Data Save";
            this.chkSave.CheckedChanged += new System.EventHandler(this.chkSave_CheckedChanged);
            // 
            // labledir
            // 
            this.labledir.BackgroundStyle.Class = "";
            this.labledir.BackgroundStyle.CornerType = eCornerType.Square;
            this.labledir.Location = new System.Drawing.Point(7, 48);
            this.labledir.Name = "labledir";
            this.labledir.Size = new System.Drawing.Size(75, 21);
            this.labledir.TabIndex = 1;
            this.labledir.Text = "Directory";
            // 
            // strpath
            // 
            this.strpath.Location = new System.Drawing.Point(7, 72);
            this.strpath.Name = "strpath";
            this.strpath.Size = new System.Drawing.Size(214, 23);
            this.strpath.TabIndex = 2;
            // 
            // bSelDir
            // 
            this.bSelDir.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.bSelDir.ColorTable = eButtonColor.BlueWithBackground;
            this.bSelDir.Location = new System.Drawing.Point(227, 72);
            this.bSelDir.Name = "bSelDir";
            this.bSelDir.Size = new System.Drawing.Size(30, 23);
            this.bSelDir.TabIndex = 3;
            this.bSelDir.Text = "...";
            this.bSelDir.Click += new System.EventHandler(this.bSelDir_Click);
            // 
            // lableName
            // 
            this.lableName.BackgroundStyle.Class = "";
            this.lableName.BackgroundStyle.CornerType = eCornerType.Square;
            this.lableName.Location = new System.Drawing.Point(7, 106);
            this.lableName.Name = "lableName";
            this.lableName.Size = new System.Drawing.Size(75, 21);
            this.lableName.TabIndex = 4;
            this.lableName.Text = "File Name";
            // 
            // strFileName
            // 
            this.strFileName.Location = new System.Drawing.Point(88, 105);
            this.strFileName.Name = "strFileName";
            this.strFileName.Size = new System.Drawing.Size(169, 23);
            this.strFileName.TabIndex = 5;
            // 
            // bOK
            // 
            this.bOK.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.bOK.ColorTable = eButtonColor.BlueWithBackground;
            this.bOK.Location = new System.Drawing.Point(199, 198);
            this.bOK.Name = "bOK";
            this.bOK.Size = new System.Drawing.Size(79, 23);
            this.bOK.TabIndex = 2;
            this.bOK.Text = "OK";
            this.bOK.Click += new System.EventHandler(this.bOK_Click);
            // 
            // bCancel
            // 
            this.bCancel.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.bCancel.ColorTable = eButtonColor.BlueWithBackground;
            this.bCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.bCancel.Location = new System.Drawing.Point(114, 198);
            this.bCancel.Name = "bCancel";
            this.bCancel.Size = new System.Drawing.Size(79, 23);
            this.bCancel.TabIndex = 3;
            this.bCancel.Text = "Cancel";
            // 
            // SeqFilterWheelDlg
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(292, 230);
            this.Controls.Add(this.bCancel);
            this.Controls.Add(this.bOK);
            this.Controls.Add(this.groupSave);
            this.Controls.Add(this.iFilterNumber);
            this.Controls.Add(this.label1);
            this.Font = new System.Drawing.Font("맑은 고딕", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SeqFilterWheelDlg";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Filter Wheel";
            ((ISupportInitialize)(this.iFilterNumber)).EndInit();
            this.groupSave.ResumeLayout(false);
            this.groupSave.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
