/*
 * A dialog for entering or editing one analysis region: its name, line color, description, and
 * start and end wavelengths. The list-taking constructor stores four parent lists. A negative
 * index leaves the fields empty for a new entry. Any other index copies that row of the region
 * list into the fields and locks the name. OK runs CtvalidValue and closes with DialogResult.OK
 * only when every check passes, after which the caller reads the public controls. Cancel closes
 * through its DialogResult without any validation.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;

namespace ValteVio.SP_Analisys
{
    public class AnalRegionDlg : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Parent lists are only read here. CtvalidValue searches them for duplicate names in mode
        /// -1, and the constructor reads the region list to prefill an edit.
        /// </summary>
        System.Windows.Forms.ListView m_WLParentList;
        System.Windows.Forms.ListView m_RegionParentList;
        System.Windows.Forms.ListView m_EquationParentList;
        System.Windows.Forms.ListView m_AdvancedParentList;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private DevComponents.DotNetBar.ButtonX bCancel;
        public DevComponents.DotNetBar.ButtonX bOK;
        public System.Windows.Forms.TextBox strRegionName;
        public System.Windows.Forms.NumericUpDown StartValue;
        public System.Windows.Forms.TextBox strDescription;
        public System.Windows.Forms.NumericUpDown EndValue;
        private System.Windows.Forms.Label label4;

        /// <summary>
        /// The designer code does not create this combo; initColorCombo positions it and adds it to
        /// Controls. Its color is read back from region column 1 as an ARGB integer.
        /// </summary>
        public ColorComboBox m_RegionlineColor = new ColorComboBox();
        /// <summary>
        /// The value -1 selects new-entry validation, which includes the duplicate-name search.
        /// Otherwise it holds the region row index passed to the constructor.
        /// </summary>
        int m_DlgMode = 0;
        private System.ComponentModel.IContainer components = null;

        public AnalRegionDlg(int index)
        {
            InitializeComponent();
            // Runs after InitializeComponent so that Controls already exists when the combo is
            // added.
            initColorCombo();
            m_DlgMode = index;
        }

        public AnalRegionDlg(System.Windows.Forms.ListView WLList, System.Windows.Forms.ListView RegionList, System.Windows.Forms.ListView EquationList, System.Windows.Forms.ListView AdvancedList, int index)
        {
            InitializeComponent();
            initColorCombo();

            m_DlgMode = index;
            m_WLParentList = WLList;
            m_RegionParentList = RegionList;
            m_EquationParentList = EquationList;
            m_AdvancedParentList = AdvancedList;

            // With no prefill, both wavelengths keep their designer value of 0, which validation
            // rejects until the user enters real values.
            if (index < 0)
            {
                return;
            }
            else
            {
                // Row columns are read as 0 name, 1 color integer, 2 description, 3 start and 4
                // end. The name becomes read-only, and the duplicate search runs only in mode -1.
                this.strRegionName.Text = RegionList.Items[index].SubItems[0].Text;
                this.strRegionName.ReadOnly = true;
                m_RegionlineColor.SelectedColor = System.Drawing.Color.FromArgb(int.Parse(RegionList.Items[index].SubItems[1].Text.ToString()));
                this.strDescription.Text = RegionList.Items[index].SubItems[2].Text.ToString();
                // decimal.Parse uses the current culture. A value outside the control's range of 0
                // to 10000 makes the Value setter throw.
                this.StartValue.Value = decimal.Parse(RegionList.Items[index].SubItems[3].Text.ToString());
                this.EndValue.Value = decimal.Parse(RegionList.Items[index].SubItems[4].Text.ToString());
            
            }
        }

        private void initColorCombo()
        {
            this.m_RegionlineColor.Extended = true;
            this.m_RegionlineColor.Location = new System.Drawing.Point(85, 20);
            this.m_RegionlineColor.Name = "WLLineColor";
            this.m_RegionlineColor.SelectedColor = System.Drawing.Color.Red;
            this.m_RegionlineColor.Size = new System.Drawing.Size(40, 20);
            this.m_RegionlineColor.TabIndex = 0;
            this.Controls.Add(this.m_RegionlineColor);
        }

        private void bOK_Click(object sender, EventArgs e)
        {
            // On failure CtvalidValue has already shown a warning, so the dialog simply stays
            // open.
            if (this.CtvalidValue())
            {
                this.DialogResult = DialogResult.OK;
                this.Close();
            }
        }

        /// <summary>
        /// Checks run in this order: empty name, separator characters, purely numeric name,
        /// duplicates, zero wavelengths, then range order. The first failure shows a warning and
        /// returns false.
        /// </summary>
        private bool CtvalidValue()
        {           
            if (this.strRegionName.Text.Length == 0)
            {
                MessageBox.Show("The file name is empty", "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return false;
            }
            // Any one of these characters, space included, splits the text into more than one
            // piece. For example, "UV band" gives "UV" and "band", so it is rejected.
            string[] splitData = this.strRegionName.Text.Split("!@#$%^&|=';:[]{}<>?~`/+-*()\\\"\r\n\0 ".ToCharArray());
            if (splitData.Length > 1)
            {
                MessageBox.Show("Name\r\nContains characters that are not available.", "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return false;
            }
            try
            {
                // A name that parses as a number, such as "450" or "1e5", is rejected. Otherwise
                // Parse throws FormatException, the empty catch swallows it, and checking
                // continues.
                double.Parse(this.strRegionName.Text);
                MessageBox.Show("Name\r\nMust include at least one character.", "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return false;
            }
            catch { }

            // Compares against each item's Text, which is its first column, using case-sensitive
            // ordinal string equality across all four lists.
            if (m_DlgMode == -1)
            {
                if (m_WLParentList.Items.Count > 0)
                {
                    for (int i = 0; i < m_WLParentList.Items.Count; i++)
                    {
                        if (this.strRegionName.Text == m_WLParentList.Items[i].Text)
                        {
                            MessageBox.Show("" + this.strRegionName.Text.ToString() + " :\nThe same name already exists.", "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            return false;
                        }
                    }
                }

                if (m_RegionParentList.Items.Count > 0)
                {
                    for (int i = 0; i < m_RegionParentList.Items.Count; i++)
                    {
                        if (this.strRegionName.Text == m_RegionParentList.Items[i].Text)
                        {
                            MessageBox.Show("" + this.strRegionName.Text.ToString() + " :\nThe same name already exists.", "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            return false;
                        }
                    }
                }

                if (m_EquationParentList.Items.Count > 0)
                {
                    for (int i = 0; i < m_EquationParentList.Items.Count; i++)
                    {
                        if (this.strRegionName.Text == m_EquationParentList.Items[i].Text)
                        {
                            MessageBox.Show("" + this.strRegionName.Text.ToString() + " :\nThe same name already exists.", "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            return false;
                        }
                    }
                }

                if (m_AdvancedParentList.Items.Count > 0)
                {
                    for (int i = 0; i < m_AdvancedParentList.Items.Count; i++)
                    {
                        if (this.strRegionName.Text == m_AdvancedParentList.Items[i].Text)
                        {
                            MessageBox.Show("" + this.strRegionName.Text.ToString() + " :\nThe same name already exists.", "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            return false;
                        }
                    }
                }

            }

            if (StartValue.Value == (decimal)0.0 || EndValue.Value == (decimal)0.0)
            {
                MessageBox.Show("Wavelength is not a valid value", "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return false;                
            }

            // Equal values are rejected too. For example, 500.0 to 500.0 fails.
            if (EndValue.Value <= StartValue.Value)
            {
                MessageBox.Show("'End Wavelength' must be greater than 'Start Wavelength'", "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return false;
            }

            return true;
        }

        private void StartValue_Enter(object sender, EventArgs e)
        {
            // Selects as many characters as the value shown with one decimal, matching
            // DecimalPlaces = 1. For example, 450.0 selects 5 characters.
            StartValue.Select(0, this.StartValue.Value.ToString("F1").Length);
        }

        private void EndValue_Enter(object sender, EventArgs e)
        {
            EndValue.Select(0, this.EndValue.Value.ToString("F1").Length);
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
        /// The decimal arrays encode an increment of 0.1, since 65536 sets scale 1 in the flags
        /// word, and a maximum of 10000. bOK has no DialogResult of its own and closes only through
        /// bOK_Click.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AnalRegionDlg));
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.strRegionName = new System.Windows.Forms.TextBox();
            this.StartValue = new System.Windows.Forms.NumericUpDown();
            this.strDescription = new System.Windows.Forms.TextBox();
            this.bOK = new DevComponents.DotNetBar.ButtonX();
            this.bCancel = new DevComponents.DotNetBar.ButtonX();
            this.EndValue = new System.Windows.Forms.NumericUpDown();
            this.label4 = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.StartValue)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.EndValue)).BeginInit();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(21, 22);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(39, 15);
            this.label1.TabIndex = 4;
            this.label1.Text = "Name";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(20, 50);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(125, 15);
            this.label2.TabIndex = 5;
            this.label2.Text = "Start Wavelength(nm)";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(20, 103);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(68, 15);
            this.label3.TabIndex = 7;
            this.label3.Text = "Description";
            // 
            // strRegionName
            // 
            this.strRegionName.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.strRegionName.Location = new System.Drawing.Point(130, 19);
            this.strRegionName.Name = "strRegionName";
            this.strRegionName.Size = new System.Drawing.Size(133, 23);
            this.strRegionName.TabIndex = 1;
            // 
            // StartValue
            // 
            this.StartValue.DecimalPlaces = 1;
            this.StartValue.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.StartValue.Location = new System.Drawing.Point(151, 47);
            this.StartValue.Maximum = new decimal(new int[] {
            10000,
            0,
            0,
            0});
            this.StartValue.Name = "StartValue";
            this.StartValue.Size = new System.Drawing.Size(111, 23);
            this.StartValue.TabIndex = 2;
            this.StartValue.Enter += new System.EventHandler(this.StartValue_Enter);
            // 
            // strDescription
            // 
            this.strDescription.Location = new System.Drawing.Point(23, 123);
            this.strDescription.Multiline = true;
            this.strDescription.Name = "strDescription";
            this.strDescription.Size = new System.Drawing.Size(238, 57);
            this.strDescription.TabIndex = 4;
            // 
            // bOK
            // 
            this.bOK.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.bOK.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueWithBackground;
            this.bOK.Location = new System.Drawing.Point(182, 188);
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
            this.bCancel.Location = new System.Drawing.Point(97, 188);
            this.bCancel.Name = "bCancel";
            this.bCancel.Size = new System.Drawing.Size(79, 23);
            this.bCancel.TabIndex = 5;
            this.bCancel.Text = "Cancel";
            // 
            // EndValue
            // 
            this.EndValue.DecimalPlaces = 1;
            this.EndValue.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.EndValue.Location = new System.Drawing.Point(151, 76);
            this.EndValue.Maximum = new decimal(new int[] {
            10000,
            0,
            0,
            0});
            this.EndValue.Name = "EndValue";
            this.EndValue.Size = new System.Drawing.Size(111, 23);
            this.EndValue.TabIndex = 3;
            this.EndValue.Enter += new System.EventHandler(this.EndValue_Enter);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(20, 78);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(120, 15);
            this.label4.TabIndex = 6;
            this.label4.Text = "End Wavelength(nm)";
            // 
            // AnalRegionDlg
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(284, 216);
            this.Controls.Add(this.bCancel);
            this.Controls.Add(this.bOK);
            this.Controls.Add(this.strDescription);
            this.Controls.Add(this.EndValue);
            this.Controls.Add(this.StartValue);
            this.Controls.Add(this.strRegionName);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Font = new System.Drawing.Font("맑은 고딕", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AnalRegionDlg";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Analysis Regions";
            ((System.ComponentModel.ISupportInitialize)(this.StartValue)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.EndValue)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
