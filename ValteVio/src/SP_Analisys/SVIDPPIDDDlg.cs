/*
 * Asks for a PPID to add or to delete, and closes with OK only once the entry passes
 * validValueSearch. Either constructor first fills m_PPIDList, and then SetMode uses it. In delete
 * mode the list becomes the combo's choices; in add mode it is the set a new name must not match.
 * After ShowDialog returns OK, the caller reads strPPID, cbPPIDList or chkDefaultSVID.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using DevExpress.XtraEditors;

namespace ValteVio.SP_Analisys
{
    /// <summary>
    /// Names a new PPID (strPPID) or, in delete mode, picks an existing one (cbPPIDList). The
    /// PPIDs come from a recipe list or from the PPID columns of the SVID list, which follow its
    /// three fixed columns. "Default" is the built-in recipe and cannot be added or removed.
    /// </summary>
    public class SVIDPPIDDDlg : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// The dialog's own copy of the known PPIDs. AddRange copies the caller's entries, so later
        /// edits to the caller's list do not reach it.
        /// </summary>
        private List<string> m_PPIDList = new List<string>();
        private bool m_bDelete = false;
        private System.Windows.Forms.Label label1;
        private DevComponents.DotNetBar.ButtonX bCancel;
        public DevComponents.DotNetBar.ButtonX bOK;
        public System.Windows.Forms.TextBox strPPID;
        public System.Windows.Forms.ComboBox cbPPIDList;
        public DevExpress.XtraEditors.CheckEdit chkDefaultSVID;
        private System.ComponentModel.IContainer components = null;

        public SVIDPPIDDDlg(List<string> PPIDList, bool bDelete)
        {
            InitializeComponent();
            m_PPIDList.AddRange(PPIDList);
            SetMode(bDelete);
        }

        /// <summary>
        /// The SVID list of the analysis configuration fills every new PPID column with "Default"
        /// itself, so the copy option is not offered here.
        /// </summary>
        public SVIDPPIDDDlg(ListViewWithComboBox SVIDList, bool bDelete)
        {
            InitializeComponent();
            // Columns 0 to 2 are the fixed ones. With five columns, the texts of columns 3 and 4
            // become the PPIDs.
            for (int i = 3; i < SVIDList.Columns.Count; i++)
            {
                m_PPIDList.Add(SVIDList.Columns[i].Text);
            }
            SetMode(bDelete);
            // This runs after SetMode because SetMode shows the check box again in add mode.
            chkDefaultSVID.Visible = false;
        }

        /// <summary>
        /// strPPID and cbPPIDList sit at the same spot, so exactly one of them is shown. The title
        /// keeps the designer's "Add PPID" unless bDelete is set.
        /// </summary>
        private void SetMode(bool bDelete)
        {
            m_bDelete = bDelete;
            strPPID.Visible = !bDelete;
            chkDefaultSVID.Visible = !bDelete;
            cbPPIDList.Visible = bDelete;
            if (bDelete)
            {
                cbPPIDList.Items.AddRange(m_PPIDList.ToArray());
                // With an empty list nothing is selected, so SelectedIndex stays -1 and
                // validValueSearch refuses OK.
                if (cbPPIDList.Items.Count > 0)
                    cbPPIDList.SelectedIndex = 0;
                this.Text = "Delete PPID";
            }
        }

        private void bOK_Click(object sender, EventArgs e)
        {
            if (this.validValueSearch())
            {
                this.DialogResult = DialogResult.OK;
                this.Close();
            }
        }

        private bool validValueSearch()
        {
            if (m_bDelete)
            {
                if (cbPPIDList.SelectedIndex < 0)
                {
                    MessageBox.Show("Select a PPID", "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return false;
                }
                return true;
            }

            // The trimmed text is written back, so the caller reads " Lot1 " as "Lot1", and an
            // entry of only blanks counts as empty.
            strPPID.Text = strPPID.Text.Trim();
            if (strPPID.Text.Length == 0)
            {
                MessageBox.Show("The PPID is empty", "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return false;
            }
            // "Default" is refused in any letter case, but list entries match only in the exact
            // case. "DEFAULT" fails, while "ppid1" passes when the list holds "PPID1".
            if (string.Equals(strPPID.Text, "Default", StringComparison.OrdinalIgnoreCase) || m_PPIDList.Contains(strPPID.Text))
            {
                MessageBox.Show(strPPID.Text + " :\nThe same PPID already exists.", "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return false;
            }
            return true;
        }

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
            this.label1 = new System.Windows.Forms.Label();
            this.strPPID = new System.Windows.Forms.TextBox();
            this.cbPPIDList = new System.Windows.Forms.ComboBox();
            this.chkDefaultSVID = new DevExpress.XtraEditors.CheckEdit();
            this.bOK = new DevComponents.DotNetBar.ButtonX();
            this.bCancel = new DevComponents.DotNetBar.ButtonX();
            ((System.ComponentModel.ISupportInitialize)(this.chkDefaultSVID.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(21, 22);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(33, 15);
            this.label1.TabIndex = 5;
            this.label1.Text = "PPID";
            // 
            // strPPID
            // 
            this.strPPID.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.strPPID.Location = new System.Drawing.Point(80, 19);
            this.strPPID.Name = "strPPID";
            this.strPPID.Size = new System.Drawing.Size(183, 23);
            this.strPPID.TabIndex = 0;
            // 
            // cbPPIDList
            // 
            this.cbPPIDList.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbPPIDList.FormattingEnabled = true;
            this.cbPPIDList.Location = new System.Drawing.Point(80, 19);
            this.cbPPIDList.Name = "cbPPIDList";
            this.cbPPIDList.Size = new System.Drawing.Size(183, 23);
            this.cbPPIDList.TabIndex = 1;
            // 
            // chkDefaultSVID
            // 
            this.chkDefaultSVID.Location = new System.Drawing.Point(22, 50);
            this.chkDefaultSVID.Name = "chkDefaultSVID";
            this.chkDefaultSVID.Properties.Caption = "Copy the Default SVID settings";
            this.chkDefaultSVID.Size = new System.Drawing.Size(241, 19);
            this.chkDefaultSVID.TabIndex = 2;
            // 
            // bOK
            // 
            this.bOK.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.bOK.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueWithBackground;
            this.bOK.Location = new System.Drawing.Point(184, 80);
            this.bOK.Name = "bOK";
            this.bOK.Size = new System.Drawing.Size(79, 23);
            this.bOK.TabIndex = 3;
            this.bOK.Text = "OK";
            this.bOK.Click += new System.EventHandler(this.bOK_Click);
            // 
            // bCancel
            // 
            this.bCancel.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.bCancel.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueWithBackground;
            this.bCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.bCancel.Location = new System.Drawing.Point(99, 80);
            this.bCancel.Name = "bCancel";
            this.bCancel.Size = new System.Drawing.Size(79, 23);
            this.bCancel.TabIndex = 4;
            this.bCancel.Text = "Cancel";
            // 
            // SVIDPPIDDDlg
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(284, 112);
            this.Controls.Add(this.bCancel);
            this.Controls.Add(this.bOK);
            this.Controls.Add(this.chkDefaultSVID);
            this.Controls.Add(this.cbPPIDList);
            this.Controls.Add(this.strPPID);
            this.Controls.Add(this.label1);
            this.Font = new System.Drawing.Font("맑은 고딕", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SVIDPPIDDDlg";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Add PPID";
            ((System.ComponentModel.ISupportInitialize)(this.chkDefaultSVID.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
