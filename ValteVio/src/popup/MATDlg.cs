using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace ValteVio.popup
{
    /// <summary>
    /// Material line library: lists the entries of MDIMainFrm.MatList (material, wavelength)
    /// nearest to a wavelength picked on the spectrum. Double-clicking one moves the owning SPEA
    /// window's cursor to that line.
    /// </summary>
    public partial class MATDlg : DevExpress.XtraEditors.XtraForm
    {
        private const int RecommendCount = 10;

        public MATDlg(int Channel)
        {
            InitializeComponent();
            Text = "Material Library : " + MDIMainFrm.m_properties[Channel].strSerial?.ToString();
        }

        /// <summary>
        /// Lists the RecommendCount library lines closest to wavelength (nm), nearest first.
        /// Entries whose wavelength is not a number are skipped.
        /// </summary>
        public void RecommendedMat(double wavelength)
        {
            lbWavelength.Text = "Wavelength : " + wavelength.ToString("F1") + " nm";
            List<ListViewItem> items = new List<ListViewItem>();
            foreach (ListViewItem entry in MDIMainFrm.MatList.Items)
            {
                double wl;
                if (entry.SubItems.Count < 2 || !double.TryParse(entry.SubItems[1].Text, out wl)) continue;
                ListViewItem item = new ListViewItem(new[] { entry.SubItems[0].Text, entry.SubItems[1].Text, (wl - wavelength).ToString("F2") });
                item.Tag = Math.Abs(wl - wavelength);
                items.Add(item);
            }
            items.Sort((a, b) => ((double)a.Tag).CompareTo((double)b.Tag));

            listMat.BeginUpdate();
            listMat.Items.Clear();
            for (int i = 0; i < Math.Min(RecommendCount, items.Count); i++) listMat.Items.Add(items[i]);
            listMat.EndUpdate();
        }

        private void listMat_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            if (listMat.SelectedItems.Count == 0) return;
            DataSROES sroes = Owner as DataSROES;
            if (sroes != null) sroes.changeMaTCursor(Convert.ToDouble(listMat.SelectedItems[0].SubItems[1].Text));
        }
    }
}
