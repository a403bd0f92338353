/*
 * A modal dialog for adding or editing one analysis wavelength entry: its name, line color, source
 * type, description and wavelength value. With an index of 0 or more, the list-based constructor
 * fills the fields from that row of the wavelength ListView and locks the name. A negative index
 * leaves the defaults and, at -1, turns on the duplicate-name check in validValueSearch. OK closes
 * the form with DialogResult.OK only after validation passes. The caller then reads the public
 * controls to get the result.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using ValteVio;
using ValteVio.SP_Analisys;



namespace ValteVio.SP_Analisys
{
    partial class AnalWLDlg : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Static and shared by every instance. bWL_list_Click copies it into WLValue after the
        /// wavelength list dialog returns OK, and nothing in this class assigns it.
        /// </summary>
        public static decimal MatValue;

        /// <summary>
        /// These stay null when the mode-only constructor is used, so the duplicate-name check in
        /// validValueSearch is skipped.
        /// </summary>
        private System.Windows.Forms.ListView m_WLParentList = null, m_RegionParentList = null, m_EquationParentList = null, m_AdvancedParentList = null;

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;

        private DevComponents.DotNetBar.ButtonX bCancel;
        public DevComponents.DotNetBar.ButtonX bOK;
        public System.Windows.Forms.TextBox strWLName;
        public System.Windows.Forms.NumericUpDown WLValue;
        public System.Windows.Forms.TextBox strDescription;
        /// <summary>
        /// Created at field initialisation rather than in InitializeComponent, then positioned and
        /// added to Controls by initColorCombo.
        /// </summary>
        public ColorComboBox m_WLlineColor = new ColorComboBox();
        private DevComponents.DotNetBar.ButtonX bWL_list;
        private Label label4;
        public ComboBox SelSource;

        /// <summary>
        /// Only the value -1 is tested, and it enables the uniqueness check. The list-based
        /// constructor stores its row index here.
        /// </summary>
        private int m_DlgMode = 0;



        /// <summary>
        /// Leaves the parent lists null and does not set a selection on SelSource.
        /// </summary>
        public AnalWLDlg(int DlgMode)
        {
            InitializeComponent();
            initColorCombo();

            m_DlgMode = DlgMode;
        }


        /// <summary>
        /// Expects the wavelength list to hold the name, ARGB color, description, value and source
        /// index in subitems 0 through 4.
        /// </summary>
        public AnalWLDlg(ListView WLList, ListView RegionList, ListView EquationList, ListView AdvancedList, int index)
        {
            InitializeComponent();
            initColorCombo();

            m_DlgMode = index;

            m_WLParentList = WLList;
            m_RegionParentList = RegionList;
            m_EquationParentList = EquationList;
            m_AdvancedParentList = AdvancedList;

            // New entries default to the first source, "Spectrum".
            this.SelSource.SelectedIndex = 0;

            if(index >= 0)
            {
                this.strWLName.Text = WLList.Items[index].SubItems[0].Text;
                this.strWLName.ReadOnly = true;
                // Subitem 1 must be an integer string, or Int32.Parse throws. Subitem 3 must parse
                // as a decimal between 0 and 10000, or the NumericUpDown setter throws.
                m_WLlineColor.SelectedColor = Color.FromArgb(Int32.Parse(WLList.Items[index].SubItems[1].Text.ToString()));
                this.strDescription.Text = WLList.Items[index].SubItems[2].Text.ToString();
                this.WLValue.Value = decimal.Parse(WLList.Items[index].SubItems[3].Text.ToString());

                // Subitem 4 may be missing, non-numeric or outside the three combo items; any of
                // these falls back to index 0.
                try
                {                
                    this.SelSource.SelectedIndex = int.Parse(WLList.Items[index].SubItems[4].Text);
                }
                catch
                {
                    this.SelSource.SelectedIndex = 0;
                }
            }
        }

        /// <summary>
        /// Must run after InitializeComponent, because it adds the combo to the form's Controls.
        /// </summary>
        private void initColorCombo()
        {
            m_WLlineColor.Extended = true;
            m_WLlineColor.Location = new System.Drawing.Point(85, 20);
            m_WLlineColor.Name = "WLLineColor";
            m_WLlineColor.SelectedColor = System.Drawing.Color.Red;
            m_WLlineColor.Size = new System.Drawing.Size(40, 20);
            m_WLlineColor.TabIndex = 0;

            this.Controls.Add(m_WLlineColor);
        }

        /// <summary>
        /// On a failed validation the form stays open; the warning has already been shown by
        /// validValueSearch.
        /// </summary>
        private void bOK_Click(object sender, EventArgs e)
        {
            if (validValueSearch())
            {
                this.DialogResult = DialogResult.OK;
                this.Close();
            }

        }

        /// <summary>
        /// Checks run in order: empty name, forbidden characters, all-numeric name, duplicate name,
        /// zero wavelength. The first failure shows a warning and returns false.
        /// </summary>
        private bool validValueSearch()
        {
            bool bRet;

            if (strWLName.Text.Length == 0)
            {
                MessageBox.Show("The file name is empty", "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                bRet = false;
            }
            else
            {
                // Any listed delimiter yields more than one token. For example, "WL 550" gives two
                // tokens and is rejected, and so does "WL-" ("WL" plus ""), while "WL550" gives
                // one token.
                string[] tok = strWLName.Text.Split("!@#$%^&|=';:[]{}<>?~`/+-*()\\\"\r\n\0 ".ToCharArray());

                if (tok.Length > 1)
                {
                    MessageBox.Show("Name\r\nContains characters that are not available.", "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    bRet = false;
                }
                else
                {
                    try
                    {
                        // A successful parse means the name is purely numeric, such as "550" or
                        // "1.5", and is rejected. A failed parse lands in the catch block, which
                        // continues validation.
                        double Value = double.Parse(strWLName.Text);
                        MessageBox.Show("Name\r\nMust include at least one character.", "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        bRet = false;
                    }
                    catch
                    {
                        // Uniqueness is checked only when adding (mode -1) with the constructor
                        // that supplies the parent lists, and it is an exact, case-sensitive match
                        // against all four of them.
                        if(m_DlgMode == -1 && m_WLParentList != null)
                        {
                            for (int i = 0; i < m_WLParentList.Items.Count; i++)
                            {
                                if (strWLName.Text == m_WLParentList.Items[i].Text)
                                {
                                    MessageBox.Show(strWLName.Text.ToString() + " :" + '\n' + "The same name already exists.", "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                    return false;
                                }
                            }
                            for (int i = 0; i < m_RegionParentList.Items.Count; i++)
                            {
                                if (strWLName.Text == m_RegionParentList.Items[i].Text)
                                {
                                    MessageBox.Show(strWLName.Text.ToString() + " :" + '\n' + "The same name already exists.", "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                    return false;
                                }
                            }
                            for (int i = 0; i < m_EquationParentList.Items.Count; i++)
                            {
                                if (strWLName.Text == m_EquationParentList.Items[i].Text)
                                {
                                    MessageBox.Show(strWLName.Text.ToString() + " :" + '\n' + "The same name already exists.", "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                    return false;
                                }
                            }
                            for (int i = 0; i < m_AdvancedParentList.Items.Count; i++)
                            {
                                if (strWLName.Text == m_AdvancedParentList.Items[i].Text)
                                {
                                    MessageBox.Show(strWLName.Text.ToString() + " :" + '\n' + "The same name already exists.", "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                    return false;
                                }
                            }
                        }

                        // Minimum is left at the NumericUpDown default of 0, so 0 is the only
                        // rejected value; 0.1 to 10000 passes.
                        if (WLValue.Value == 0)
                        {
                            MessageBox.Show("Wavelength is not a valid value", "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            bRet = false;
                        }
                        else
                        {
                            bRet = true;
                        }

                    }
                }
            }
            
            return bRet;
        }

        /// <summary>
        /// Selects the displayed number on focus so that typing replaces it.
        /// </summary>
        private void WLValue_Enter(object sender, EventArgs e)
        {
            WLValue.Select(0, WLValue.Value.ToString().Length);
        }

        /// <summary>
        /// Cancelling the list dialog leaves WLValue unchanged. MatValue must lie within 0 to
        /// 10000, or the Value setter throws.
        /// </summary>
        private void bWL_list_Click(object sender, EventArgs e)
        {

            MatWLListDlg WLListDlg = new MatWLListDlg();


            if (WLListDlg.ShowDialog() == DialogResult.OK)
            {
                WLValue.Value = MatValue;
            }

        }
    }

    /// <summary>
    /// Event data carrying a single Color, set through the constructor and exposed as a public
    /// field.
    /// </summary>
    public class ColorChangeArgs : EventArgs
    {
        public Color color;

        public ColorChangeArgs(Color color)
        {
            this.color = color;
        }
    }
}
