/*
 * Adds or edits one general equation in the equation list. The constructor receives the four
 * analysis lists and a row index; in edit mode it loads that row into the fields. OK runs
 * CtvalidValue, which checks the name, and then CheckFormulaNames, which tokenises the formula,
 * rejects unknown or self names and does a trial evaluation with MathParser. The caller reads the
 * public name, formula, description and colour controls once the dialog returns DialogResult.OK.
 * Cancel closes the dialog without any checks.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Text.RegularExpressions;
using System.Windows.Forms;

using DevExpress.XtraEditors;

namespace ValteVio.SP_Analisys
{
    /// <summary>
    /// General equation: a formula in strMathParser that MathParser evaluates each spectrum over
    /// the values of the wavelengths, the other equations and the advanced items, named as in
    /// their lists. Double-clicking a name in the parameter list inserts it at the cursor.
    /// </summary>
    public class AnalGenEquationDlg : DevExpress.XtraEditors.XtraForm
    {
        // Characters that a name may not contain, as in the other analysis dialogs.
        private const string Separators = "!@#$%^&|=';:[]{}<>?~`/+-*()\\\"\r\n\0 ";
        // Characters that end a name in a formula, as MathParser reads it.
        private const string Delimiters = "+-*/%^(),";

        /// <summary>
        /// The parent lists are only read, for parameter names and the uniqueness check; this
        /// dialog never changes them.
        /// </summary>
        System.Windows.Forms.ListView m_WLParentList;
        System.Windows.Forms.ListView m_RegionParentList;
        System.Windows.Forms.ListView m_EquationParentList;
        System.Windows.Forms.ListView m_AdvancedParentList;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private DevComponents.DotNetBar.ButtonX bCancel;
        public DevComponents.DotNetBar.ButtonX bOK;
        public System.Windows.Forms.TextBox strGenEqName;
        public System.Windows.Forms.TextBox strMathParser;
        public System.Windows.Forms.TextBox strDescription;
        private System.Windows.Forms.ListBox listParam;

        /// <summary>
        /// The combo is created here and placed by initColorCombo. It is public so the caller can
        /// read SelectedColor afterwards.
        /// </summary>
        public ColorComboBox m_GenEqlineColor = new ColorComboBox();
        /// <summary>
        /// This is the row being edited, or -1 for a new equation. ParamNames leaves this row out,
        /// and CtvalidValue checks uniqueness only when it is -1.
        /// </summary>
        int m_DlgMode = 0;
        private System.ComponentModel.IContainer components = null;

        public AnalGenEquationDlg(System.Windows.Forms.ListView WLList, System.Windows.Forms.ListView RegionList, System.Windows.Forms.ListView EquationList, System.Windows.Forms.ListView AdvancedList, int index)
        {
            InitializeComponent();
            initColorCombo();

            m_DlgMode = index;
            m_WLParentList = WLList;
            m_RegionParentList = RegionList;
            m_EquationParentList = EquationList;
            m_AdvancedParentList = AdvancedList;

            // A negative index opens the dialog empty for adding a new equation; otherwise the row
            // at that index is loaded for editing: column 0 name, 1 ARGB colour, 2 description, 4
            // formula.
            if (index >= 0)
            {
                this.strGenEqName.Text = EquationList.Items[index].SubItems[0].Text;
                this.strGenEqName.ReadOnly = true;
                // Column 1 holds the colour as signed ARGB text; for example, "-65536" is opaque
                // red. Any text that is not an integer makes int.Parse throw.
                m_GenEqlineColor.SelectedColor = System.Drawing.Color.FromArgb(int.Parse(EquationList.Items[index].SubItems[1].Text));
                this.strDescription.Text = EquationList.Items[index].SubItems[2].Text;
                this.strMathParser.Text = EquationList.Items[index].SubItems[4].Text;
            }
            // This runs last because ParamNames depends on the lists and on m_DlgMode, which are
            // set above.
            listParam.Items.AddRange(ParamNames().ToArray());
        }

        /// <summary>
        /// The names a formula can use: wavelengths, the other equations, advanced items, and the
        /// two values DataProcessing always adds (_PseudoA_CF and EPD).
        /// </summary>
        private List<string> ParamNames()
        {
            List<string> names = new List<string>();
            for (int i = 0; i < m_WLParentList.Items.Count; i++)
                names.Add(m_WLParentList.Items[i].Text);
            for (int i = 0; i < m_EquationParentList.Items.Count; i++)
            {
                // Leaving out the edited row means its own name is not known, so CheckFormulaNames
                // can reject a formula that refers to itself.
                if (i != m_DlgMode)
                    names.Add(m_EquationParentList.Items[i].Text);
            }
            for (int i = 0; i < m_AdvancedParentList.Items.Count; i++)
                names.Add(m_AdvancedParentList.Items[i].Text);
            // Names may repeat across the lists; the list box then shows them more than once.
            names.Add("_PseudoA_CF");
            names.Add("EPD");
            return names;
        }

        private void initColorCombo()
        {
            this.m_GenEqlineColor.Extended = true;
            this.m_GenEqlineColor.Location = new System.Drawing.Point(85, 20);
            this.m_GenEqlineColor.Name = "GenEqLineColor";
            this.m_GenEqlineColor.SelectedColor = System.Drawing.Color.Red;
            this.m_GenEqlineColor.Size = new System.Drawing.Size(40, 20);
            this.m_GenEqlineColor.TabIndex = 0;
            this.Controls.Add(this.m_GenEqlineColor);
        }

        private void listParam_DoubleClick(object sender, EventArgs e)
        {
            if (listParam.SelectedItem == null) return;
            // SelectedText replaces the current selection, or inserts at the caret when nothing is
            // selected.
            strMathParser.SelectedText = listParam.SelectedItem.ToString();
            strMathParser.Focus();
        }

        private void bOK_Click(object sender, EventArgs e)
        {
            // On failure the check has already shown its message, and the dialog stays open for
            // correction.
            if (this.CtvalidValue())
            {
                this.DialogResult = DialogResult.OK;
                this.Close();
            }
        }

        private bool CtvalidValue()
        {
            if (this.strGenEqName.Text.Length == 0)
            {
                MessageBox.Show("The file name is empty", "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return false;
            }
            // The split gives more than one piece only when the name contains a separator; for
            // example, "a b" splits into two pieces.
            string[] splitData = this.strGenEqName.Text.Split(Separators.ToCharArray());
            if (splitData.Length > 1)
            {
                MessageBox.Show("Name\r\nContains characters that are not available.", "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return false;
            }
            try
            {
                // A name that parses as a number in the current culture, such as "12" or "1e3", is
                // rejected. A parse failure throws, is caught below, and lets the name through.
                double.Parse(this.strGenEqName.Text);
                MessageBox.Show("Name\r\nMust include at least one character.", "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return false;
            }
            catch { }

            // A new name must be unique across all four parent lists; in edit mode the name box
            // is read-only.
            if (m_DlgMode == -1)
            {
                // Names are compared exactly and case-sensitively, so "abs" and "ABS" count as
                // different names.
                foreach (System.Windows.Forms.ListView list in new System.Windows.Forms.ListView[] { m_WLParentList, m_RegionParentList, m_EquationParentList, m_AdvancedParentList })
                {
                    for (int i = 0; i < list.Items.Count; i++)
                    {
                        if (this.strGenEqName.Text == list.Items[i].Text)
                        {
                            MessageBox.Show(this.strGenEqName.Text + " :\nThe same name already exists.", "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            return false;
                        }
                    }
                }
            }

            if (this.strMathParser.Text.Trim().Length == 0)
            {
                MessageBox.Show("The equation is empty", "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return false;
            }

            return CheckFormulaNames();
        }

        /// <summary>
        /// DataProcessing retries a general equation until MathParser can calculate it, so a
        /// formula must name only known parameters, not itself, and must parse. Names are read
        /// as MathParser reads them; a name followed by "(" is a function.
        /// </summary>
        private bool CheckFormulaNames()
        {
            List<string> known = ParamNames();
            List<string> unknown = new List<string>();
            Dictionary<string, List<double>> values = new Dictionary<string, List<double>>();
            foreach (string name in known)
            {
                if (!values.ContainsKey(name))
                    values.Add(name, new List<double> { 1.0, 1.0, 0.0 });
            }

            string text = this.strMathParser.Text;
            int i = 0;
            // Tokens run between whitespace and delimiters. "WL450 / (EPD+2)" gives WL450, EPD and
            // 2; the parentheses and operators are skipped.
            while (i < text.Length)
            {
                if (char.IsWhiteSpace(text[i]) || Delimiters.IndexOf(text[i]) >= 0) { i++; continue; }
                int start = i;
                while (i < text.Length && !char.IsWhiteSpace(text[i]) && Delimiters.IndexOf(text[i]) < 0) i++;
                string token = text.Substring(start, i - start);

                int next = i;
                while (next < text.Length && char.IsWhiteSpace(text[next])) next++;
                // A token followed by "(" is a function name and is not checked, even with spaces
                // in between, as in "sqrt (x)".
                if (next < text.Length && text[next] == '(') continue;
                // The mantissa of a number like 1.5e-3, whose exponent follows the sign.
                if (next < text.Length && (text[next] == '+' || text[next] == '-') && Regex.IsMatch(token, @"^[0-9.]+[eE]$")) continue;

                double number;
                // Numbers are read in the invariant culture, so "0.5" is accepted whatever the
                // system's decimal separator is.
                if (double.TryParse(token, NumberStyles.Float, CultureInfo.InvariantCulture, out number) || known.Contains(token)) continue;
                // A self-reference stops the check at once, while other unknown tokens are
                // collected so they can all be reported together.
                if (token == this.strGenEqName.Text)
                {
                    MessageBox.Show("Equation\r\nThe equation can not use its own name.", "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return false;
                }
                // Each unknown token is listed once, in the order it first appears.
                if (!unknown.Contains(token)) unknown.Add(token);
            }
            if (unknown.Count > 0)
            {
                MessageBox.Show("Equation\r\nUnknown parameter : " + string.Join(", ", unknown), "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return false;
            }
            // This evaluates the formula once with the placeholder values; only the success flag
            // is used, and the one-slot result array is discarded.
            if (!new MathParser().Calculate(text, values, new double[1]))
            {
                MessageBox.Show("Equation\r\nThe equation is not valid.", "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Warning);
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
        /// bCancel sets DialogResult.Cancel and closes without validation. bOK has no DialogResult,
        /// so OK is returned only through bOK_Click after the checks pass.
        /// </summary>
        private void InitializeComponent()
        {
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.strGenEqName = new System.Windows.Forms.TextBox();
            this.strMathParser = new System.Windows.Forms.TextBox();
            this.listParam = new System.Windows.Forms.ListBox();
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
            this.label2.Location = new System.Drawing.Point(20, 50);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(55, 15);
            this.label2.TabIndex = 8;
            this.label2.Text = "Equation";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(278, 50);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(70, 15);
            this.label3.TabIndex = 9;
            this.label3.Text = "Parameters";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(20, 158);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(68, 15);
            this.label4.TabIndex = 10;
            this.label4.Text = "Description";
            // 
            // strGenEqName
            // 
            this.strGenEqName.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.strGenEqName.Location = new System.Drawing.Point(130, 19);
            this.strGenEqName.Name = "strGenEqName";
            this.strGenEqName.Size = new System.Drawing.Size(133, 23);
            this.strGenEqName.TabIndex = 1;
            // 
            // strMathParser
            // 
            this.strMathParser.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.strMathParser.Location = new System.Drawing.Point(23, 70);
            this.strMathParser.Multiline = true;
            this.strMathParser.Name = "strMathParser";
            this.strMathParser.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.strMathParser.Size = new System.Drawing.Size(240, 80);
            this.strMathParser.TabIndex = 2;
            // 
            // listParam
            // 
            this.listParam.FormattingEnabled = true;
            this.listParam.IntegralHeight = false;
            this.listParam.Location = new System.Drawing.Point(281, 70);
            this.listParam.Name = "listParam";
            this.listParam.Size = new System.Drawing.Size(140, 141);
            this.listParam.TabIndex = 3;
            this.listParam.DoubleClick += new System.EventHandler(this.listParam_DoubleClick);
            // 
            // strDescription
            // 
            this.strDescription.Location = new System.Drawing.Point(23, 178);
            this.strDescription.Multiline = true;
            this.strDescription.Name = "strDescription";
            this.strDescription.Size = new System.Drawing.Size(240, 33);
            this.strDescription.TabIndex = 4;
            // 
            // bOK
            // 
            this.bOK.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.bOK.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueWithBackground;
            this.bOK.Location = new System.Drawing.Point(342, 222);
            this.bOK.Name = "bOK";
            this.bOK.Size = new System.Drawing.Size(79, 23);
            this.bOK.TabIndex = 5;
            this.bOK.Text = "OK";
            this.bOK.Click += new System.EventHandler(this.bOK_Click);
            // 
            // bCancel
            // 
            this.bCancel.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.bCancel.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueWithBackground;
            this.bCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.bCancel.Location = new System.Drawing.Point(257, 222);
            this.bCancel.Name = "bCancel";
            this.bCancel.Size = new System.Drawing.Size(79, 23);
            this.bCancel.TabIndex = 6;
            this.bCancel.Text = "Cancel";
            // 
            // AnalGenEquationDlg
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(440, 254);
            this.Controls.Add(this.bCancel);
            this.Controls.Add(this.bOK);
            this.Controls.Add(this.strDescription);
            this.Controls.Add(this.listParam);
            this.Controls.Add(this.strMathParser);
            this.Controls.Add(this.strGenEqName);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Font = new System.Drawing.Font("맑은 고딕", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AnalGenEquationDlg";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "General Equation";
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
