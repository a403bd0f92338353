/*
 * Collects the settings of one region equation (name, line colour, data source, region, operation
 * and description), either for a new entry or for editing an existing row of the equation list.
 * The constructor fills the region combo from the region list and, in edit mode, copies the row's
 * columns into the controls. initColorCombo must run after InitializeComponent so the colour combo
 * joins the finished control collection. OK runs CtvalidValue and closes with DialogResult.OK only
 * when it passes, while Cancel closes through its DialogResult without any check.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using DevExpress.XtraEditors;

namespace ValteVio.SP_Analisys
{
    /// <summary>
    /// Region equation: one value per spectrum from the samples of a region, by the operation
    /// named in cbSelOperation (the names DataProcessing knows). SelSource picks the data the
    /// region is read from, as for a wavelength.
    /// </summary>
    public class AnalRegEquationDlg : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// The four parent lists are held so that CtvalidValue can test a new name against every
        /// wavelength, region, equation and advanced entry.
        /// </summary>
        System.Windows.Forms.ListView m_WLParentList;
        System.Windows.Forms.ListView m_RegionParentList;
        System.Windows.Forms.ListView m_EquationParentList;
        System.Windows.Forms.ListView m_AdvancedParentList;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label5;
        private DevComponents.DotNetBar.ButtonX bCancel;
        public DevComponents.DotNetBar.ButtonX bOK;
        public System.Windows.Forms.TextBox strRegEqName;
        public System.Windows.Forms.ComboBox cbSelRegionList;
        public System.Windows.Forms.ComboBox cbSelOperation;
        public System.Windows.Forms.ComboBox SelSource;
        public System.Windows.Forms.TextBox strDescription;

        /// <summary>
        /// Created here, but configured and added to the form by initColorCombo.
        /// </summary>
        public ColorComboBox m_RegEqlineColor = new ColorComboBox();
        /// <summary>
        /// -1 means a new equation; any value from zero up is the row of EquationList being edited.
        /// </summary>
        int m_DlgMode = 0;
        private System.ComponentModel.IContainer components = null;

        public AnalRegEquationDlg(System.Windows.Forms.ListView WLList, System.Windows.Forms.ListView RegionList, System.Windows.Forms.ListView EquationList, System.Windows.Forms.ListView AdvancedList, int index)
        {
            InitializeComponent();
            initColorCombo();

            m_DlgMode = index;
            m_WLParentList = WLList;
            m_RegionParentList = RegionList;
            m_EquationParentList = EquationList;
            m_AdvancedParentList = AdvancedList;

            // Region names come from column 0 of each region row, so the combo order follows
            // RegionList.
            for (int i = 0; i < RegionList.Items.Count; i++)
            {
                cbSelRegionList.Items.Add(RegionList.Items[i].SubItems[0].Text);
            }
            if (cbSelRegionList.Items.Count > 0)
                cbSelRegionList.SelectedIndex = 0;
            cbSelOperation.SelectedIndex = 0;
            SelSource.SelectedIndex = 0;

            // A negative index opens the dialog empty for adding a new equation; otherwise the row
            // at that index is loaded for editing: column 0 name, 1 ARGB colour, 2 description, 4
            // region, 5 operation, 6 source index.
            if (index >= 0)
            {
                this.strRegEqName.Text = EquationList.Items[index].SubItems[0].Text;
                this.strRegEqName.ReadOnly = true;
                // Column 1 must hold an integer ARGB value; otherwise int.Parse throws and the
                // exception leaves the constructor. A colour that is not among the swatches is
                // appended to the combo by the SelectedColor setter.
                m_RegEqlineColor.SelectedColor = System.Drawing.Color.FromArgb(int.Parse(EquationList.Items[index].SubItems[1].Text));
                this.strDescription.Text = EquationList.Items[index].SubItems[2].Text;
                // A region that no longer exists leaves the combo without a selection, which
                // validation then refuses.
                this.cbSelRegionList.SelectedIndex = this.cbSelRegionList.Items.IndexOf(EquationList.Items[index].SubItems[4].Text);
                this.cbSelOperation.Text = EquationList.Items[index].SubItems[5].Text;
                // A source column that is not a number, or is outside the three sources, falls
                // back to Spectrum (index 0).
                try
                {
                    SelSource.SelectedIndex = int.Parse(EquationList.Items[index].SubItems[6].Text);
                }
                catch
                {
                    SelSource.SelectedIndex = 0;
                }
            }
        }

        /// <summary>
        /// The color combo is added outside the designer code, placed left of the name box, and
        /// defaults to red for new equations.
        /// </summary>
        private void initColorCombo()
        {
            this.m_RegEqlineColor.Extended = true;
            this.m_RegEqlineColor.Location = new System.Drawing.Point(85, 20);
            this.m_RegEqlineColor.Name = "RegEqLineColor";
            this.m_RegEqlineColor.SelectedColor = System.Drawing.Color.Red;
            this.m_RegEqlineColor.Size = new System.Drawing.Size(40, 20);
            this.m_RegEqlineColor.TabIndex = 0;
            this.Controls.Add(this.m_RegEqlineColor);
        }

        /// <summary>
        /// On a failed check the form stays open, so the user can correct the entry.
        /// </summary>
        private void bOK_Click(object sender, EventArgs e)
        {
            if (this.CtvalidValue())
            {
                this.DialogResult = DialogResult.OK;
                this.Close();
            }
        }

        /// <summary>
        /// Checks run in order and stop at the first failure, each with its own message: empty
        /// name, forbidden character, purely numeric name, duplicate name (new equations only), and
        /// missing region.
        /// </summary>
        private bool CtvalidValue()
        {
            if (this.strRegEqName.Text.Length == 0)
            {
                MessageBox.Show("The file name is empty", "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return false;
            }
            // Splitting on the forbidden characters yields more than one piece if any of them
            // occurs anywhere. For example, "my area" splits at the space into two pieces and is
            // refused, while "my_area" stays whole.
            string[] splitData = this.strRegEqName.Text.Split("!@#$%^&|=';:[]{}<>?~`/+-*()\\\"\r\n\0 ".ToCharArray());
            if (splitData.Length > 1)
            {
                MessageBox.Show("Name\r\nContains characters that are not available.", "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return false;
            }
            try
            {
                // A name that parses as a number under the current culture, such as "12" or "1.5",
                // is refused; only a parse failure lets validation continue.
                double.Parse(this.strRegEqName.Text);
                MessageBox.Show("Name\r\nMust include at least one character.", "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return false;
            }
            catch { }

            // A new name must be unique across all four parent lists; in edit mode the name box
            // is read-only.
            if (m_DlgMode == -1)
            {
                foreach (System.Windows.Forms.ListView list in new System.Windows.Forms.ListView[] { m_WLParentList, m_RegionParentList, m_EquationParentList, m_AdvancedParentList })
                {
                    for (int i = 0; i < list.Items.Count; i++)
                    {
                        // The comparison is exact and case-sensitive, so "Area1" and "area1" count
                        // as different names.
                        if (this.strRegEqName.Text == list.Items[i].Text)
                        {
                            MessageBox.Show(this.strRegEqName.Text + " :\nThe same name already exists.", "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            return false;
                        }
                    }
                }
            }

            // DataProcessing looks the region up by name, so one of the listed regions must be
            // chosen.
            if (this.cbSelRegionList.SelectedIndex < 0)
            {
                MessageBox.Show("Select a region", "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Warning);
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

        /// <summary>
        /// Cancel carries DialogResult.Cancel and closes the form directly; OK has none, so the
        /// form closes on OK only through bOK_Click after validation.
        /// </summary>
        private void InitializeComponent()
        {
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.strRegEqName = new System.Windows.Forms.TextBox();
            this.cbSelRegionList = new System.Windows.Forms.ComboBox();
            this.cbSelOperation = new System.Windows.Forms.ComboBox();
            this.SelSource = new System.Windows.Forms.ComboBox();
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
            this.label1.Size = new System.Drawing.Size(39, 15);
            this.label1.TabIndex = 7;
            this.label1.Text = "Name";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(20, 52);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(44, 15);
            this.label2.TabIndex = 8;
            this.label2.Text = "Source";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(20, 81);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(45, 15);
            this.label3.TabIndex = 9;
            this.label3.Text = "Region";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(20, 110);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(62, 15);
            this.label4.TabIndex = 10;
            this.label4.Text = "Operation";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(20, 137);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(68, 15);
            this.label5.TabIndex = 11;
            this.label5.Text = "Description";
            // 
            // strRegEqName
            // 
            this.strRegEqName.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.strRegEqName.Location = new System.Drawing.Point(130, 19);
            this.strRegEqName.Name = "strRegEqName";
            this.strRegEqName.Size = new System.Drawing.Size(133, 23);
            this.strRegEqName.TabIndex = 1;
            // 
            // SelSource
            // 
            this.SelSource.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.SelSource.FormattingEnabled = true;
            this.SelSource.Items.AddRange(new object[] {
            "Spectrum",
            "T/R",
            "Absorption"});
            this.SelSource.Location = new System.Drawing.Point(130, 48);
            this.SelSource.Name = "SelSource";
            this.SelSource.Size = new System.Drawing.Size(133, 23);
            this.SelSource.TabIndex = 2;
            // 
            // cbSelRegionList
            // 
            this.cbSelRegionList.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbSelRegionList.FormattingEnabled = true;
            this.cbSelRegionList.Location = new System.Drawing.Point(130, 77);
            this.cbSelRegionList.Name = "cbSelRegionList";
            this.cbSelRegionList.Size = new System.Drawing.Size(133, 23);
            this.cbSelRegionList.TabIndex = 3;
            // 
            // cbSelOperation
            // 
            this.cbSelOperation.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbSelOperation.FormattingEnabled = true;
            this.cbSelOperation.Items.AddRange(new object[] {
            "Sum",
            "Average",
            "Minimum",
            "Maximum",
            "Integral",
            "STD"});
            this.cbSelOperation.Location = new System.Drawing.Point(130, 106);
            this.cbSelOperation.Name = "cbSelOperation";
            this.cbSelOperation.Size = new System.Drawing.Size(133, 23);
            this.cbSelOperation.TabIndex = 4;
            // 
            // strDescription
            // 
            this.strDescription.Location = new System.Drawing.Point(23, 157);
            this.strDescription.Multiline = true;
            this.strDescription.Name = "strDescription";
            this.strDescription.Size = new System.Drawing.Size(240, 57);
            this.strDescription.TabIndex = 5;
            // 
            // bOK
            // 
            this.bOK.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.bOK.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueWithBackground;
            this.bOK.Location = new System.Drawing.Point(184, 222);
            this.bOK.Name = "bOK";
            this.bOK.Size = new System.Drawing.Size(79, 23);
            this.bOK.TabIndex = 6;
            this.bOK.Text = "OK";
            this.bOK.Click += new System.EventHandler(this.bOK_Click);
            // 
            // bCancel
            // 
            this.bCancel.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.bCancel.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueWithBackground;
            this.bCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.bCancel.Location = new System.Drawing.Point(99, 222);
            this.bCancel.Name = "bCancel";
            this.bCancel.Size = new System.Drawing.Size(79, 23);
            this.bCancel.TabIndex = 7;
            this.bCancel.Text = "Cancel";
            // 
            // AnalRegEquationDlg
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(284, 254);
            this.Controls.Add(this.bCancel);
            this.Controls.Add(this.bOK);
            this.Controls.Add(this.strDescription);
            this.Controls.Add(this.cbSelOperation);
            this.Controls.Add(this.cbSelRegionList);
            this.Controls.Add(this.SelSource);
            this.Controls.Add(this.strRegEqName);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Font = new System.Drawing.Font("맑은 고딕", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AnalRegEquationDlg";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Region Equation";
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
