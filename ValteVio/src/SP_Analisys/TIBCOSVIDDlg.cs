/*
 * Edits one SVID row and validates it before closing with OK. The constructor fills the parameter
 * list with wavelength names, then the qualifying equation names. It selects the first entry and,
 * for a non-negative index, loads that row. The parent SVID list is kept so the OK check can
 * reject an SVID already used by another row. The caller reads strSVID, cbParamList and
 * strDescription afterwards.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using DevExpress.XtraEditors;

namespace ValteVio.SP_Analisys
{
    /// <summary>
    /// One SVID row of the SECS RV list: the SVID and the parameter (a wavelength or equation
    /// name) whose value it reports by default. PPID columns are edited in the list itself.
    /// </summary>
    public class TIBCOSVIDDlg : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Read by validValueSearch for the duplicate check; the dialog does not change it.
        /// </summary>
        private ListViewWithComboBox m_SVIDParentList;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private DevComponents.DotNetBar.ButtonX bCancel;
        public DevComponents.DotNetBar.ButtonX bOK;
        public System.Windows.Forms.TextBox strSVID;
        public System.Windows.Forms.ComboBox cbParamList;
        public System.Windows.Forms.TextBox strDescription;
        /// <summary>
        /// Index of the row being edited, or negative for a new row; with -1 no list row matches
        /// it, so every row is checked for duplicates.
        /// </summary>
        int m_DlgMode = 0;
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// A negative index opens the dialog empty; otherwise that SVID row is loaded: column 0
        /// SVID, 1 parameter, 2 description.
        /// </summary>
        public TIBCOSVIDDlg(ListView WLList, ListViewWithComboBox SVIDList, ListView EquationList, int index)
        {
            InitializeComponent();
            m_DlgMode = index;
            m_SVIDParentList = SVIDList;

            for (int i = 0; i < WLList.Items.Count; i++)
            {
                cbParamList.Items.Add(WLList.Items[i].SubItems[0].Text);
            }
            for (int i = 0; i < EquationList.Items.Count; i++)
            {
                // Only equations whose fourth column reads "0" or "1" are offered, as in
                // ListViewWithComboBox.SetParamList.
                if (EquationList.Items[i].SubItems[3].Text == "0" || EquationList.Items[i].SubItems[3].Text == "1")
                    cbParamList.Items.Add(EquationList.Items[i].SubItems[0].Text);
            }
            // Preselecting the first entry gives a new SVID a parameter; with no entries
            // SelectedIndex stays -1 and OK asks for one.
            if (cbParamList.Items.Count > 0)
                cbParamList.SelectedIndex = 0;

            if (index >= 0)
            {
                strSVID.Text = SVIDList.Items[index].SubItems[0].Text;
                // IndexOf returns -1 when the stored parameter is no longer offered, which clears
                // the selection so OK asks for a new one.
                cbParamList.SelectedIndex = cbParamList.Items.IndexOf(SVIDList.Items[index].SubItems[1].Text);
                strDescription.Text = SVIDList.Items[index].SubItems[2].Text;
            }
        }

        private void bOK_Click(object sender, EventArgs e)
        {
            // On a failed check the message has already been shown and the dialog stays open.
            if (this.validValueSearch())
            {
                this.DialogResult = DialogResult.OK;
                this.Close();
            }
        }

        private bool validValueSearch()
        {
            // Needed before the split, because splitting an empty string yields one empty piece
            // and would pass.
            if (strSVID.Text.Length == 0)
            {
                MessageBox.Show("The SVID is empty", "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return false;
            }
            // Split keeps empty pieces, so any listed character, even at an end, gives more than
            // one piece: "S1" stays one piece, while "S 1" and "S1-" both give two and are
            // rejected.
            string[] splitData = strSVID.Text.Split("!@#$%^&|=';:[]{}<>?~`/+-*()\\\"\r\n\0 ".ToCharArray());
            if (splitData.Length > 1)
            {
                MessageBox.Show("SVID\r\nContains characters that are not available.", "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return false;
            }
            // Each SVID appears once; the row being edited is not compared with itself.
            for (int i = 0; i < m_SVIDParentList.Items.Count; i++)
            {
                // The comparison is exact and case-sensitive, so "s1" and "S1" count as different
                // SVIDs.
                if (i != m_DlgMode && strSVID.Text == m_SVIDParentList.Items[i].SubItems[0].Text)
                {
                    MessageBox.Show(strSVID.Text + " :\nThe same SVID already exists.", "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return false;
                }
            }
            if (cbParamList.SelectedIndex < 0)
            {
                MessageBox.Show("Select a parameter", "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Warning);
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
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.strSVID = new System.Windows.Forms.TextBox();
            this.cbParamList = new System.Windows.Forms.ComboBox();
            this.strDescription = new System.Windows.Forms.TextBox();
            this.bOK = new DevComponents.DotNetBar.ButtonX();
            this.bCancel = new DevComponents.DotNetBar.ButtonX();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(21, 22);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(32, 15);
            this.label1.TabIndex = 5;
            this.label1.Text = "SVID";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(20, 51);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(66, 15);
            this.label2.TabIndex = 6;
            this.label2.Text = "Parameter";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(20, 79);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(68, 15);
            this.label3.TabIndex = 7;
            this.label3.Text = "Description";
            // 
            // strSVID
            // 
            this.strSVID.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.strSVID.Location = new System.Drawing.Point(112, 19);
            this.strSVID.Name = "strSVID";
            this.strSVID.Size = new System.Drawing.Size(151, 23);
            this.strSVID.TabIndex = 0;
            // 
            // cbParamList
            // 
            this.cbParamList.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbParamList.FormattingEnabled = true;
            this.cbParamList.Location = new System.Drawing.Point(112, 48);
            this.cbParamList.Name = "cbParamList";
            this.cbParamList.Size = new System.Drawing.Size(151, 23);
            this.cbParamList.TabIndex = 1;
            // 
            // strDescription
            // 
            this.strDescription.Location = new System.Drawing.Point(23, 99);
            this.strDescription.Multiline = true;
            this.strDescription.Name = "strDescription";
            this.strDescription.Size = new System.Drawing.Size(240, 57);
            this.strDescription.TabIndex = 2;
            // 
            // bOK
            // 
            this.bOK.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.bOK.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueWithBackground;
            this.bOK.Location = new System.Drawing.Point(184, 164);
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
            this.bCancel.Location = new System.Drawing.Point(99, 164);
            this.bCancel.Name = "bCancel";
            this.bCancel.Size = new System.Drawing.Size(79, 23);
            this.bCancel.TabIndex = 4;
            this.bCancel.Text = "Cancel";
            // 
            // TIBCOSVIDDlg
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(284, 196);
            this.Controls.Add(this.bCancel);
            this.Controls.Add(this.bOK);
            this.Controls.Add(this.strDescription);
            this.Controls.Add(this.cbParamList);
            this.Controls.Add(this.strSVID);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Font = new System.Drawing.Font("맑은 고딕", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "TIBCOSVIDDlg";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "SECS RV : SVID";
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
