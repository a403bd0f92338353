/*
 * Shows the material and wavelength rows held in the static MDIMainFrm.MatList in a list the user
 * can pick from. The user can narrow the list with a name search, restore it in full, and sort it
 * by clicking a column header. The dialog never edits the shared list: the constructor, the search
 * and the view-all handler each refill listMatWL with fresh copies of its rows. A double-click
 * hands the chosen row's wavelength to the static AnalWLDlg.MatValue and sets DialogResult to OK,
 * which closes the form when it was opened with ShowDialog.
 */
namespace ValteVio.SP_Analisys
{
    using DevComponents.DotNetBar;
    using DevExpress.XtraEditors;
    using ValteVio.Properties;
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Linq;
    using System.Windows.Forms;

    /// <summary>
    /// Lists copies of the shared material list; double-clicking a row writes its wavelength to
    /// AnalWLDlg.MatValue and closes the dialog with OK.
    /// </summary>
    public class MatWLListDlg : XtraForm
    {
        private ButtonX bSearch;
        private IContainer components = null;
        private Label label1;
        private ColumnHeader Material;
        private TextBox strSerchKey;
        private ButtonX ViewAll;
        /// <summary>
        /// Holds only copies. Its Sorting property also serves as the toggle state that
        /// listMatWL_ColumnClick reads on every header click, and that state is shared by both
        /// columns.
        /// </summary>
        private ListView listMatWL;
        private ColumnHeader Wavelength;

        public MatWLListDlg()
        {
            this.InitializeComponent();
            // Items are copied because a ListViewItem can belong to only one ListView, so adding
            // the shared items directly would throw.
            foreach (ListViewItem item in MDIMainFrm.MatList.Items)
            {
                this.listMatWL.Items.Add(Copy(item));
            }
        }

        /// <summary>A row of the shared list made anew from its texts (Mono draws only the first column of a clone).</summary>
        private static ListViewItem Copy(ListViewItem item)
        {
            // Builds the row from the texts of all subitems in order, so index 0 is the material
            // and index 1 the wavelength; no property of the source item other than these texts is
            // carried over.
            return new ListViewItem(item.SubItems.Cast<ListViewItem.ListViewSubItem>().Select(sub => sub.Text).ToArray());
        }

        private void bSearch_Click(object sender, EventArgs e)
        {
            // An empty key leaves the current list unchanged; ViewAll restores the full list.
            if (this.strSerchKey.Text != "")
            {
                // Cleared before filtering, so a key that matches no material leaves the list
                // empty.
                this.listMatWL.Items.Clear();
                foreach (ListViewItem item in MDIMainFrm.MatList.Items)
                {
                    // Case-insensitive substring match on the material column, so the key "si"
                    // matches "SiO2".
                    if (item.SubItems[0].Text.ToLower().Contains(this.strSerchKey.Text.ToLower()))
                    {
                        this.listMatWL.Items.Add(Copy(item));
                    }
                }
            }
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
        /// Wires the list's header clicks and double-clicks, the Enter key in the search box, and
        /// the two buttons. Layout is suspended until all five controls have been added.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager manager = new ComponentResourceManager(typeof(MatWLListDlg));
            this.listMatWL = new ListView();
            this.Material = new ColumnHeader();
            this.Wavelength = new ColumnHeader();
            this.label1 = new Label();
            this.strSerchKey = new TextBox();
            this.ViewAll = new ButtonX();
            this.bSearch = new ButtonX();
            base.SuspendLayout();
            this.listMatWL.Columns.AddRange(new ColumnHeader[] { this.Material, this.Wavelength });
            this.listMatWL.Font = new Font("맑은 고딕", 9f, FontStyle.Regular, GraphicsUnit.Point, 0x81);
            this.listMatWL.FullRowSelect = true;
            this.listMatWL.GridLines = true;
            this.listMatWL.Location = new System.Drawing.Point(12, 0x3b);
            this.listMatWL.MultiSelect = false;
            this.listMatWL.Name = "listMatWL";
            this.listMatWL.Size = new Size(0xff, 0x16e);
            this.listMatWL.TabIndex = 0;
            this.listMatWL.UseCompatibleStateImageBehavior = false;
            this.listMatWL.View = View.Details;
            this.listMatWL.MouseDoubleClick += new MouseEventHandler(this.listMatWL_MouseDoubleClick);
            this.listMatWL.ColumnClick += new ColumnClickEventHandler(this.listMatWL_ColumnClick);
            this.Material.Text = "Material";
            this.Material.Width = 0x75;
            this.Wavelength.Text = "Wavelength";
            this.Wavelength.Width = 0x70;
            this.label1.AutoSize = true;
            this.label1.Font = new Font("맑은 고딕", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0x81);
            this.label1.Location = new System.Drawing.Point(12, 0x18);
            this.label1.Name = "label1";
            this.label1.Size = new Size(0x65, 0x11);
            this.label1.TabIndex = 1;
            this.label1.Text = "Material Search";
            this.strSerchKey.Font = new Font("맑은 고딕", 9.75f, FontStyle.Bold, GraphicsUnit.Point, 0x81);
            this.strSerchKey.ForeColor = Color.Gray;
            this.strSerchKey.Location = new System.Drawing.Point(0x6d, 20);
            this.strSerchKey.Name = "strSerchKey";
            this.strSerchKey.Size = new Size(0x55, 0x19);
            this.strSerchKey.TabIndex = 2;
            this.strSerchKey.KeyDown += new KeyEventHandler(this.strSerchKey_KeyDown);
            this.ViewAll.AccessibleRole = AccessibleRole.PushButton;
            this.ViewAll.ColorTable = eButtonColor.BlueWithBackground;
            this.ViewAll.Image = Resources.list;
            this.ViewAll.Location = new System.Drawing.Point(0xec, 0x12);
            this.ViewAll.Name = "ViewAll";
            this.ViewAll.Size = new Size(0x1f, 0x20);
            this.ViewAll.TabIndex = 3;
            this.ViewAll.Click += new EventHandler(this.ViewAll_Click);
            this.bSearch.AccessibleRole = AccessibleRole.PushButton;
            this.bSearch.ColorTable = eButtonColor.BlueWithBackground;
            this.bSearch.Image = Resources.search;
            this.bSearch.Location = new System.Drawing.Point(200, 0x12);
            this.bSearch.Name = "bSearch";
            this.bSearch.Size = new Size(0x1f, 0x20);
            this.bSearch.TabIndex = 3;
            this.bSearch.Click += new EventHandler(this.bSearch_Click);
            base.Appearance.Font = new Font("맑은 고딕", 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
            base.Appearance.Options.UseFont = true;
            base.AutoScaleDimensions = new SizeF(7f, 15f);
            base.AutoScaleMode = AutoScaleMode.None;
            base.ClientSize = new Size(0x117, 0x1bc);
            base.Controls.Add(this.ViewAll);
            base.Controls.Add(this.bSearch);
            base.Controls.Add(this.strSerchKey);
            base.Controls.Add(this.label1);
            base.Controls.Add(this.listMatWL);
            this.DoubleBuffered = false;
            base.FormBorderStyle = FormBorderStyle.FixedDialog;
            base.Icon = (Icon) manager.GetObject("$this.Icon");
            base.MaximizeBox = false;
            base.MinimizeBox = false;
            base.Name = "MatWLListDlg";
            base.ShowInTaskbar = false;
            this.Text = "MATERIAL LIST";
            base.ResumeLayout(false);
            base.PerformLayout();
        }

        /// <summary>
        /// The arrow marks are stripped from every header first so only the clicked column shows
        /// one. A click after ascending or unsorted sorts descending, otherwise ascending.
        /// </summary>
        private void listMatWL_ColumnClick(object sender, ColumnClickEventArgs e)
        {
            for (int i = 0; i < this.listMatWL.Columns.Count; i++)
            {
                this.listMatWL.Columns[i].Text = this.listMatWL.Columns[i].Text.Replace(" ▲", "");
                this.listMatWL.Columns[i].Text = this.listMatWL.Columns[i].Text.Replace(" ▼", "");
            }
            // Sorting is one value for the whole list, not one per column: after Material is
            // clicked once and sorted descending, a click on Wavelength sorts ascending.
            if ((this.listMatWL.Sorting == SortOrder.Ascending) || (this.listMatWL.Sorting == SortOrder.None))
            {
                this.listMatWL.ListViewItemSorter = new ListViewItemComparer(e.Column, "desc");
                this.listMatWL.Sorting = SortOrder.Descending;
                this.listMatWL.Columns[e.Column].Text = this.listMatWL.Columns[e.Column].Text + " ▼";
            }
            else
            {
                this.listMatWL.ListViewItemSorter = new ListViewItemComparer(e.Column, "asc");
                this.listMatWL.Sorting = SortOrder.Ascending;
                this.listMatWL.Columns[e.Column].Text = this.listMatWL.Columns[e.Column].Text + " ▲";
            }
            this.listMatWL.Sort();
            this.listMatWL.ListViewItemSorter = null;
        }

        private void listMatWL_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            // The wavelength is taken from the second column of the selected row and parsed with
            // the current culture.
            AnalWLDlg.MatValue = Convert.ToDecimal(this.listMatWL.SelectedItems[0].SubItems[1].Text);
            // Convert.ToDecimal throws on text it cannot parse, so this line is reached only after
            // a parsed value has been stored in MatValue.
            base.DialogResult = DialogResult.OK;
        }

        private void strSerchKey_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter in the search box runs the same search as the button.
            if (e.KeyCode == Keys.Return)
            {
                this.bSearch.PerformClick();
            }
        }

        private void ViewAll_Click(object sender, EventArgs e)
        {
            // The Sorting value is left as it is, so the next header click keeps toggling from the
            // last direction.
            this.listMatWL.Items.Clear();
            for (int i = 0; i < this.listMatWL.Columns.Count; i++)
            {
                this.listMatWL.Columns[i].Text = this.listMatWL.Columns[i].Text.Replace(" ▲", "");
                this.listMatWL.Columns[i].Text = this.listMatWL.Columns[i].Text.Replace(" ▼", "");
            }
            // Refills the list with a copy of every shared row, as the constructor does.
            foreach (ListViewItem item in MDIMainFrm.MatList.Items)
            {
                this.listMatWL.Items.Add(Copy(item));
            }
        }
    }
}
