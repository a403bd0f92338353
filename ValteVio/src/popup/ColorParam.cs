/*
 * Lets the user pick which color values one channel shows. Two list views work as a pair: the full
 * catalog of names on the left and the chosen names on the right, with Add and Del moving entries
 * between them. The constructor fills the catalog first and then takes out whatever the incoming
 * comma-separated string already selects, so no name is in both lists. On OK, the right-hand list
 * is joined back into a comma-separated string in its on-screen order and stored on that channel's
 * entry in MDIMainFrm.m_properties.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace ValteVio.popup {
    public partial class ColorParam : DevExpress.XtraEditors.XtraForm {
        /// <summary>
        /// Set only by the OK handler, so it stays null if the dialog is cancelled.
        /// </summary>
        public String resultViewColorList;
        /// <summary>
        /// Index into MDIMainFrm.m_properties; it must be a valid index there or the OK handler
        /// fails when it writes back.
        /// </summary>
        public int Curch;

        public ColorParam(string ViewColor, int CurrentCh) {
            InitializeComponent();
            Curch = CurrentCh;
            // AllColorList must run before CurrentList, because CurrentList removes
            // already-selected names from the catalog and would find nothing to remove if the
            // catalog were still empty.
            AllColorList();
            CurrentList(ViewColor);
        }

        /// <summary>
        /// These item texts are the exact strings stored in the saved list, so renaming one stops
        /// older saved lists from matching it. Their order here is the order the catalog shows.
        /// </summary>
        public void AllColorList() {
            ListViewItem item1 = new ListViewItem("COLOR");
            item1.UseItemStyleForSubItems = false;
            ListColorValue.Items.Add(item1);
            item1 = new ListViewItem("PeakWL");
            item1.UseItemStyleForSubItems = false;
            ListColorValue.Items.Add(item1);
            item1 = new ListViewItem("SubPeak");
            item1.UseItemStyleForSubItems = false;
            ListColorValue.Items.Add(item1);
            item1 = new ListViewItem("CenterWL");
            item1.UseItemStyleForSubItems = false;
            ListColorValue.Items.Add(item1);
            item1 = new ListViewItem("CentroidWL");
            item1.UseItemStyleForSubItems = false;
            ListColorValue.Items.Add(item1);
            item1 = new ListViewItem("FWHM");
            item1.UseItemStyleForSubItems = false;
            ListColorValue.Items.Add(item1);
            item1 = new ListViewItem("WD");
            item1.UseItemStyleForSubItems = false;
            ListColorValue.Items.Add(item1);
            item1 = new ListViewItem("WPU");
            item1.UseItemStyleForSubItems = false;
            ListColorValue.Items.Add(item1);
            item1 = new ListViewItem("ST X");
            item1.UseItemStyleForSubItems = false;
            ListColorValue.Items.Add(item1);
            item1 = new ListViewItem("ST Y");
            item1.UseItemStyleForSubItems = false;
            ListColorValue.Items.Add(item1);
            item1 = new ListViewItem("ST Z");
            item1.UseItemStyleForSubItems = false;
            ListColorValue.Items.Add(item1);
            item1 = new ListViewItem("CIEx");
            item1.UseItemStyleForSubItems = false;
            ListColorValue.Items.Add(item1);
            item1 = new ListViewItem("CIEy");
            item1.UseItemStyleForSubItems = false;
            ListColorValue.Items.Add(item1);
            item1 = new ListViewItem("CIEu");
            item1.UseItemStyleForSubItems = false;
            ListColorValue.Items.Add(item1);
            item1 = new ListViewItem("CIEv");
            item1.UseItemStyleForSubItems = false;
            ListColorValue.Items.Add(item1);
            item1 = new ListViewItem("CIEu'");
            item1.UseItemStyleForSubItems = false;
            ListColorValue.Items.Add(item1);
            item1 = new ListViewItem("CIEv'");
            item1.UseItemStyleForSubItems = false;
            ListColorValue.Items.Add(item1);
            item1 = new ListViewItem("L*");
            item1.UseItemStyleForSubItems = false;
            ListColorValue.Items.Add(item1);
            item1 = new ListViewItem("a*");
            item1.UseItemStyleForSubItems = false;
            ListColorValue.Items.Add(item1);
            item1 = new ListViewItem("b*");
            item1.UseItemStyleForSubItems = false;
            ListColorValue.Items.Add(item1);
            item1 = new ListViewItem("C*");
            item1.UseItemStyleForSubItems = false;
            ListColorValue.Items.Add(item1);
            item1 = new ListViewItem("h*");
            item1.UseItemStyleForSubItems = false;
            ListColorValue.Items.Add(item1);
            item1 = new ListViewItem("HL*");
            item1.UseItemStyleForSubItems = false;
            ListColorValue.Items.Add(item1);
            item1 = new ListViewItem("Ha*");
            item1.UseItemStyleForSubItems = false;
            ListColorValue.Items.Add(item1);
            item1 = new ListViewItem("Hb*");
            item1.UseItemStyleForSubItems = false;
            ListColorValue.Items.Add(item1);
            item1 = new ListViewItem("ΔL*");
            item1.UseItemStyleForSubItems = false;
            ListColorValue.Items.Add(item1);
            item1 = new ListViewItem("Δa*");
            item1.UseItemStyleForSubItems = false;
            ListColorValue.Items.Add(item1);
            item1 = new ListViewItem("Δb*");
            item1.UseItemStyleForSubItems = false;
            ListColorValue.Items.Add(item1);
            item1 = new ListViewItem("ΔE*ab");
            item1.UseItemStyleForSubItems = false;
            ListColorValue.Items.Add(item1);
            item1 = new ListViewItem("ΔE*94G");
            item1.UseItemStyleForSubItems = false;
            ListColorValue.Items.Add(item1);
            item1 = new ListViewItem("ΔE*9T");
            item1.UseItemStyleForSubItems = false;
            ListColorValue.Items.Add(item1);
            item1 = new ListViewItem("ΔE*00");
            item1.UseItemStyleForSubItems = false;
            ListColorValue.Items.Add(item1);
            item1 = new ListViewItem("Irradiance");
            item1.UseItemStyleForSubItems = false;
            ListColorValue.Items.Add(item1);
            item1 = new ListViewItem("Radiant Intensity");
            item1.UseItemStyleForSubItems = false;
            ListColorValue.Items.Add(item1);
            item1 = new ListViewItem("Total Radiant Flux");
            item1.UseItemStyleForSubItems = false;
            ListColorValue.Items.Add(item1);
            item1 = new ListViewItem("Illuminance");
            item1.UseItemStyleForSubItems = false;
            ListColorValue.Items.Add(item1);
            item1 = new ListViewItem("Luminous Intensity");
            item1.UseItemStyleForSubItems = false;
            ListColorValue.Items.Add(item1);
            item1 = new ListViewItem("Total Luminous Flux");
            item1.UseItemStyleForSubItems = false;
            ListColorValue.Items.Add(item1);
            item1 = new ListViewItem("CCT");
            item1.UseItemStyleForSubItems = false;
            ListColorValue.Items.Add(item1);
            item1 = new ListViewItem("Ra");
            item1.UseItemStyleForSubItems = false;
            ListColorValue.Items.Add(item1);
            item1 = new ListViewItem("Ri");
            item1.UseItemStyleForSubItems = false;
            ListColorValue.Items.Add(item1);
        }

        /// <summary>
        /// Names are matched to catalog entries by exact, case-sensitive text.
        /// </summary>
        public void CurrentList(string viewColor) {
            // For example, "CIEx,CIEy" becomes two entries. A name repeated in the string is added
            // to the selected list once per occurrence.
            String[] strlist = viewColor.Split(',');
            foreach (String temp in strlist) {
                ListViewItem item1 = new ListViewItem(temp);
                item1.UseItemStyleForSubItems = false;
                SelColorValue.Items.Add(item1);
            }
            // A name with no catalog match still appears in the selected list and simply removes
            // nothing here.
            foreach (String strValue in strlist) {
                foreach (ListViewItem liitem in ListColorValue.Items) {
                    if (strValue == liitem.Text)
                        liitem.Remove();
                }
            }
        }   

        /// <summary>
        /// Moves each highlighted catalog entry to the end of the selected list, so the order of
        /// adding sets the order of the saved string.
        /// </summary>
        private void btnValueAdd_Click(object sender, EventArgs e) {
            if (ListColorValue.SelectedItems.Count > 0) {
                foreach (ListViewItem li in ListColorValue.SelectedItems) {
                    // A new item is built from the text because a ListViewItem can belong to only
                    // one ListView at a time, and the original is then removed from the catalog.
                    ListViewItem item1 = new ListViewItem(li.Text);
                    SelColorValue.Items.Add(item1);
                    li.Remove();
                }
            }
            else
                MessageBox.Show("Threre is no selected item", "Message", MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }

        /// <summary>
        /// Mirrors Add in the other direction: returned names go to the end of the catalog rather
        /// than back to their original place.
        /// </summary>
        private void btnValueDel_Click(object sender, EventArgs e) {
            if (SelColorValue.SelectedItems.Count > 0) {
                foreach (ListViewItem li in SelColorValue.SelectedItems) {
                    ListViewItem item1 = new ListViewItem(li.Text);
                    ListColorValue.Items.Add(item1);
                    li.Remove();
                }
            }
            else
                MessageBox.Show("Threre is no selected item", "Message", MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }

        /// <summary>
        /// The button's DialogResult is OK, so a caller using ShowDialog sees OK after this handler
        /// stores the result.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e) {
            // Starts empty, so an empty selected list saves as "".
            resultViewColorList = "";
            for (int i = 0; i < SelColorValue.Items.Count; i++) {
                // A comma follows every name except the last. For example, items CIEx, CIEy and
                // CCT give "CIEx,CIEy,CCT", with no trailing comma.
                if (i == SelColorValue.Items.Count - 1) {
                    resultViewColorList += SelColorValue.Items[i].Text;
                } else {
                    resultViewColorList += SelColorValue.Items[i].Text + ',';
                }
            }
            // Writes straight into the shared per-channel settings, so the new list takes effect
            // even if the caller never reads resultViewColorList.
            MDIMainFrm.m_properties[Curch].ViewColorValue = resultViewColorList;
            Close();
        }
    }
}
