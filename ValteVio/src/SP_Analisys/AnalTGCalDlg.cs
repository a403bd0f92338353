/*
 * Collects the settings for one gas temperature analysis item: a name, a line color, one of three
 * bands, an initial temperature guess, a background and a wavelength shift. Both constructors
 * build the designer controls first and then add the code-built color picker. The list-taking
 * constructor can also fill the controls from an existing row. Pressing OK runs validValueSearch.
 * Only when it passes does bOK_Click compose strDescription, set DialogResult to OK and close the
 * dialog.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace ValteVio.SP_Analisys
{
    /// <summary>
    /// Dialog for a gas temperature analysis item. When it returns OK, the name has passed
    /// validation and strDescription holds the band text. The caller reads the public controls
    /// afterwards.
    /// </summary>
    public class AnalTGCalDlg : XtraForm
    {
        /// <summary>
        /// Public so the caller can read SelectedColor. The edit constructor rebuilds the color
        /// from the row's ARGB integer text; for example "-65536" parses to 0xFFFF0000, which is
        /// opaque red.
        /// </summary>
        public ColorComboBox m_AdvancedlineColor = new ColorComboBox();

        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// These stay null unless the list-taking constructor runs. The duplicate check tests only
        /// m_WLParentList for null, so all four lists are expected to be set together.
        /// </summary>
        private ListView m_WLParentList;
        private ListView m_RegionParentList;
        private ListView m_EquationParentList;
        private ListView m_AdvancedParentList;

        public string strDescription;
        /// <summary>
        /// Holds either the mode given to the first constructor or the row index given to the
        /// second. validValueSearch treats only -1 as a new item that needs the uniqueness check.
        /// </summary>
        private int m_DlgMode = 0;
        /// <summary>
        /// Channel index into DeviceInit.m_CurrentData that selects the wavelength table bOK_Click
        /// scans. Only the list-taking constructor sets it, so after the mode-only constructor it
        /// stays 0.
        /// </summary>
        public int iCurch;

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label5;
        public DevComponents.DotNetBar.ButtonX bOK;
        private DevComponents.DotNetBar.ButtonX bCancel;
        public System.Windows.Forms.TextBox strTGCalName;
        public System.Windows.Forms.ComboBox cbBandSelect;
        public System.Windows.Forms.NumericUpDown nmIGTValue;
        public System.Windows.Forms.NumericUpDown nmBackgroundValue;
        public System.Windows.Forms.NumericUpDown nmWLShiftValue;

        /// <summary>
        /// Mode -1 turns on the duplicate-name check, which reads the parent lists. Only the
        /// list-taking constructor sets those lists, so pair -1 with that constructor.
        /// </summary>
        public AnalTGCalDlg(int DlgMode)
        {
            InitializeComponent();
            // The picker is added after the designer controls and sits at x 88 to 128, between the
            // Name label and the name box, which starts at x 131.
            initColorCombo();
            m_DlgMode = DlgMode;
        }
        /// <summary>
        /// index is the AdvancedList row to edit, or -1 for a new item. Subitems 0 to 6 must hold,
        /// in order: name, ARGB color as an integer, description, band index, initial T, background
        /// and wavelength shift.
        /// </summary>
        public AnalTGCalDlg(ListView WLList, ListView RegionList, ListView EquationList, ListView AdvancedList, int index, int Curch)
        {
            InitializeComponent();
            initColorCombo();
            // The row index doubles as the mode. -1 enables the duplicate-name check, and any real
            // row index disables it.
            m_DlgMode = index;
            m_WLParentList = WLList;
            m_RegionParentList = RegionList;
            m_EquationParentList = EquationList;
            m_AdvancedParentList = AdvancedList;

            // Default band for a new item. This must follow InitializeComponent, which fills in
            // the three band entries.
            cbBandSelect.SelectedIndex = 0;

            iCurch = Curch;
            if (index >= 0)
            {
                strTGCalName.Text = AdvancedList.Items[index].SubItems[0].Text;
                // A loaded name cannot be changed, so edits skip the duplicate check, which runs
                // only in mode -1.
                strTGCalName.ReadOnly = true;
                // FromArgb keeps the alpha byte stored in the integer. Text that is not an integer
                // throws FormatException out of the constructor, before the dialog is shown.
                m_AdvancedlineColor.SelectedColor = Color.FromArgb(Int32.Parse(AdvancedList.Items[index].SubItems[1].Text.ToString()));
                strDescription = AdvancedList.Items[index].SubItems[2].Text.ToString();
                // The band index must be 0 to 2, or setting SelectedIndex throws.
                cbBandSelect.SelectedIndex = Int32.Parse(AdvancedList.Items[index].SubItems[3].Text.ToString());
                // Each value must lie inside its control's range or setting Value throws: initial
                // T 0 to 10000, background 0 to 1000, shift 0 to 100 (the NumericUpDown default).
                // Parsing follows the current culture's decimal separator.
                nmIGTValue.Value = Decimal.Parse(AdvancedList.Items[index].SubItems[4].Text.ToString());
                nmBackgroundValue.Value = Decimal.Parse(AdvancedList.Items[index].SubItems[5].Text.ToString());
                nmWLShiftValue.Value = Decimal.Parse(AdvancedList.Items[index].SubItems[6].Text.ToString());
            }
        }
        /// <summary>
        /// The color picker is created in code, so it is positioned and added to Controls here
        /// rather than in InitializeComponent.
        /// </summary>
        private void initColorCombo()
        {
            m_AdvancedlineColor.Extended = true;
            m_AdvancedlineColor.Location = new System.Drawing.Point(88, 24);
            m_AdvancedlineColor.Name = "ADVLineColor";
            m_AdvancedlineColor.SelectedColor = System.Drawing.Color.Red;
            m_AdvancedlineColor.Size = new System.Drawing.Size(40, 20);
            m_AdvancedlineColor.TabIndex = 0;
            this.Controls.Add(m_AdvancedlineColor);
        }
        
        /// <summary>
        /// Checks the name in a fixed order: empty, forbidden characters, purely numeric, then
        /// duplicates. At the first failure it shows a warning box and returns false. A true result
        /// is the only way bOK_Click lets the dialog close with OK.
        /// </summary>
        private bool validValueSearch()
        {
            if (strTGCalName.Text.Length == 0)
            {
                MessageBox.Show("The file name is empty", "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return false;
            }
            // Split returns more than one piece when any listed character appears, space included,
            // so names like "Ar gas" or "T-1" are rejected.
            string[] temp2 = strTGCalName.Text.Split("!@#$%^&|=';:[]{}<>?~`/+-*()\\\"\r\n\0 ".ToCharArray());
            if (temp2.Length > 1)
            {
                MessageBox.Show("Name\r\nContains characters that are not available.", "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return false;
            }
            try
            {
                // A name that parses whole as a number, such as "350" or "1e5", is rejected. A
                // parse failure falls into the empty catch and lets the name pass. What counts as
                // a number follows the current culture.
                Double.Parse(strTGCalName.Text);
                MessageBox.Show("Name\r\nMust include at least one character.", "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return false;
            }
            catch { }

            // Names must be unique across all four lists, when they were given. Each comparison
            // is case-sensitive against an item's first-column text.
            if (m_DlgMode == -1 && m_WLParentList != null)
            {
                for (int i = 0; i < m_WLParentList.Items.Count; i++)
                {
                    if (strTGCalName.Text == m_WLParentList.Items[i].Text)
                    {
                        MessageBox.Show(strTGCalName.Text.ToString() + " :\nThe same name already exists.", "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return false;
                    }
                }
                for (int i = 0; i < m_RegionParentList.Items.Count; i++)
                {
                    if (strTGCalName.Text == m_RegionParentList.Items[i].Text)
                    {
                        MessageBox.Show(strTGCalName.Text.ToString() + " :\nThe same name already exists.", "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return false;
                    }
                }
                for (int i = 0; i < m_EquationParentList.Items.Count; i++)
                {
                    if (strTGCalName.Text == m_EquationParentList.Items[i].Text)
                    {
                        MessageBox.Show(strTGCalName.Text.ToString() + " :\nThe same name already exists.", "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return false;
                    }
                }
                for (int i = 0; i < m_AdvancedParentList.Items.Count; i++)
                {
                    if (strTGCalName.Text == m_AdvancedParentList.Items[i].Text)
                    {
                        MessageBox.Show(strTGCalName.Text.ToString() + " :\nThe same name already exists.", "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return false;
                    }
                }
            }
            
            return true;
        }
        /// <summary>
        /// When validation fails the handler does nothing, so the dialog stays open for correction.
        /// Cancel never comes here: bCancel closes through its own DialogResult without any
        /// validation.
        /// </summary>
        private void bOK_Click(object sender, EventArgs e)
        {
            if (validValueSearch())
            {
                // The band label stays empty when no combo entry is selected, as after the
                // mode-only constructor. The description is then " Gas Temperature." with a
                // leading space.
                string band = "";
                bool check = false;
                if (cbBandSelect.SelectedIndex == 0)
                {
                    band = "0-0 Band(1025.01~1055)";
                    // Each branch scans the current channel's wavelength table for any point above
                    // the band's lower edge, stopping at the first match.
                    for (int i = 0; i < DeviceInit.m_CurrentData[iCurch].WLTable.Count(); i++)
                    {
                        // Only the band's lower edge is compared. If the table's largest point is
                        // 900, band 0 (above 1025.01) finds no match, while bands 1 and 2 do.
                        // iCurch must index an existing entry of m_CurrentData, or the lookup
                        // throws.
                        if (DeviceInit.m_CurrentData[iCurch].WLTable[i] > 1025.01)
                        {
                            check = true;
                            break;
                        }
                    }
                }
                else if (cbBandSelect.SelectedIndex == 1)
                {
                    // These labels have no spaces around the tilde, unlike the combo entries.
                    // strDescription is therefore built from these literals, not from the combo's
                    // text. For index 1 the result is "1-0 Band(875.03~895.25) Gas Temperature.".
                    band = "1-0 Band(875.03~895.25)";
                    for (int i = 0; i < DeviceInit.m_CurrentData[iCurch].WLTable.Count(); i++)
                    {
                        if (DeviceInit.m_CurrentData[iCurch].WLTable[i] > 875.03)
                        {
                            check = true;
                            break;
                        }

                    }
                }
                else if (cbBandSelect.SelectedIndex == 2)
                {
                    band = "2-0 Band(765.16~779.875)";
                    for (int i = 0; i < DeviceInit.m_CurrentData[iCurch].WLTable.Count(); i++)
                    {
                        if (DeviceInit.m_CurrentData[iCurch].WLTable[i] > 765.16)
                        {
                            check = true;
                            break;
                        }

                    }
                }

                // This replaces any description loaded in edit mode.
                strDescription = band + " Gas Temperature.";
                // This is the only place the dialog's result becomes OK, and it happens after
                // strDescription has been set. The caller can therefore rely on strDescription
                // whenever the result is OK.
                this.DialogResult = DialogResult.OK;
                this.Close();
            }
        }

        /// <summary>
        /// Standard designer disposal. Disposing the form also disposes the child controls in
        /// Controls, the color picker included.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Sets the ranges and defaults the edit constructor relies on. Initial T starts at 350,
        /// and the background and shift start at 0. The BeginInit and EndInit pairs bracket the
        /// numeric setup so that each control's Maximum is in place around the Value assignment.
        /// The form icon is read from the form's resources under the key "$this.Icon".
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AnalTGCalDlg));
            this.label1 = new System.Windows.Forms.Label();
            this.strTGCalName = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.cbBandSelect = new System.Windows.Forms.ComboBox();
            this.nmIGTValue = new System.Windows.Forms.NumericUpDown();
            this.nmBackgroundValue = new System.Windows.Forms.NumericUpDown();
            this.nmWLShiftValue = new System.Windows.Forms.NumericUpDown();
            this.bOK = new DevComponents.DotNetBar.ButtonX();
            this.bCancel = new DevComponents.DotNetBar.ButtonX();
            ((System.ComponentModel.ISupportInitialize)(this.nmIGTValue)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nmBackgroundValue)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nmWLShiftValue)).BeginInit();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(43, 26);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(38, 14);
            this.label1.TabIndex = 0;
            this.label1.Text = "Name";
            // 
            // strTGCalName
            // 
            this.strTGCalName.Location = new System.Drawing.Point(131, 23);
            this.strTGCalName.Name = "strTGCalName";
            this.strTGCalName.Size = new System.Drawing.Size(126, 22);
            this.strTGCalName.TabIndex = 1;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(47, 60);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(34, 14);
            this.label2.TabIndex = 2;
            this.label2.Text = "Band";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(11, 92);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(98, 14);
            this.label3.TabIndex = 2;
            this.label3.Text = "Initial Guess of T";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(38, 122);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(71, 14);
            this.label4.TabIndex = 2;
            this.label4.Text = "Background";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(7, 152);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(102, 14);
            this.label5.TabIndex = 2;
            this.label5.Text = "Wavelength Shift";
            // 
            // cbBandSelect
            // 
            this.cbBandSelect.FormattingEnabled = true;
            this.cbBandSelect.Items.AddRange(new object[] {
            "0-0 Band(1025.01 ~ 1055)",
            "1-0 Band(875.03 ~ 895.25)",
            "2-0 Band(765.16 ~ 779.875)"});
            this.cbBandSelect.Location = new System.Drawing.Point(88, 57);
            this.cbBandSelect.Name = "cbBandSelect";
            this.cbBandSelect.Size = new System.Drawing.Size(169, 22);
            this.cbBandSelect.TabIndex = 3;
            // 
            // nmIGTValue
            // 
            this.nmIGTValue.Location = new System.Drawing.Point(166, 88);
            this.nmIGTValue.Maximum = new decimal(new int[] {
            10000,
            0,
            0,
            0});
            this.nmIGTValue.Name = "nmIGTValue";
            this.nmIGTValue.Size = new System.Drawing.Size(91, 22);
            this.nmIGTValue.TabIndex = 4;
            this.nmIGTValue.Value = new decimal(new int[] {
            350,
            0,
            0,
            0});
            // 
            // nmBackgroundValue
            // 
            this.nmBackgroundValue.Location = new System.Drawing.Point(166, 119);
            this.nmBackgroundValue.Maximum = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.nmBackgroundValue.Name = "nmBackgroundValue";
            this.nmBackgroundValue.Size = new System.Drawing.Size(91, 22);
            this.nmBackgroundValue.TabIndex = 5;
            // 
            // nmWLShiftValue
            // 
            this.nmWLShiftValue.Location = new System.Drawing.Point(166, 150);
            this.nmWLShiftValue.Name = "nmWLShiftValue";
            this.nmWLShiftValue.Size = new System.Drawing.Size(91, 22);
            this.nmWLShiftValue.TabIndex = 6;
            // 
            // bOK
            // 
            this.bOK.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.bOK.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueWithBackground;
            this.bOK.Location = new System.Drawing.Point(178, 185);
            this.bOK.Name = "bOK";
            this.bOK.Size = new System.Drawing.Size(79, 23);
            this.bOK.TabIndex = 7;
            this.bOK.Text = "OK";
            this.bOK.Click += new System.EventHandler(this.bOK_Click);
            // 
            // bCancel
            // 
            this.bCancel.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.bCancel.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueWithBackground;
            this.bCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.bCancel.Location = new System.Drawing.Point(93, 185);
            this.bCancel.Name = "bCancel";
            this.bCancel.Size = new System.Drawing.Size(79, 23);
            this.bCancel.TabIndex = 8;
            this.bCancel.Text = "Cancel";
            // 
            // AnalTGCalDlg
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(270, 217);
            this.Controls.Add(this.bCancel);
            this.Controls.Add(this.bOK);
            this.Controls.Add(this.nmWLShiftValue);
            this.Controls.Add(this.nmBackgroundValue);
            this.Controls.Add(this.nmIGTValue);
            this.Controls.Add(this.cbBandSelect);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.strTGCalName);
            this.Controls.Add(this.label1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "AnalTGCalDlg";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Analysis Gas Temperature";
            ((System.ComponentModel.ISupportInitialize)(this.nmIGTValue)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nmBackgroundValue)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nmWLShiftValue)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
